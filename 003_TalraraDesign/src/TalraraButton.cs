/*
 * Two button controls that rebuild their look from dependency properties and theme resources. Each
 * registered property's change callback, the Loaded event and ActualThemeChanged all call Render.
 * Render reads the effective density and resolves brush keys through TalraraTheme.Brush.
 * TalraraButton lays out an icon, label and spinner in one row, and it also disables itself while
 * loading. IconButton shows only an icon, and its Label becomes the automation name and tooltip.
 * The static Of factories build either control and attach an optional Click handler.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.System;

namespace Talrara.Design;

/// <summary>
/// Talrara's one button language: one control for every button in the product.
///
/// The variant picks the content ink, the fill and the border brush from the
/// theme: primary uses the accent, secondary and quiet sit on the raised surface
/// with a strong or soft rule, ghost has no border, danger uses the signal red.
/// An optional glyph sits before the label and a spinner after it while loading.
/// </summary>
public sealed class TalraraButton : Button
{
    /// <summary>
    /// The default Quiet matches the fallback in VariantOf, so an unset variant and an unknown prop
    /// name look the same.
    /// </summary>
    public static readonly DependencyProperty VariantProperty = DependencyProperty.Register(
        nameof(Variant), typeof(ButtonVariant), typeof(TalraraButton),
        new PropertyMetadata(ButtonVariant.Quiet, (d, _) => ((TalraraButton)d).Render()));

    public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
        nameof(Label), typeof(string), typeof(TalraraButton), new PropertyMetadata(string.Empty, (d, _) => ((TalraraButton)d).Render()));

    public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register(
        nameof(Glyph), typeof(string), typeof(TalraraButton), new PropertyMetadata(string.Empty, (d, _) => ((TalraraButton)d).Render()));

    public static readonly DependencyProperty IsLoadingProperty = DependencyProperty.Register(
        nameof(IsLoading), typeof(bool), typeof(TalraraButton), new PropertyMetadata(false, (d, _) => ((TalraraButton)d).Render()));

    public static readonly DependencyProperty BlockProperty = DependencyProperty.Register(
        nameof(Block), typeof(bool), typeof(TalraraButton), new PropertyMetadata(false, (d, _) => ((TalraraButton)d).Render()));

    private readonly TalraraIcon _icon;
    private readonly ProgressRing _spinner;
    private readonly StackPanel _row;
    /// <summary>
    /// Not readonly because Render replaces this TextBlock on every pass.
    /// </summary>
    private TextBlock _label;
    /// <summary>
    /// Set only when Render itself turned IsEnabled off for loading, so that ending the load undoes
    /// just that change.
    /// </summary>
    private bool _disabledForLoading;

    public TalraraButton()
    {
        // This size is a placeholder; Render resets it from the text style.
        _icon = new TalraraIcon { Size = Tokens.IconMd };
        _spinner = new ProgressRing { Width = 16, Height = 16, IsActive = false, Visibility = Visibility.Collapsed };
        _row = Kit.Row(8);
        // A placeholder label that the first Render swaps out.
        _label = Kit.Text(string.Empty, Tokens.Type.Action);
        _row.HorizontalAlignment = HorizontalAlignment.Center;

        // The child order is icon, label, spinner. Render relies on this by reinserting the label
        // at index 1.
        _row.Children.Add(_icon);
        _row.Children.Add(_label);
        _row.Children.Add(_spinner);
        Content = _row;

        Padding = new Thickness(16, 8, 16, 8);
        CornerRadius = new CornerRadius(4);
        BorderThickness = new Thickness(1);
        UseSystemFocusVisuals = true;

        // Render runs again on Loaded and on theme change, so density and brushes are looked up
        // against the element's current tree and theme.
        Loaded += (_, _) => Render();
        ActualThemeChanged += (_, _) => Render();
        // Change callbacks do not fire for default values, so this call applies the default Quiet
        // look up front.
        Render();
    }

    public ButtonVariant Variant
    {
        get => (ButtonVariant)GetValue(VariantProperty);
        set => SetValue(VariantProperty, value);
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public string Glyph
    {
        get => (string)GetValue(GlyphProperty);
        set => SetValue(GlyphProperty, value);
    }

    public bool IsLoading
    {
        get => (bool)GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }

    public bool Block
    {
        get => (bool)GetValue(BlockProperty);
        set => SetValue(BlockProperty, value);
    }

    private void Render()
    {
        // Density picks the text style and the minimum height below.
        var density = TalraraTheme.GetEffectiveDensity(this);
        string content, fill;
        string? border;
        // Each variant yields three brush keys: content ink, fill and border. A null border means
        // no rule is drawn.
        switch (Variant)
        {
            case ButtonVariant.Primary:
                content = "TalraraAccentOnBrush"; fill = "TalraraAccentBrush"; border = "TalraraAccentBrush"; break;
            case ButtonVariant.Secondary:
                content = "TalraraInkPrimaryBrush"; fill = "TalraraSurfaceRaisedBrush"; border = "TalraraRuleStrongBrush"; break;
            case ButtonVariant.Quiet:
                content = "TalraraInkSecondaryBrush"; fill = "TalraraSurfaceRaisedBrush"; border = "TalraraRuleSoftBrush"; break;
            case ButtonVariant.Ghost:
                content = "TalraraInkSecondaryBrush"; fill = "TalraraSurfaceRaisedBrush"; border = null; break;
            // Danger and any other enum value fall through to the signal red.
            default: // Danger
                content = "TalraraSignalOnBrush"; fill = "TalraraSignalDangerBrush"; border = "TalraraSignalDangerBrush"; break;
        }

        // Field density uses the larger Action style, and every other density uses ActionSm.
        var style = density == Density.Field ? Tokens.Type.Action : Tokens.Type.ActionSm;

        // A new TextBlock is built with the current text, style and content brush key. Putting it
        // back at index 1 keeps it between the icon and the spinner.
        _row.Children.Remove(_label);
        _label = Kit.Text(Label, style, content, false);
        _label.TextWrapping = TextWrapping.NoWrap;
        _row.Children.Insert(1, _label);

        _icon.Glyph = Glyph;
        _icon.BrushKey = content;
        // The icon tracks the text size. For example, a 14-pixel font gives an 18-pixel icon.
        _icon.Size = style.FontSize + 4;
        // The icon collapses whenever Icons.Has rejects the glyph, so no empty slot or gap is left
        // before the label.
        _icon.Visibility = Icons.Has(Glyph) ? Visibility.Visible : Visibility.Collapsed;

        _spinner.IsActive = IsLoading;
        _spinner.Visibility = IsLoading ? Visibility.Visible : Visibility.Collapsed;
        // Take an enabled button that starts loading: the flag is set and the button is disabled.
        // When loading stops, the flag is cleared and the button is enabled again. A button that
        // was already disabled before loading leaves the flag false, so it stays disabled
        // afterwards. Repeated Render calls during a load change nothing further.
        if (IsLoading && IsEnabled)
        {
            _disabledForLoading = true;
            IsEnabled = false;
        }
        else if (!IsLoading && _disabledForLoading)
        {
            _disabledForLoading = false;
            IsEnabled = true;
        }
        // The button is dimmed while loading, on top of the disabled state.
        Opacity = IsLoading ? 0.7 : 1.0;

        var controlHeight = Kit.ControlHeight(this);
        // In Field density, a control height below TapMin is raised to TapMin. Otherwise the
        // height from Kit.ControlHeight is used as is.
        MinHeight = controlHeight < Tokens.TapMin && density == Density.Field ? Tokens.TapMin : controlHeight;
        // Block stretches the button across its container. Otherwise it hugs its content on the
        // left.
        HorizontalAlignment = Block ? HorizontalAlignment.Stretch : HorizontalAlignment.Left;

        // A brush that does not resolve leaves the previous background in place rather than
        // clearing it.
        var background = TalraraTheme.Brush(this, fill);
        if (background != null) Background = background;

        // For Ghost the thickness drops to zero, and the border brush is left untouched.
        BorderThickness = new Thickness(border != null ? 1 : 0);
        if (border != null)
        {
            var borderBrush = TalraraTheme.Brush(this, border);
            if (borderBrush != null) BorderBrush = borderBrush;
        }
    }

    public static TalraraButton Of(string label, ButtonVariant variant = ButtonVariant.Quiet, string? glyph = null, RoutedEventHandler? onClick = null)
    {
        // A null glyph becomes an empty string, because the Glyph property holds a non-null
        // string.
        var button = new TalraraButton { Label = label, Variant = variant, Glyph = glyph ?? string.Empty };
        if (onClick != null) button.Click += onClick;
        return button;
    }

    /// <summary>One place that maps lower-case prop names to the enum.</summary>
    public static ButtonVariant VariantOf(string? name) => name switch
    {
        "primary" => ButtonVariant.Primary,
        "secondary" => ButtonVariant.Secondary,
        "danger" => ButtonVariant.Danger,
        "ghost" => ButtonVariant.Ghost,
        _ => ButtonVariant.Quiet,
    };
}

/// <summary>An icon-only button; its label becomes the accessible name and the tooltip.</summary>
public sealed class IconButton : Button
{
    public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register(
        nameof(Glyph), typeof(string), typeof(IconButton), new PropertyMetadata(string.Empty, (d, _) => ((IconButton)d).Render()));

    public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
        nameof(Label), typeof(string), typeof(IconButton), new PropertyMetadata(string.Empty, (d, _) => ((IconButton)d).Render()));

    public static readonly DependencyProperty ToneProperty = DependencyProperty.Register(
        nameof(Tone), typeof(Tone), typeof(IconButton), new PropertyMetadata(Tone.Muted, (d, _) => ((IconButton)d).Render()));

    /// <summary>
    /// The icon is the button's whole content.
    /// </summary>
    private readonly TalraraIcon _icon = new();

    public IconButton()
    {
        Content = _icon;
        CornerRadius = new CornerRadius(4);
        // The button has no border, and Render paints a transparent background, so only the icon
        // shows.
        BorderThickness = new Thickness(0);
        Padding = new Thickness(8);
        Loaded += (_, _) => Render();
        ActualThemeChanged += (_, _) => Render();
        Render();
    }

    public string Glyph
    {
        get => (string)GetValue(GlyphProperty);
        set => SetValue(GlyphProperty, value);
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public Tone Tone
    {
        get => (Tone)GetValue(ToneProperty);
        set => SetValue(ToneProperty, value);
    }

    private void Render()
    {
        _icon.Glyph = Glyph;
        _icon.BrushKey = TalraraIcon.BrushFor(Tone);
        _icon.Size = Tokens.IconMd;
        // The button is kept square: TapMin in Field density, and ControlOffice otherwise.
        var size = TalraraTheme.GetEffectiveDensity(this) == Density.Field ? Tokens.TapMin : Tokens.ControlOffice;
        MinWidth = size;
        MinHeight = size;
        Background = new SolidColorBrush(Colors.Transparent);
        // With no visible text, Label supplies both the accessible name and the hover tooltip.
        AutomationProperties.SetName(this, Label);
        ToolTipService.SetToolTip(this, Label);
    }

    public static IconButton Of(string glyph, string label, Tone tone = Tone.Muted, RoutedEventHandler? onClick = null)
    {
        // Tone picks the icon's brush key through TalraraIcon.BrushFor.
        var button = new IconButton { Glyph = glyph, Label = label, Tone = tone };
        if (onClick != null) button.Click += onClick;
        return button;
    }
}
