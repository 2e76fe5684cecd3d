using System.Runtime.InteropServices;
using System.Text.Json;
using Talrara.App.Data;
using Talrara.App.V5;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.PushNotifications;
using Microsoft.Windows.System.Power;
using WinRT.Interop;

namespace Talrara.App.Services.Notify;

/// <summary>
/// One notification service shared by every client and server. It owns the event bus
/// (UI-thread events off the replay stream), the system toast, the push channels, the
/// desktop tray, the background observer, and — at startup — click-to-open, which reads
/// the toast activation the running instance cannot know of when a notification woke it.
///-
/// Only the received event's ProjectId is ever looked up for its name, through the host's
/// own ProjectName — never a second Projects fetch. The server sends the key and the
/// argument; this code looks the words up (<see cref="NotifyText"/>).
/// </summary>
public sealed class NotifyService : IDisposable
{
    /// <summary>
    /// Read by StartWnsAsync; the value must parse as a GUID or WNS registration is skipped
    /// entirely.
    /// </summary>
    public const string WnsAppIdVariable = "TALRARA_WNS_APP_ID";

    private readonly IDataClient _client;
    private readonly IV51DataClient? _api;
    private readonly DispatcherQueue _ui;
    private readonly CancellationTokenSource _cts = new();
    private Window? _window;
    private NotifyStream? _stream;
    private TrayIcon? _tray;
    private bool _toasts, _quitting, _attached, _disposed;
    private CancellationToken _lease;
    private Window? _closingHooked;
    /// <summary>
    /// Static so a route survives the service being replaced or not yet created; Hold, Open,
    /// ReadActivation and OnInvoked write it, and only TakePending clears it.
    /// </summary>
    private static (NavTarget Target, string? Id)? _pending;

    /// <summary>Where the window is going when no stream answered: "none", "sse",
    /// "wns", or "mock". The inbox says this aloud rather than hiding it.</summary>
    public string Channel { get; private set; } = "none";

    private NotifyService(IDataClient client)
    {
        _client = client;
        _api = client as IV51DataClient;
        // Captured on the constructing thread, so Start must run on the UI thread; every handler
        // below enqueues onto this queue.
        _ui = DispatcherQueue.GetForCurrentThread();
    }

    /// <summary>The service created at startup when a live connection is configured.</summary>
    public static NotifyService? Current { get; private set; }

    public bool Connected => _stream?.Connected ?? false;

    /// <summary>True once the live stream has been set up; false while nothing streams.</summary>
    public bool Streaming => _stream is not null;

    /// <summary>The server's notification configuration, once known.</summary>
    public NotifyConfig? Config { get; private set; }

    /// <summary>Raised when the inbox should re-read from a watermark.</summary>
    public Action? InboxChanged { get; set; }

    /// <summary>Raised for every received event, right after <see cref="InboxChanged"/>.</summary>
    public Action<NotifyEvent>? Arrived { get; set; }

    /// <summary>Raised when the deployment's state changed, on the UI thread: true once a
    /// stream runs, false once it has given up (surfaces flip the posture label).</summary>
    public Action<bool>? StateChanged { get; set; }

    /// <summary>Resolves a project id to the server's English name; null when unknown or unset.
    /// The lookup is the host's (AppHost.ProjectName); the service never fetches projects.</summary>
    public Func<string?, string?>? ProjectName { get; set; }

    /// <summary>Raised when the desktop should show its own banner because it handles the
    /// exact event while a headless service owns system toasts.</summary>
    public Action<NotifyEvent>? InApp { get; set; }

    public bool SystemToasts => _toasts;

    /// <summary>
    /// The open hook (d12). One window, so the surface answers in place; a route only names
    /// what stands (the boundary rule). Null before the first surface exists.
    /// </summary>
    public Func<NavTarget, string?, bool>? Navigate { get; set; }

