/*
 * Renders a small metric tile inside a raised surface. Render rebuilds the stack from the label,
 * an optional figure element, an optional signed delta with its unit, and an optional foot note.
 * Set the properties first, since nothing is drawn until Render runs.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using static Talrara.Design.Tokens;

namespace Talrara.Design;

/// <summary>Metric tile: label, figure, delta vs a prior period, optional foot note.</summary>
public sealed class StatTile : UserControl
{
    private readonly StackPanel _stack = Kit.Stack(4);

    public StatTile() => Content = Kit.Surface(_stack, "TalraraSurfaceRaisedBrush", "TalraraRuleSoftBrush", S.S2);

    public string Label { get; set; } = "";
    public UIElement? Figure { get; set; }
    /// <summary>Change vs the prior period in the same unit; shown signed; omitted when null.</summary>
    public decimal? Delta { get; set; }
    public string DeltaUnit { get; set; } = "";
    public int DeltaDecimals { get; set; } = 0;
    public Tone DeltaTone { get; set; }
    public string? Foot { get; set; }

    public void Render()
    {
        // Clearing makes each repeated Render call replace the previous content.
        _stack.Children.Clear();
        _stack.Children.Add(Kit.Text(Label, Tokens.Type.Label, "TalraraInkSecondaryBrush"));
        if (Figure != null) _stack.Children.Add(Kit.Detach(Figure));
        if (Delta is decimal d)
        {
            var row = Kit.Row(4, new Num { Value = d, Decimals = DeltaDecimals, ShowPlus = true, Tone = DeltaTone, Size = NumSize.Sm });
            // The unit label follows the number only when DeltaUnit is non-empty.
            if (DeltaUnit.Length > 0) row.Children.Add(new UnitLabel { Unit = DeltaUnit });
            _stack.Children.Add(row);
        }
        // A null or empty Foot adds nothing.
        if (Foot is { Length: > 0 } f) _stack.Children.Add(Kit.Prose(f, Tokens.Type.LabelSm, "TalraraInkMutedBrush"));
    }
}
