using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// What every V5 page reads and calls: the data clients, the session, the project scope and role,
/// the route, and the shell's verbs — navigate, redraw, toast, offer to the palette. The shell
/// (<see cref="V5Shell"/> or V6's) plugs its verbs in; a page never holds the window.
/// </summary>
public sealed class V5Context(IDataClient client, IV5DataClient v5Client)
{
    public IDataClient Client { get; } = client ?? throw new ArgumentNullException(nameof(client));
    public IV5DataClient V5Client { get; } = v5Client ?? throw new ArgumentNullException(nameof(v5Client));
    public IV51DataClient? V51Client { get; init; }
    public IV6DataClient? V6Client { get; init; }

    // ── the session ─────────────────────────────────────────────────
    public DevicePrefs Prefs { get; set; } = new();
    public DesignMode Design { get; init; } = DesignMode.V5;
    /// <summary>True against the real API; false against the mock.</summary>
    public bool Live { get; init; }
    public string? AccountName { get; init; }
    public Action? SignOut { get; init; }
    public Func<string, string, Task<Talrara.App.Services.PasswordChangeResult>>? ChangePassword { get; init; }
    public ILifecycleClient? Lifecycle { get; init; }
    public Action<string>? AccountGone { get; init; }
    /// <summary>A signed-in session: only a live one has an account behind it.</summary>
    public bool Signed => Live && !string.IsNullOrEmpty(AccountName);
    /// <summary>Whether the desktop's own notices are wired: the tray notifier is running.</summary>
    public bool OsNoticesReady => OperatingSystem.IsWindows() && Talrara.App.Services.Notify.NotifierLink.IsRunning();
    /// <summary>Status lines in plain ink rather than the tone's colour: the field theme's stark look.</summary>
    public bool Mono => Ui.FieldTheme;

    // ── the project scope and role ──────────────────────────────────
    public string? ProjectId { get; set; }
    public IReadOnlyList<ProjectSummary> Projects { get; private set; } = [];
    /// <summary>Names learnt before the roster holds them — a project just created or opened from a link.</summary>
    public Dictionary<string, string> KnownNames { get; } = new(StringComparer.Ordinal);
    public ProjectSummary? Project => Projects.FirstOrDefault(p => p.Id == ProjectId);
    public RoleKind Role { get; set; } = RoleKind.Pm;
    public RoleKind? RoleOverride { get; set; }
    public string RoleWords => V5Nav.RoleLabels[Role];
    public V5Route Route { get; set; } = new(Dest.Today);

    /// <summary>The clock: the demo client's day in demo mode, the machine's otherwise.</summary>
    public DateTimeOffset Now => Client is MockDataClient ? MockDataClient.Now : DateTimeOffset.Now;
    public DateTimeOffset Today => new(Now.Date, Now.Offset);

    // ── the outbox ──────────────────────────────────────────────────
    /// <summary>The queue's summary as last read by <see cref="ReadQueueAsync"/>.</summary>
    public SyncSummary Sync { get; private set; } = SyncSummary.Of(ConnectionState.Online, null);
    public bool Online => Sync.State != "offline";

    // ── setters the composition root plugs in ───────────────────────
    public Action<string> SwitchProject { get; set; } = _ => { };
    public Action<bool> SetFieldTheme { get; set; } = _ => { };
    public Action<string?> SetDensity { get; set; } = _ => { };
    public Action<RoleKind?> SetRole { get; set; } = _ => { };
    public Action<DesignMode> SetDesign { get; set; } = _ => { };
    public Action<bool> SetRailOpen { get; set; } = _ => { };
    public Action<string> DismissNotice { get; set; } = _ => { };

    // ── the shell's verbs ───────────────────────────────────────────
    /// <summary>The window's visual root, for the dialogs a page opens; set by the shell once it is on screen.</summary>
    public Microsoft.UI.Xaml.XamlRoot? XamlRoot { get; set; }
    internal Action<V5Route>? GoTo { get; set; }
    internal Action? Redraw { get; set; }
    internal Action<string, V5Tone, string?, Action?>? ShowToast { get; set; }
    /// <summary>The open form's placement of a server refusal under its entry; set by the panel that is open.</summary>
    internal Func<string, string, bool>? FieldErrors { get; set; }

    private readonly List<(PaletteItem Item, Action Run)> _offers = [];

    /// <summary>What the current page offered the palette, in the order offered.</summary>
    public IReadOnlyList<(PaletteItem Item, Action Run)> Offers => _offers;

