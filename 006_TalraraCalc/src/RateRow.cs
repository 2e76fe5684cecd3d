using System.Text.Json;

namespace Talrara.Calc;

// Rate-analysis value types: a bill row (qty x rate, with name, unit and a no-waste flag)
// and the waste/overhead/profit percentages.
public sealed record RateRow(decimal Qty, decimal Rate, string Name = "", string Unit = "", bool NoWaste = false);
/// <summary>
/// Percentages kept as given; no range check is made here.
/// </summary>
public sealed record RatePercents(decimal WastePct, decimal OverheadPct, decimal ProfitPct);
