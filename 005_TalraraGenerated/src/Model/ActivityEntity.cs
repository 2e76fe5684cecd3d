namespace Talrara.Generated.Model;

/// <summary>
/// A noun, nullable when there is none honestly.
/// </summary>
public enum ActivityEntity
{
    /// <summary>
    /// Numbering starts at 1, so a zero value names no entity.
    /// </summary>
    Project = 1,
    Sheet = 2,
    Ipc = 3,
    Variation = 4,
    Item = 5,
    Price = 6,
}
