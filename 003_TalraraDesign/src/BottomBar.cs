/*
 * Builds a phone navigation strip from Items and Current. Render clears and refills the grid with
 * one equal-width button for each of the first five items. Clicking a button raises Navigated with
 * that button's item. Setting Items or Current does not redraw the strip, so Render has to run
 * after either one changes.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.Design;

/// <summary>
/// Phone navigation: up to five destinations in navigation order, icon and label, labels always
/// visible.
/// </summary>
public sealed class BottomBar : UserControl
{
    /// <summary>
    /// Render rebuilds the contents of this grid on each call.
    /// </summary>
    private readonly Grid _grid = new();

    public IReadOnlyList<NavItem> Items { get; set; } = Array.Empty<NavItem>();

    public BottomBar()
    {
        var outer = Kit.Fill(new Border { Child = _grid, MinHeight = 64 }, "TalraraSurfaceRaisedBrush");
        outer.BorderThickness = new Thickness(0, 1, 0, 0);
        // Together with the thickness above, this draws only a top rule.
        Kit.Stroke(outer, "TalraraRuleStrongBrush", 1);
        Content = outer;
        AutomationProperties.SetName(this, "التنقل");
    }

    public event EventHandler<NavItem>? Navigated;

    public string? Current { get; set; }

    public void Render()
    {
        // Columns are cleared too, because otherwise each repeated Render would add more columns.
        _grid.Children.Clear();
        _grid.ColumnDefinitions.Clear();
        // Any items past the fifth are dropped without notice, and an empty Items list leaves the
        // bar empty.
        var shown = Items.Take(5).ToList();
        for (var i = 0; i < shown.Count; i++)
        {
            // Star widths split the bar evenly, so with four items each column gets a quarter of
            // the width.
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var it = shown[i];
            // Only the item whose Id equals Current gets the accent ink and passes true as
            // Kit.Text's last argument.
            var current = it.Id == Current;
            var ink = current ? "TalraraAccentBrush" : "TalraraInkSecondaryBrush";
            var column = Kit.Stack(4,
                TalraraIcon.Of(it.Glyph, Tokens.IconLg, ink),
                Kit.Text(it.Label, Tokens.Type.LabelSm, ink, current));
            column.HorizontalAlignment = HorizontalAlignment.Center;
            var b = new Button
            {
                Content = column,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                BorderThickness = new Thickness(0),
                Background = null,
                MinHeight = Tokens.TapMin,
                Padding = new Thickness(0, 4, 0, 4),
            };
            // Each lambda captures the it declared in its own iteration, so every button reports
            // its own item.
            b.Click += (_, _) => Navigated?.Invoke(this, it);
            Grid.SetColumn(b, i);
            _grid.Children.Add(b);
        }
    }
}