    /// <summary>
    /// Speaks a reply handed over by the headless notifier; the service calls it on the
    /// UI thread. Null keeps the answer mute — the right default for a host with no voice.
    /// </summary>
    public Action<string>? Say { get; set; }

    /// <summary>
    /// The startup hold: parks a route until the shell's service exists and
    /// <see cref="TakePending"/> spends it.
    /// </summary>
    public static void Hold((NavTarget Target, string? Id)? route)
    {
        if (route is not null)
        {
            _pending = route;
        }
    }

    public static void Open((NavTarget Target, string? Id) route)
    {
        // A cold route can activate before the shell has created its service or its hook.
        // Hold it; the shell takes it when it next has a hook.
        if (Current?.Navigate is not { } go || go(route.Target, KindOf(route.Id)) != true)
        {
            _pending = route;
        }
    }

    /// <summary>
    /// Reads how this instance was activated (d12). The argument survives a click that
    /// woke the app, so the click still opens the project when no window was running.
    /// </summary>
    public static void ReadActivation()
    {
        try
        {
            var args = AppInstance.GetCurrent().GetActivatedEventArgs();
            if (args.Kind == ExtendedActivationKind.AppNotification
                && args.Data is AppNotificationActivatedEventArgs toast)
            {
                // Parse may yield null for an unreadable argument; that overwrites any route held
                // earlier.
                _pending = NotifyToast.Parse(toast.Argument);
            }
            // A plain launch may carry a link on its command line (the notifier opens the app with
            // talrara://home); one that names a place is held like a toast's.
            else if (Environment.GetCommandLineArgs().Skip(1)
                .Select(NotifyToast.Parse).LastOrDefault(r => r is not null) is { } linked)
            {
                _pending = linked;
            }
        }
        catch (Exception ex) when (ex is COMException or InvalidOperationException)
        {
            // An activation may race the host on a cold start; no notification to route.
        }
    }

    public static V5Route? TakePending(string? fallbackProject)
    {
        if (_pending is not { } route)
        {
            return null;
        }

        // Cleared before building the route so a second caller gets null rather than replaying the
        // same navigation.
        _pending = null;
        return V5Route.FromTarget(route.Target, KindOf(route.Id), fallbackProject);
    }

    /// <summary>
    /// Starts the service for a client, replacing any earlier one. A mock client raises
    /// its events straight onto the bus; a live client starts streaming on <see cref="Attach"/>.
    /// </summary>
    public static NotifyService Start(IDataClient client)
    {
        ArgumentNullException.ThrowIfNull(client);
        // Disposing the previous instance releases its lease, tray and handlers before the new one
        // registers its own.
        Current?.Dispose();
        var service = new NotifyService(client);
        Current = service;
        service.RegisterToasts();
        if (client is MockDataClient mock)
        {
            service.Channel = "mock";
            // The mock raises on its own thread; Raise assumes the UI thread, so it is marshalled
            // here.
            mock.Notified += e => service._ui.TryEnqueue(() => service.Raise(e));
        }
        return service;
    }

    /// <summary>Attaches to the main window once it exists (tray) and starts the live
    /// stream when there is one. Idempotent — a second window adds nothing.</summary>
    public void Attach(Window window)
    {
        // The window is recorded even on the early return, so a later window becomes the one
        // ShowWindow activates.
        _window = window ?? throw new ArgumentNullException(nameof(window));
        if (_attached || _disposed)
        {
            return;
        }

        _attached = true;
        if (_client is LiveDataClient live && _api is not null)
        {
            _ = StartLiveAsync(live);
        }
    }

    private void RegisterToasts()
    {
        if (string.Equals(Environment.GetEnvironmentVariable("TALRARA_TOASTS"), "off",
            StringComparison.OrdinalIgnoreCase))
        {
            return;
        }
        // Registration runs off the UI thread; until it finishes _toasts stays false and alerts
        // fall back to the in-app banner.
        _ = Task.Run(() =>
        {
            try
            {
                // The handler is attached before Register so a click delivered during registration
                // is not lost.
                AppNotificationManager.Default.NotificationInvoked += OnInvoked;
                AppNotificationManager.Default.Register();
                _toasts = AppNotificationManager.IsSupported();
            }
            catch (Exception ex) when (ex is COMException or InvalidOperationException or UnauthorizedAccessException)
            {
                _toasts = false;
            }
        });
    }

