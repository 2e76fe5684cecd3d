using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>What a subtree's reference comparison says.</summary>
/// <remarks>
/// One verdict per node, from the node's allocation and breach alone.
/// </remarks>
public static class WbsVerdict
{
    public enum Kind
    {
        None,
        Match,
        Under,
        Over,
        Unknown,
    }

    /// <summary>
    /// Verdict strings are matched exactly and case-sensitively; any other string, like a missing
    /// allocation, falls back to the breach.
    /// </summary>
    public static Kind Of(WbsNode root)
    {
        ArgumentNullException.ThrowIfNull(root);
        WbsAllocation? allocation = root.Allocation;
        return allocation is null
            ? root.Breach is null ? Kind.None : Kind.Over
            : allocation.Verdict switch
            {
                "match" => allocation.ReferenceValue > 0 ? Kind.Match : Kind.Unknown,
                "under" => Kind.Under,
                "over" => Kind.Over,
                "unknown" => Kind.Unknown,
                _ => root.Breach is null ? Kind.None : Kind.Over,
            };
    }

    /// <summary>The reference the verdict was computed against.</summary>
    public static decimal? Reference(WbsNode root)
    {
        ArgumentNullException.ThrowIfNull(root);
        WbsAllocation? allocation = root.Allocation;
        // Unknown verdicts withhold the reference so that no figure shows beside them.
        return allocation is null || Of(root) == Kind.Unknown
            ? null
            : allocation.ReferenceValue;
    }
}
