using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App.V5;

/// <summary>The plain form pieces the company and notify sections lay out with.</summary>
public static partial class Crud
{
    /// <summary>A titled block: the section's title over its body.</summary>
    public static FrameworkElement Section(string title, FrameworkElement body)
    {
        var box = new StackPanel { Spacing = 12 };
        box.Children.Add(new TextBlock { Text = title, FontSize = 18, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
        box.Children.Add(body);
        return box;
    }

    /// <summary>A field's label on its own line.</summary>
    public static TextBlock Label(string text) => new() { Text = text, Opacity = 0.8, TextWrapping = TextWrapping.Wrap };

    /// <summary>A control under its label; a wide field takes the whole row, the rest a field's width.</summary>
    public static FrameworkElement Field(string label, FrameworkElement control, bool wide = false)
    {
        ArgumentNullException.ThrowIfNull(control);
        var box = new StackPanel { Spacing = 4, MaxWidth = wide ? double.PositiveInfinity : 320, HorizontalAlignment = HorizontalAlignment.Left };
        box.Children.Add(Label(label));
        control.HorizontalAlignment = HorizontalAlignment.Stretch;
        box.Children.Add(control);
        return box;
    }

    /// <summary>A column of the form: <paramref name="size"/> units (40 px each) wide holding its
    /// field, or, without one, a gap of that many pixels between rows.</summary>
    public static FrameworkElement Column(int size, FrameworkElement? child = null)
        => child is null
            ? new Border { Height = size }
            : new Border { Child = child, MaxWidth = size * 40, HorizontalAlignment = HorizontalAlignment.Left };

    /// <summary>The form's own action; off when the seat may not use it.</summary>
    public static Button Button(string label, bool enabled)
        => new()
        {
            Content = label,
            IsEnabled = enabled,
            Style = Application.Current?.Resources.TryGetValue("AccentButtonStyle", out var s) == true ? s as Style : null,
        };
}
