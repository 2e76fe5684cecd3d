namespace Talrara.App.Data;

/// <summary>
/// A concrete-mix design for a grade + exposure pair — the values a mix
/// engineer would act on: kg of each material per m³, the w/c to stay
/// at-or-below, the nominal cover, and the material cost.
///
/// <para>
/// <see cref="Ratio"/> holds the proportion parts as strings, cement first. Keeping them
/// unformatted here leaves the ViewModel the choice of display format (e.g. <c>"1 : 3 : 5"</c>).
/// </para>
/// </summary>
public sealed record MixDesign(
    string Grade,
    string Exposure,
    string ExposureLabel,
    decimal Volume,
    decimal CementPerM3,
    decimal SandPerM3,
    decimal GravelPerM3,
    decimal WaterPerM3,
    decimal Wc,
    decimal CoverMm,

    // The proportion parts, cement first.
    IReadOnlyList<string> Ratio,

    // ───────────────────────── pricing ─────────────────────────
    // MaterialCostPerM3 is the material cost of one m³; TotalMaterialCost is that cost
    // scaled by Volume. PricesStale flags that the prices behind them are out of date.
    decimal MaterialCostPerM3,
    decimal TotalMaterialCost,
    bool PricesStale,

    // ───────────────────────── plan breach ─────────────────────────
    // The exposure row's w/c ceiling; null when not supplied.
    decimal? MaxWc = null,

    // Lock is the binding exposure class; Breach describes an over-limit result.
    // Both are null when not supplied.
    Lock? Lock = null,
    Breach? Breach = null)
{
    /// <summary>The method the mix was worked in (e.g. "absolute" or "bolomey"). Null for the legacy mix.</summary>
    public string? Method { get; init; }

    /// <summary>The label the method's section is shown under. Null for the legacy mix.</summary>
    public string? MethodLabel { get; init; }
}
