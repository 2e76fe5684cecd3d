namespace Talrara.App.Data;

/// <summary>One variation line as the contractor keys it and as the server will price it once submitted.</summary>
public sealed record VariationPreview(
    string ItemCode, string Kind,
    string? Unit, string? UnitLabel,
    decimal? Qty, decimal? Rate, decimal? NewRate, decimal? Value,
    decimal? EffectiveBefore, decimal? EffectiveAfter,
    string? Problem = null, string? ProblemField = null)
{
    /// <summary>The unit to display — the contractor's typed label, else the catalogue unit code.</summary>
    public string UnitText => UnitLabel is { Length: > 0 } ? UnitLabel : Unit ?? string.Empty;
}
