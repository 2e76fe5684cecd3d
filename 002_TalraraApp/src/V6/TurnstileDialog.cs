using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Services;
using Talrara.App.V5;
using Talrara.Design.V5;

#nullable enable

namespace Talrara.App.V6;

/// <summary>TurnstileDialog runs Cloudflare's challenge inside WebView2 and hands back its token. Navigation
/// stays on the challenge page's own origin.</summary>
public static class TurnstileDialog
{
    /// <summary>WebView2's profile dir: without one the control writes into the exe folder, which under the
    /// MSIX is read-only (%LOCALAPPDATA% is the sanctioned store for any client that has one).</summary>
    public static string UserDataFolder { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Talrara", "WebView2");

    /// <summary>Runs the challenge and returns its token, or null when the member closed the dialog. The
    /// token is single-use: every attempt at it asks again.</summary>
    public static async Task<string?> GetTokenAsync(XamlRoot root, Action<string>? failed = null)
    {
        // A null root has no window to host the dialog, so it fails here before any environment or
        // folder change.
        ArgumentNullException.ThrowIfNull(root);
        var page = Turnstile.Page;
        var origin = Turnstile.OriginOf(page);
        // Accept below checks each message against this value, so a token from any other attempt
        // is refused.
        var state = Turnstile.NewState(); // this attempt's and no other's

        // Before the runtime exists: it reads this to choose its data folder.
        Environment.SetEnvironmentVariable("WEBVIEW2_USER_DATA_FOLDER", UserDataFolder);
        // Created ahead of the runtime so its first write finds the folder already there.
        Directory.CreateDirectory(UserDataFolder);

        // The wait text sits under the view until the page has loaded.
        var web = new WebView2 { Width = 380, Height = 420, DefaultBackgroundColor = Microsoft.UI.Colors.White };
        var wait = Ui.Text(C.T("shell:auth.challengeWait"), V5Style.Caption, "TalraraV5Ink2Brush");
        wait.HorizontalAlignment = HorizontalAlignment.Center;
        wait.VerticalAlignment = VerticalAlignment.Center;

        // The view is added after the wait text, so it draws on top and hides the text once the
        // page paints.
        var surface = new Grid { Width = 380, Height = 420 };
        surface.Children.Add(wait);
        surface.Children.Add(web);

        var dialog = new ContentDialog
        {
            XamlRoot = root, // same window the caller is in: one dialog per window
            FlowDirection = FlowDirection.RightToLeft,
            RequestedTheme = ElementTheme.Light,
            Title = Ui.Text(C.T("shell:auth.challengeTitle"), V5Style.Subtitle, "TalraraV5InkBrush", bold: true),
            Content = surface,
            CloseButtonText = C.T("account:mfa.cancel"), // the one way out, so it must read as one
            DefaultButton = ContentDialogButton.Close, // Enter must never take a token the member meant to refuse
        };

        var unavailable = false;
        string? token = null;

        // The runtime is set up only once the view is in the visual tree, which ShowAsync brings
        // about.
        web.Loaded += async (_, _) =>
        {
            try
            {
                await web.EnsureCoreWebView2Async();
                var core = web.CoreWebView2;

                // One host, one form: no new windows, no DevTools on a member's machine, no navigating away
                // from the challenge's origin.
                core.Profile.PreferredColorScheme = Microsoft.Web.WebView2.Core.CoreWebView2PreferredColorScheme.Light;
                core.Settings.AreDevToolsEnabled = false;
                core.Settings.AreDefaultContextMenusEnabled = false;
                core.Settings.IsStatusBarEnabled = false;
                core.Settings.IsZoomControlEnabled = false;
                core.Settings.AreBrowserAcceleratorKeysEnabled = false;
                core.NewWindowRequested += (_, e) => e.Handled = true;
                core.NavigationStarting += (_, e) =>
                {
                    // The trailing slash keeps a host that merely begins with the origin, such as
                    // the origin followed by more letters, from passing the check.
                    if (!e.Uri.StartsWith(origin + "/", StringComparison.Ordinal))
                        e.Cancel = true;
                };
                core.NavigationCompleted += (_, e) =>
                {
                    // The wait text is hidden on every completion and shown again only as the
                    // failure message.
                    wait.Visibility = Visibility.Collapsed;
                    if (!e.IsSuccess) // the page didn't load: say so in its place
                    {
                        wait.Text = C.T("shell:auth.challengeFailed");
                        wait.Visibility = Visibility.Visible;
                        web.Visibility = Visibility.Collapsed;
                    }
                };
                core.WebMessageReceived += (_, e) =>
                {
                    var t = Turnstile.Accept(e.Source, e.WebMessageAsJson, state, origin);
                    // A message that Accept rejects leaves the dialog open, so the member can
                    // still finish the challenge.
                    if (t == null) return;
                    token = t;
                    // Hide ends ShowAsync, and the token set just before it is what the method
                    // returns.
                    dialog.Hide();
                };
                core.Navigate(Turnstile.UrlFor(page, state).AbsoluteUri);
            }
            catch (Exception ex) when (ex is System.Runtime.InteropServices.COMException
                or FileNotFoundException or InvalidOperationException or ArgumentException)
            {
                // The runtime is missing or the data folder isn't writable: close and say so instead of
                // leaving the member in front of an empty dialog.
                unavailable = true;
                // Hiding here means the caller gets null, the same as a cancel, plus the failed
                // callback.
                dialog.Hide();
            }
        };

        await dialog.ShowAsync();
        // Closing the view frees the browser process once the dialog has gone, whichever way it
        // ended.
        web.Close();
        // This runs after ShowAsync has returned, so the callback never fires while the dialog is
        // still up.
        if (unavailable) failed?.Invoke(C.T("shell:auth.challengeFailed"));
        return token;
    }
}
