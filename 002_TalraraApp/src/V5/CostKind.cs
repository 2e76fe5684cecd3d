namespace Talrara.App.V5;

using Talrara.Design;

/// <summary>One canonical cost kind (docs/schema.md §29.1).</summary>
/// <param name="Key">Stored English; the Arabic label is read from the catalog.</param>
/// <param name="CategoryCode">The seeded category row, so a committed line arrives classified.</param>
/// <param name="LineKind">"cost" or "credit".</param>
public sealed record CostKind(string Key, string CategoryCode, string LineKind)
{
    public string Label => C.T("shell:r4.cost.kinds." + Key); // localized label via the catalog

    /// <summary>
    /// Only the exact lowercase "credit" counts; any other value reads as a cost.
    /// </summary>
    public bool IsCredit => LineKind == "credit";

    public bool IsOwnerDirect => Key == "owner-direct";
}
