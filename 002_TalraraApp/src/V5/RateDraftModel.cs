using System.Globalization;
using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The rate-analysis editor's draft, WinUI-free: the rows as typed in their three sections, the
/// three percentages, and the mix the analysis was drawn from — read from a saved analysis, checked,
/// and turned into the write.
/// </summary>
public static class RateDraftModel
{
    /// <summary>How a labour or plant row states its share: a quantity, a productivity (units per
    /// hour) or a duration (hours).</summary>
    public enum How { Qty, Productivity, Duration }

    /// <summary>One row as typed: its section, name, unit, quantity and rate, how it is stated,
    /// the crew or machine count and the productivity or duration, the basis, the price-book link
    /// and whether waste is left off.</summary>
    public sealed record Row(string Section, string Name, string Unit, string Qty, string Rate, How Mode,
        string Count, string Measure, string? Basis, string? PriceId, bool NoWaste);

    /// <summary>The whole editor: its rows and the waste, overhead and profit percentages as typed.</summary>
    public sealed record Draft(IReadOnlyList<Row> Rows, string Waste, string Overhead, string Profit, RateMixRef? Mix);

    /// <summary>The sections, in the editor's order.</summary>
    public static IReadOnlyList<string> Sections { get; } = ["materials", "labour", "plant"];

    /// <summary>The units a row may be stated in: the server's base units, volume first.</summary>
    public static IReadOnlyList<string> Units { get; } = ["م³", "م²", "م.ط", "كغم", "طن", "عدد", "يوم", "ساعة", "لتر"];

    /// <summary>A typed figure read as a number; null when blank or unreadable.</summary>
    public static decimal? Read(string? text) => EntryNumbers.Parse(text);

    /// <summary>A new analysis: no rows, no percentages.</summary>
    public static Draft Empty() => new([], string.Empty, string.Empty, string.Empty, null);

    /// <summary>An empty row for a section.</summary>
    public static Row Blank(string section) => new(section, string.Empty, Units[0], string.Empty, string.Empty, How.Qty,
        string.Empty, string.Empty, null, null, false);

    /// <summary>A saved analysis reopened in its saved shape.</summary>
    public static Draft Of(RateAnalysis saved)
    {
        ArgumentNullException.ThrowIfNull(saved);
        var rows = new List<Row>();
        rows.AddRange(saved.Materials.Select(l => RowOf("materials", l)));
        rows.AddRange(saved.Labour.Select(l => RowOf("labour", l)));
        rows.AddRange(saved.Plant.Select(l => RowOf("plant", l)));
        return new Draft(rows, Text(saved.Pct.WastePct), Text(saved.Pct.OverheadPct), Text(saved.Pct.ProfitPct), saved.Mix);
    }

    /// <summary>A mix's lines laid over a draft as its materials, and the mix named on it.</summary>
    public static Draft WithMix(Draft start, IReadOnlyList<BuildupLine> lines, RateMixRef? mix)
    {
        ArgumentNullException.ThrowIfNull(start);
        ArgumentNullException.ThrowIfNull(lines);
        var rows = lines.Select(l => RowOf("materials", l)).Concat(start.Rows.Where(r => r.Section != "materials")).ToList();
        return start with { Rows = rows, Mix = mix ?? start.Mix };
    }

    /// <summary>The first reason the draft can't be saved, as a copy key; null when it can.</summary>
    public static string? Problem(Draft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        var rows = draft.Rows.Where(r => !IsBlank(r)).ToList();
        if (rows.Count == 0) return "pricing:rate.edit.problems.empty";
        foreach (var r in rows)
        {
            if (r.Name.Trim().Length == 0) return "pricing:rate.edit.problems.name";
            if (Read(r.Rate) is not { } rate || rate < 0) return "pricing:rate.edit.problems.rate";
            bool byLine = r.Section != "materials" && r.Mode != How.Qty;
            if (byLine)
            {
                if (Read(r.Measure) is not { } m || m <= 0) return "pricing:rate.edit.problems.measure";
                if (r.Count.Trim().Length > 0 && (Read(r.Count) is not { } c || c <= 0)) return "pricing:rate.edit.problems.count";
            }
            else if (Read(r.Qty) is not { } q || q < 0) return "pricing:rate.edit.problems.qty";
        }
        foreach (var pct in new[] { draft.Waste, draft.Overhead, draft.Profit })
            if (pct.Trim().Length > 0 && (Read(pct) is not { } p || p < 0 || p > 100)) return "pricing:rate.edit.problems.pct";
        return null;
    }

    /// <summary>The write for a checked draft: blank rows left out, unreadable figures as zero.</summary>
    public static RateAnalysisDraft ToWrite(Draft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        IReadOnlyList<BuildupLine> Lines(string section) =>
            [.. draft.Rows.Where(r => r.Section == section && !IsBlank(r)).Select(LineOf)];
        return new RateAnalysisDraft(Lines("materials"), Lines("labour"), Lines("plant"),
            new RatePct(Read(draft.Waste) ?? 0m, Read(draft.Overhead) ?? 0m, Read(draft.Profit) ?? 0m))
        { Mix = draft.Mix };
    }

    /// <summary>Whether two drafts say the same thing (the editor's dirty check).</summary>
    public static bool Same(Draft a, Draft b)
    {
        ArgumentNullException.ThrowIfNull(a);
        ArgumentNullException.ThrowIfNull(b);
        return a.Rows.SequenceEqual(b.Rows) && a.Waste.Trim() == b.Waste.Trim() && a.Overhead.Trim() == b.Overhead.Trim()
            && a.Profit.Trim() == b.Profit.Trim() && a.Mix == b.Mix;
    }

    private static bool IsBlank(Row r) => r.Name.Trim().Length == 0 && r.Qty.Trim().Length == 0 && r.Rate.Trim().Length == 0
        && r.Measure.Trim().Length == 0 && r.Count.Trim().Length == 0;

    private static Row RowOf(string section, BuildupLine l)
    {
        How mode = section == "materials" ? How.Qty : l.Productivity is not null ? How.Productivity : l.Duration is not null ? How.Duration : How.Qty;
        return new Row(section, l.Name, l.Unit, mode == How.Qty ? Text(l.Qty) : string.Empty, Text(l.Rate), mode,
            l.Count is { } c ? Text(c) : string.Empty,
            mode == How.Productivity ? Text(l.Productivity!.Value) : mode == How.Duration ? Text(l.Duration!.Value) : string.Empty,
            l.Basis, l.PriceId, l.NoWaste);
    }

    private static BuildupLine LineOf(Row r)
    {
        bool byLine = r.Section != "materials" && r.Mode != How.Qty;
        return new BuildupLine(r.Name.Trim(), r.Unit, byLine ? 0m : Read(r.Qty) ?? 0m, Read(r.Rate) ?? 0m)
        {
            PriceId = r.PriceId,
            Count = byLine ? Read(r.Count) ?? 1m : null,
            Productivity = byLine && r.Mode == How.Productivity ? Read(r.Measure) : null,
            Duration = byLine && r.Mode == How.Duration ? Read(r.Measure) : null,
            Basis = r.Basis,
            NoWaste = r.NoWaste,
        };
    }

    private static string Text(decimal d) => d.ToString(CultureInfo.InvariantCulture);
}
