
namespace Talrara.App.Data;

/// <summary>The data behind an InviteDialog field set (design §11).</summary>
public sealed record InviteDraft(string Email, string Name, string Role)
{
    /// <summary>
    /// Null leaves the project selection unset, distinct from an empty list, which names no
    /// projects.
    /// </summary>
    public IReadOnlyList<string>? Projects { get; init; }
}
