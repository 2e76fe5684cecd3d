using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrara.App.Data;
using Talrara.App.Services.Notify;
using Talrara.Design;
using Talrara.Design.V5;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace Talrara.App.V5;

/// <summary>
/// One fire-once timer on a dispatcher queue, which can be cancelled before it fires.
/// </summary>
public sealed class DispatcherQueueTimerHandle
{
    private readonly DispatcherQueueTimer _timer;

    private DispatcherQueueTimerHandle(DispatcherQueueTimer timer) => _timer = timer;

    /// <summary>Start one fire-once timer for <paramref name="delay"/>.</summary>
    public static DispatcherQueueTimerHandle After(DispatcherQueue queue, TimeSpan delay, Action action)
    {
        ArgumentNullException.ThrowIfNull(queue);
        ArgumentNullException.ThrowIfNull(action);
        var timer = queue.CreateTimer();
        timer.Interval = delay;
        timer.IsRepeating = false;
        // The tick stops the timer before running the action, so a throwing action cannot leave it
        // firing again; IsRepeating is already false, this only makes the single fire explicit.
        timer.Tick += (_, _) =>
        {
            timer.Stop();
            action();
        };
        timer.Start();
        // The handle holds only the timer, so Cancel after the tick is a second Stop on a stopped
        // timer.
        return new DispatcherQueueTimerHandle(timer);
    }

    /// <summary>Drop the pending fire. Safe on a fired or already-cancelled handle.</summary>
    public void Cancel() => _timer.Stop();
}

/// <summary>
/// Who is signed in and how this window was launched, handed to <see cref="V5Theme.BuildShellAsync"/>
/// by whoever opened it — <see cref="MainWindow"/> knows the design, the account and how to sign out of it.
/// </summary>
/// <param name="Design">Which design family this window renders.</param>
/// <param name="Live">True against the real API; false against the mock. Governs seed fallbacks and the consent line.</param>
/// <param name="Account">The signed-in account's display name, for the user chip and its menu.</param>
/// <param name="SignOut">Sign this account out of its API (MainWindow clears the stored tokens).</param>
/// <param name="ChangePassword">Change this account's password (MainWindow holds the tokens). Live only.</param>
/// <param name="Lifecycle">Invitation lifecycle, for the router that lands an invite link. Live only.</param>
/// <param name="AccountGone">Retire a locally-rendered disposable account the moment the server answers not_found — MainWindow clears its stored tokens, so a dead account can never resume after a restart. Live only.</param>
public sealed record ShellSession(
    DesignMode Design,
    bool Live = false,
    string Account = null,
    Action SignOut = null,
    Func<string, string, Task<Talrara.App.Services.PasswordChangeResult>> ChangePassword = null,
    ILifecycleClient Lifecycle = null,
    Action<string> AccountGone = null);

/// <summary>
/// V5's composition root: applies the colour theme, loads the project scope, wires
/// notifications and toasts, and installs the shell.
/// </summary>
public static class V5Theme
{
    /// <summary>The live client's project-gone handler from the last build, unhooked before the next one is attached.</summary>
    private static Action<string> _gone;

