using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App;

/// <summary>Dialogs over the classic window: right-to-left, titled, hosted by the caller's root.</summary>
public static class Overlays
{
    /// <summary>A dialog in <paramref name="root"/>'s window; the caller sets its buttons and shows it.</summary>
    public static ContentDialog Dialog(XamlRoot root, string title, UIElement content)
    {
        ArgumentNullException.ThrowIfNull(root);
        return new ContentDialog
        {
            XamlRoot = root,
            FlowDirection = FlowDirection.RightToLeft,
            Title = title,
            Content = new ScrollViewer { Content = content, HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled },
            DefaultButton = ContentDialogButton.Close,
        };
    }
}
