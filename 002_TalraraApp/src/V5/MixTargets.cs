using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>Which BOQ lines the mix ladder can point to—the cubic-metre ones.</summary>
/// <remarks>
/// A body of concrete is measured in m³. Among those lines, the server's concrete flag decides
/// where any line carries one; otherwise the line's description decides.
/// </remarks>
public static class MixTargets
{
    /// <summary>The BOQ lines measured in cubic metres, in book order.</summary>
    public static IReadOnlyList<BoqLine> Of(IEnumerable<BoqLine>? boq) =>
        [.. (boq ?? []).Where(static l => l.UnitText == "م³" || l.Unit is "م³" or "m3")];

    /// <summary>
    /// The ladder's two halves: the concrete lines, then the rest—never hidden, so every
    /// cubic-metre line can still be named.
    /// </summary>
    public static (IReadOnlyList<BoqLine> Concrete, IReadOnlyList<BoqLine> Other) Grouped(IEnumerable<BoqLine>? boq)
    {
        IReadOnlyList<BoqLine> all = Of(boq);
        // One line with a concrete flag switches the whole list to server flags; unflagged lines
        // then count as not concrete.
        bool server = all.Any(l => l.Concrete is not null);
        // Both halves use the same test, so every cubic-metre line lands in exactly one half, in
        // book order.
        return ([.. all.Where(l => server ? l.Concrete == true : LooksConcrete(l.Desc))],
            [.. all.Where(l => !(server ? l.Concrete == true : LooksConcrete(l.Desc)))]);
    }

    /// <summary>A line's description names concrete, in Arabic or English.</summary>
    public static bool LooksConcrete(string? desc) =>
        desc is { Length: > 0 }
        && (desc.Contains("خرسان", StringComparison.Ordinal)
            || desc.Contains("concrete", StringComparison.OrdinalIgnoreCase));
}
