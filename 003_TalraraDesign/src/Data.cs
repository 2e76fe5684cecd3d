/*
 * Two chart controls and a comparison-row record. ProgressBar shows a value against a maximum as a
 * header row, a three-part track and an overrun warning. SCurveChart draws planned and actual
 * series as polylines on a fixed-size canvas. Both controls only rebuild their visuals when Render
 * is called, so callers must set the properties first and call Render again after any change. Each
 * Render clears and recreates all children.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;
using Talrara.Calc;

namespace Talrara.Design;

public sealed class ProgressBar : UserControl
{
    readonly StackPanel _stack;
    /// <summary>
    /// The same track grid is reused on every Render, so its columns and children are cleared
    /// before being rebuilt.
    /// </summary>
    readonly Grid _track;

    public string Label { get; set; } = "استهلاك الميزانية";
    public decimal Value { get; set; }
    public decimal Max { get; set; }
    public string Unit { get; set; } = "ر.س";
    public int Decimals { get; set; } = 2;

    public ProgressBar()
    {
        _stack = Kit.Stack(8);
        _track = new Grid { Height = 8, CornerRadius = new CornerRadius(Tokens.RadiusMd) };
        Content = _stack;
    }

    /// <summary>
    /// A zero Max yields 0 instead of dividing by zero. For example, Value 1150 and Max 1000 give
    /// 115.
    /// </summary>
    public decimal Percent => Max == 0 ? 0 : Value / Max * 100m;          // NOT clamped
    /// <summary>
    /// This is the excess above 100 percentage points: 115 gives 15, and 80 gives 0.
    /// </summary>
    public decimal Over => Math.Max(0, Percent - 100);

    public void Render()
    {
        var pct = Percent;
        var over = Over;
        // Tone precedence is overrun, then above 90, then normal. For example, 95 percent is Warn
        // and 100 exactly is still Warn.
        var tone = over > 0 ? Tone.Danger : pct > 90 ? Tone.Warn : Tone.Info;

        _stack.Children.Clear();

        var head = Kit.Row(8, Kit.Text(Label, Tokens.Type.Label, "TalraraInkSecondaryBrush"));
        head.Children.Add(Kit.Spacer());
        head.Children.Add(new Num { Value = Value, Decimals = Decimals, Strong = true, Size = NumSize.Sm, Tone = over > 0 ? Tone.Danger : Tone.Default });
        head.Children.Add(Kit.Text("/", Tokens.Type.Label, "TalraraInkMutedBrush"));
        head.Children.Add(new Num { Value = Max, Decimals = Decimals, Size = NumSize.Sm });
        head.Children.Add(new UnitLabel { Unit = Unit });
        _stack.Children.Add(head);

        _track.Children.Clear();
        _track.ColumnDefinitions.Clear();
        // The star widths are fill capped at 100, overrun capped at 20, and remainder equal to 100
        // minus fill. At 115 percent this gives 100, 15 and 0, so fill takes 100/115 of the width.
        // At 60 percent it gives 60, 0 and 40.
        var fill = (double)Math.Min(100m, pct);
        var overrun = (double)Math.Min(20m, over);
        var remainder = Math.Max(0, 100 - fill);
        _track.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(fill, GridUnitType.Star) });
        _track.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(overrun, GridUnitType.Star) });
        _track.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(remainder, GridUnitType.Star) });
        var fillBar = Kit.Fill(new Border(), TalraraTheme.BrushKeyFor(tone));
        Grid.SetColumn(fillBar, 0);
        _track.Children.Add(fillBar);
        // The overrun column keeps a zero star width when there is no excess, so it collapses
        // without needing a child.
        if (overrun > 0)
        {
            var d = Kit.Fill(new Border(), "TalraraSignalDangerBrush");
            d.Opacity = 0.55;
            Grid.SetColumn(d, 1);
            _track.Children.Add(d);
        }
        Kit.Fill(new Border(), "TalraraSurfaceSunkenBrush");
        // The track background shows through the remainder column, which has no child of its own.
        _track.Background = TalraraTheme.Brush(this, "TalraraSurfaceSunkenBrush");
        _stack.Children.Add(Kit.Detach(_track));

        // The warning row shows the excess with one decimal and is added only when the value is
        // over the maximum.
        if (over > 0)
            _stack.Children.Add(Kit.Row(4,
                TalraraIcon.Of("alert", Tokens.IconSm, "TalraraSignalDangerBrush"),
                Kit.Text("تجاوز", Tokens.Type.LabelSm, "TalraraSignalDangerBrush"),
                new Num { Value = over, Decimals = 1, Tone = Tone.Danger, Size = NumSize.Sm },
                Kit.Text("٪", Tokens.Type.LabelSm, "TalraraSignalDangerBrush")));
    }
}

public sealed class SCurveChart : UserControl
{
    const double W = 560, H = 200, PadX = 34, PadY = 16;
    readonly Canvas _canvas;

    public IReadOnlyList<decimal> Planned { get; set; } = [];
    public IReadOnlyList<decimal> Actual { get; set; } = [];
    public IReadOnlyList<string> Labels { get; set; } = [];

    public SCurveChart()
    {
        // Left-to-right flow keeps canvas x coordinates increasing rightward whatever the
        // surrounding layout direction.
        _canvas = new Canvas { Width = W, Height = H, FlowDirection = FlowDirection.LeftToRight };
        Content = Kit.Stack(8, _canvas, Legend());
    }

    public void Render()
    {
        _canvas.Children.Clear();
        // Both series share one x spacing based on the longer list. The minimum of 2 keeps n - 1
        // in Point from being zero.
        var n = Math.Max(Math.Max(Planned.Count, Actual.Count), 2);
        // Values are scaled against the larger peak of both series, and the floor of 1 avoids
        // dividing by zero when every value is zero or negative.
        var max = Math.Max(1m, Math.Max(Planned.Count > 0 ? Planned.Max() : 0, Actual.Count > 0 ? Actual.Max() : 0));

        // Gridlines (neutral, soft).
        for (var i = 0; i <= 4; i++)
        {
            // i/4 places five lines at 0, 25, 50, 75 and 100 percent of the plot height, measured
            // up from the bottom because canvas y grows downward.
            var y = H - PadY - (double)(i / 4m) * (H - PadY * 2);
            Line(PadX, y, W - PadX, y, "TalraraRuleSoftBrush", 1);
        }
        Line(PadX, PadY, PadX, H - PadY, "TalraraRuleStrongBrush", 1);
        Line(PadX, H - PadY, W - PadX, H - PadY, "TalraraRuleStrongBrush", 1);

        // Planned is drawn first so the thicker actual line lies on top.
        if (Planned.Count > 0) Series(Planned, n, max, "TalraraChart2Brush", 1.5, true);
        if (Actual.Count > 0) Series(Actual, n, max, "TalraraChart1Brush", 2.5, false);
    }

    void Series(IReadOnlyList<decimal> values, int n, decimal max, string brushKey, double weight, bool dashed)
    {
        // Each segment needs two points, so a one-value series draws nothing.
        for (var i = 1; i < values.Count; i++)
        {
            var (x1, y1) = Point(values[i - 1], i - 1, n, max);
            var (x2, y2) = Point(values[i], i, n, max);
            Line(x1, y1, x2, y2, brushKey, weight, dashed);
        }
    }

    /// <summary>
    /// For n = 5 and i = 2, x = 34 + 2/4 × 492 = 280. A value equal to max maps to y = 16, and zero
    /// maps to y = 184.
    /// </summary>
    static (double X, double Y) Point(decimal v, int i, int n, decimal max)
        => (PadX + (double)i / (n - 1) * (W - PadX * 2), H - PadY - (double)(v / max) * (H - PadY * 2));

    void Line(double x1, double y1, double x2, double y2, string brushKey, double weight, bool dashed = false)
    {
        var line = new Line { X1 = x1, Y1 = y1, X2 = x2, Y2 = y2, StrokeThickness = weight, Stroke = TalraraTheme.Brush(this, brushKey) };
        if (dashed) line.StrokeDashArray = [4, 3];
        _canvas.Children.Add(line);
    }

    StackPanel Legend()
        => Kit.Row(PadY,
            Kit.Row(4, Swatch("TalraraChart2Brush", dashed: true), Kit.Text("المخطط", Tokens.Type.LabelSm, "TalraraInkSecondaryBrush")),
            Kit.Row(4, Swatch("TalraraChart1Brush"), Kit.Text("الفعلي", Tokens.Type.LabelSm, "TalraraInkSecondaryBrush")));

    Border Swatch(string brushKey, bool dashed = false)
    {
        // Swatch heights match the series stroke weights of 1.5 and 2.5. The planned swatch is
        // marked by lower opacity rather than a dash.
        var b = new Border { Width = 18, Height = dashed ? 1.5 : 2.5 };
        Kit.Fill(b, brushKey);
        b.Opacity = dashed ? .7 : 1;
        return b;
    }
}

public sealed record ComparisonRow(
    string Label,
    IReadOnlyDictionary<string, decimal?> Values,
    string? Winner = null,
    bool Total = false,
    string? Unit = null);
