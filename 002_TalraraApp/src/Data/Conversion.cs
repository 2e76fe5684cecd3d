namespace Talrara.App.Data;

/// <summary>One bucket of a cost-plus contract's total.
/// WbsNodeId links the bucket to a WBS item, when set.</summary>
public sealed record ConversionPhase(string Label, decimal Amount, string? WbsNodeId = null);

/// <summary>Cost-plus conversion: the fee percentage, an optional per-bucket
/// breakdown and an optional note.</summary>
public sealed record CostPlusConversion(
    decimal FeePct,
    System.Collections.Generic.IReadOnlyList<ConversionPhase>? Phases = null,
    string? Note = null);
