namespace Talrara.App.Data;

/// <summary>
///     One node's orphan allocation ledger — bar-only, unitless (carried
///     amounts mean MONEY or QUANTITY by the node's own reference mode, and
///     are formatted at the render site only).
///
///     Present ⇔ allocation math is enabled for this node; null off the
///     gate. When present, the orphan is ReferenceValue − Rolled (floored
///     at 0); UnplacedValue is the value of lines sitting over the orphan;
///     the Source/Verdict strips are persisted fields.
/// </summary>
public sealed record WbsAllocation(
    decimal ReferenceValue,
    string Source,
    decimal Rolled,
    decimal Unallocated,
    decimal UnplacedValue,
    int UnplacedLines,
    string Verdict);