    /// <summary>
    /// Puts one event on the toast bus (d13): the inbox refreshes, and an event with the
    /// <c>Alert</c> bit becomes a system toast, or an in-app banner when system toasts are
    /// unavailable or a headless notifier owns them. UI thread.
    /// </summary>
    public void Raise(NotifyEvent e)
    {
        ArgumentNullException.ThrowIfNull(e);
        // The inbox refresh and Arrived fire for every event; only the Alert bit decides whether
        // anything is shown.
        InboxChanged?.Invoke();
        Arrived?.Invoke(e);
        if (!e.Alert)
        {
            return;
        }
        // A running headless notifier owns the system surface; this process shows the
        // event in its own window instead.
        if (!_toasts || NotifierLink.IsRunning())
        {
            InApp?.Invoke(e);
            return;
        }

        // The project's server-side name for the toast, never the bare id; null until the
        // first projects fetch lands, the same cold-start fallback the inbox shows.
        string? project = e.ProjectId is { } id ? ProjectName?.Invoke(id) : null;
        // A lapsed Windows App SDK deployment or a malformed toast must not throw
        // out of the event handler.
        try
        {
            AppNotificationManager.Default.Show(new AppNotification(
                NotifyToast.Xml(e, project)));
        }
        catch (Exception ex) when (ex is COMException or ArgumentException)
        {
        }
    }

    private void OnInvoked(AppNotificationManager _, AppNotificationActivatedEventArgs args)
    {
        if (NotifyToast.Parse(args.Argument) is not { } p)
        {
            return;
        }

        _ui.TryEnqueue(() =>
        {
            ShowWindow();
            // A missing hook or a false answer parks the route for the shell to take later, as
            // Open does.
            if (Navigate?.Invoke(p.Target, KindOf(p.Id)) != true)
            {
                _pending = p;
            }
        });
    }

    /// <summary>
    /// The screen kind a notify kind opens — certifying for a submitted IPC, the payment
    /// for a recorded payment — or null for any other kind.
    /// </summary>
    public static string? KindOf(string? notifyKind) => notifyKind switch
    {
        "ipc-submitted" => "ipc-certify",
        "payment-recorded" => "ipc-payment",
        _ => null,
    };

