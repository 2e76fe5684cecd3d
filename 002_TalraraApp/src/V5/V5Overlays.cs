using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using XamlToggle = Microsoft.UI.Xaml.Controls.Primitives.ToggleButton;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>The small pieces laid over several pages: the segmented choice and the sync state's words.</summary>
public static class V5Overlays
{
    /// <summary>One choice among a few, shown side by side; the chosen one stays pressed.</summary>
    public static FrameworkElement Segmented(string label, IReadOnlyList<(string Key, string Label)> items, string selected,
        Action<string> changed)
    {
        ArgumentNullException.ThrowIfNull(items);
        ArgumentNullException.ThrowIfNull(changed);
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2 };
        var buttons = new List<(string Key, XamlToggle Button)>();
        foreach (var (key, text) in items)
        {
            var b = new XamlToggle { Content = text, IsChecked = key == selected };
            Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(b, label + " " + text);
            b.Click += (_, _) =>
            {
                foreach (var (k, other) in buttons) other.IsChecked = k == key;
                if (key != selected) { selected = key; changed(key); }
            };
            buttons.Add((key, b));
            row.Children.Add(b);
        }
        var box = new StackPanel { Spacing = 4 };
        box.Children.Add(new TextBlock { Text = label, Opacity = 0.7 });
        box.Children.Add(row);
        return box;
    }

    /// <summary>The sync chip's word for the queue's state (online, syncing, offline, stale …).</summary>
    public static string StatusWord(SyncSummary sync, DateTimeOffset now)
    {
        ArgumentNullException.ThrowIfNull(sync);
        return C.T("shell:status." + sync.Word(now));
    }

    /// <summary>When the queue last went round with the server, as a clock time; a dash before the first time.</summary>
    public static FrameworkElement LastSync(SyncSummary sync, DateTimeOffset now, V5Style style)
    {
        ArgumentNullException.ThrowIfNull(sync);
        string text = sync.LastRoundTrip is { } at
            ? at.ToLocalTime().ToString(at.Date == now.Date ? "HH:mm" : "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)
            : "—";
        return new TextBlock { Text = text, FlowDirection = FlowDirection.LeftToRight };
    }
}
