/*
 * Builds a right-to-left, light-themed screen that blocks further use until the password is
 * changed. The layout is a 48-pixel title row holding a brand strip, over a scrollable centered
 * card. The card shows a title, the caller's words or a localized default text, a reason line, the
 * shared password fields and a sign-out button. The fields get the change delegate plus a callback
 * that ignores its argument and calls changed; the button calls signOut. The title grid is exposed
 * through TitleBar for the host.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.Design.V5;

namespace Talrara.App.V6;

/// <summary>
/// Forced password change screen. It uses the V5 PasswordFields
/// implementation.
/// </summary>
public sealed class PasswordGateView : Grid
{
    /// <summary>
    /// Kept so the Loaded handler can read the title bar's right inset after construction.
    /// </summary>
    private readonly Window _window;
    /// <summary>
    /// Starts at zero and is set on load to the inset converted to layout units; for example, an
    /// inset of 276 at scale 1.5 and zoom 1.0 gives 184.
    /// </summary>
    private readonly ColumnDefinition _captionStart = new() { Width = new GridLength(0) };

    public PasswordGateView(Window window,
        string? words,
        Func<string, string, Task<Talrara.App.Services.PasswordChangeResult>> change,
        Action changed,
        Action signOut)
    {
        _window = window ?? throw new ArgumentNullException(nameof(window));
        ArgumentNullException.ThrowIfNull(change);
        ArgumentNullException.ThrowIfNull(changed);
        ArgumentNullException.ThrowIfNull(signOut);
        FlowDirection = FlowDirection.RightToLeft;
        RequestedTheme = ElementTheme.Light;
        Background = Ui.B("TalraraV6ChromeBrush");
        // The first row's 48 matches the title bar grid's height; the star row gives the rest to
        // the scroll area.
        RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });
        RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        TitleBar = new Grid
        {
            Height = 48,
            Background = Ui.B("TalraraV6ChromeBrush")
        };
        TitleBar.ColumnDefinitions.Add(_captionStart);
        TitleBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        TitleBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        var strip = Ui.Row(10,
            Ui.BrandTile(28, "TalraraV5ActionBrush", "TalraraV6ChromeInkBrush"),
            Ui.Wordmark(22, "TalraraV6ChromeInkBrush"));
        strip.Margin = new Thickness(16, 0, 16, 0);
        // Lets pointer input fall through the brand strip to the title bar grid beneath.
        strip.IsHitTestVisible = false;
        Grid.SetColumn(strip, 1);
        TitleBar.Children.Add(strip);
        Children.Add(TitleBar);

        var signOutButton = Ui.Button(Talrara.App.V5.C.T("shell:r13.passwordGate.signOut"), V5ButtonKind.Ghost, null, signOut);
        var fields = Talrara.App.V5.PasswordFields.Build(change, _ => changed());
        var panel = Ui.Stack(20,
            Ui.Text(Talrara.App.V5.C.T("shell:r13.passwordGate.title"), V5Style.SectionTitle, "TalraraV5InkBrush", wrap: true),
            Ui.Prose(words ?? Talrara.App.V5.C.T("shell:r13.passwordGate.text"), V5Style.Body),
            Ui.Prose(Talrara.App.V5.C.T("shell:r13.passwordGate.why"), V5Style.Body, "TalraraV5Ink2Brush"),
            Ui.Hairline(),
            fields,
            signOutButton);
        // Once the WindowHost has laid out the grid we know the true
        // caption-button extent, which can differ per monitor.
        Loaded += (_, _) => _captionStart.Width =
            new GridLength(_window.AppWindow.TitleBar.RightInset /
                ((XamlRoot?.RasterizationScale ?? 1.0) * WindowHost.Zoom(XamlRoot)));
        var card = new Border
        {
            Child = panel,
            MaxWidth = 760,
            Padding = new Thickness(40),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };
        // Disabling horizontal scrolling makes the card wrap within the window width, and the
        // card's MaxWidth caps it at 760.
        var scroll = new ScrollViewer { Content = card, Background = Ui.B("TalraraV5CanvasBrush"), HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled };
        Grid.SetRow(scroll, 1);
        Children.Add(scroll);
    }

    /// <summary>
    /// Set once in the constructor as row 0 of this grid.
    /// </summary>
    public Grid TitleBar { get; }
}
