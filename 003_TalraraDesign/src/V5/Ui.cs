using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Talrara.Design.V5;

/// <summary>
/// The v5 kit: panels, text at a <see cref="V5Style"/>, figures, chips, buttons and boxes, all
/// built in code from the TalraraV5* brush keys. The type scale follows <see cref="FieldTheme"/>.
/// </summary>
public static class Ui
{
    public const string Ink = TokensV5.Brush.Ink;

    /// <summary>Set by the app when the field theme is applied.</summary>
    public static bool FieldTheme { get; set; }

    /// <summary>True when the field (outdoor, touch) scale is live.</summary>
    public static bool Field => FieldTheme;

    /// <summary>Row and control sizes of the live scale.</summary>
    public static DensityScale Density => Field ? TokensV5.Density.Field : TokensV5.Density.Office;

    // ---- brushes and tones --------------------------------------------------

    /// <summary>A brush from the application resources, or null when the key is not loaded.</summary>
    public static Brush? B(string resourceKey) =>
        Application.Current?.Resources.TryGetValue(resourceKey, out var value) == true ? value as Brush : null;

    /// <summary>The ink and quiet fill brush keys of a tone.</summary>
    public static (string Fg, string Bg) ToneKeys(V5Tone tone) => V5Looks.ToneKeys(tone);

    /// <summary>The tone and icon of a record status key.</summary>
    public static (V5Tone Tone, string Icon) StatusLook(string status) => V5Looks.Status(status);

    // ---- layout -------------------------------------------------------------

    public static StackPanel Stack(int gap, params UIElement?[] children) => Kit.Stack(gap, children);

    public static StackPanel Row(int gap, params UIElement?[] children) => Kit.Row(gap, children);

    /// <summary>Side-by-side columns by star weight; a zero weight sizes to its content.</summary>
    public static FrameworkElement Columns(int gap, double[] weights, params FrameworkElement?[] children) =>
        Columns(gap, weights, null, children);

    /// <summary>Columns with minimum widths (<see cref="V5Parts.Columns"/>).</summary>
    public static FrameworkElement Columns(int gap, double[] weights, double[]? minWidths, params FrameworkElement?[] children)
    {
        var grid = new Grid { ColumnSpacing = gap };
        for (var i = 0; i < children.Length; i++)
        {
            var w = weights is not null && i < weights.Length ? weights[i] : 1;
            var def = new ColumnDefinition { Width = w > 0 ? new GridLength(w, GridUnitType.Star) : GridLength.Auto };
            if (minWidths is not null && i < minWidths.Length) def.MinWidth = minWidths[i];
            grid.ColumnDefinitions.Add(def);
            if (children[i] is not { } child) continue;
            Kit.Detach(child);
            Grid.SetColumn(child, i);
            grid.Children.Add(child);
        }
        return grid;
    }

    /// <summary>A leading element (an icon, a figure) beside a body that takes the rest.</summary>
    public static Grid Lead(int gap, FrameworkElement lead, FrameworkElement body)
    {
        var grid = new Grid { ColumnSpacing = gap };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.Children.Add(Kit.Detach(lead));
        Grid.SetColumn(Kit.Detach(body), 1);
        grid.Children.Add(body);
        return grid;
    }

    /// <summary>A framed box: fill, rule, radius, padding and rule thickness.</summary>
    public static Border Box(FrameworkElement? child, string? fill = null, string? border = null, double radius = 0,
        Thickness padding = default, int borderThickness = 1, string? background = null, string? brush = null,
        Thickness? pad = null, int ratio = 0)
    {
        var box = new Border
        {
            Child = child is null ? null : Kit.Detach(child),
            CornerRadius = new CornerRadius(radius),
            Padding = pad ?? padding,
        };
        if (B(fill ?? background ?? brush ?? string.Empty) is { } bg) box.Background = bg;
        if (border is not null)
        {
            box.BorderThickness = new Thickness(borderThickness);
            if (B(border) is { } line) box.BorderBrush = line;
        }
        // A ratio keeps the box square-ish: its height follows its width at 1 : ratio.
        if (ratio > 0) box.SizeChanged += (_, e) => box.Height = e.NewSize.Width / ratio;
        return box;
    }

