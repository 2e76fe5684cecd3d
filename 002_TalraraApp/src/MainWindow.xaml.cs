using System.Runtime.InteropServices;
using Talrara.App.Data;
using Talrara.App.Pages;
using Talrara.App.Services;
using Talrara.App.Services.Notify;
using Talrara.App.Services.Update;
using Talrara.App.V5;
using Talrara.App.V6;
using Talrara.Design;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using WinRT.Interop;

namespace Talrara.App;

/// <summary>The single mutable shell window. All navigation regions inside it.</summary>
public sealed partial class MainWindow : Window
{
    private readonly BottomBar _bar = new();
    private readonly ProjectSwitcher _switcher = new();
    private readonly OfflineIndicator _indicator = new();
    private readonly ISecretStore _secrets;
    private readonly string _deviceId;
    private readonly AuthClient _auth;
    private readonly AuthSession _session;
    private ContentDialog? _topmost;
    private bool _navigating;
    public string ProjectId { get; private set; } = "nahrain";
    private DevicePrefs _prefs;
    private DesignMode _design;
    private bool _classicShown;  // the first navigation on the chosen mode is the launch destination
    private bool _classicBuilt;  // nav + keys are built once; only the chrome is per normal load
    private IDataClient? _chromeClient;  // which client the device chrome was last rendered for
    private IAppShell? _shell;

    /// <summary>The client this device booted with, or null until it settles on one.</summary>
    public IDataClient? Client { get; private set; }

    /// <summary>The design actually being presented: explicit override first, then the
    /// remembered answer from a previous run, then the default.</summary>
    public DesignMode ActiveDesign => _design;

    /// <summary>The running V5 workspace, or null on classic. Exposed for the render recipe and
    /// page-conformance tools, which drive it deterministically without posting to the display.</summary>
    public IAppShell? Shell => _shell;
    public LaunchOptions Options { get; }
    public MainWindow(LaunchOptions options)
    {
        ArgumentNullException.ThrowIfNull(options);
        InitializeComponent();
        Options = options;
        Title = "مِقدار";
        TalraraTheme.ApplyRoot(Root, TalraraTheme.DensityFor(options.Width ?? 1200));
        V5Copy.Current = V5Copy.FromBase(AppContext.BaseDirectory);
        _prefs = DesignPreference.Load();
        // A rail override applies to this run only, so it writes nothing back.
        if (AppHost.RailOverride is { } rail) _prefs = _prefs with { RailOpen = rail };
        _design = DesignPreference.Resolve(options.Design, Environment.GetEnvironmentVariable("TALRARA_DESIGN"), _prefs);
        // The ownership flag. Release is user-only full stop; an internal run is an installed Release
        // build that an explicit choice has turned internal. env=user overrides in either direction.
        DesignPreference.Internal = DesignPreference.InternalFrom(
            DesignPreference.DebugBuild, Environment.GetEnvironmentVariable("TALRARA_INTERNAL"), options.Design is not null || Environment.GetEnvironmentVariable("TALRARA_DESIGN") is { Length: > 0 });
        // Requests are queued on this window's dispatcher, so a switch asked for from any thread
        // runs on the UI thread after the current work.
        DesignSwitch.Request = mode => DispatcherQueue.TryEnqueue(() => SwitchDesign(mode));
        _secrets = SecretStore.Create();
        _deviceId = DeviceIdentity.Of(_secrets);
        _auth = new AuthClient(AppHost.Http(_deviceId), _deviceId);
        _session = new AuthSession(_secrets, _auth);
        // Expiry collapses live to sign-in. A stale session additionally explains itself.
        _session.Expired += () => DispatcherQueue.TryEnqueue(() => ShowSignIn(C.T(Boot.ExpiredNoticeKey(_session.EndReason))));
        // A signed-in account that must change its password goes to the password gate.
        _session.PasswordChangeRequired += words => DispatcherQueue.TryEnqueue(() => ShowPasswordGate(words));
        // First sight of the IDENTITY endpoint after a recovery: same rule, different trigger point
        IdentityStore.Changed += () => DispatcherQueue.TryEnqueue(() =>
        {
            // Only an identity that demands a change opens the gate, and ShowPasswordGate still
            // applies its own conditions.
            if (IdentityStore.Current is { MustChangePassword: true }) ShowPasswordGate(null);
        });
        // Updates start before the first surface, so Start's sign-in or design path can already
        // find UpdateService.Current and gate on it.
        StartUpdates();
        SizeWindow();
        Start();
    }

