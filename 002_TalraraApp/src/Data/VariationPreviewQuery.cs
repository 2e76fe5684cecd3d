namespace Talrara.App.Data;

/// <summary>A variation to preview: its kind, the item it applies to and the optional
/// new quantity and rate.</summary>
public sealed record VariationPreviewQuery(
    string Kind,
    string Item,
    decimal? Qty = null,
    decimal? NewRate = null);
