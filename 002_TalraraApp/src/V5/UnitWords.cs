using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The units the server stores — its nine base units — and a project's own wording of them.
/// A unit typed outside the nine travels as its label beside the base unit it measures in.
/// </summary>
public static class UnitWords
{
    /// <summary>The server's nine base units, as it spells them.</summary>
    public static IReadOnlySet<string> Nine { get; } = new HashSet<string>(StringComparer.Ordinal)
    {
        "م³", "م²", "م.ط", "كغم", "طن", "عدد", "يوم", "ساعة", "لتر",
    };

    /// <summary>The base unit a typed unit measures in: itself when it is one of the nine, else the
    /// catalogue entry's base, else a count.</summary>
    public static string Base(string? unit)
    {
        string typed = (unit ?? string.Empty).Trim();
        if (Nine.Contains(typed)) return typed;
        return UnitCatalogue.Match(UnitCatalogue.Fallback, typed)?.Base is { } b && Nine.Contains(b) ? b : "عدد";
    }

    /// <summary>Certificate lines in the BoQ's own unit wording: a line without a label of its own
    /// takes its BoQ line's label.</summary>
    public static IReadOnlyList<IpcLine> Relabel(IReadOnlyList<IpcLine> lines, IReadOnlyList<BoqLine> boq)
    {
        ArgumentNullException.ThrowIfNull(lines);
        ArgumentNullException.ThrowIfNull(boq);
        var labels = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (var b in boq)
            if (!string.IsNullOrWhiteSpace(b.UnitLabel)) labels.TryAdd(b.Code, b.UnitLabel!);
        return [.. lines.Select(l => string.IsNullOrWhiteSpace(l.UnitLabel) && labels.TryGetValue(l.Code, out var label)
            ? l with { UnitLabel = label } : l)];
    }
}