    /// <summary>Open a route; the page's own offers go with the page it leaves.</summary>
    public void Navigate(V5Route route)
    {
        ArgumentNullException.ThrowIfNull(route);
        _offers.Clear();
        FieldErrors = null;
        Route = route;
        GoTo?.Invoke(route);
    }

    /// <summary>Rebuild the current page in place.</summary>
    public void Refresh() => Redraw?.Invoke();

    /// <summary>A transient line at the foot of the window, with an optional action.</summary>
    public void Toast(string text, V5Tone tone, string? actionLabel = null, Action? action = null)
        => ShowToast?.Invoke(text, tone, actionLabel, action);

    /// <summary>A page offers the palette one of its records or verbs.</summary>
    public void Offer(PaletteItem item, Action run)
    {
        ArgumentNullException.ThrowIfNull(item);
        ArgumentNullException.ThrowIfNull(run);
        _offers.RemoveAll(o => o.Item.Id == item.Id);
        _offers.Add((item, run));
    }

    /// <summary>Put a refusal under the entry it names; false when no open form has that entry.</summary>
    public bool PlaceFieldError(string field, string text) => FieldErrors?.Invoke(field, text) ?? false;

    /// <summary>The project's name, from the roster or what was learnt before it.</summary>
    public string? ProjectName(string? id = null)
        => (id ?? ProjectId) is { } which ? ProjectScope.Name(Projects, KnownNames, which) : null;

    public void SetProjects(IReadOnlyList<ProjectSummary> projects)
    {
        Projects = projects ?? [];
        foreach (var p in Projects) KnownNames[p.Id] = p.Name;
    }

    /// <summary>Read the roster again; with <paramref name="scopeToFirst"/> a scope that is no
    /// longer on it moves to the first project.</summary>
    public async Task ReloadProjectsAsync(bool scopeToFirst = false)
    {
        var read = V6Client is { } v6 ? await v6.ProjectsAsync(false).ConfigureAwait(true) : await Client.ProjectsAsync().ConfigureAwait(true);
        if (read is not ReadOutcome<IReadOnlyList<ProjectSummary>>.Ok ok) return;
        SetProjects(ok.Value);
        if (scopeToFirst && Projects.Count > 0 && (ProjectId is null || Project is null))
            ProjectId = Projects[0].Id;
    }

    /// <summary>Scope to a project and open its overview.</summary>
    public Task OpenProjectAsync(string id, string name)
    {
        ArgumentNullException.ThrowIfNull(id);
        if (!string.IsNullOrEmpty(name)) KnownNames[id] = name;
        SwitchProject(id);
        Navigate(ProjectScope.Open(id));
        return Task.CompletedTask;
    }

    /// <summary>The server says a project is gone: re-read the roster and, when it was the one in
    /// scope, move off it.</summary>
    public async Task ActiveProjectGoneAsync(string id)
    {
        await ReloadProjectsAsync().ConfigureAwait(true);
        if (ProjectId is null || !ProjectScope.ConcernsActive(ProjectId, id)) return;
        ProjectId = Projects.FirstOrDefault(p => p.Id != id)?.Id;
        Navigate(new V5Route(Dest.Projects));
    }

    /// <summary>Read the outbox and refresh <see cref="Sync"/>.</summary>
    public async Task<IReadOnlyList<QueueItem>> ReadQueueAsync()
    {
        var read = await Client.QueueAsync().ConfigureAwait(true);
        IReadOnlyList<QueueItem> queue = read is ReadOutcome<IReadOnlyList<QueueItem>>.Ok ok ? ok.Value : [];
        Sync = Client is LiveDataClient live ? live.Sync() : SyncSummary.Of(ConnectionState.Online, queue);
        return queue;
    }

    /// <summary>Words for a write that did not land.</summary>
    public static string WriteFailure<T>(WriteOutcome<T> outcome) => outcome switch
    {
        WriteOutcome<T>.Error e => e.Value.Words,
        WriteOutcome<T>.Blocked b => b.Value.Text is { Length: > 0 } t ? t : b.Value.Title,
        WriteOutcome<T>.Locked l => l.Value.Reason,
        WriteOutcome<T>.Denied d => C.T("shell:denied.title", ("who", d.Value.Who)),
        WriteOutcome<T>.Queued => C.T("shell:status.queued"),
        _ => string.Empty,
    };
}
