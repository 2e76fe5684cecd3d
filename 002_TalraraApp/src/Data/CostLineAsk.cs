
/*
 * Immutable records that hold optional cost-line filter values, the inputs for a
 * supplier-and-invoice duplicate check, and that check's result with nullable details of any
 * matched line.
 */
namespace Talrara.App.Data;

public sealed record CostLineQuery(string? Status = null, DateTimeOffset? From = null,
    DateTimeOffset? To = null, string? CategoryId = null);

public sealed record CpDuplicateCheck(string Supplier, string InvoiceNo, DateTimeOffset? OccurredOn = null,
    decimal? Iqd = null, string? ExcludeLineId = null);

public sealed record CpDuplicateProbe(bool Found, string? LineId, int? LineNo,
    DateTimeOffset? OccurredOn, decimal? Iqd, string? Text);
