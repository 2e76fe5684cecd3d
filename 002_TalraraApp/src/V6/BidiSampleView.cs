using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.Bidi;

namespace Talrara.App.V6;

/// <summary>
/// A whole-window sheet of mixed-direction samples (references, chainages, figures and user text
/// inside Arabic sentences), each shown raw and as the app renders it, for checking bidi by eye.
/// Shown instead of the app when an explicit mock launch asks for it with <c>--bidi-sample</c>.
/// </summary>
public sealed class BidiSampleView : Grid
{
    public const string Flag = "--bidi-sample";

    /// <summary>Only an explicit mock launch that names the flag shows the sample.</summary>
    public static bool Requested(bool explicitMock)
        => explicitMock && Environment.GetCommandLineArgs().Skip(1).Contains(Flag, StringComparer.Ordinal);

    private static readonly string[] Samples =
    [
        "المستخلص IPC-2024/07 بانتظار التصديق",
        "الفقرة 3.1.2 (C25) بكمية 120 m³",
        "تعليق المهندس: check rebar @ 200mm قبل الصب",
        "المورّد: Al-Noor Co. — السعر 136,609 د.ع",
        "الطريق من 0+250 إلى 1+375",
    ];

    public BidiSampleView()
    {
        FlowDirection = FlowDirection.RightToLeft;
        var stack = new StackPanel { Spacing = 16, Padding = new Thickness(32) };
        stack.Children.Add(new TextBlock { Text = "عيّنات الاتجاه", FontSize = 24 });
        foreach (var s in Samples)
        {
            var row = new StackPanel { Spacing = 4 };
            row.Children.Add(new TextBlock { Text = s, Opacity = 0.6, TextWrapping = TextWrapping.Wrap });
            row.Children.Add(new TextBlock { Text = BidiText.WinUiUserText(s), TextWrapping = TextWrapping.Wrap });
            stack.Children.Add(row);
        }
        stack.Children.Add(new TextBlock { Text = "المسافة " + BidiText.WinUiLtr(BidiText.Chainage(1375.5m)) });
        Children.Add(new ScrollViewer { Content = stack });
    }
}
