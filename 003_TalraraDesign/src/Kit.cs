using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Talrara.Design;

/// <summary>
/// The small building kit every control is made of: panels with a gap, text at a type token,
/// fills and strokes by brush key, and the density-dependent row and control heights.
/// Brush keys are looked up through <see cref="TalraraTheme.Brush"/>; a key that is not loaded
/// leaves the property as it was.
/// </summary>
public static class Kit
{
    /// <summary>Sets the background of a Border, Panel or Control from a brush key.</summary>
    public static T Fill<T>(T el, string brushKey) where T : FrameworkElement
    {
        ArgumentNullException.ThrowIfNull(el);
        if (TalraraTheme.Brush(el, brushKey) is not { } brush) return el;
        switch (el)
        {
            case Border b: b.Background = brush; break;
            case Panel p: p.Background = brush; break;
            case Control c: c.Background = brush; break;
        }
        return el;
    }

    /// <summary>
    /// Sets the border brush from a key. The thickness is set to <paramref name="w"/> only when the
    /// element has none yet, so a one-sided rule set beforehand is kept.
    /// </summary>
    public static T Stroke<T>(T el, string key, double w = 1) where T : FrameworkElement
    {
        ArgumentNullException.ThrowIfNull(el);
        var brush = TalraraTheme.Brush(el, key);
        switch (el)
        {
            case Border b:
                if (brush != null) b.BorderBrush = brush;
                if (b.BorderThickness == default) b.BorderThickness = new Thickness(w);
                break;
            case Control c:
                if (brush != null) c.BorderBrush = brush;
                if (c.BorderThickness == default) c.BorderThickness = new Thickness(w);
                break;
            case Grid g:
                if (brush != null) g.BorderBrush = brush;
                if (g.BorderThickness == default) g.BorderThickness = new Thickness(w);
                break;
            case StackPanel s:
                if (brush != null) s.BorderBrush = brush;
                if (s.BorderThickness == default) s.BorderThickness = new Thickness(w);
                break;
        }
        return el;
    }

    /// <summary>A vertical panel; null children are skipped.</summary>
    public static StackPanel Stack(double gap, params UIElement?[] children) => Panel(Orientation.Vertical, gap, children);

    /// <summary>A horizontal panel; null children are skipped.</summary>
    public static StackPanel Row(double gap, params UIElement?[] children) => Panel(Orientation.Horizontal, gap, children);

    private static StackPanel Panel(Orientation orientation, double gap, UIElement?[]? children)
    {
        var panel = new StackPanel { Orientation = orientation, Spacing = gap };
        if (orientation == Orientation.Horizontal) panel.VerticalAlignment = VerticalAlignment.Center;
        foreach (var child in children ?? [])
            if (child != null) panel.Children.Add(Detach(child));
        return panel;
    }

    /// <summary>A single line of text at a type token; <paramref name="bold"/> raises the weight to 600.</summary>
    public static TextBlock Text(string text, TypeStyle type, string? brushKey = null, bool bold = false)
    {
        var block = new TextBlock { Text = text ?? string.Empty, TextWrapping = TextWrapping.NoWrap, TextTrimming = TextTrimming.CharacterEllipsis };
        Style(block, type, brushKey, bold);
        return block;
    }

    /// <summary>The same as <see cref="Text(string, TypeStyle, string?, bool)"/> for callers that name the weight flag <c>strong</c>.</summary>
    public static TextBlock Text(string text, TypeStyle type, string? brushKey, bool? strong) => Text(text, type, brushKey, strong == true);

    /// <summary>Running text: wraps by default; a null text gives an empty block.</summary>
    public static TextBlock Prose(string? text, TypeStyle type, string? brushKey = null, bool strong = false, bool wrap = true)
    {
        var block = new TextBlock { Text = text ?? string.Empty, TextWrapping = wrap ? TextWrapping.WrapWholeWords : TextWrapping.NoWrap };
        Style(block, type, brushKey, strong);
        return block;
    }

