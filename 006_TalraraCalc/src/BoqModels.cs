namespace Talrara.Calc;

/// <summary>
/// One BOQ line's input: item code, contract, variation and executed
/// quantities, and the bid rate.
/// Desc = item description; Unit = unit of measurement, e.g. "m3".
/// ContractRate/RateKept are the optional rate-kept override; both
/// default to "no override"/0.
/// </summary>
public sealed record BoqLine(
    string Code,
    decimal Contract,
    decimal Variation,
    decimal Executed,
    decimal Rate,
    string Desc = "",
    string Unit = "",
    decimal? ContractRate = null,
    decimal RateKept = 0m);

/// <summary>
/// Per-item booked values: the contract, variation, effective and
/// executed values of one BOQ line.
/// </summary>
public sealed record BookedLine(
    decimal ContractValue,
    decimal VariationValue,
    decimal EffectiveValue,
    decimal ExecutedValue);

/// <summary>
/// Aggregated booked totals for a whole BOQ — the BookedLine
/// components summed across every line.
/// </summary>
public sealed record BoqTotals(
    decimal ContractValue,
    decimal VariationValue,
    decimal EffectiveValue,
    decimal ExecutedValue);
