using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Talrara.Design.V5;

/// <summary>
/// One table column: its header, a fixed width (0 for none), end alignment for figures, a star
/// weight for the remaining width and a floor. The weight may be named Star, Fill, Flex, grow or fr;
/// end alignment Numeric, end, Right, right or align: 2.
/// </summary>
public sealed record V5Column
{
    public V5Column(string Header, double Width = 0, bool Numeric = false, double Star = 1, double MinWidth = 0,
        double? Fill = null, double? Flex = null, double? grow = null, double? fr = null, double? Grow = null, double? GrowFactor = null,
        double W = 0, bool end = false, bool Right = false, bool right = false, int align = 0)
    {
        this.Header = Header;
        this.Width = Width > 0 ? Width : W;
        this.Numeric = Numeric || end || Right || right || align == 2;
        this.Star = Fill ?? Flex ?? grow ?? fr ?? Grow ?? GrowFactor ?? Star;
        this.MinWidth = MinWidth;
    }

    public string Header { get; init; }
    public double Width { get; init; }
    public bool Numeric { get; init; }
    public double Star { get; init; }
    public double MinWidth { get; init; }

    /// <summary>The grid width: fixed when a width is given, otherwise a share by weight.</summary>
    public GridLength Length => Width > 0 ? new GridLength(Width) : new GridLength(Star > 0 ? Star : 1, GridUnitType.Star);
}

/// <summary>One line of a ledger: a label, its figure, an optional note and an open action.</summary>
public sealed record LedgerItem(string Label, FrameworkElement Figure, FrameworkElement? Note = null, Action? Open = null, bool Lead = false)
{
    /// <summary>The same line for callers that name the open action <c>on</c> and the lead flag <c>halt</c> or <c>emphasis</c>.</summary>
    public LedgerItem(string Label, UIElement Figure, UIElement? Note = null, Action? on = null, bool halt = false, bool emphasis = false)
        : this(Label, (FrameworkElement)Figure, (FrameworkElement?)Note, on, halt || emphasis)
    {
    }
}

/// <summary>One step of a progress spine: its key, its state (done, current, todo …) and a name.</summary>
public sealed record SpineStep(string Key, string State, string? Name = null);

/// <summary>The v5 page parts: tables, ledgers, banners, sections, empty states, tabs.</summary>
public static class V5Parts
{
    /// <summary>
    /// Column floors for the two-column page layouts, and the width a table needs.
    /// </summary>
    public static class Columns
    {
        /// <summary>The width one star of a variable column needs at the least.</summary>
        public const double StarMin = 120;

        /// <summary>The padding a table row keeps at each end.</summary>
        public const double RowPad = 16;

        public static readonly double[] Closeout = [560, 300];
        public static readonly double[] IpcSummary = [520, 300];
        public static readonly double[] RateAnalysis = [480, 380];

        /// <summary>
        /// The narrowest a table can be: its fixed columns, each star of the variable columns at
        /// <see cref="StarMin"/>, the actions column and the row padding at both ends.
        /// </summary>
        public static double TableMin(IEnumerable<double> fixedWidths, double stars, double actions) =>
            fixedWidths.Sum() + stars * StarMin + actions + 2 * RowPad;
    }

    public static FrameworkElement Table(IReadOnlyList<V5Column> columns, IEnumerable<V5Row> rows,
        IReadOnlyList<FrameworkElement?>? foot = null, string? label = null, string? head = null, string? ariaLabel = null)
    {
        label ??= ariaLabel;
        var stack = new StackPanel();
        if (head is { Length: > 0 }) stack.Children.Add(Ui.Text(head, V5Style.Title3, null, true));
        stack.Children.Add(Line(columns, columns.Select(c => (FrameworkElement?)Ui.Text(c.Header, V5Style.Label, TokensV5.Brush.Ink2)).ToList(), TokensV5.Brush.Sunken, null));
        foreach (var row in rows) stack.Children.Add(RowOf(columns, row));
        if (foot is { Count: > 0 }) stack.Children.Add(Line(columns, foot, TokensV5.Brush.Sunken, null));
        if (label is { Length: > 0 }) AutomationProperties.SetName(stack, label);
        return stack;
    }

