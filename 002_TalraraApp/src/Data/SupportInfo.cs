using System.Collections.Generic;

namespace Talrara.App.Data;

// One access grant the user is holding on a past period. Narrow-by-default: the
// server hands over only what the grant covers, and grants expire on their own;
// a break-glass grant is the user consenting loudly, and the banner stays loud
// about it for its whole life.
public sealed record SupportAccessInfo(string GrantId, string Scope, System.DateTimeOffset ExpiresAt, bool BreakGlass)
{
    // Whether a figures grant is live — the one scope that lets CalcClient send
    // the period's exact values plus a verbatim slice of the journal.
    public bool Figures => Scope == "figures";
}

/// <summary>
/// Enabled is kept per channel, so a disabled channel stays in the list rather than being dropped.
/// </summary>
public sealed record PaymentChannelInfo(string Name, string Number, string Note, bool Enabled);

// Who supports the person and the business, for the support page — the channels
// the subscriber may pay through, the WhatsApp contact and the support hours.
public sealed record PublicSupportInfo(
    IReadOnlyList<PaymentChannelInfo> PaymentChannels,
    string WhatsApp,
    string Hours
);

// The organization's standing in the subscription system. Display-only: the
// app only notifies and records.
public sealed record PlanStatus(
    string PlanType,
    string Status,
    int SeatsPaid,
    System.DateTimeOffset? PeriodEnd,
    System.DateTimeOffset? GraceEndsAt,
    bool Trial)
{
    /// <summary>
    /// An empty Status means no plan at all, so the status text is the only field that decides
    /// existence, whatever the seat count or dates.
    /// </summary>
    public bool Exists => Status.Length > 0;

    /// <summary>
    /// Shared instance with an empty Status, so Exists is false; every date is null, seats are 0
    /// and Trial is false, which lets callers test Exists instead of checking for null.
    /// </summary>
    public static PlanStatus None { get; } = new PlanStatus(string.Empty, string.Empty, 0, null, null, false);
}

// A self-service closure request, pending or approved, as /me reports it.
// Reason is the user's own sentence — display it; keep it out of any log.
public sealed record OrgClosureInfo(string Id, string Status, System.DateTimeOffset RequestedAt, System.DateTimeOffset ScheduledAt, string Reason)
{
    /// <summary>
    /// Only these two states count as live; any other status string reads as not live.
    /// </summary>
    public bool Live => Status is "requested" or "approved";
}
