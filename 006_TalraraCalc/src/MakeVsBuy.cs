/*
 * Two positional records hold decimal inputs and results of a comparison. They only store values
 * and compute nothing.
 */
namespace Talrara.Calc;

/// <summary>
/// Scope falls back to the supply_and_fix string when a caller omits it. Every other member must be
/// supplied.
/// </summary>
public sealed record MakeVsBuyInput(
    decimal Materials,
    decimal Labour,
    decimal Plant,
    decimal WastePct,
    decimal Handling,
    decimal RentalLump,
    decimal Volume,
    decimal External,
    string Scope = "supply_and_fix");

/// <summary>
/// BreakEven is nullable, so a result may carry no break-even figure.
/// </summary>
public sealed record MakeVsBuyResult(
    decimal Direct,
    decimal Waste,
    decimal RentalPerUnit,
    decimal InternalVariable,
    decimal Internal,
    decimal Saving,
    decimal? BreakEven,
    decimal WasteTiePct);
