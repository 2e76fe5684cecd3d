namespace Talrara.Generated.Model;

/// <summary>
/// A photo or a voice note.
/// </summary>
public enum AttachmentKind
{
    /// <summary>
    /// Only these two kinds are defined; zero matches neither member.
    /// </summary>
    Photo = 1,
    Voice = 2,
}