    /// <summary>A one-unit rule across the available width.</summary>
    public static Border Hairline() => new() { Height = 1, Background = B(TokensV5.Brush.Line), HorizontalAlignment = HorizontalAlignment.Stretch };

    /// <summary>Makes an element a button that runs <paramref name="click"/>; the label is its accessible name.</summary>
    public static Button Clickable(FrameworkElement content, Action click, string label)
    {
        var button = new Button
        {
            Content = Kit.Detach(content),
            Padding = new Thickness(0),
            BorderThickness = new Thickness(0),
            Background = B("TalraraV5PanelBrush"),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
        };
        AutomationProperties.SetName(button, label);
        button.Click += (_, _) => click();
        return button;
    }

    // ---- text ---------------------------------------------------------------

    /// <summary>
    /// A line of text. <paramref name="bold"/> and <paramref name="strong"/> both give weight 600,
    /// <paramref name="medium"/> 500; <paramref name="foregroundKey"/> and <paramref name="tone"/> name
    /// the ink like <paramref name="brush"/>; the numeral styles and <paramref name="tabular"/> set
    /// figures left-to-right.
    /// </summary>
    public static TextBlock Text(string? text, V5Style style = V5Style.Body, string? brush = null, bool bold = false, bool wrap = false,
        bool italic = false, bool medium = false, bool strong = false, bool preferOrContinuation = false, bool tabular = false,
        bool nums = false, bool numeric = false, bool grow = false, string? foregroundKey = null, string? tone = null)
    {
        var block = new TextBlock
        {
            Text = text ?? string.Empty,
            TextWrapping = wrap || preferOrContinuation ? TextWrapping.WrapWholeWords : TextWrapping.NoWrap,
            TextTrimming = wrap || preferOrContinuation ? TextTrimming.None : TextTrimming.CharacterEllipsis,
        };
        Look(block, style, brush ?? foregroundKey ?? tone, bold || strong ? 600 : medium ? 500 : 0);
        if (italic) block.FontStyle = Windows.UI.Text.FontStyle.Italic;
        if (tabular || nums || numeric) block.FlowDirection = FlowDirection.LeftToRight;
        if (grow) block.HorizontalAlignment = HorizontalAlignment.Stretch;
        return block;
    }

    /// <summary>Running text: always wraps.</summary>
    public static TextBlock Prose(string? text, V5Style style = V5Style.Body, string? brush = null, bool strong = false,
        bool bold = false, bool grow = false, bool wrap = true)
    {
        var block = Text(text, style, brush, strong || bold, wrap, grow: grow);
        block.TextWrapping = TextWrapping.WrapWholeWords;
        return block;
    }

    /// <summary>A code (a BoQ item, a reference) in the numeral face, left-to-right.</summary>
    public static TextBlock Token(string? text, V5Style style = V5Style.NumCell, string? brush = null, bool strong = false)
    {
        var block = Text(text, style, brush, strong);
        block.FlowDirection = FlowDirection.LeftToRight;
        block.IsTextSelectionEnabled = true;
        return block;
    }

    // ---- figures ------------------------------------------------------------

    /// <summary>A number with grouping; <paramref name="sign"/> writes "+" before a positive value.</summary>
    public static TextBlock Figure(decimal? value, int decimals = 0, V5Style style = V5Style.NumCell, string? ink = null,
        bool strong = false, bool sign = false, bool tabular = false, bool active = false, bool add = false, bool bold = false,
        bool exact = false, bool forScreenReader = false, bool muted = false, bool noWrap = false, bool preferOrContinuation = false,
        V5Style? size = null, string? tone = null, bool total = false, bool weight = false)
    {
        var text = NumFormat.Format(value, exact && value is { } v ? Math.Max(decimals, V5Looks.Scale(v)) : decimals, sign || add);
        var figure = Numeral(text, size ?? style, muted ? TokensV5.Brush.Ink3 : ink ?? tone, strong || bold || total || weight || active);
        if (forScreenReader) AutomationProperties.SetName(figure, text);
        return figure;
    }

    /// <summary>A money figure, with its currency word when one is given.</summary>
    public static TextBlock Money(decimal? value, V5Style style = V5Style.NumCell, string? brush = null, bool strong = false,
        int dp = 0, string? unit = null, bool signed = false, bool active = false, bool add = false, int? decimals = null,
        bool emphasis = false, bool sign = false, string? suffix = null) =>
        Numeral(NumFormat.WithUnit(NumFormat.Format(value, decimals ?? dp, signed || sign || add), unit ?? suffix), style, brush, strong || emphasis || active);

