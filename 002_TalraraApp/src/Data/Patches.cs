namespace Talrara.App.Data;

/// <summary>A partial edit — only the set fields move.</summary>
public sealed record WbsNodePatch(string? Name = null, int? Repeat = null, decimal? UnitValue = null, string? ParentId = null);

/// <summary>
/// The rate builder's in-flight staged state: the materials, labour and plant lines of the buildup
/// together with its percentages.
/// </summary>
public sealed record RateAnalysisDraft(
    IReadOnlyList<BuildupLine> Materials,
    IReadOnlyList<BuildupLine> Labour,
    IReadOnlyList<BuildupLine> Plant,
    RatePct Pct)
{
    /// <summary>A saved mix this draft was built from, if any.</summary>
    public RateMixRef? Mix { get; init; }
}
