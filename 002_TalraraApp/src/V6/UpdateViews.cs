/*
 * Builds the settings view for app updates and hands an install off to the updater. Section wraps
 * Body in a Border and keeps one shared message panel under it, and Body's buttons write into that
 * panel through the say callback. While the host is loaded, each Changed event from the service
 * queues a full redraw on the host's dispatcher. Body reads the service's status, progress and
 * decision at draw time, so it shows a snapshot until the next redraw. InstallAsync awaits the
 * install and either exits the app or reports the result through say.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Talrara.App.Services.Update;
using Talrara.App.V5;
using Talrara.Design.V5;

namespace Talrara.App.V6;

/// <summary>The update preference, a leaf. Its version strings stay left-to-right inside the right-to-left
/// page.</summary>
public static class UpdateViews
{
    /// <summary>
    /// Delegates to WinUiBidi.Version, and Body passes every version it shows through it.
    /// </summary>
    public static string Version(string? v) => V5.WinUiBidi.Version(v);

    /// <summary>The short word for an update that is ready or available. Null when the service is off or
    /// there is nothing to say.</summary>
    public static string? StatusWord(UpdateService? svc) => svc?.Status switch
    {
        _ when svc is null => null,
        UpdateStatus.Ready => C.T("shell:update.statusReady"),
        _ when svc.NewerExists => C.T("shell:update.statusAvailable"),
        _ => null,
    };

    /// <summary>Install, and on <c>Started</c> hand over: the updater is its own process, and only exiting
    /// releases the update store (<c>AppInstallManager</c> won't even ask while the app is open).</summary>
    public static async Task InstallAsync(UpdateService svc, Action<string> say)
    {
        ArgumentNullException.ThrowIfNull(svc);
        ArgumentNullException.ThrowIfNull(say);
        var result = await svc.InstallAsync().ConfigureAwait(true); // back on the UI thread, for say() and Exit()
        // Results other than these four add no message.
        switch (result)
        {
            case InstallResult.Started:
                // Current may be null, in which case nothing is disposed before Exit.
                Services.Notify.NotifyService.Current?.Dispose();
                Application.Current.Exit();
                break;
            case InstallResult.Editing:
                say(C.T("shell:update.editing"));
                break;
            case InstallResult.VerifyFailed:
                say(C.T("shell:update.verifyFailed"));
                break;
            case InstallResult.Failed:
                say(C.T("shell:update.installFailed"));
                break;
        }
    }

    /// <summary>The settings leaf: exists only where the service does.
    /// Says what it found and when, and puts the buttons where it can say why they are off.</summary>
    public static FrameworkElement Section(UpdateService svc)
    {
        var said = new StackPanel();
        // Say clears the panel first, so it holds at most one message: a newer message replaces
        // the older one.
        void Say(string words)
        {
            said.Children.Clear();
            said.Children.Add(Ui.Why(V5Tone.Warning, words));
        }

        var host = new Border();
        // Draw rebuilds all content on each call but reuses the same said panel, so a message from
        // a button outlives nothing but the next redraw.
        void Draw() => host.Child = Ui.Stack(0,
            Ui.Stack(4, Ui.Text(C.T("shell:update.title"), V5Style.Subhead),
                Ui.Text(C.T("shell:update.text"), V5Style.Caption, "TalraraV5Ink2Brush")),
            Body(svc, Say),
            said);
        Draw();
        if (svc is not null) // redraw where the service says things changed
        {
            // TryEnqueue moves the redraw onto the host's dispatcher, since Changed may be raised
            // off the UI thread. If DispatcherQueue is null, no redraw happens.
            void Changed() => host.DispatcherQueue?.TryEnqueue(() =>
            {
                said.Children.Clear();
                // said is reused across redraws, and a XAML element can have only one parent, so
                // it is detached from the old stack before Draw adds it to the new one.
                Talrara.Design.Kit.Detach(said);
                Draw();
            });
            // Subscribing on Loaded and unsubscribing on Unloaded pairs each handler with its
            // removal, so the service keeps no handler for a view that is off screen.
            host.Loaded += (_, _) => svc.Changed += Changed;
            host.Unloaded += (_, _) => svc.Changed -= Changed;
        }
        return host;
    }

    /// <summary>The drawer leaf without the title: a pushed page already names itself.</summary>
    public static FrameworkElement Body(UpdateService? svc, Action<string> say)
    {
        // A row with space above and below: the label is the bold thing, its value sits beside it
        static FrameworkElement Pair(string label, UIElement value)
        {
            var grid = new Grid
            {
                ColumnSpacing = 24,
                Padding = new Thickness(0, 12, 0, 12),
            };
            // The label column has a fixed 200-pixel width so that labels line up across rows, and
            // the value takes the rest.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(200) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.Children.Add(Ui.Text(label, V5Style.Body, bold: true));
            Grid.SetColumn((FrameworkElement)value, 1);
            grid.Children.Add(value);
            return grid;
        }
        var stack = new StackPanel { Spacing = 0 };
        // With no service, the version of the running app is shown instead.
        var current = svc?.CurrentVersion ?? UpdateService.RunningVersion();
        // Everything after the first '+' is dropped. For example, "1.4.2+abc" becomes "1.4.2". A
        // string with no '+' is shown whole.
        stack.Children.Add(Pair(C.T("shell:update.current"), Ui.Token(current.Split('+')[0])));
        stack.Children.Add(Ui.Hairline());
        stack.Children.Add(Pair(C.T("shell:update.lastChecked"), svc is { LastChecked: { } at }
            ? Ui.Stamp(at, V5Style.Caption, "TalraraV5InkBrush")
            : Ui.Text(C.T("shell:update.never"), V5Style.Caption, "TalraraV5Ink2Brush")));
        stack.Children.Add(Ui.Hairline());

        // A null or disabled service gets a muted note and no status block or check button.
        if (svc is not { Enabled: true })
        {
            stack.Children.Add(Ui.Why(V5Tone.Muted, C.T("shell:update.off")));
            return stack;
        }

        var version = svc.Decision.Version;
        var block = new StackPanel { Spacing = 10, Padding = new Thickness(0, 14, 0, 14) };
        // A status not listed here adds nothing to the block.
        switch (svc.Status)
        {
            case UpdateStatus.Checking:
                block.Children.Add(Ui.Row(8, new ProgressRing { IsActive = true, Width = 16, Height = 16 },
                    Ui.Text(C.T("shell:update.checking"), V5Style.Caption)));
                break;
            case UpdateStatus.Downloading:
                block.Children.Add(Ui.Text(C.T("shell:update.available", ("version", Version(version))), V5Style.Body, bold: true));
                block.Children.Add(Ui.Row(8,
                    Ui.Text(C.T("shell:update.downloading"), V5Style.Caption),
                    Ui.Figure((decimal)Math.Round(svc.Progress * 100), decimals: 0, forScreenReader: true),
                    Ui.Text("٪", V5Style.Caption, "TalraraV5Ink2Brush")));
                block.Children.Add(new ProgressBar 
                    { Minimum = 0, Maximum = 1, Value = svc.Progress, MaxWidth = 360, HorizontalAlignment = HorizontalAlignment.Left });
                break;
            case UpdateStatus.Ready:
                block.Children.Add(Ui.Text(C.T("shell:update.ready", ("version", Version(version))), V5Style.Body, bold: true));
                block.Children.Add(Ui.Row(8, Ui.Button(C.T("shell:update.install"), V5ButtonKind.Accent, "refresh",
                    () => InstallAsync(svc, say))));
                // IsEditing is read only when the view is drawn. The install button stays usable,
                // and InstallAsync reports the Editing result if it occurs.
                if (EditGuard.IsEditing)
                    block.Children.Add(Ui.Why(V5Tone.Warning, C.T("shell:update.editing")));
                break;
            case UpdateStatus.Failed:
                block.Children.Add(Ui.Why(V5Tone.Warning, C.T("shell:update.failed")));
                break;
            case UpdateStatus.VerifyFailed:
                block.Children.Add(Ui.Why(V5Tone.Danger, C.T("shell:update.verifyFailed")));
                break;
            case UpdateStatus.UpToDate:
                block.Children.Add(Ui.Row(8, Ui.Glyph("checkCircle", 18, "TalraraV5Ink2Brush"), Ui.Text(C.T("shell:update.upToDate"), V5Style.Caption)));
                break;
        }
        // Downloading and Ready already print their own version line, so for other statuses the
        // available line is put first only when a newer version exists and its version is known.
        if (svc.NewerExists && svc.Status is not (UpdateStatus.Downloading or UpdateStatus.Ready) && version is not null)
            block.Children.Insert(0, Ui.Text(C.T("shell:update.available", ("version", Version(version))), V5Style.Body, bold: true));
        // Release notes appear only when a newer version exists and its notes are non-empty.
        if (svc.NewerExists && svc.Decision.NotesAr is { Length: > 0 } notes)
        {
            block.Children.Add(Ui.Stack(4,
                Ui.Text(C.T("shell:update.notes"), V5Style.Compact, "TalraraV5Ink2Brush", bold: true),
                Ui.Prose(notes)));
        }
        var check = Ui.Button(C.T("shell:update.checkNow"), V5ButtonKind.Subtle, "refresh", () => _ = svc.CheckAsync());
        // The button is disabled while a check or download is already running. CheckAsync's task
        // is discarded, and the result arrives through Changed.
        check.IsEnabled = svc.Status is not (UpdateStatus.Checking or UpdateStatus.Downloading);
        block.Children.Add(Ui.Row(8, check));
        stack.Children.Add(block);
        return stack;
    }
}
