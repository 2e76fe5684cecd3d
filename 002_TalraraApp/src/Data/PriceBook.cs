namespace Talrara.App.Data;

/// <summary>
/// A supplier or contractor rate card &#8212; the commercial half of a BOQ.
///
/// <para>A price is data in its own right: the item's name as the supplier
/// quoted it, whose card it came from, its unit, and when it took effect.</para>
/// </summary>
public sealed record PriceDraft(
    string Item,
    string Unit,
    decimal Price,
    string Supplier,
    string Tier,
    string Region,
    System.DateTimeOffset EffectiveOn);

/// <summary>
/// One quotation on an item's history: when it changed, what it was before, and
/// who changed it.
/// </summary>
public sealed record PricePoint(System.DateTimeOffset At, string Change, decimal Price, decimal? Previous, string By);
