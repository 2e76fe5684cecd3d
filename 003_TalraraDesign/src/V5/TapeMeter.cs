using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.Design.V5;

/// <summary>
/// A BoQ line's tape: the contract quantity, the variation on top of it, and how much of the
/// effective quantity is executed; execution past the effective quantity shows as overrun.
/// </summary>
public sealed class TapeMeter : UserControl
{
    private readonly Grid _track = new();
    private decimal _contract, _variation, _effective, _executed;
    private bool _thin;

    public TapeMeter()
    {
        Content = _track;
        IsTabStop = false;
        Render();
    }

    public decimal Contract { get => _contract; set { _contract = value; Render(); } }
    public decimal Variation { get => _variation; set { _variation = value; Render(); } }
    public decimal Effective { get => _effective; set { _effective = value; Render(); } }
    public decimal Executed { get => _executed; set { _executed = value; Render(); } }
    /// <summary>A table-cell tape: lower and without the variation band.</summary>
    public bool Thin { get => _thin; set { _thin = value; Render(); } }

    /// <summary>
    /// The tape's shares as star widths: executed within the effective quantity, the rest of the
    /// effective quantity, and any overrun; an effective quantity of zero or less counts the
    /// executed quantity as all overrun.
    /// </summary>
    public static (double Done, double Left, double Over) Shares(decimal effective, decimal executed)
    {
        var eff = Math.Max(0, effective);
        var exe = Math.Max(0, executed);
        var done = Math.Min(eff, exe);
        var over = exe - done;
        var scale = Math.Max(eff, exe);
        if (scale == 0) return (0, 1, 0);
        return ((double)(done / scale), (double)((eff - done) / scale), (double)(over / scale));
    }

    private void Render()
    {
        _track.Children.Clear();
        _track.ColumnDefinitions.Clear();
        _track.Height = _thin ? 6 : 10;
        _track.CornerRadius = new CornerRadius(_thin ? 3 : 5);
        _track.Background = Ui.B(TokensV5.Brush.TapeTrack);
        var (done, rest, over) = Shares(_effective, _executed);
        Add(done, TokensV5.Brush.TapeExec);
        Add(rest, _thin || _variation == 0 ? TokensV5.Brush.TapeContract : TokensV5.Brush.TapeVar);
        Add(over, TokensV5.Brush.TapeOver);
        AutomationProperties.SetName(this, NumFormat.Format(_executed, 2) + " / " + NumFormat.Format(_effective, 2)
            + (over > 0 ? " — تجاوز" : string.Empty));
    }

    private void Add(double share, string brush)
    {
        _track.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(share, GridUnitType.Star) });
        var part = new Border { Background = Ui.B(brush) };
        Grid.SetColumn(part, _track.ColumnDefinitions.Count - 1);
        _track.Children.Add(part);
    }
}
