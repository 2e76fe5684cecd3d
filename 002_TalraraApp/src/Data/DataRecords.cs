using System;

namespace Talrara.App.Data;

// Data-record wire rows and carriers.

/// <summary>A price database row in wire shape.</summary>
public sealed record PriceRow(
    string Id, string Item, string Unit, decimal Price, DateTimeOffset EffectiveOn,
    string Supplier, string Tier, string Region, string Origin, int AgeDays, bool Stale)
{
    /// <summary>The sidecar price_unit (the unit the Price is quoted per).
    /// Null for the live/built-in sources, where Unit is the quoted unit.</summary>
    public string? PriceUnit { get; init; }

    /// <summary>Human text for a price's unit: the wire's explicit quoted unit when
    /// present, else the item unit.</summary>
    public string UnitText => PriceUnit is { Length: > 0 } quoted ? quoted : Unit;

    /// <summary>SP06-D3: the wire's explicit derive-permission tri-state. Left at its
    /// default unless a projection sets a real decision.</summary>
    public Allowed Allowed { get; init; }

    /// <summary>SP06-D5: the row's retirement time. Null for every live row.</summary>
    public DateTimeOffset? ArchivedAt { get; init; }
}

/// <summary>Filter/search the price DB by.</summary>
public sealed record PriceQuery(string? Region = null, bool StaleOnly = false,
                                string? Text = null, string? ProjectId = null);

/// <summary>One buildup line in wire shape: input components (Qty of each),
/// method components (Count × Duration with Productivity), and open-row
/// placeholder lines (name only, Qty 0).</summary>
public sealed record BuildupLine(string Name, string Unit, decimal Qty, decimal Rate)
{
    /// <summary>Input component: the resolved catalogue price id.</summary>
    public string? PriceId { get; init; }

    /// <summary>Input component: the resolved catalogue region.</summary>
    public string? Region { get; init; }

    /// <summary>Method component: crew/equipment count.</summary>
    public decimal? Count { get; init; }

    /// <summary>Method component: duration in hours.</summary>
    public decimal? Duration { get; init; }

    /// <summary>Method component: units per hour; null means no waste.</summary>
    public decimal? Productivity { get; init; }

    /// <summary>Human basis label.</summary>
    public string? Basis { get; init; }

    /// <summary>Input component with no catalogue qty×price: Qty/Rate are
    /// 0 and the footer flags MissingPrice.</summary>
    public bool MissingPrice { get; init; }

    /// <summary>Method component with Productivity null: no waste is
    /// applied.</summary>
    public bool NoWaste { get; init; }
}

/// <summary>The (grade, exposure) pair behind a concrete line's quantity,
/// for the concrete method panel.</summary>
public sealed record RateMixRef(string Grade, string Exposure)
{
    /// <summary>Exposure-aware method row: tie basis + permit + clearance.
    /// Null when the row has no such attrs.</summary>
    public string? Method { get; init; }
}
