using System.Collections.Generic;

namespace Talrara.Calc;

/// <summary>
/// Presentation-neutral view of one node in the WBS tree.
/// A leaf has UnitValue+Repeat+Rolled; a subgroup has UnitValue==null
/// and Repeat==0; either may carry Children.
/// Rolled is the roll-up of the node's entire subtree.
/// </summary>
public sealed record WbsView(
    string Id,
    string Name,
    decimal? UnitValue,
    int Repeat,
    decimal Rolled,
    IReadOnlyList<WbsView> Children);

/// <summary>
/// The hierarchical quantity roll-up result: the root total
/// plus the WbsView tree carrying every node's rolled sub-total.
/// </summary>
public sealed record RollUpResult(decimal Total, WbsView View);