    /// <summary>A quantity with its unit; three decimals unless told.</summary>
    public static StackPanel Qty(decimal? value, string? unit, V5Style style = V5Style.NumCell, string? brush = null,
        bool strong = false, bool signed = false, int dp = 3, bool active = false, bool add = false, int? fd = null) =>
        Figured(NumFormat.Format(value, fd ?? dp, signed || add), unit, style, brush, strong || active);

    /// <summary>A percentage with the Arabic percent sign.</summary>
    public static TextBlock Pct(decimal? value, int dp = 1, V5Style style = V5Style.NumCell, string? brush = null,
        bool strong = false, bool signed = false) =>
        Numeral(NumFormat.Percent(value, dp, signed), style, brush, strong);

    /// <summary>A calendar date (yyyy-MM-dd).</summary>
    public static TextBlock Day(DateTimeOffset? value, V5Style style = V5Style.Caption, string? brush = null) =>
        Numeral(NumFormat.Date(value), style, brush ?? TokensV5.Brush.Ink2, false);

    /// <summary>A date and time (yyyy-MM-dd HH:mm).</summary>
    public static TextBlock Stamp(DateTimeOffset? value, V5Style style = V5Style.Caption, string? brush = null) =>
        Numeral(NumFormat.Stamp(value), style, brush ?? TokensV5.Brush.Ink2, false);

    /// <summary>A quantity and, when given, its unit word in the secondary ink, as one left-to-right row.</summary>
    private static StackPanel Figured(string text, string? unit, V5Style style, string? brush, bool strong)
    {
        var row = Row(4, Numeral(text, style, brush, strong),
            unit is { Length: > 0 } ? Text(unit, V5Style.Caption, TokensV5.Brush.Ink2) : null);
        row.FlowDirection = FlowDirection.LeftToRight;
        AutomationProperties.SetName(row, NumFormat.WithUnit(text, unit));
        return row;
    }

    private static TextBlock Numeral(string text, V5Style style, string? brush, bool strong)
    {
        var block = new TextBlock { Text = text, TextWrapping = TextWrapping.NoWrap, FlowDirection = FlowDirection.LeftToRight };
        Look(block, style, brush, strong ? 600 : 0);
        return block;
    }

    // ---- marks and controls -------------------------------------------------

    /// <summary>A drawn icon by its v5 name, or by an <see cref="Icons"/> name.</summary>
    public static TalraraIcon Glyph(string name, int size, string brush) => TalraraIcon.Of(V5Looks.IconFor(name), size, brush);

    /// <summary>A small pill with a tone: quiet fill by default, <paramref name="solid"/> fills with the tone ink.</summary>
    public static Border Chip(string? text, V5Tone tone = V5Tone.Neutral, string? icon = null, bool solid = false, bool lit = false)
    {
        var (fg, bg) = ToneKeys(tone);
        var ink = solid ? (tone == V5Tone.Neutral ? TokensV5.Brush.Ink : TokensV5.Brush.ActionOn) : fg;
        var row = Row(4, icon is { Length: > 0 } ? Glyph(icon, 14, ink) : null, Text(text, V5Style.Label, ink, lit));
        var chip = Box(row, solid ? (tone == V5Tone.Neutral ? TokensV5.Brush.LineStrong : fg) : bg, null,
            TokensV5.Radius.Pill, new Thickness(8, 2, 8, 2));
        chip.HorizontalAlignment = HorizontalAlignment.Left;
        chip.VerticalAlignment = VerticalAlignment.Center;
        return chip;
    }

    /// <summary>A reason line: the tone's icon and the text in the tone's ink.</summary>
    public static StackPanel Why(V5Tone tone, string? text)
    {
        var (fg, _) = ToneKeys(tone);
        var row = Row(6, Glyph(V5Looks.ToneIcon(tone), 16, fg), Text(text, V5Style.Caption, fg, wrap: true));
        row.VerticalAlignment = VerticalAlignment.Top;
        return row;
    }