    /// <summary>
    /// Build the whole V5 shell into <paramref name="window"/> and return the mounted
    /// <see cref="IAppShell"/>, ready to return as a <c>LaunchResult</c>.
    /// </summary>
    /// <param name="window">The host window.</param>
    /// <param name="options">CLI / launch overrides — theme, project, role and route.</param>
    /// <param name="client">The data client the caller picked; it must implement the V5 methods.</param>
    /// <param name="prefs">Last-used preferences for this client kind, loaded by MainWindow.</param>
    /// <param name="remember">Invoked after every preference change so MainWindow can persist them per kind.</param>
    /// <param name="session">Who is signed in and how the window was launched. Defaults to an unauthenticated offline session, so legacy callers stay inert.</param>
    /// <param name="startAt">The route to open on; otherwise a pending notification or the launch route.</param>
    public static async Task<IAppShell> BuildShellAsync(
        Window window,
        LaunchOptions options,
        IDataClient client,
        DevicePrefs prefs,
        Action<DevicePrefs> remember,
        ShellSession session = null,
        V5Route startAt = null)
    {
        // A null session becomes an offline, signed-out V5 session: Live is false, so
        // ChangePassword and AccountGone stay null below.
        session ??= new ShellSession(DesignMode.V5);
        ArgumentNullException.ThrowIfNull(window);
        ArgumentNullException.ThrowIfNull(options);
        ArgumentNullException.ThrowIfNull(client);
        ArgumentNullException.ThrowIfNull(prefs);
        ArgumentNullException.ThrowIfNull(remember);

        // 1. Colour. A fresh in-window switch pins the theme on the options; otherwise the stored choice wins.
        var fieldTheme = options.Theme is { } requested
            ? requested.Equals("field", StringComparison.OrdinalIgnoreCase)
            : prefs.Field;
        // V6 gets only its palette applied here; its title bar is configured after its shell
        // exists, further down.
        var v6 = session.Design == DesignMode.V6;
        if (v6)
            Talrara.App.V6.V6Theme.Apply(fieldTheme);
        else
            Apply(window, fieldTheme);

        // 2. Data client (the caller already picked V5/fallback vs API).
        var v5 = client as IV5DataClient
                 ?? throw new InvalidOperationException("The data client does not implement the V5 methods (C1–C15).");

        // The mock keeps its own notion of the current scenario, which drives its Denial(...) answers.
        if (client is MockDataClient offline)
            offline.Current = new MockDataClient.Scenario("ok");

        // Optional capabilities are cast with "as", so a client that lacks V5.1 or V6 leaves those
        // members null instead of failing the build.
        var ctx = new V5Context(client, v5)
        {
            Prefs = prefs,
            // The mock answers the V5.1 methods too — wire it when present so /team/projects works there.
            V51Client = client as IV51DataClient,
            V6Client = client as IV6DataClient,
            Design = session.Design,
            Live = session.Live,
            AccountName = session.Account,
            SignOut = session.SignOut,
            ChangePassword = session.Live ? session.ChangePassword : null,
            Lifecycle = session.Lifecycle,
            AccountGone = session.Live ? session.AccountGone : null,
        };

        // The roster must be loaded before ProjectScope.Pick, which chooses among ctx.Projects.
        await ctx.ReloadProjectsAsync(scopeToFirst: true);
        // Preference order is the launch ProjectId, then the most recent project, then "nahrain"
        // offline only; live sessions pass null rather than a seed.
        ctx.ProjectId = ProjectScope.Pick(
            ctx.Projects,
            options.ProjectId ?? prefs.Recent?.FirstOrDefault() ?? (session.Live ? null : "nahrain"),
            session.Live,
            "nahrain");

        // A share can end while the window is open; drop back rather than keep refusing.
        if (client is LiveDataClient live)
        {
            // BuildShellAsync runs again on every rebuild, so the previous handler is unhooked
            // first; without this each rebuild would add one more handler and a lost project would
            // be handled once per rebuild.
            if (_gone is not null) live.ProjectNotFound -= _gone;
            var queue = window.DispatcherQueue;
            // ProjectNotFound can be raised off the UI thread, so the handler hops onto the
            // window's dispatcher before touching ctx; TryEnqueue's result is ignored, so the
            // event is dropped once the queue has shut down.
            _gone = id => queue.TryEnqueue(() => _ = ctx.ActiveProjectGoneAsync(id));
            live.ProjectNotFound += _gone;
        }

        // Saved / CLI role override; otherwise the project's own role.
        ctx.RoleOverride = V5Nav.ParseRoleKind(options.Role) ?? V5Nav.ParseRoleKind(prefs.Role);
        // An explicit override wins; otherwise the role comes from the scoped project, and a null
        // project yields whatever RoleKindOf gives for null.
        ctx.Role = ctx.RoleOverride ?? V5Nav.RoleKindOf(ctx.Project?.Role);
        // Offline only: align the mock's tenant role with the chosen role.
        if (client is MockDataClient mockRole)
            mockRole.Role = ctx.RoleOverride is { } overrideRole ? V5Nav.TenantRoleOf(overrideRole) : "owner";

        // Rebuild the whole shell in place, keeping the current project and role.
        void Rebuild(V5Route route) =>
            _ = BuildShellAsync(window, options with { Route = null, ProjectId = ctx.ProjectId }, client, ctx.Prefs, remember, session, route);

        // 3. Shell mount inside the normalized titlebar band.
        IAppShell shell = null;
        // Each preference setter below follows the same order: update ctx.Prefs, hand it to
        // remember, then save, so the per-kind copy and the stored file never diverge.
        ctx.SwitchProject = id =>
        {
            ctx.Prefs = DesignPreference.WithRecent(ctx.Prefs, id);
            remember(ctx.Prefs);
            DesignPreference.Save(ctx.Prefs);
            ctx.ProjectId = id;
            // The role follows the project only when no override is pinned; a pinned role survives
            // project switches.
            if (ctx.RoleOverride is null)
                ctx.Role = V5Nav.RoleKindOf(ctx.Project?.Role);
            // On the console jump straight to the other project's console; elsewhere keep the tab/route.
            shell?.Go(ctx.Route.ForProject(id) with
            {
                ProjectId = V5Nav.Destinations[ctx.Route.Dest].Scoped ? id : null,
            });
            // Membership churns between launches — refresh the roster in the background.
            _ = ctx.ReloadProjectsAsync(scopeToFirst: true);
        };
        // Reassigning the captured options makes the theme choice stick for later rebuilds,
        // because Rebuild reads options when it runs.
        ctx.SetFieldTheme = on =>
        {
            ctx.Prefs = ctx.Prefs with { Field = on };
            remember(ctx.Prefs);
            DesignPreference.Save(ctx.Prefs);
            options = options with { Theme = on ? "field" : "light" };
            Rebuild(ctx.Route);
        };
        ctx.SetDensity = d =>
        {
            ctx.Prefs = ctx.Prefs with { Density = d };
            remember(ctx.Prefs);
            DesignPreference.Save(ctx.Prefs);
            Rebuild(ctx.Route);
        };
        ctx.SetRole = k =>
        {
            // The enum name is stored lower-cased, and null clears the saved override so the
            // project's own role applies again.
            ctx.Prefs = ctx.Prefs with { Role = k is { } ? k.Value.ToString().ToLowerInvariant() : null };
            remember(ctx.Prefs);
            DesignPreference.Save(ctx.Prefs);
            options = options with { Role = k?.ToString() };
            // A role change always reopens on Today, because the current route may not exist for
            // the new role.
            Rebuild(new V5Route(Dest.Today));
        };
        ctx.SetDesign = mode => DesignSwitch.Request?.Invoke(mode);
        // The rail and notice setters only persist the change; they do not rebuild the shell.
        ctx.SetRailOpen = open =>
        {
            ctx.Prefs = ctx.Prefs with { RailOpen = open };
            remember(ctx.Prefs);
            DesignPreference.Save(ctx.Prefs);
        };
        ctx.DismissNotice = key =>
        {
            ctx.Prefs = ctx.Prefs.WithDismissed(key);
            remember(ctx.Prefs);
            DesignPreference.Save(ctx.Prefs);
        };

        // Priority order is an explicit start route, then a pending notification for this project,
        // then the launch route, and finally Today when the launch route is empty.
        ctx.Route = startAt ?? NotifyService.TakePending(ctx.ProjectId)
            ?? (string.IsNullOrEmpty(options.Route) ? new V5Route(Dest.Today) : V5Route.Parse(options.Route, ctx.ProjectId));

        UIElement root;
        if (v6)
        {
            // V6 ships its own title row, so its shell stands alone without the V5 titlebar band.
            var host = new Talrara.App.V6.V6Shell(ctx, window)
            {
                RequestedTheme = fieldTheme ? ElementTheme.Dark : ElementTheme.Light,
            };
            shell = host;
            root = host;
            WindowHost.Set(window, host);
            Talrara.App.V6.V6Theme.ConfigureTitleBar(window);
            window.SetTitleBar(host.TitleBar);
        }
        else
        {
            // Coming from V6, its title bar setup is undone before the V5 band takes over.
            Talrara.App.V6.V6Theme.ResetTitleBar(window);
            shell = new V5Shell(ctx);
            // Both branches assign root and shell before wiring, because the notification
            // callbacks check whether that root is still the one on screen.
            root = V5Root(window, (V5Shell)shell, fieldTheme);
        }
        return await WireAsync(window, root, shell, ctx, v5);
    }