    private void Start()
    {
        // An explicit launch mode beats the remembered one. The remembered Mode is null after a
        // sign-out, which falls through to sign-in.
        var path = Boot.Decide(Options, _prefs, _session.SignedIn, V6.BidiSampleView.Requested);
        // This sample view takes the whole window without setting Client, so Navigate and
        // ShowDesign do nothing while it shows.
        if (path == BootPath.BidiSample)
        {
            V5Theme.Restore(this);
            V6Theme.Apply(field: false);
            WindowHost.Set(this, new V6.BidiSampleView());
            return;
        }
        if (path == BootPath.Mock) { UseClient(AppHost.CreateMock()); ShowDesign(); return; }
        // A remembered "live" without a stored session still goes to sign-in.
        if (path == BootPath.Live) { UseClient(AppHost.CreateLive(_session, _deviceId)); ShowDesign(); return; }
        ShowSignIn();
    }

    // Resize is issued in LOGICAL pixels: options, the minimums, and the canvas inside all use one
    // unit, so the DPI factor is not applied twice. 1440x900 default, 90% of the work area, centered.
    private void SizeWindow()
    {
        // GetDpiForWindow reports 96 at 100% scaling, so scale is 1.0 at 96 DPI and 1.5 at 144
        // DPI.
        var scale = MainWindow.PInvoke.GetDpiForWindow(WindowNative.GetWindowHandle(this)) / 96.0;
        // GetDpiForWindow returns 0 for a window handle it cannot read, and a zero scale would
        // make every size below zero, so fall back to 1.
        if (scale <= 0) { scale = 1; }
        if (AppWindow.Presenter is OverlappedPresenter presenter)
        {
            // The minimums are 640x480 logical, converted to physical pixels; at scale 1.5 they
            // become 960x720.
            presenter.PreferredMinimumWidth = (int)Math.Round(640 * scale);
            presenter.PreferredMinimumHeight = (int)Math.Round(480 * scale);
        }
        var area = DisplayArea.GetFromWindowId(AppWindow.Id, DisplayAreaFallback.Primary);
        // The work area is in physical pixels, so dividing by scale gives logical pixels. A
        // 2560-wide area at scale 1.5 is about 1707 logical, which caps at 1536, so the 1440
        // default stands.
        var cap = area.WorkArea.Width / scale * .9;
        var capH = area.WorkArea.Height / scale * .9;
        var width = Options.Width ?? Math.Min(1440, cap);
        // Height is capped to the work area only when neither size was given; an explicit width
        // without a height gets 900 as is.
        var height = Options.Height ?? (Options.Width is null ? Math.Min(900, capH) : 900);
        AppWindow.Resize(new Windows.Graphics.SizeInt32((int)Math.Round(width * scale), (int)Math.Round(height * scale)));
        // Centering happens only for the default size. With a 1920-wide area and a 1440-wide
        // window at scale 1, X is offset by 240.
        if (Options.Width is null)
        {
            AppWindow.Move(new Windows.Graphics.PointInt32(
                area.WorkArea.X + (area.WorkArea.Width - (int)Math.Round(width * scale)) / 2,
                area.WorkArea.Y + (area.WorkArea.Height - (int)Math.Round(height * scale)) / 2));
        }
    }

    private void UseClient(IDataClient client)
    {
        // The previous client's push service is disposed before Client changes, so its pushes
        // never reach the new client.
        StopNotify();
        Client = client;
        // The lifecycle client always matches the kind of data client: live pairs with live,
        // anything else with the mock.
        _lifecycle = client is LiveDataClient
            ? new LifecycleClient(AppHost.Http(_deviceId, _session), _session.AccessTokenAsync)
            : new MockLifecycleClient();
        // A different account, or a demo, reads nothing of the previous one
        IdentityStore.Reset();
        MaintenanceTracker.Reset();
        NotifyService.Start(client).Attach(this);
    }

    private static void StopNotify() => NotifyService.Current?.Dispose();

