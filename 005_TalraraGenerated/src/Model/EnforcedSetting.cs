namespace Talrara.Generated.Model;

/// <summary>
/// A project setting that is pinned by policy.
/// </summary>
public enum EnforcedSetting
{
    /// <summary>
    /// Settings numbered 1 to 3; an unset zero pins no setting.
    /// </summary>
    Numbering = 1,
    Calendar = 2,
    Letterhead = 3,
}
