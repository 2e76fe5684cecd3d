namespace Talrara.App.Data;

/// <summary>The open variation record, as the host reported it.</summary>
public sealed record PendingVariation(string Ref, decimal Qty)
{
    /// <summary>
    /// Null when the host reported no value for the variation.
    /// </summary>
    public decimal? Value { get; init; }
    /// <summary>
    /// Null when the host reported no kind; Qty is always present.
    /// </summary>
    public string? Kind { get; init; }
}

/// <summary>
/// A recorded decision on a pending variation: approve (to the worked
/// quantity, or to a quantity the user corrects it to), reject, or
/// query the proposal back to its contractor (§5.6, §16, §17.10).
/// </summary>
public sealed record VariationDecision(string Outcome, string Note, decimal? ApprovedQty = null);