    private async Task StartLiveAsync(LiveDataClient live)
    {
        var api = _api!;
        var stop = _cts.Token;

        // The toggle first (d13): an account that turned the live stream off registers
        // nothing. Unknown configuration falls through untouched — the agreed default.
        Config = (await api.NotifyConfigAsync().ConfigureAwait(true) as ReadOutcome<NotifyConfig>.Ok)?.Value;
        // Only an explicit Sse of false stops here; a failed config read leaves Config null and
        // carries on.
        if (stop.IsCancellationRequested || Config is { Sse: false })
        {
            return;
        }

        // Tell the server this window wants the live stream. The stream has no push endpoint, so
        // the token is empty; the device travels in the client's own header.
        await api.RegisterNotifyDeviceAsync("sse", string.Empty).ConfigureAwait(true);
        // Each await is a point where Dispose may have cancelled; returning avoids registering
        // handlers on a disposed service.
        if (stop.IsCancellationRequested)
        {
            return;
        }

        Channel = "sse";

        var stream = new NotifyStream(live.OpenNotifyStreamAsync,
            new NotifyCursor(NotifyCursor.DefaultPath))
        {
            Heartbeat = TimeSpan.FromSeconds(Config is { HeartbeatSec: > 0 } c ? c.HeartbeatSec : 20),
        };
        _stream = stream;

        // Events arrive on the stream's reader thread; hand each over to the UI thread,
        // the one every event handler assumes.
        stream.Received += e => _ui.TryEnqueue(() => Raise(e));
        // A gap means events may have been missed, so the inbox re-reads from its watermark
        // instead of raising events.
        stream.Gap += () => _ui.TryEnqueue(() => InboxChanged?.Invoke());
        stream.StateChanged += on => _ui.TryEnqueue(() =>
        {
            // The tooltip is rebuilt from Connected on each change so the tray reflects the
            // current stream state.
            _tray?.SetTip(TrayTip());
            StateChanged?.Invoke(on);
        });

        // A dropped network and a suspended machine leave the socket to time out;
        // change events close it now on a new cursor.
        System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += OnAvailability;
        System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += OnAddress;
        PowerManager.SystemSuspendStatusChanged += OnSuspend;

        StartTray();
        NotifierBridge.EnsureAsync(live, () =>
        {
            var say = Say;
            if (say is null)
            {
                return null;
            }

            return text => _ui.TryEnqueue(() => say(text));
        });
        NotifierBridge.ListenForMintRequests(live, stop);
        // One claim authority (NotifyStreamLease): the service opening a watch takes the
        // lease, so a window and a notifier never toast the same events.
        CancellationToken token = _lease = NotifyStreamLease.Take(stop);
        var run = stream;
        _ = Task.Run(() => run.RunAsync(token), token);

        // WNS is attempted after SSE starts, so a push failure never delays the live stream.
        await StartWnsAsync(api).ConfigureAwait(true);
    }