    /// <summary>
    /// The V5 window content host: a titlebar band over the shell, set as the window content,
    /// with the band as the drag region and a Mica backdrop behind it.
    /// </summary>
    private static Grid V5Root(Window window, V5Shell shell, bool field)
    {
        // The band is a fixed 32 units high and sits in the Auto row; the shell fills the star row
        // beneath it.
        const double bandHeight = 32;

        // The brand label sits at the right edge of the drag band.
        var band = new Grid { Height = bandHeight, Background = new SolidColorBrush(Colors.Transparent) };
        var brand = Ui.Text(C.T("shell:brand.name"), V5Style.LabelSm, "TalraraV5Ink2Brush");
        brand.Margin = new Thickness(16, 0, 16, 0);
        brand.VerticalAlignment = VerticalAlignment.Center;
        // FlowDirection is RightToLeft on the root, so this Right alignment puts the label on the
        // visual left.
        brand.HorizontalAlignment = HorizontalAlignment.Right;
        band.Children.Add(brand);

        var root = new Grid { FlowDirection = FlowDirection.RightToLeft, RequestedTheme = field ? ElementTheme.Dark : ElementTheme.Light };
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        root.Children.Add(band);
        Grid.SetRow(shell, 1);
        root.Children.Add(shell);

        WindowHost.Set(window, root);
        window.ExtendsContentIntoTitleBar = true;
        // Only the band is the drag region, so the shell's controls keep receiving clicks.
        window.SetTitleBar(band);
        window.SystemBackdrop = new MicaBackdrop();
        return root;
    }

