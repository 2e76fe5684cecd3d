using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>The daily sheet's stage line and its nameable writer.</summary>
/// <remarks>
/// Each stage is read from the sheet's trail; the measured step falls back to the sheet's own
/// measured-by name when the trail doesn't name one.
/// </remarks>
public static class SheetStages
{
    /// <summary>The last stage row for a status, or null when the trail doesn't hold it.</summary>
    public static SheetStage? For(Sheet s, string status)
    {
        ArgumentNullException.ThrowIfNull(s);
        // With several rows for one status, the last one wins; a null trail yields null rather
        // than throwing.
        return s.Stages is { } stages ? stages.LastOrDefault(x => x.Status == status) : null;
    }

    /// <summary>Who wrote a status's stamp—the trail's name, else the sheet's measured-by fallback.</summary>
    public static string? Who(Sheet s, string status)
    {
        ArgumentNullException.ThrowIfNull(s);
        if (For(s, status)?.By is { Length: > 0 } who) return who;
        // Only the measured step falls back, and only to a non-empty MeasuredBy; other statuses
        // give null.
        return status == "measured" && s.MeasuredBy.Length > 0 ? s.MeasuredBy : null;
    }

    /// <summary>The steps a sheet passes through, in order.</summary>
    public static IReadOnlyList<string> Order { get; } = ["measured", "checked", "endorsed", "approved"];

    /// <summary>
    /// The strip a sheet page reads top to bottom: each step's last row that is stamped, or an endorsement that names its writer.
    /// </summary>
    public static IReadOnlyList<SheetStage> Line(Sheet s)
    {
        ArgumentNullException.ThrowIfNull(s);
        List<SheetStage> rows = [];
        // A row matches a step by its Step, or by its Status for every step but endorsed, so an
        // endorsement shows only when its Step says so; each step gives its last match at most.
        rows.AddRange(Order.Select(step => (s.Stages ?? []).LastOrDefault(
            x => x.Step == step || x.Status == step && step != "endorsed"))
            .OfType<SheetStage>()
            .Where(x => x.At is not null || x.Step == "endorsed" && x.By is { Length: > 0 }));
        return rows;
    }
}
