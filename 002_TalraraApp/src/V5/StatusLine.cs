using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>One status line written into its host in place of whatever it said before: the words
/// in the tone's ink, or in plain ink when the screen is monochrome.</summary>
public static class StatusLine
{
    public static void Show(Panel host, V5Tone tone, string text, bool mono = false)
    {
        ArgumentNullException.ThrowIfNull(host);
        host.Children.Clear();
        string key = tone switch
        {
            V5Tone.Ok => "TalraraV5OkBrush",
            V5Tone.Warn => "TalraraV5WarnBrush",
            V5Tone.Danger => "TalraraV5DangerBrush",
            V5Tone.Info => "TalraraV5InfoBrush",
            _ => "TalraraV5InkBrush",
        };
        var line = new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap };
        if (!mono && Application.Current?.Resources.TryGetValue(key, out var brush) == true)
            line.Foreground = brush as Microsoft.UI.Xaml.Media.Brush;
        host.Children.Add(line);
    }
}
