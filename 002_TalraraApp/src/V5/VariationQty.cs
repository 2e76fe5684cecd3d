using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>A measure variation's quantity, sign included—an omission makes it negative.</summary>
/// <remarks>
/// The stored quantity is a magnitude and the sign rides in the kind; every arithmetic read of
/// the quantity goes through here so an omission subtracts instead of adding on.
/// </remarks>
public static class VariationQty
{
    /// <summary>A variation's quantity as the book counts it: an omission carries its sign.</summary>
    public static decimal Signed(decimal qty, string kind) => kind == "omission" ? -Math.Abs(qty) : qty;

    /// <summary>The quantity the consultant asked for, signed.</summary>
    public static decimal Requested(Variation v) => Signed(
        (v ?? throw new ArgumentNullException(nameof(v))).Qty, v.Kind);

    /// <summary>The quantity the client decided on, signed—null while nothing is approved.</summary>
    public static decimal? Approved(Variation v) => (v ?? throw new ArgumentNullException(nameof(v)))
        .ApprovedQty is { } q ? Signed(q, v.Kind) : null;

    /// <summary>True for a signed quantity that adds.</summary>
    public static bool Plus(decimal signed) => signed > 0;
}
