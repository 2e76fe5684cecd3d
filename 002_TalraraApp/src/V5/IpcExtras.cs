using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>The certificate figures beyond the four fixed ledger rows.</summary>
public static class IpcExtras
{
    /// <summary>The other deductions, as one ledger row over the three layers, named by the rules'
    /// deductions when they list any; nothing when no layer carries one.</summary>
    public static IReadOnlyList<(string Label, decimal Prev, decimal Cur, decimal Cum)> OtherRows(
        IpcRules rules, IpcLayer prev, IpcLayer cur, IpcLayer cum, string label)
    {
        ArgumentNullException.ThrowIfNull(rules);
        ArgumentNullException.ThrowIfNull(prev);
        ArgumentNullException.ThrowIfNull(cur);
        ArgumentNullException.ThrowIfNull(cum);
        if (prev.Other == 0 && cur.Other == 0 && cum.Other == 0) return [];
        string named = rules.Deductions.Count > 0 ? label + " (" + string.Join("، ", rules.Deductions) + ")" : label;
        return [(named, prev.Other, cur.Other, cum.Other)];
    }

    /// <summary>The advance the recovery runs against: what was paid when that is known, else the
    /// advance the rules grant.</summary>
    public static decimal AdvanceBasis(IpcRules rules)
    {
        ArgumentNullException.ThrowIfNull(rules);
        return rules.AdvancePaid ?? rules.Advance;
    }
}