    // The gate is shown whenever the update service reports a required upgrade and no edit is open.
    private void StartUpdates()
    {
        // Current is static, so a later window reuses the running service and only subscribes.
        if (UpdateService.Current is null)
        {
            var running = UpdateService.RunningVersion();
            Uri? probeUrl = null;
            IReadOnlyList<string>? probeAllow = null;
            var probe = Environment.GetEnvironmentVariable("TALRARA_UPDATE_URL");
            // An override is taken only if it is absolute and either https or http on loopback.
            // Anything else leaves both probe values null.
            if (Uri.TryCreate(probe, UriKind.Absolute, out var probeUri) &&
                (probeUri.Scheme == Uri.UriSchemeHttps || (probeUri.Scheme == Uri.UriSchemeHttp && probeUri.IsLoopback)))
            {
                probeUrl = probeUri;
                probeAllow = [probeUri.GetLeftPart(UriPartial.Authority)];
            }
            var service = new UpdateService(
                UpdateService.CreateHttp(running), running, "x7kHA9b0DJsj5Los726yPXKOS2QfejXS3dFdlvJBx3g=",
                UpdateService.DefaultStateDir, probeUrl, probeAllow, platform: "windows");
            service.LoadCached();
            UpdateService.Current = service;
            service.StartSchedule(TimeSpan.FromSeconds(10));
        }
        // Both events may fire off the UI thread. Re-checking when an edit closes lets a gate that
        // was held back appear then.
        UpdateService.Current.Changed += () => DispatcherQueue.TryEnqueue(() => GateIfRequired());
        EditGuard.Changed += () => DispatcherQueue.TryEnqueue(() => GateIfRequired());
        Closed += (_, _) => UpdateService.Current?.Dispose();
    }

    // Rendered INSIDE this window. Returns false while an edit is open, so the caller keeps the edit box.
    private bool GateIfRequired()
    {
        var u = UpdateService.Current;
        // No update required, or an edit open, leaves the window untouched and reports false.
        if (u is null || !u.Gates) return false;
        // The gate is rebuilt only when it is missing or no longer displayed, so repeated Changed
        // events keep the same view.
        if (_updateGate is null || !WindowHost.Shows(_updateGate))
        {
            // Shell reports no workspace while the gate covers the window.
            _shell = null;
            V5Theme.Restore(this);
            V6Theme.Apply(field: false);
            _updateGate = new V6.UpdateRequiredView(this, u);
            WindowHost.Set(this, _updateGate);
            V6Theme.ConfigureTitleBar(this);
            SetTitleBar(_updateGate.TitleBar);
        }
        return true;
    }

    /// <summary>Sign-in surface, with an optional notice explaining why it is shown.</summary>
    public void ShowSignIn(string? notice = null)
    {
        StopNotify();  // the token that authorized this client is gone; no push survives the window
        // Client is cleared on both paths, so nothing navigates under the old client.
        if (GateIfRequired()) { Client = null; return; }  // the new client never signs in under OLD code
        Client = null;
        _shell = null;
        V5Theme.Restore(this);
        V6Theme.Apply(field: false);
        var view = new V6.SignInView(this, _auth, AppHost.ApiBaseAddress.Host, OnSignedInAsync, StartDemo, notice);
        WindowHost.Set(this, view);
        V6Theme.ConfigureTitleBar(this);
        SetTitleBar(view.TitleBar);
    }

    private Task OnSignedInAsync(TokenPair pair, string email)
    {
        // The session is stored before the live client is created, so that client reads the new
        // tokens.
        _session.Store(pair, email);
        Remember(_prefs with { Mode = "live" });
        UseClient(AppHost.CreateLive(_session, _deviceId));
        ShowDesign();
        return Task.CompletedTask;
    }

    private void StartDemo()
    {
        Remember(_prefs with { Mode = "mock" });
        UseClient(AppHost.CreateMock());
        ShowDesign();
    }

    private void SignOut() => _ = SignOutAsync();

    /// <summary>Erases every trace of the previous account from this device and leaves with an
    /// explanation.</summary>
    private void AccountGone(string words) => _ = SignOutAsync(notice: words, forget: true);