    /// <summary>Applies a type token and ink to a text block.</summary>
    public static TextBlock Style(TextBlock block, TypeStyle type, string? brushKey = null, bool bold = false)
    {
        ArgumentNullException.ThrowIfNull(block);
        var weight = bold ? Math.Max(600, type.FontWeight) : type.FontWeight;
        block.FontSize = type.FontSize;
        block.LineHeight = type.LineHeight;
        block.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;
        block.FontWeight = new Windows.UI.Text.FontWeight { Weight = (ushort)weight };
        if (TalraraTheme.Font(block, weight) is { } family) block.FontFamily = family;
        if (brushKey != null && TalraraTheme.Brush(block, brushKey) is { } ink) block.Foreground = ink;
        return block;
    }

    /// <summary>
    /// A gap between the items of a row. A StackPanel gives its children their desired size, so
    /// the spacer is a fixed gap of one step rather than a stretching one.
    /// </summary>
    public static Border Spacer() => new() { MinWidth = Tokens.Space4, MinHeight = 1, HorizontalAlignment = HorizontalAlignment.Stretch };

    /// <summary>
    /// Removes an element from the parent it was last added to (a panel, a border or a content
    /// control) so it can be placed again; an element without a parent is returned as is.
    /// </summary>
    public static T Detach<T>(T el) where T : UIElement
    {
        ArgumentNullException.ThrowIfNull(el);
        var parent = (el as FrameworkElement)?.Parent ?? VisualTreeHelper.GetParent(el);
        switch (parent)
        {
            case Panel p: p.Children.Remove(el); break;
            case Border b when ReferenceEquals(b.Child, el): b.Child = null; break;
            case ContentControl c when ReferenceEquals(c.Content, el): c.Content = null; break;
            case ContentPresenter cp when ReferenceEquals(cp.Content, el): cp.Content = null; break;
            case UserControl u when ReferenceEquals(u.Content, el): u.Content = null; break;
            case Viewbox v when ReferenceEquals(v.Child, el): v.Child = null; break;
            case ScrollViewer s when ReferenceEquals(s.Content, el): s.Content = null; break;
        }
        return el;
    }

    /// <summary>A framed surface: fill, optional rule, corner radius and padding.</summary>
    public static Border Surface(UIElement child, string? tone = null, string? border = null, double radius = Tokens.RadiusControl, Thickness? padding = null)
    {
        var surface = new Border
        {
            Child = child is null ? null : Detach(child),
            CornerRadius = new CornerRadius(radius),
            Padding = padding ?? new Thickness(Tokens.Space4),
        };
        if (tone != null) Fill(surface, tone);
        if (border != null) Stroke(surface, border, Tokens.BorderThin);
        return surface;
    }

    /// <summary>Row height at the element's effective density.</summary>
    public static double RowHeight(FrameworkElement fe) => Heights(TalraraTheme.GetEffectiveDensity(fe)).Row;

    /// <summary>Control height at the element's effective density.</summary>
    public static double ControlHeight(FrameworkElement fe) => Heights(TalraraTheme.GetEffectiveDensity(fe)).Control;

    /// <summary>Row and control heights for a density, from <see cref="Tokens"/>.</summary>
    public static (double Row, double Control) Heights(Density density) => density == Density.Field
        ? (Tokens.RowField, Tokens.ControlField)
        : (Tokens.RowOffice, Tokens.ControlOffice);
}

/// <summary>
/// Which token layer is live. The v6 layer tightens the radii (<see cref="TokensV6.Radius"/>);
/// names the v6 set lacks keep their v5 value.
/// </summary>
public static class DesignLayer
{
    /// <summary>Set by the app when the v6 overlay is applied or removed.</summary>
    public static bool V6 { get; set; }

    public static double Radius(string name, double fallback) =>
        V6 && TokensV6.Radius.TryGetValue(name, out var r) ? r : fallback;
}
