// A machine's display and company preferences, together with the settings that
// policy has locked (`Enforced`).
namespace Talrara.App.Data;

/// <summary>
/// Lock and Breach default to null, so callers may leave them out.
/// </summary>
public sealed record Settings(
    string Company,
    string CompanyLine,
    string Density,
    string Numerals,
    string Calendar,
    IReadOnlyList<EnforcedSetting> Enforced,
    Lock? Lock = null,
    Breach? Breach = null)
{
    // Nullable rather than defaulted, so "never set" and "set to the default" stay
    // distinguishable.
    public int? StaleDays { get; init; }
    public int? PaymentTermsDays { get; init; }
    /// <summary>
    /// Each may be null independently; nothing here keeps them set or unset together.
    /// </summary>
    public string? PolicyChangedBy { get; init; }
    public DateTimeOffset? PolicyChangedAt { get; init; }
}