    private async Task SignOutAsync(string? notice = null, bool forget = false)
    {
        var live = Client is LiveDataClient;
        // Forget BEFORE the file persists: a push arriving between dispose and the clear must see
        // no account at all, not the one that just left.
        if (forget && Client is LiveDataClient forgetting) forgetting.ForgetAccount();
        StopNotify();
        IdentityStore.Reset();
        MaintenanceTracker.Reset();
        // A signed-in sign-out drops the notify cursor and reads the access token BEFORE clearing the
        // session, so the logout request still carries it.
        if (live)
        {
            // Only an IOException is swallowed. File.Delete does not throw for a missing file.
            try { File.Delete(NotifyCursor.DefaultPath); } catch (IOException) { /* best effort */ }
            NotifierBridge.SignOut();
            var access = _session.Current()?.AccessToken;
            // The local session is cleared before the logout request goes out, using the token
            // read just above.
            _session.Clear();
            await _auth.LogoutAsync(access);
        }
        // The FORGET mode decision only. Design is ownership, not identity, so it survives sign-out.
        // The RECENT ONES and the ROLE are this account's per-account HINTS and go too
        Remember(forget ? _prefs with { Mode = null, Recent = null, Role = null }
                        : _prefs with { Mode = null });
        ShowSignIn(notice);
    }
    /// <summary>
    /// Captured from the first mock client the V5 workspace sees, so classic later shows the same
    /// scenario.
    /// </summary>
    private MockDataClient.Scenario? _classicScenario;    // the classic workspace is one surface; its reviews select it

    private ILifecycleClient? _lifecycle;
    private V6.UpdateRequiredView? _updateGate;

    private async Task<PasswordChangeResult> ChangePasswordAsync(string current, string next)
    {
        var access = await _session.AccessTokenAsync();
        return await _auth.ChangePasswordAsync(access, current, next);
    }

    // One edit per window: the card has no cancel
    private V6.PasswordGateView? _passwordGate;
    /// <summary>
    /// MinValue keeps the 15-second window from ever blocking the first gate.
    /// </summary>
    private DateTimeOffset _passwordChangedAt = DateTimeOffset.MinValue;

    /// <summary>Shows the password-change gate for a signed-in live account, unless a change just
    /// succeeded, the gate is already up, or a required update takes the window.</summary>
    private void ShowPasswordGate(string? words)
    {
        // Any demand arriving within 15 seconds of a successful change is ignored, as is one
        // arriving while the gate is already up.
        if (Client is not LiveDataClient || !_session.SignedIn
            || DateTimeOffset.UtcNow - _passwordChangedAt < TimeSpan.FromSeconds(15)
            || (_passwordGate is not null && WindowHost.Shows(_passwordGate)) || GateIfRequired()) return;
        _shell = null;
        V5Theme.Restore(this);
        V6Theme.Apply(field: false);
        // Sign-out is the gate's only other exit. The success callback is not awaited.
        _passwordGate = new V6.PasswordGateView(this, words, ChangePasswordAsync, () => _ = PasswordChangedAsync(), SignOut);
        WindowHost.Set(this, _passwordGate);
        V6Theme.ConfigureTitleBar(this);
        SetTitleBar(_passwordGate.TitleBar);
    }

    /// <summary>After a successful change: renew the session, then return to the active design.</summary>
    private async Task PasswordChangedAsync()
    {
        // Stamped before the refresh, so events the refresh itself raises fall inside the
        // 15-second window.
        _passwordChangedAt = DateTimeOffset.UtcNow;
        var kind = (await _session.RefreshNowAsync()).Kind;
        // On SignedOut the gate reference stays set and the Expired handler shows sign-in.
        if (kind == RenewKind.SignedOut) return;  // the expiry path owns that door
        _passwordGate = null;
        IdentityStore.Reset();  // the old identity's cached answer must not echo back
        ShowDesign();
    }

    /// <summary>Remember this device's posture.</summary>
    private void Remember(DevicePrefs prefs)
    {
        _prefs = prefs;
        DesignPreference.Save(_prefs);
    }

    /// <summary>The in-app design switcher: remembers the choice and re-renders a connected client
    /// in it.</summary>
    public void SwitchDesign(DesignMode mode)
    {
        _design = mode;
        // DesignPicked records an explicit choice. With no client the choice is only remembered.
        Remember(_prefs with { Design = mode, DesignPicked = true });
        if (Client is not null) ShowDesign();
    }

