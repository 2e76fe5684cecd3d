/*
 * Builds a table control whose fixed header, scrolling body and optional totals strip share one
 * column layout taken from Columns. Callers set Columns, Rows, Totals and IsLoading, then call
 * Render, which clears and rebuilds all three sections. Each column's Kind picks the cell element
 * for a value looked up by the column's Key, and Dec turns loosely typed values into decimals for
 * the numeric kinds. Row state strings pick a background fill, and tapping a data row raises
 * RowActivated with that row.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Talrara.Design;

// The table organism. Columns decide how a cell renders (monospaced columns
// via the number primitives). An optional totals row shows the supplied totals.
// Derived columns are a calculated run: tinted + calculator mark + explanation tooltip
// in the header.
public sealed class DataTable : UserControl
{
    /// <summary>
    /// Plain auto-properties that do not redraw anything; Render must be called after changing
    /// them.
    /// </summary>
    public IReadOnlyList<TableColumn> Columns { get; set; } = Array.Empty<TableColumn>();
    public IReadOnlyList<TableRow> Rows { get; set; } = Array.Empty<TableRow>();
    /// <summary>
    /// Keyed by column Key like a row's Values; null hides the totals strip.
    /// </summary>
    public IReadOnlyDictionary<string, object?>? Totals { get; set; }
    public string TotalsLabel { get; set; } = "المجموع";
    public bool IsLoading { get; set; }
    /// <summary>
    /// Raised only by data rows; skeleton rows are not hit-testable.
    /// </summary>
    public event EventHandler<TableRow>? RowActivated;

    private readonly Grid _root = new();
    private readonly Grid _header = new();
    private readonly StackPanel _body = new();
    private readonly Grid _totals = new();
    private readonly ScrollViewer _scroll = new() { VerticalScrollBarVisibility = ScrollBarVisibility.Auto };

    public DataTable()
    {
        _root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });   // header
        // Only this star-sized middle row is inside the ScrollViewer, so the header and totals
        // stay in place while the body scrolls.
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }); // body
        _root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });   // totals
        _scroll.Content = _body;
        Grid.SetRow(_header, 0); Grid.SetRow(_scroll, 1); Grid.SetRow(_totals, 2);
        _root.Children.Add(_header); _root.Children.Add(_scroll); _root.Children.Add(_totals);
        Content = _root;
    }

    public void Render()
    {
        _header.Children.Clear();
        _header.ColumnDefinitions.Clear();
        _body.Children.Clear();
        _totals.Children.Clear();
        _totals.ColumnDefinitions.Clear();
        // With no columns, the sections are left empty.
        if (Columns.Count == 0) return;

        // Header and totals get the same column definitions as each body row, so their cells line
        // up.
        Define(_header);
        Define(_totals);

        // Header cells: flat, semibold. No frames inside the table.
        for (var c = 0; c < Columns.Count; c++)
        {
            var col = Columns[c];
            var content = Kit.Row(4,
                Kit.Text(col.Header, Tokens.Type.LabelColumn, "TalraraInkSecondaryBrush"));
            if (col.Derived)
            {
                content.Children.Add(TalraraIcon.Of("calculator", Tokens.IconSm, "TalraraInkMutedBrush"));
                ToolTipService.SetToolTip(content, "محتسب — غير قابل للإدخال");
            }
            // Mirrors the data-cell alignment used in BuildRow.
            content.HorizontalAlignment = col.Numeric ? HorizontalAlignment.Left : HorizontalAlignment.Right; // header follows its values' edge
            content.Margin = new Thickness(8, 8, 8, 8);
            Grid.SetColumn(content, c);
            _header.Children.Add(content);
        }

        // While loading, five placeholder rows replace Rows, whatever Rows holds.
        if (IsLoading)
            // Faint skeleton rows instead of shimmer.
            for (var i = 0; i < 5; i++) _body.Children.Add(SkeletonRow());
        else
            foreach (var row in Rows) _body.Children.Add(BuildRow(row));

        if (Totals is not null)
        {
            for (var c = 0; c < Columns.Count; c++)
            {
                var col = Columns[c];
                // Column 0 always shows TotalsLabel, so any total under the first column's key is
                // not shown.
                FrameworkElement? cell = c == 0
                    ? Kit.Text(TotalsLabel, Tokens.Type.Label, "TalraraInkPrimaryBrush", true)
                    : Cell(col, Totals, strong: true);
                if (cell is not null)
                {
                    cell.Margin = new Thickness(8, 8, 8, 8);
                    cell.HorizontalAlignment = col.Numeric ? HorizontalAlignment.Left : HorizontalAlignment.Right;
                }
                // A null cell, for example from a Custom Render returning null, leaves that grid
                // column empty.
                if (cell is null) continue;
                Grid.SetColumn(cell, c);
                _totals.Children.Add(cell);
            }
        }

        _header.Background = TalraraTheme.Brush(this, "TalraraSurfaceSunkenBrush");
        _totals.Background = TalraraTheme.Brush(this, "TalraraSurfaceSunkenBrush");
        _totals.Visibility = Totals is null ? Visibility.Collapsed : Visibility.Visible;
    }

    // The faint skeleton row shown while a DataTable is loading — stroke-light,
    // no fill, no shimmer.
    private Border SkeletonRow()
    {
        // Built with the same column widths as data rows, so each placeholder bar sits where a
        // cell would be.
        var g = new Grid { MinHeight = Kit.RowHeight(this) };
        Define(g);
        for (var c = 0; c < Columns.Count; c++)
        {
            var bar = new Border { Height = 13, CornerRadius = new CornerRadius(2), Margin = new Thickness(8), VerticalAlignment = VerticalAlignment.Center, Opacity = 0.7 };
            Kit.Fill(bar, "TalraraSurfaceSunkenBrush");
            Grid.SetColumn(bar, c);
            g.Children.Add(bar);
        }
        return new Border { Child = g, IsHitTestVisible = false };
    }

    private void Define(Grid g)
    {
        // A column with Width 120 gets a fixed 120-pixel column; columns with no Width share the
        // leftover space equally as 1* each.
        foreach (var def in Columns)
            g.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition
                { Width = def.Width is double w ? new GridLength(w) : new GridLength(1, GridUnitType.Star) });
    }

    private Border BuildRow(TableRow row)
    {
        var grid = new Grid { MinHeight = Kit.RowHeight(this) };
        Define(grid);
        for (var c = 0; c < Columns.Count; c++)
        {
            var col = Columns[c];
            FrameworkElement? cell = Cell(col, row.Values);
            if (cell is not null)
            {
                // Data is always LTR — numeric columns anchor to the physical left,
                // text columns to the physical right.
                cell.Margin = new Thickness(8, 4, 8, 4);
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = col.Numeric ? HorizontalAlignment.Left : HorizontalAlignment.Right;
            }
            // The band is added even when cell is null, so derived columns always occupy their
            // grid slot.
            if (col.Derived)
            {
                // A calculated cell: a faint inset band behind every value in the column.
                var band = new Border { Child = cell, Padding = new Thickness(4) };
                Kit.Fill(band, "TalraraSurfaceInsetBrush");
                cell = band;
            }
            if (cell is null) continue;
            Grid.SetColumn(cell, c);
            grid.Children.Add(cell);
        }
        var rowBorder = new Border { Child = grid, BorderThickness = new Thickness(0, 0, 0, 1) };
        Kit.Stroke(rowBorder, "TalraraRuleSoftBrush");
        // Null or unrecognised states give the row no fill.
        var stateBrush = row.State switch
        {
            "danger" => "TalraraSignalDangerQuietBrush",
            "warn" => "TalraraSignalWarnQuietBrush",
            "pending" => "TalraraSignalInfoQuietBrush",
            "selected" => "TalraraSurfaceSelectedBrush",
            _ => null,
        };
        if (stateBrush is not null) Kit.Fill(rowBorder, stateBrush);
        // The handler captures this row; it is discarded with the border on the next Render.
        rowBorder.Tapped += (_, _) => RowActivated?.Invoke(this, row);
        return rowBorder;
    }

    private FrameworkElement? Cell(TableColumn c, IReadOnlyDictionary<string, object?> values, bool strong = false)
    {
        // A Custom column with a Render delegate gets the whole value dictionary and skips the Key
        // lookup; without a delegate it falls through to the prose text.
        if (c.Kind == ColumnKind.Custom && c.Render is not null) return c.Render(values);
        // A missing key leaves v null, which Dec maps to null and Status maps to the default
        // draft.
        values.TryGetValue(c.Key, out var v);
        // Rate always shows 2 decimals regardless of Decimals; Quantity defaults to 3 and Money
        // and Number default to 0.
        return c.Kind switch
        {
            ColumnKind.Money => new Money { Value = Dec(v), Unit = c.Unit ?? string.Empty, Decimals = c.Decimals ?? 0, Strong = strong },
            ColumnKind.Rate => new Money { Value = Dec(v), Unit = c.Unit ?? string.Empty, Decimals = 2, Strong = strong },
            ColumnKind.Quantity => new Quantity { Value = Dec(v), Unit = c.Unit ?? string.Empty, Decimals = c.Decimals ?? 3, Strong = strong },
            ColumnKind.Number => new Num { Value = Dec(v), Decimals = c.Decimals ?? 0, Strong = strong },
            ColumnKind.Date => new DateStamp { Value = v as DateTimeOffset? },
            ColumnKind.Status => new StatusChip { Status = v?.ToString() ?? "draft" },
            ColumnKind.Token => new Num { Token = v?.ToString(), Strong = strong },
            _ => Kit.Prose(v?.ToString(), Tokens.Type.BodySm, "TalraraInkPrimaryBrush", strong),
        };
    }

    /// <summary>
    /// Returns null for null, unsupported types and unparsable strings. Strings parse with the
    /// invariant culture and NumberStyles.Any, so "1,250.5" gives 1250.5. A double or float outside
    /// decimal's range throws OverflowException from the cast.
    /// </summary>
    public static decimal? Dec(object? v) => v switch
    {
        null => null,
        decimal d => d,
        double d => (decimal)d,
        float f => (decimal)f,
        int i => i,
        long l => l,
        string s when decimal.TryParse(s, System.Globalization.NumberStyles.Any,
            System.Globalization.CultureInfo.InvariantCulture, out var p) => p,
        _ => null,
    };
}