    private static FrameworkElement RowOf(IReadOnlyList<V5Column> columns, V5Row row)
    {
        var line = Line(columns, row.Cells.Cast<FrameworkElement?>().ToList(), row.Selected ? TokensV5.Brush.ActionQuiet : null,
            row.Edge is { } edge ? Ui.ToneKeys(edge).Fg : null);
        FrameworkElement result = line;
        if (row.Note is { } note || row.Menu is not null || row.OnEdit is not null || row.OnDelete is not null)
        {
            var extras = Ui.Row(4, row.OnEdit is { } edit ? Ui.Button(row.EditLabel ?? "تعديل", V5ButtonKind.Quiet, "edit", edit) : null,
                row.OnDelete is { } delete ? Ui.Button("حذف", V5ButtonKind.DangerQuiet, "remove", delete) : null);
            if (row.Menu is { } menu)
            {
                var more = Ui.IconButton(Icons.More, row.MenuLabel ?? "المزيد", () => { });
                more.Flyout = menu;
                extras.Children.Add(more);
            }
            result = Ui.Stack(4, line, row.Note is null ? null : Kit.Detach(row.Note), extras.Children.Count > 0 ? extras : null);
        }
        if (row.OnOpen is { } open)
        {
            result.Tapped += (_, _) => open();
            result.KeyDown += (_, e) => { if (e.Key == Windows.System.VirtualKey.Enter) open(); };
            result.IsTapEnabled = true;
        }
        return result;
    }

