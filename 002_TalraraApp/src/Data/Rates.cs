/*
 * Immutable records carry one line item's costed rate build-up, with its percentages, totals,
 * optional lock, breach, mix and tender comparison, plus a supplier quote.
 */
using Talrara.App.Data;

namespace Talrara.App.Data;

// Rate build-up: the priced cost stack for one BoQ line.
public sealed record RatePct(decimal WastePct, decimal OverheadPct, decimal ProfitPct);

/// <summary>
/// Totals are stored as given; nothing here recomputes them from the lines or percentages.
/// </summary>
public sealed record RateAnalysis(
    string ProjectId, string ItemCode,
    IReadOnlyList<BuildupLine> Materials, IReadOnlyList<BuildupLine> Labour, IReadOnlyList<BuildupLine> Plant,
    RatePct Pct,
    decimal MaterialsTotal, decimal Waste, decimal LabourTotal, decimal PlantTotal,
    decimal Direct, decimal Overhead, decimal BeforeProfit, decimal Profit, decimal UnitPrice,
    decimal MarkupCapPct,
    Lock? Lock = null, Breach? Breach = null)
{
    public RateMixRef? Mix { get; init; }
    public decimal? TenderRate { get; init; }
    public decimal? TenderGapPct { get; init; }
}

/// <summary>
/// Expired is a stored flag, not derived from ValidUntil here.
/// </summary>
public sealed record SupplierQuoteDto(string Supplier, decimal Rate, string Scope,
    DateTimeOffset ValidUntil, string Terms, decimal MarkupPct, bool Expired);
