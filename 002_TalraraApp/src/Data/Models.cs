using System;

namespace Talrara.App.Data;

// Non-mutating advisory descriptors (Talrara.Design §5.2).
public sealed record MfaAdvisoryInfo(bool Required, bool Enrolled, bool Enforced,
    DateTimeOffset? GraceUntil, string Message);
/// <summary>
/// Records compare by value, so two TrialInfo values with the same EndsAt and Seats are equal.
/// </summary>
public sealed record TrialInfo(DateTimeOffset EndsAt, int Seats);
public sealed record RenewalInfo(DateTimeOffset EndsAt, int DaysLeft);
public sealed record AnnouncementInfo(string TextAr, string TextEn, string Severity,
    DateTimeOffset? EndsAt);
public sealed record MaintenanceInfo(bool On, string Message);

// The signed-in identity.
//
// Role is the system role.
//
// Access is this person's access status. AccessUntil is the end of the access window,
// or null when there is none.
public sealed record IdentityInfo(string PersonId, string Name, string Role, string TenantId)
{
    /// <summary>
    /// Null here means no status was set.
    /// </summary>
    public string? Access { get; init; }
    public DateTimeOffset? AccessUntil { get; init; }
    /// <summary>
    /// The optional sections are init-only, so a changed identity needs a with-expression copy,
    /// which leaves the original instance as it was.
    /// </summary>
    public MfaAdvisoryInfo? Mfa { get; init; }
    public TrialInfo? Trial { get; init; }
    public RenewalInfo? Renewal { get; init; }
    public AnnouncementInfo? Announcement { get; init; }
    public MaintenanceInfo? Maintenance { get; init; }
    /// <summary>
    /// Defaults to false when an initializer omits it.
    /// </summary>
    public bool MustChangePassword { get; init; }
    public SupportAccessInfo? SupportAccess { get; init; }
    public ProjectAllowanceInfo? ProjectAllowance { get; init; }
}