    private static Border Line(IReadOnlyList<V5Column> columns, IReadOnlyList<FrameworkElement?> cells, string? fill, string? edge)
    {
        var grid = new Grid { ColumnSpacing = 12, MinHeight = Ui.Density.Row };
        for (var i = 0; i < columns.Count; i++)
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = columns[i].Length, MinWidth = columns[i].MinWidth });
        for (var i = 0; i < cells.Count && i < columns.Count; i++)
        {
            if (cells[i] is not { } cell) continue;
            Kit.Detach(cell);
            cell.VerticalAlignment = VerticalAlignment.Center;
            cell.HorizontalAlignment = columns[i].Numeric ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            Grid.SetColumn(cell, i);
            grid.Children.Add(cell);
        }
        var border = new Border
        {
            Child = grid,
            Padding = new Thickness(Columns.RowPad, 6, Columns.RowPad, 6),
            BorderThickness = new Thickness(edge is null ? 0 : 3, 0, 0, 1),
            BorderBrush = Ui.B(edge ?? TokensV5.Brush.Line),
        };
        if (fill is not null) border.Background = Ui.B(fill);
        return border;
    }

    /// <summary>Label and figure lines; the lead line is set larger. Null items are left out.</summary>
    public static FrameworkElement Ledger(IEnumerable<LedgerItem?> items, string? label = null)
    {
        var stack = Ui.Stack(0);
        foreach (var item in items)
        {
            if (item is null) continue;
            var grid = new Grid { MinHeight = Ui.Density.Row, ColumnSpacing = 12 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var name = Ui.Stack(2, Ui.Text(item.Label, item.Lead ? V5Style.BodyStrong : V5Style.Body, TokensV5.Brush.Ink2, wrap: true),
                item.Note is null ? null : Kit.Detach(item.Note));
            grid.Children.Add(name);
            Kit.Detach(item.Figure);
            item.Figure.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(item.Figure, 1);
            grid.Children.Add(item.Figure);
            FrameworkElement line = new Border { Child = grid, BorderThickness = new Thickness(0, 0, 0, 1), BorderBrush = Ui.B(TokensV5.Brush.Line) };
            if (item.Open is { } open) line = Ui.Clickable(line, open, item.Label);
            stack.Children.Add(line);
        }
        if (label is { Length: > 0 }) AutomationProperties.SetName(stack, label);
        return stack;
    }

    /// <summary>The lead card of a page: a kicker, the title element, a description, meta and actions, edged by a tone.</summary>
    public static Border Lead(string? kicker, FrameworkElement? title = null, FrameworkElement? description = null,
        IReadOnlyList<FrameworkElement>? actions = null, V5Tone? tone = null, FrameworkElement? meta = null)
    {
        var body = Ui.Stack(12,
            kicker is { Length: > 0 } ? Ui.Text(kicker, V5Style.Label, TokensV5.Brush.Ink2) : null,
            title is null ? null : Kit.Detach(title),
            description is null ? null : Kit.Detach(description),
            meta is null ? null : Kit.Detach(meta),
            actions is { Count: > 0 } ? Ui.Row(8, [.. actions]) : null);
        var card = Ui.Box(body, TokensV5.Brush.Panel, TokensV5.Brush.Line, TokensV5.Radius.Card, new Thickness(20), 1);
        if (tone is { } t)
        {
            card.BorderThickness = new Thickness(4, 1, 1, 1);
            card.BorderBrush = Ui.B(Ui.ToneKeys(t).Fg);
        }
        return card;
    }

    /// <summary>An empty state: an icon, a title, a line of text and an optional action.</summary>
    public static FrameworkElement Empty(string title, string? text = null, string? action = null, Action? onAction = null, string? icon = null,
        string? glyph = null)
    {
        icon ??= glyph;
        var stack = Ui.Stack(10,
            Ui.Glyph(icon ?? Icons.Doc, 28, TokensV5.Brush.Ink3),
            Ui.Text(title, V5Style.Title3, null, true, true),
            text is { Length: > 0 } ? Ui.Prose(text, V5Style.Body, TokensV5.Brush.Ink2) : null,
            action is { Length: > 0 } && onAction is not null ? Ui.Button(action, V5ButtonKind.Primary, null, onAction) : null);
        stack.HorizontalAlignment = HorizontalAlignment.Center;
        stack.Padding = new Thickness(24);
        stack.MaxWidth = TokensV5.Layout.Reading;
        return stack;
    }

    /// <summary>
    /// A banner in a tone: a title, text, an optional list of lines under a label, actions, and an
    /// icon named by <paramref name="action"/> (the tone's icon when none).
    /// </summary>
    public static FrameworkElement Banner(V5Tone tone, string title, string? text = null, IReadOnlyList<string>? lines = null,
        IReadOnlyList<FrameworkElement>? actions = null, string? action = null, string? linesLabel = null, string? icon = null)
    {
        action ??= icon;
        var (fg, bg) = Ui.ToneKeys(tone);
        var body = Ui.Stack(6, Ui.Text(title, V5Style.BodyStrong, TokensV5.Brush.Ink, true, true),
            text is { Length: > 0 } ? Ui.Prose(text, V5Style.Body, TokensV5.Brush.Ink2) : null);
        if (lines is { Count: > 0 })
        {
            if (linesLabel is { Length: > 0 }) body.Children.Add(Ui.Text(linesLabel, V5Style.Label, TokensV5.Brush.Ink2));
            foreach (var line in lines) body.Children.Add(Ui.Prose("• " + line, V5Style.Caption, TokensV5.Brush.Ink2));
        }
        if (actions is { Count: > 0 }) body.Children.Add(Ui.Row(8, [.. actions]));
        return Ui.Box(Ui.Lead(12, Ui.Glyph(action ?? V5Looks.ToneIcon(tone), 20, fg), body), bg, fg, TokensV5.Radius.Card, new Thickness(16), 1);
    }

    /// <summary>A titled section with an optional action link at the head.</summary>
    public static FrameworkElement Section(string title, FrameworkElement body, string? action = null, Action? onAction = null, string? icon = null)
    {
        var head = Ui.Row(8, Ui.Text(title, V5Style.Title3, null, true),
            action is { Length: > 0 } && onAction is not null ? Ui.Button(action, V5ButtonKind.Quiet, icon, onAction) : null);
        return Ui.Stack(12, head, body);
    }

    /// <summary>A titled section with its own gap between head and body.</summary>
    public static FrameworkElement Section(string title, FrameworkElement body, int gap) =>
        Ui.Stack(gap, Ui.Text(title, V5Style.Title3, null, true), body);

    /// <summary>
    /// A list row: an icon, a title with a status beside it, meta under it, trailing content and a
    /// figure at the end; Enter or a tap runs <paramref name="onEnter"/>.
    /// </summary>
    public static FrameworkElement ListRow(string icon, FrameworkElement title, FrameworkElement? sub = null, FrameworkElement? meta = null,
        FrameworkElement? trail = null, FrameworkElement? figure = null, Action? onEnter = null)
    {
        var grid = new Grid { ColumnSpacing = 12, MinHeight = Ui.Density.Row };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.Children.Add(Ui.Glyph(icon, 20, TokensV5.Brush.Ink2));
        var main = Ui.Stack(4, Ui.Row(8, Kit.Detach(title), sub is null ? null : Kit.Detach(sub)), meta is null ? null : Kit.Detach(meta));
        Grid.SetColumn(main, 1);
        grid.Children.Add(main);
        var end = Ui.Row(12, trail is null ? null : Kit.Detach(trail), figure is null ? null : Kit.Detach(figure));
        Grid.SetColumn(end, 2);
        grid.Children.Add(end);
        var line = new Border { Child = grid, Padding = new Thickness(12, 8, 12, 8), BorderThickness = new Thickness(0, 0, 0, 1), BorderBrush = Ui.B(TokensV5.Brush.Line) };
        return onEnter is null ? line : Ui.Clickable(line, onEnter, string.Empty);
    }

    /// <summary>A quiet line of secondary text.</summary>
    public static TextBlock Quiet(string text) => Ui.Text(text, V5Style.Caption, TokensV5.Brush.Ink3, wrap: true);

    /// <summary>Placeholder rows while a read is in flight.</summary>
    public static StackPanel Skeleton(int rows)
    {
        var stack = Ui.Stack(8);
        for (var i = 0; i < rows; i++)
            stack.Children.Add(new Border { Height = 14, CornerRadius = new CornerRadius(4), Background = Ui.B(TokensV5.Brush.Sunken), Opacity = 0.8 });
        AutomationProperties.SetName(stack, "جارٍ التحميل");
        return stack;
    }

    /// <summary>A progress spine: one marker per step, coloured by its state.</summary>
    public static StackPanel Spine(IEnumerable<SpineStep> steps)
    {
        var row = Ui.Row(6);
        foreach (var step in steps)
        {
            var tone = step.State switch { "done" => V5Tone.Ok, "current" or "active" => V5Tone.Action, "blocked" => V5Tone.Danger, _ => V5Tone.Neutral };
            row.Children.Add(Ui.Chip(step.Name ?? step.Key, tone, step.State == "done" ? "check" : null, step.State is "current" or "active"));
        }
        return row;
    }

    /// <summary>A tab strip; the active tab is filled and <paramref name="onSelect"/> gets a tab's key.</summary>
    public static StackPanel Tabs(IReadOnlyList<(string Key, string Label, int? Badge)> tabs, string active, Action<string> onSelect)
    {
        var row = Ui.Row(4);
        foreach (var (key, label, badge) in tabs)
        {
            var text = badge is { } n ? label + " (" + NumFormat.Format(n) + ")" : label;
            var button = Ui.Button(text, key == active ? V5ButtonKind.Primary : V5ButtonKind.Quiet, null, () => onSelect(key));
            AutomationProperties.SetItemStatus(button, key == active ? "selected" : string.Empty);
            row.Children.Add(button);
        }
        return row;
    }
}