    /// <summary>Render *a connected client* in the active design. The classic mode is used exactly
    /// when the seam table resolves to it for the current client; otherwise the V5 workspace mounts.</summary>
    private void ShowDesign()
    {
        if (GateIfRequired()) return;
        var usable = DesignPreference.ForSeam(_design, Client is LiveDataClient);
        if (usable == DesignMode.Classic) { ShowClassic(); return; }
        _ = ShowShellAsync(usable);
    }

    /// <summary>Mount the V5 workspace and arm V5 lifecycle rendering.</summary>
    private async Task ShowShellAsync(DesignMode design)
    {
        var client = Client;
        if (client is null) return;
        // Only the first mock scenario is kept; later mounts do not overwrite it.
        if (client is MockDataClient mc && _classicScenario is null) _classicScenario = mc.Current;
        var live = client is LiveDataClient;
        var session = new ShellSession(design, live, live ? _session.Account : null, SignOut,
            live ? ChangePasswordAsync : null,
            _lifecycle, live ? AccountGone : null);
        // The callback updates the in-memory prefs only. Remember is the path that saves.
        var shell = await V5Theme.BuildShellAsync(this, Options, client, _prefs, p => _prefs = p, session);
        _shell = shell;
    }

    /// <summary>Mount this window's classic frame.
    /// Nav + keys bind ONCE per window and the frame keeps the current view across loads. Only the
    /// device chrome rebuilds, and only for a different client.</summary>
    private void ShowClassic()
    {
        var client = Client;
        if (client is null) return;
        _shell = null;
        V6Theme.ResetTitleBar(this);  // the custom caption bar belongs to the new surfaces, not classic's
        V5Theme.Restore(this);
        Talrara.Design.TalraraTheme.Apply(Application.Current, Talrara.Design.TalraraThemeId.SharpPublic);
        // Root is the XAML tree itself, so nav items and the frame's content persist across loads.
        WindowHost.Set(this, Root);
        if (!_classicBuilt)
        {
            _classicBuilt = true;
            BuildNavigation();
            BindKeys();
        }
        // Compared by reference: a new client instance, even of the same kind, rebuilds the chrome
        // and subscribes again.
        if (!ReferenceEquals(_chromeClient, client))
        {
            _chromeClient = client;
            BuildChrome(client);
        }
        // Reviews wear the design they showed (same contract as V5's Reset), so no state strands classic
        if (client is MockDataClient mocked && _classicScenario is { } chosen) mocked.Current = chosen;
        // Later loads (a design switch, a password change) land on settings rather than the launch
        // screen.
        if (!_classicShown)
        {
            _classicShown = true;
            // A flow link first navigates to "shell" so the bar and selection are set, then the
            // flow runner replaces the content.
            Navigate(Options.FlowId is { Length: > 0 } ? "shell" : Options.ScreenId);
            if (Options.FlowId is { Length: > 0 } flowLink) OpenFlow(flowLink);
        }
        else
        {
            Navigate("settings");
        }
    }

    private void BuildNavigation()
    {
        string? group = null;
        // OrderBy is stable, and the index tie-break keeps Screens.All order within a group.
        // الميدان comes first, المكتب second, everything else after.
        foreach (var s in Screens.All.Select((s, index) => (s, index))
            .OrderBy(x => GroupOrder(x.s)).ThenBy(x => x.index).Select(x => x.s))
        {
            if (group != s.Group)
            {
                // A separator precedes every group header except the first.
                if (group != null) Nav.MenuItems.Add(new NavigationViewItemSeparator());
                Nav.MenuItems.Add(new NavigationViewItemHeader { Content = s.Group });
                group = s.Group;
            }
            Nav.MenuItems.Add(new NavigationViewItem
            {
                Content = s.Label, Tag = s.Id,
                Icon = new PathIcon { Data = TalraraTheme.Geometry(Root, AppHost.GlyphFor(s.Id)) },
            });
        }
        Nav.FooterMenuItems.Add(new NavigationViewItemHeader { Content = "التدفّقات" });
        foreach (var flow in FlowDefs.Order)
            Nav.FooterMenuItems.Add(new NavigationViewItem
            {
                Content = FlowDefs.For(flow).Title, Tag = $"flow:{flow}",
            });
    }