    /// <summary>
    /// The host callbacks — inbox badge, identity naming and the notification toast — that the
    /// caller runs before it returns the shell to <c>MainWindow</c>.
    /// </summary>
    private static async Task<IAppShell> WireAsync(
        Window window,
        UIElement root,
        IAppShell shell,
        V5Context ctx,
        IV5DataClient v5)
    {
        // With no notification service, only the initial inbox count is loaded, and no callbacks
        // are installed.
        var service = NotifyService.Current;
        if (service is not null)
        {
            service.ProjectName = id => ctx.Projects.FirstOrDefault(p => p.Id == id)?.Name;
            service.InboxChanged = () => _ = RefreshInboxCountAsync();
            service.Arrived = _ =>
            {
                // A toast already appeared; only refresh the visible surface.
                if (WindowHost.Shows(root)) shell.Notified();
            };
            service.InApp = e =>
            {
                var (title, body) = NotifyToast.Text(e, ctx.Projects.FirstOrDefault(p => p.Id == e.ProjectId)?.Name);
                // An empty body drops the separator, so the toast does not end with a dangling
                // dash.
                ctx.Toast(body.Length == 0 ? title : title + " — " + body, V5Tone.Info, C.T("notify:open"), () => shell.Go(V5Route.FromTarget(e.Target, NotifyService.KindOf(e.Kind), ctx.ProjectId)));
            };
            service.Say = text => ctx.Toast(text, V5Tone.Info);
            service.Navigate = (target, kind) =>
            {
                // Returning false tells the service this window did not take the navigation.
                if (!WindowHost.Shows(root)) return false;
                shell.Go(V5Route.FromTarget(target, kind, ctx.ProjectId));
                return true;
            };
        }
        await RefreshInboxCountAsync();
        return shell;

        async Task RefreshInboxCountAsync()
        {
            // Any non-Ok outcome leaves the badge at its previous count rather than resetting it
            // to zero.
            if (await v5.InboxAsync() is ReadOutcome<InboxPage>.Ok fresh)
                shell.SetInboxCount(fresh.Value.Items.Count(i => i.Actionable));
        }
    }

    private static readonly string[] AccentKeys =
    {
        "SystemAccentColor", "SystemAccentColorDark1", "SystemAccentColorDark2", "SystemAccentColorDark3",
        "SystemAccentColorLight1", "SystemAccentColorLight2", "SystemAccentColorLight3",
    };

    /// <summary>
    /// Point the V5 paper onto the app: the shared theme, the field-theme flag, and the system
    /// accent ramp. Safe to call more than once — it reasserts the same things each time.
    /// </summary>
    public static void Apply(Window window, bool field)
    {
        ArgumentNullException.ThrowIfNull(window);

        // The V6 palette shadows these same brush keys while it is live — drop it, or switching from
        // V6 back to V5 would render the V5 chrome in indigo.
        Talrara.App.V6.V6Theme.Remove(Application.Current);

        // Apply the shared theme, then write V5's action colour over the seven system accent keys.
        TalraraTheme.Apply(Application.Current, field ? TalraraThemeId.Field : TalraraThemeId.Light);
        Ui.FieldTheme = field;
        var resources = Application.Current.Resources;
        // The accent ramp is overwritten only when the theme defines the action colour as a Color;
        // otherwise the system accent stays.
        if (resources.TryGetValue("TalraraV5ActionColor", out var action) && action is Color accent)
            foreach (var key in AccentKeys) resources[key] = accent;
    }

    /// <summary>Clear the V5 flags and backdrop when leaving the paper.</summary>
    public static void Restore(Window window)
    {
        ArgumentNullException.ThrowIfNull(window);
        Talrara.App.V6.V6Theme.Remove(Application.Current);
        var resources = Application.Current.Resources;
        // Removing the overrides lets the system accent colours show through again.
        foreach (var key in AccentKeys) resources.Remove(key);
        // Ui.Field follows Ui.FieldTheme, so clearing the theme clears the field layout too.
        Ui.FieldTheme = false;
        window.ExtendsContentIntoTitleBar = false;
        window.SystemBackdrop = null;
    }
}