    private void OnAvailability(object? sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
    {
        // Losing the network drops the socket now; regaining it nudges the loop to reconnect
        // immediately.
        if (e.IsAvailable) _stream?.Nudge(); else _stream?.Drop();
    }

    private void OnAddress(object? sender, EventArgs e)
    {
        _stream?.Drop();    // a new interface may be the way out; let the loop take it now
        _stream?.Nudge();
    }

    private void OnSuspend(object? sender, object e)
    {
        var s = PowerManager.SystemSuspendStatus;
        // Only resume states act; entering suspend leaves the socket for resume to replace.
        if (s == SystemSuspendStatus.AutoResume || s == SystemSuspendStatus.ManualResume)
        {
            _stream?.Drop();
            _stream?.Nudge();
        }
    }

    /// <summary>
    /// Registers the WNS channel and hands its URL to the server, once, when the server
    /// allows WNS, a WNS app identity is configured (TALRARA_WNS_APP_ID, a GUID) and push
    /// is supported.
    /// </summary>
    private async Task StartWnsAsync(IV51DataClient api)
    {
        // The GUID is the kill switch: no identity, nothing to do.
        if (Config is { Wns: false } or null
            || !Guid.TryParse(Environment.GetEnvironmentVariable(WnsAppIdVariable), out var appId))
        {
            return;
        }

        try
        {
            if (!PushNotificationManager.IsSupported())
            {
                return;
            }

            PushNotificationManager.Default.PushReceived += OnPushReceived;
            PushNotificationManager.Default.Register();

            // Awaited without ConfigureAwait, so the continuation resumes on the captured context.
            var created = await PushNotificationManager.Default.CreateChannelAsync(appId);
            if (created.Status != PushNotificationChannelStatus.CompletedSuccess)
            {
                return;
            }

            var reg = await api.RegisterNotifyDeviceAsync("wns", created.Channel.Uri.ToString())
                .ConfigureAwait(true);
            if (reg is WriteOutcome<NotifyDevice>.Ok)
            {
                // Channel changes to "wns" only after the server accepts the device; otherwise it
                // stays "sse".
                Channel = "wns";
            }
        }
        catch (Exception ex) when (ex is COMException or InvalidOperationException or UnauthorizedAccessException)
        {
            // No push on this identity/SKU/policy; SSE (or the inbox) still carries it.
        }
    }

    private void OnPushReceived(PushNotificationManager sender, PushNotificationReceivedEventArgs e)
    {
        // The push arrives on a worker thread like any other event.
        if (EventOf(e.Payload) is { } ev)
        {
            _ui.TryEnqueue(() => Raise(ev));
        }
    }

    /// <summary>
    /// Parses a Notify JSON body into an event (null when unreadable). Exposed for the
    /// WNS forwarding path and for tests.
    /// </summary>
    public static NotifyEvent? EventOf(byte[] payload)
    {
        try
        {
            // A null payload parses as empty text, which throws JsonException and returns null.
            using var doc = JsonDocument.Parse(System.Text.Encoding.UTF8.GetString(payload ?? []));
            return WireV51.Event(doc.RootElement);
        }
        catch (JsonException)
        {
            return null;
        }
    }

    private void StartTray()
    {
        if (_window is null)
        {
            return;
        }

        // With a headless notifier running it owns the tray, so this process creates none.
        if (!NotifierLink.IsRunning())
        {
            var hwnd = WindowNative.GetWindowHandle(_window);
            _tray = new TrayIcon(hwnd, TrayTip(),
                () => (C.T("shell:notify.trayOpen"), StateWord(), C.T("shell:notify.trayQuit")));
            _tray.Open += ShowWindow;
            _tray.Quit += () =>
            {
                // Set before Dispose so OnClosing lets the exit close the window instead of hiding
                // it.
                _quitting = true;
                Dispose();
                Microsoft.UI.Xaml.Application.Current.Exit();
            };
        }

        // The Closing hook is set either way: it only hides the window when this
        // process owns a tray.
        _closingHooked = _window;
        // The window is remembered so Dispose unhooks the same AppWindow even if _window changes
        // later.
        _window.AppWindow.Closing += OnClosing;
    }

    private void OnClosing(AppWindow s, AppWindowClosingEventArgs e)
    {
        // Closing to the tray needs a tray, and only once one exists. A notifier
        // owns its own tray; a second one in this app would be a second icon and menu.
        if (!_quitting && _tray is not null && !NotifierLink.IsRunning())
        {
            // Cancelling the close and hiding keeps the process and its stream alive behind the
            // tray icon.
            e.Cancel = true;
            s.Hide();
        }
    }

    private string StateWord()
    {
        return C.T(Connected ? "notify:live" : "notify:offline");
    }

    private string TrayTip()
    {
        return C.T("shell:brand.name") + " · " + StateWord();
    }

    internal void ShowWindow()
    {
        _window?.AppWindow.Show();
        _window?.Activate();
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        // Set first so a re-entrant call, as from the tray Quit path, returns immediately.
        _disposed = true;
        _cts.Cancel();
        // Releasing the lease lets another process, such as a notifier, take the stream.
        NotifyStreamLease.Release(_lease);
        // Clearing the stream makes Streaming and Connected false and turns the change handlers
        // into no-ops.
        _stream = null;
        System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged -= OnAvailability;
        System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged -= OnAddress;
        try
        {
            // Removing the power handler can throw COMException when the platform is unavailable;
            // it is ignored during teardown.
            PowerManager.SystemSuspendStatusChanged -= OnSuspend;
        }
        catch (COMException)
        {
        }

        _tray?.Dispose();
        _tray = null;
        if (_closingHooked is { } window)
        {
            window.AppWindow.Closing -= OnClosing;
            _closingHooked = null;
        }

        try
        {
            AppNotificationManager.Default.NotificationInvoked -= OnInvoked;
        }
        catch (COMException)
        {
        }

        try
        {
            PushNotificationManager.Default.PushReceived -= OnPushReceived;
        }
        catch (Exception ex) when (ex is COMException or InvalidOperationException or UnauthorizedAccessException)
        {
        }
        // Current is cleared only when it still points here, so disposing an old instance never
        // removes its replacement.
        if (ReferenceEquals(Current, this))
        {
            Current = null;
        }
    }
}
