using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Services;
using Talrara.Design.V5;
using static Talrara.App.V5.C;

namespace Talrara.App.V6;

/// <summary>
/// The sign-in surface. It owns the whole window and draws its own caption bar, like the other
/// gates. Email and password go to <see cref="AuthClient.LoginAsync"/>; a server that wants the
/// human check gets the Turnstile dialog and the same attempt again with its token; a server that
/// wants a second factor gets the code step (<see cref="AuthClient.LoginMfaAsync"/>). On Ok the
/// tokens go to the host's callback; the demo button starts the mock workspace instead.
/// </summary>
public sealed class SignInView : Grid
{
    private readonly Window _window;
    private readonly ColumnDefinition _captionStart = new() { Width = new GridLength(0) };

    public SignInView(Window window, AuthClient auth, string apiHost,
        Func<TokenPair, string, Task> onSignedIn, Action startDemo, string? notice)
    {
        _window = window ?? throw new ArgumentNullException(nameof(window));
        ArgumentNullException.ThrowIfNull(auth);
        ArgumentNullException.ThrowIfNull(onSignedIn);
        ArgumentNullException.ThrowIfNull(startDemo);
        FlowDirection = FlowDirection.RightToLeft;
        RequestedTheme = ElementTheme.Light;
        Background = Ui.B("TalraraV6ChromeBrush");
        RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });
        RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        TitleBar = new Grid { Height = 48, Background = Ui.B("TalraraV6ChromeBrush") };
        TitleBar.ColumnDefinitions.Add(_captionStart);
        TitleBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        TitleBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        var brand = Ui.Row(10, Ui.BrandTile(28, "TalraraV5ActionBrush", "TalraraV6ChromeInkBrush"), Ui.Wordmark(22, "TalraraV6ChromeInkBrush"));
        brand.Margin = new Thickness(16, 0, 16, 0);
        brand.IsHitTestVisible = false;
        Grid.SetColumn(brand, 1);
        TitleBar.Children.Add(brand);
        Children.Add(TitleBar);

        // Addresses and secrets are typed left to right inside the right-to-left form.
        var email = new TextBox { Header = T("account:signIn.email"), FlowDirection = FlowDirection.LeftToRight, MaxWidth = 360, HorizontalAlignment = HorizontalAlignment.Stretch, InputScope = new Microsoft.UI.Xaml.Input.InputScope { Names = { new Microsoft.UI.Xaml.Input.InputScopeName(Microsoft.UI.Xaml.Input.InputScopeNameValue.EmailSmtpAddress) } } };
        var password = new PasswordBox { Header = T("account:signIn.password"), FlowDirection = FlowDirection.LeftToRight, MaxWidth = 360, HorizontalAlignment = HorizontalAlignment.Stretch };
        var code = new TextBox { Header = T("account:signIn.mfaCode"), FlowDirection = FlowDirection.LeftToRight, MaxWidth = 360, HorizontalAlignment = HorizontalAlignment.Stretch, Visibility = Visibility.Collapsed };
        var said = new StackPanel();
        var submit = Ui.Button(T("account:signIn.submit"), V5ButtonKind.Primary, "lock");
        var demo = Ui.Button(T("account:signIn.demo"), V5ButtonKind.Ghost, null, startDemo);
        var mfa = false;
        var busy = false;

        void Say(string words)
        {
            said.Children.Clear();
            said.Children.Add(Ui.Why(V5Tone.Warning, words));
        }
        void Shape() => submit.IsEnabled = !busy && email.Text.Trim().Length > 0 && password.Password.Length > 0
            && (!mfa || code.Text.Trim().Length > 0);
        email.TextChanged += (_, _) => Shape();
        password.PasswordChanged += (_, _) => Shape();
        code.TextChanged += (_, _) => Shape();

        async Task AttemptAsync()
        {
            if (busy) return;
            busy = true; Shape();
            said.Children.Clear();
            try
            {
                var address = email.Text.Trim();
                var result = mfa
                    ? await auth.LoginMfaAsync(address, password.Password, code.Text.Trim()).ConfigureAwait(true)
                    : await auth.LoginAsync(address, password.Password, null).ConfigureAwait(true);
                if (result.Kind == SignInKind.Human)
                {
                    // The check's token is single-use: this attempt, once, with it.
                    var token = await TurnstileDialog.GetTokenAsync(XamlRoot, Say).ConfigureAwait(true);
                    if (token is null) return;
                    result = await auth.LoginAsync(address, password.Password, token).ConfigureAwait(true);
                }
                switch (result.Kind)
                {
                    case SignInKind.Ok when result.Tokens is { } pair:
                        password.Password = string.Empty;
                        await onSignedIn(pair, address).ConfigureAwait(true);
                        return;
                    case SignInKind.MfaRequired:
                        mfa = true;
                        code.Visibility = Visibility.Visible;
                        code.Focus(FocusState.Programmatic);
                        Say(T("account:signIn.mfaSent"));
                        return;
                    case SignInKind.Cancelled:
                        return;
                    default:
                        Say(Words(result));
                        return;
                }
            }
            finally { busy = false; Shape(); }
        }
        submit.Click += (_, _) => _ = AttemptAsync();

        var panel = Ui.Stack(20,
            Ui.Text(T("account:signIn.title"), V5Style.SectionTitle, "TalraraV5InkBrush", wrap: true),
            notice is { Length: > 0 } ? Ui.Why(V5Tone.Warning, notice) : null,
            Ui.Prose(T("account:signIn.server", ("host", apiHost)), V5Style.Body, "TalraraV5Ink2Brush"),
            Ui.Hairline(),
            Ui.Stack(12, email, password, code, said, Ui.Row(8, submit, demo)));
        var card = new Border
        {
            Child = panel,
            MaxWidth = 520,
            Padding = new Thickness(40),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };
        var scroll = new ScrollViewer { Content = card, Background = Ui.B("TalraraV5CanvasBrush"), HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled };
        Grid.SetRow(scroll, 1);
        Children.Add(scroll);
        Shape();

        Loaded += (_, _) =>
        {
            _captionStart.Width = new GridLength(_window.AppWindow.TitleBar.RightInset
                / ((XamlRoot?.RasterizationScale ?? 1.0) * WindowHost.Zoom(XamlRoot)));
            email.Focus(FocusState.Programmatic);
        };
    }

    public Grid TitleBar { get; }

    /// <summary>The sentence for a sign-in that did not end in tokens.</summary>
    public static string Words(SignInResult result) => result.Kind switch
    {
        SignInKind.Rejected => T("account:signIn.rejected"),
        SignInKind.Limited => T("account:common.limited"),
        SignInKind.Unreachable => T("account:common.unreachable"),
        SignInKind.NoSeat => T("account:signIn.noSeat"),
        SignInKind.Suspended => T("account:signIn.suspended"),
        SignInKind.Human => T("shell:auth.challengeFailed"),
        _ => T("account:signIn.rejected"),
    };
}
