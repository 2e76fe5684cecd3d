using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Shapes;
using Talrara.Design;

namespace Talrara.App;

/// <summary>
/// The connection word in the classic chrome: a dot and a label for Online, Offline, Syncing,
/// Saved, or Queued with the count of unsent changes.
/// </summary>
public sealed class OfflineIndicator : StackPanel
{
    private readonly Ellipse _dot = new() { Width = 8, Height = 8, VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBlock _label = Kit.Text(string.Empty, Tokens.Type.LabelSm, "TalraraInkSecondaryBrush");
    private Connection _state = Connection.Online;
    private int _queued;

    public OfflineIndicator()
    {
        Orientation = Orientation.Horizontal;
        Spacing = 6;
        VerticalAlignment = VerticalAlignment.Center;
        Children.Add(_dot);
        Children.Add(_label);
        Render();
    }

    public Connection State
    {
        get => _state;
        set { _state = value; Render(); }
    }

    /// <summary>Changes written here and not yet sent.</summary>
    public int Queued
    {
        get => _queued;
        set { _queued = value; Render(); }
    }

    /// <summary>The label for a state; the count only reads under Queued.</summary>
    public static string Word(Connection state, int queued) => state switch
    {
        Connection.Offline => "غير متصل",
        Connection.Syncing => "جارٍ المزامنة",
        Connection.Saved => "محفوظ",
        Connection.Queued => $"{queued} بانتظار الإرسال",
        _ => "متصل",
    };

    private void Render()
    {
        _label.Text = Word(_state, _queued);
        AutomationProperties.SetName(this, _label.Text);
        var tone = _state switch
        {
            Connection.Offline => Tone.Danger,
            Connection.Syncing or Connection.Queued => Tone.Warn,
            _ => Tone.Ok,
        };
        _dot.Fill = TalraraTheme.Brush(this, TalraraTheme.BrushKeyFor(tone));
    }
}