    /// <summary>
    /// A button of a kind, with an optional icon. The click may be named onClick, click or on;
    /// <paramref name="hug"/> keeps it to its content width, <paramref name="stretch"/> fills the row.
    /// </summary>
    public static Button Button(string? label, V5ButtonKind kind = V5ButtonKind.Secondary, string? icon = null, Action? onClick = null,
        bool hug = false, Action? click = null, Action? on = null, string? glyph = null, bool plain = false,
        bool preferOrContinuation = false, bool shortcut = false, bool stretch = false)
    {
        var (fg, fill, line) = V5Looks.ButtonKeys(kind);
        var mark = icon ?? glyph;
        var button = new Button
        {
            Content = Row(6, mark is { Length: > 0 } ? Glyph(mark, 16, fg) : null,
                Text(label, V5Style.Label, fg, wrap: preferOrContinuation)),
            MinHeight = Density.Control,
            Padding = plain ? new Thickness(0) : new Thickness(14, 0, 14, 0),
            CornerRadius = new CornerRadius(TokensV5.Radius.Control),
            BorderThickness = new Thickness(line is null || plain ? 0 : 1),
            HorizontalAlignment = stretch ? HorizontalAlignment.Stretch : HorizontalAlignment.Left,
        };
        if (!plain && B(fill) is { } bg) button.Background = bg;
        if (line is not null && B(line) is { } border) button.BorderBrush = border;
        if (hug) button.MinWidth = 0;
        AutomationProperties.SetName(button, label ?? string.Empty);
        if (shortcut) AutomationProperties.SetAcceleratorKey(button, "Enter");
        var run = onClick ?? click ?? on;
        if (run is not null) button.Click += (_, _) => run();
        return button;
    }

    /// <summary>An icon-only button; the label is its accessible name and tooltip.</summary>
    public static Button IconButton(string icon, string label, Action click, string? brush = null, int size = 16)
    {
        var button = new Button
        {
            Content = Glyph(icon, size, brush ?? TokensV5.Brush.Ink2),
            Padding = new Thickness(6),
            BorderThickness = new Thickness(0),
            Background = B("TalraraV5PanelBrush"),
        };
        AutomationProperties.SetName(button, label);
        ToolTipService.SetToolTip(button, label);
        button.Click += (_, _) => click();
        return button;
    }

    /// <summary>The product's square mark: the first letter of the name on a filled tile.</summary>
    public static Border BrandTile(int size, string fill, string ink)
    {
        var letter = new TextBlock
        {
            Text = Brand.Name[..1],
            FontSize = size * 0.55,
            FontWeight = FontWeights.SemiBold,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = B(ink),
        };
        return new Border { Width = size, Height = size, CornerRadius = new CornerRadius(size / 4.0), Background = B(fill), Child = letter };
    }

    /// <summary>The product name set as a word mark.</summary>
    public static TextBlock Wordmark(int size, string ink) => new()
    {
        Text = Brand.Name,
        FontSize = size,
        FontWeight = FontWeights.SemiBold,
        Foreground = B(ink),
        VerticalAlignment = VerticalAlignment.Center,
    };

    // ---- shared -------------------------------------------------------------

    /// <summary>Applies a style's size, line height and weight (or <paramref name="weight"/> when set) and an ink.</summary>
    private static void Look(TextBlock block, V5Style style, string? brush, int weight)
    {
        var type = V5Looks.Type(style, Field);
        block.FontSize = type.FontSize;
        block.LineHeight = type.LineHeight;
        block.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;
        block.FontWeight = new Windows.UI.Text.FontWeight { Weight = (ushort)(weight > 0 ? Math.Max(weight, type.FontWeight) : type.FontWeight) };
        if (V5Looks.IsNumeric(style)) block.FlowDirection = FlowDirection.LeftToRight;
        if (B(brush ?? Ink) is { } ink) block.Foreground = ink;
    }
}

/// <summary>The product name as the brand shows it.</summary>
internal static class Brand
{
    public const string Name = "مِقدار";
}

/// <summary>Fluent set-up of an element where an expression is needed.</summary>
public static class UiExtensions
{
    /// <summary>Runs <paramref name="build"/> on the element and returns the element.</summary>
    public static T With<T>(this T element, Action<T> build) where T : UIElement
    {
        ArgumentNullException.ThrowIfNull(build);
        build(element);
        return element;
    }
}
