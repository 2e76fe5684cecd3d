/*
 * Builds a comparison view on demand: Render rebuilds a stack holding a data table, a verdict line
 * with a check icon, and a break-even line with a trend icon. Set the properties before calling
 * Render, because the constructor only attaches the empty stack and nothing reads them until
 * Render runs.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using static Talrara.Design.Tokens;

namespace Talrara.Design;

/// <summary>Comparison table: inline verdict, a named break-even row.</summary>
public sealed class ComparisonTable : UserControl
{
    private readonly StackPanel _stack = Kit.Stack(12);

    public string RowHeader { get; set; } = "";
    public IReadOnlyList<(string Key, string Label)> Columns { get; set; } = System.Array.Empty<(string, string)>();
    public IReadOnlyList<ComparisonRow> Rows { get; set; } = System.Array.Empty<ComparisonRow>();
    public string Verdict { get; set; } = "";
    /// <summary>Null when the options never cross.</summary>
    public decimal? BreakEven { get; set; }
    public string BreakEvenUnit { get; set; } = "";

    public ComparisonTable() => Content = _stack;

    public void Render()
    {
        // Clearing first lets Render be called again to rebuild the view without piling up
        // duplicate content.
        _stack.Children.Clear();
        // The first column is always the row header keyed "label", and each Columns entry adds a
        // numeric money column. Each row's cells are its label plus its Values, under ordinal
        // keys, and rows with Total set get the "selected" style. A Values key equal to "label"
        // duplicates that key and makes ToDictionary throw.
        var dt = new DataTable
        {
            Columns = new[] { new TableColumn("label", RowHeader) }
                .Concat(Columns.Select(c => new TableColumn(c.Key, c.Label, ColumnKind.Money, Numeric: true))).ToList(),
            Rows = Rows.Select(r => new TableRow(
                new Dictionary<string, object?>(System.StringComparer.Ordinal) { ["label"] = r.Label }
                    .Concat(r.Values.Select(kv => new KeyValuePair<string, object?>(kv.Key, kv.Value)))
                    .ToDictionary(kv => kv.Key, kv => kv.Value, System.StringComparer.Ordinal),
                r.Total ? "selected" : null)).ToList()
        };
        dt.Render();
        _stack.Children.Add(dt);
        _stack.Children.Add(Kit.Row(8, TalraraIcon.Of("check", Tokens.IconMd, "TalraraSignalOkBrush"),
            Kit.Prose(Verdict, Tokens.Type.Body, "TalraraInkPrimaryBrush")));
        var be = Kit.Row(8, TalraraIcon.Of("trend", Tokens.IconSm, "TalraraInkSecondaryBrush"), Kit.Text("نقطة التعادل:", Tokens.Type.Label, "TalraraInkSecondaryBrush"));
        // When BreakEven is set, it shows as a strong quantity with zero decimals and
        // BreakEvenUnit. When it is null, a bold fixed text takes its place.
        be.Children.Add(BreakEven is decimal v
            ? new Quantity { Value = v, Unit = BreakEvenUnit, Decimals = 0, Strong = true }
            : Kit.Text("لا توجد", Tokens.Type.Label, "TalraraInkPrimaryBrush", bold: true));
        _stack.Children.Add(be);
    }
}
