/*
 * A positional record holds eleven decimal figures exactly as given. Nothing here derives them or
 * checks them against each other.
 */
namespace Talrara.Calc;

public sealed record RateResult(
    decimal MaterialsTotal,
    decimal Waste,
    decimal LabourTotal,
    decimal PlantTotal,
    decimal Direct,
    decimal Overhead,
    decimal BeforeProfit,
    decimal Profit,
    decimal UnitPrice,
    decimal MarkupPct,
    decimal WasteBase);
