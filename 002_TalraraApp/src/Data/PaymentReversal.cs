namespace Talrara.App.Data;

/// <summary>A payment being voided.</summary>
public sealed record PaymentReversal(DateTimeOffset PaidOn, string Reference, string? Note = null);