    private void BuildChrome(IDataClient client)
    {
        _switcher.ProjectName = "مجمّع النهرين السكني";
        // Device chrome must show the connection the booted client owns, not a launch-time default.
        ShowConnection(client.Connection());
        client.OnConnectionChange(c => DispatcherQueue.TryEnqueue(() =>
        {
            // Older subscriptions stay attached, so this check drops changes from any client that
            // is no longer current.
            if (ReferenceEquals(Client, client)) ShowConnection(c);
        }));
        Brand.Content = Kit.Row(12, Kit.Text("مِقدار", Tokens.Type.Subheading, "TalraraInkPrimaryBrush", true),
            _switcher, Kit.Spacer(), _indicator);
        _bar.Items = AppHost.BottomDestinations;
        // Unsubscribing first leaves exactly one handler after any number of chrome rebuilds.
        _bar.Navigated -= OnBarNavigated;
        _bar.Navigated += OnBarNavigated;
        _bar.Render();
        BottomHost.Child = _bar;
    }

    private void OnBarNavigated(object? sender, NavItem item) => Navigate(item.Id);

    public void ShowConnection(ConnectionState c)
    {
        ArgumentNullException.ThrowIfNull(c);
        // A sync source's own unsent count takes precedence over the count in the state.
        var unsent = Client is ISyncSource sync ? sync.Sync().Unsent : c.Queued;
        // Offline and syncing win over queued. Online shows only when nothing is unsent.
        _indicator.State = c.State switch
        {
            "offline" => Connection.Offline,
            "syncing" => Connection.Syncing,
            _ when unsent != 0 => Connection.Queued,
            _ => Connection.Online,
        };
        _indicator.Queued = unsent;
    }

    private void BindKeys() => Keys.BindShell(Root, () => _switcher.FocusTrigger(),
        index => { if (index < AppHost.BottomDestinations.Count) Navigate(AppHost.BottomDestinations[index].Id); },
        () => (ContentFrame.Content as TalraraPage)?.FocusFilter(),
        ShowShortcuts,
        () => { _topmost?.Hide(); _topmost = null; });

    private async void ShowShortcuts()
    {
        _topmost = Overlays.Dialog(Root.XamlRoot, "اختصارات لوحة المفاتيح", Keys.Sheet.Build());
        _topmost.CloseButtonText = "إغلاق";
        await _topmost.ShowAsync();
        // Cleared after the dialog closes, whether by its button or by the hide shortcut.
        _topmost = null;
    }

    public void Navigate(string screenId)
    {
        // Setting Nav.SelectedItem raises SelectionChanged, which calls back here. The flag makes
        // that nested call a no-op, and no client means no navigation.
        if (_navigating || Client is not { } client) return;
        _navigating = true;
        try
        {
            _bar.Current = screenId;
            _bar.Render();
            foreach (var item in Nav.MenuItems.OfType<NavigationViewItem>())
                if (item.Tag as string == screenId) Nav.SelectedItem = item;
            var page = (TalraraPage)Activator.CreateInstance(AppHost.PageFor(screenId))!;
            ContentFrame.Content = page;
            // Not awaited, so the flag is reset before the page finishes loading.
            page.InitializeAsync(new ScreenArgs(client, ProjectId, Options.State));
        }
        finally { _navigating = false; }
    }

    public void OpenFlow(string flowId)
    {
        var page = new FlowRunnerPage();
        ContentFrame.Content = page;
        page.Initialize(new FlowArgs(flowId));
    }

    private static int GroupOrder(Screen s) => s.Group switch { "الميدان" => 0, "المكتب" => 1, _ => 2 };

    private void OnNavSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.SelectedItem is not NavigationViewItem { Tag: string tag }) return;
        // The "flow:" prefix is the one BuildNavigation puts on footer tags; the rest is the flow
        // id.
        if (tag.StartsWith("flow:", StringComparison.Ordinal)) { OpenFlow(tag["flow:".Length..]); return; }
        Navigate(tag);
    }

    private static class PInvoke
    {
        [DllImport("user32.dll", EntryPoint = "GetDpiForWindow")]
        internal static extern uint GetDpiForWindow(nint hwnd);
    }
}
