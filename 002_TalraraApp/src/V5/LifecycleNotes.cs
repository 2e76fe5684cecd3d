namespace Talrara.App.V5;

/// <summary>The support-window strip: its title and scope copy keys, when it ends, and whether it
/// is a break-glass grant.</summary>
public sealed record SupportBannerInfo(string TitleKey, string ScopeKey, DateTimeOffset ExpiresAt, bool BreakGlass);

/// <summary>The second-factor nudge: enforced already, or the grace date until it is, and the
/// server's own words.</summary>
public sealed record MfaBannerInfo(bool Enforced, DateTimeOffset? GraceUntil, string? Message);

/// <summary>The renewal button's branch: renew in the app, or ask the named owner.</summary>
public sealed record RenewChoice(bool CanRenew, string? OwnerName);
