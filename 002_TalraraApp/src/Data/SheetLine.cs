
using System;



namespace Talrara.App.Data;



/// <summary>

/// Flat UI projection row for the named-line rate list.

/// </summary>

/// <param name="Id">Line identifier.</param>

/// <param name="Desc">Named line description.</param>

/// <param name="N">Repeat count (N in the {L,W,H,Qty,N} model).</param>

/// <param name="L">Length, when present.</param>

/// <param name="W">Width, when present.</param>

/// <param name="H">Height, when present.</param>

/// <param name="Qty">Quantity amount.</param>

/// <param name="Deduction">True when this line deducts from the total.</param>

/// <param name="Pending">True while the row awaits a resolved unit.</param>

public sealed record SheetLine(

    string Id,

    string Desc,

    int N,

    decimal? L,

    decimal? W,

    decimal? H,

    decimal Qty,

    bool Deduction = false,

    bool Pending = false

)
{
    /// <summary>
    /// Init-only, so it is set only at construction or through a with-expression. It still counts
    /// in record equality, so rows that differ only here compare unequal.
    /// </summary>
    public Allowed Allowed { get; init; }

    /// <summary>
    /// Null means the row is not archived. This also counts in equality.
    /// </summary>
    public DateTimeOffset? ArchivedAt { get; init; }
}
