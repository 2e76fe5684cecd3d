/*
 * NavItem describes one entry: its id, label, glyph and optional badge count with its tone.
 * SideNav turns Groups into a vertical stack, adding an optional header label and then one button
 * for each item. The button whose Id equals Current is highlighted. As with BottomBar, Render must
 * be called again after Groups or Current changes. Clicking a button raises Navigated with its
 * item.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.Design;

/// <summary>One navigation entry. Used by the side navigation and the bottom bar.</summary>
public sealed record NavItem(
    string Id,
    string Label,
    string Glyph,
    int? Count = null,
    Tone CountTone = Tone.Info);

/// <summary>
/// Side navigation (WindowsAppSdkDesignSystem.md section 7.3).
/// </summary>
public sealed class SideNav : UserControl
{
    /// <summary>
    /// Render clears and refills this stack in place.
    /// </summary>
    private readonly StackPanel _stack = Kit.Stack(4);

    /// <summary>
    /// Each group pairs an optional header with its items, and groups render in list order.
    /// </summary>
    public IReadOnlyList<(string? Header, IReadOnlyList<NavItem> Items)> Groups { get; set; } =
        Array.Empty<(string?, IReadOnlyList<NavItem>)>();

    public SideNav()
    {
        Content = _stack;
        // The width is fixed to Tokens.RailW rather than sized to the labels.
        Width = Tokens.RailW;
    }

    public event EventHandler<NavItem>? Navigated;

    public string? Current { get; set; }

    public void Render()
    {
        _stack.Children.Clear();
        foreach (var (header, items) in Groups)
        {
            // Skips the header for both null and empty strings.
            if (header is { Length: > 0 })
            {
                var label = Kit.Text(header, Tokens.Type.LabelSm, "TalraraInkMutedBrush", true);
                label.Margin = new Thickness(12, 12, 12, 4);
                _stack.Children.Add(label);
            }
            foreach (var item in items)
            {
                _stack.Children.Add(Item(item));
            }
        }
    }

    private Button Item(NavItem it)
    {
        var current = it.Id == Current;
        var ink = current ? "TalraraInkPrimaryBrush" : "TalraraInkSecondaryBrush";
        // When the item is current, the icon takes the accent brush and the label takes primary
        // ink. Otherwise both use secondary ink.
        var row = Kit.Row(12,
            TalraraIcon.Of(it.Glyph, Tokens.IconMd, current ? "TalraraAccentBrush" : ink),
            Kit.Text(it.Label, Tokens.Type.Action, ink, current));
        // A null Count means no badge. Zero still matches, so it shows a badge with 0.
        if (it.Count is { } n)
        {
            row.Children.Add(Kit.Spacer());
            row.Children.Add(new Badge { Count = n, Tone = it.CountTone });
        }
        var b = new Button
        {
            Content = row,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            BorderThickness = new Thickness(0),
            CornerRadius = new CornerRadius(4),
            MinHeight = Kit.ControlHeight(this),
            Padding = new Thickness(12, 0, 12, 0),
        };
        // If the brush lookup returns null, the current item keeps the default button background.
        if (current)
        {
            // The selected state is shown with the selected tint.
            if (TalraraTheme.Brush(this, "TalraraSurfaceSelectedBrush") is { } tint)
            {
                b.Background = tint;
            }
        }
        b.Click += (_, _) => Navigated?.Invoke(this, it);
        return b;
    }
}
