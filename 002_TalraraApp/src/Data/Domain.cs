namespace Talrara.App.Data;

/// <summary>A region (spec §3.2.3). governorate and city reference Key values.</summary>
public sealed record Region(string Key, string Label);

/// <summary>
/// One contractor advance payment — paid to the contractor before (or during) the works
/// to fund mobilisation.
/// </summary>
public sealed record AdvancePayment(
    string Id,
    string ProjectId,
    decimal Amount,                     // a positive amount
    DateTimeOffset PaidOn,              // when the contractor was paid
    string? Reference,
    string? Note,
    string? RecordedBy,
    DateTimeOffset RecordedAt);

/// <summary>Capture-time fields of one advance payment (the recorder fills Id, ProjectId, RecordedAt).</summary>
public sealed record AdvancePaymentDraft(
    decimal Amount,
    DateTimeOffset PaidOn,
    string? Reference = null,
    string? Note = null);
