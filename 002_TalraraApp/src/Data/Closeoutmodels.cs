using System;

namespace Talrara.App.Data;

/// <summary>
/// Handover date, defects-liability days and the release percentage are required; the delay fields
/// default to zero, so a draft without delay charges needs none of them.
/// </summary>
public sealed record FinalAccountDraft(
    DateTimeOffset HandoverOn,    // date of the Taqbidh procès-verbal
    int DlpDays,
    decimal HandoverReleasePct,   // released with the final account
    int DelayDays = 0,
    decimal DelayPerDay = 0m,
    decimal DelayCapPct = 0m,     // cap for the delay component
    string Note = null);

public sealed record FinalAgreement(string Party, string By, DateTimeOffset At);

public sealed record RetentionRelease(
    string Id, string Kind, decimal Amount,
    DateTimeOffset DueOn, DateTimeOffset ReleasedOn, string CertifiedBy, DateTimeOffset CertifiedAt)
{
    public Allowed Allowed { get; init; }

    /// <summary>
    /// A null ArchivedAt marks the release as active; setting a timestamp archives it.
    /// </summary>
    public DateTimeOffset? ArchivedAt { get; init; }   // null = active

    // Id of the release this record reverses.
    public string? Reverses { get; init; }

    public string? RecordedText { get; init; }
}

/// <summary>
/// Each line carries both quantities and amounts for one item.
/// </summary>
public sealed record FinalAccountLine(
    string Code, string Desc, string Unit,
    decimal Contract, decimal Variation, decimal Effective, decimal Final, decimal Certified,
    decimal Rate, decimal Amount);
