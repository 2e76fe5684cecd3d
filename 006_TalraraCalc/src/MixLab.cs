/*
 * Immutable input and result records for costing a concrete mix.
 */
namespace Talrara.Calc;

/// <summary>
/// MaxWc is nullable, so an input may carry no water-cement limit.
/// </summary>
public sealed record MixInput(decimal Cement, decimal Sand, decimal Gravel, decimal Water, decimal Wc, decimal? MaxWc, decimal Volume, MixPrices Prices);
public sealed record MixResult(decimal CostPerM3, decimal TotalCost, decimal CementTotal, decimal SandTotal, decimal GravelTotal, bool OverWc, decimal OverWcPct);
