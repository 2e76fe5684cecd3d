namespace Talrara.App.Data;

/// <summary>
/// Immutable tree node: Children holds the whole subtree, so any change means building a new node.
/// Repeat, Rolled and Active come straight from the constructor with no checks here. UnitValue and
/// Breach default to null.
/// </summary>
public sealed record WbsNode(
    string Id,
    string Type,
    string Name,
    int Repeat,
    decimal Rolled,
    bool Active,
    IReadOnlyList<WbsNode> Children,
    decimal? UnitValue = null,
    Breach? Breach = null)
{
    /// <summary>
    /// Set through init only and nullable, so a node built without it carries null rather than a
    /// default permission set.
    /// </summary>
    public Allowed? Allowed { get; init; }

    /// <summary>
    ///     Archive (hide-not-delete) timestamp the WBS VIEW projected. A list
    ///     node leaves the displayed tree once this is set. Default null = live.
    /// </summary>
    public DateTimeOffset? ArchivedAt { get; init; }

    /// <summary>
    ///     Hierarchy-union audit: this list leaf's own persisted line-area sum
    ///     (Σ UnitArea over its unarchived lines), or null when no line under
    ///     it carries an area. Always an EXACT base-unit value for display
    ///     (DB truth; see Area in the server projection). Inert area — never
    ///     read by the engine or the settle soak.
    /// </summary>
    public decimal? Area { get; init; }

    /// <summary>
    ///     Hierarchy-union audit: the subtree's materialized areaRemaining
    ///     anywhere below this node (a list's line areaRemaining, or the
    ///     roll-up over a node's children), or null when no area anywhere
    ///     at or under it (an invoice-only subtree — quantity marching). Always
    ///     an EXACT base-unit value for display (DB truth; see AreaRolled in
    ///     the server projection). Inert area — never read by the engine or
    ///     the settle soak.
    /// </summary>
    public decimal? AreaRolled { get; init; }

    /// <summary>
    ///     Hierarchy-union Allocation bar: the persisted orphan among the
    ///     DIRECT CHILDREN of the node with allocation parameters. Rides the
    ///     ROOT node only (children's ride in their own Allocation slot);
    ///     null off the root.
    /// </summary>
    public WbsAllocation? Allocation { get; init; }
}
