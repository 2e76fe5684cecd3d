/*
 * Hosts the V5 pages: a rail of destinations, a header with account banners, project switcher and
 * section tabs, the page host, and a toast bar along the bottom. The constructor points the
 * context's GoTo, Redraw and ShowToast at this shell, so navigation and toasts from any page
 * arrive here. Show is the one path a route takes: a scoped destination with no project is sent to
 * the projects list, then the page is made and the tabs and switcher header are redrawn. The
 * switcher header and roster reads share _loading, _asked and _rosterRead. PaletteView builds the
 * Ctrl+K dialog, rebuilding its list on each keystroke and dropping search results that arrive
 * after a newer keystroke.
 */
using Microsoft.UI.Xaml;
using Talrara.App.Data;
using Windows.System;
using Microsoft.UI.Xaml.Controls;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// The V5 window's shell: the rail of destinations beside the page host, the toast bar under it.
/// Above the page stand the account banners, then the project switcher and the section's tab band.
/// It plugs its verbs into the context, so a page's <c>Ctx.Navigate</c>, <c>Refresh</c> and
/// <c>Toast</c> land here.
/// </summary>
public sealed class V5Shell : UserControl, IAppShell
{
    /// <summary>
    /// Stretching lets the page fill the host instead of sizing to its content.
    /// </summary>
    private readonly ContentControl _host = new() { HorizontalContentAlignment = HorizontalAlignment.Stretch, VerticalContentAlignment = VerticalAlignment.Stretch };
    private readonly InfoBar _toast = new() { IsOpen = false, IsClosable = true };
    /// <summary>
    /// Filled by RailItem, one badge per rail destination; SetInboxCount writes only the Inbox one.
    /// </summary>
    private readonly Dictionary<Dest, TextBlock> _badges = [];
    private readonly StackPanel _tabs = new() { Orientation = Orientation.Horizontal, Spacing = 4, VerticalAlignment = VerticalAlignment.Center };
    private readonly Talrara.Design.ProjectSwitcher _switcher = new();
    /// <summary>
    /// Replaced by a freshly made page on every Show; Redraw and key handling act on it.
    /// </summary>
    private V5Page? _page;
    // When the switcher last read the roster, whether a read is in flight, and the id last asked about.
    private DateTimeOffset? _rosterRead;
    /// <summary>
    /// While true, the header shows the bare project id and ShowHeader starts no further roster
    /// read.
    /// </summary>
    private bool _loading;
    /// <summary>
    /// Keeps the same unnamed project id from being asked about again.
    /// </summary>
    private string? _asked;

    public V5Shell(V5Context ctx)
    {
        Ctx = ctx ?? throw new ArgumentNullException(nameof(ctx));
        ctx.GoTo = Show;
        // Redraw renders the current page again rather than making a new one; the returned task is
        // not awaited.
        ctx.Redraw = () => _ = _page?.RenderAsync();
        ctx.ShowToast = ShowToast;

        var rail = new StackPanel { Spacing = 2, Padding = new Thickness(8), Width = 200 };
        foreach (var group in V5Nav.Groups)
        {
            // A group with no label adds its items without a heading.
            if (group.Label is { } label)
                rail.Children.Add(new TextBlock { Text = label, Opacity = 0.6, Margin = new Thickness(8, 12, 8, 4) });
            foreach (var dest in group.Items) rail.Children.Add(RailItem(dest));
        }

        // Two columns, rail and main; two rows, the content and the toast bar beneath, which spans
        // both columns.
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.Children.Add(new ScrollViewer { Content = rail });

        // The account banners over the header row (the project switcher and the section's tabs)
        // over the page.
        var bar = new Grid { ColumnSpacing = 16, Padding = new Thickness(16, 8, 16, 8) };
        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        bar.Children.Add(_switcher);
        Grid.SetColumn(_tabs, 1);
        bar.Children.Add(_tabs);
        _switcher.Opened += (_, _) => _ = OpenSwitcherAsync();
        var main = new Grid();
        main.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        main.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        main.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        // The banners take main's first row, above the switcher and tabs bar.
        main.Children.Add(Talrara.App.V6.PlatformBanners.Create(DispatcherQueue, ctx));
        Grid.SetRow(bar, 1);
        main.Children.Add(bar);
        Grid.SetRow(_host, 2);
        main.Children.Add(_host);
        Grid.SetColumn(main, 1);
        grid.Children.Add(main);
        Grid.SetRow(_toast, 1);
        Grid.SetColumnSpan(_toast, 2);
        grid.Children.Add(_toast);
        Content = grid;
        // The open page sees each key first; only keys it does not handle fall through to Ctrl+N,
        // Ctrl+K and Ctrl+F.
        KeyDown += (_, e) =>
        {
            // Ctrl and Shift are read from the keyboard state on this thread when the key arrives.
            var mods = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control);
            bool ctrl = mods.HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
            bool shift = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Shift).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
            if (_page?.HandleKey(e.Key, ctrl, shift) == true) e.Handled = true;
            else if (ctrl && e.Key == Windows.System.VirtualKey.N && _page?.AddAction is { } add) { add(); e.Handled = true; }
            else if (ctrl && e.Key == Windows.System.VirtualKey.K) { _ = PaletteView.OpenAsync(Ctx); e.Handled = true; }
            else if (ctrl && e.Key == Windows.System.VirtualKey.F && _page?.Filter is { } find) { find.Focus(FocusState.Keyboard); e.Handled = true; }
        };
        Loaded += (_, _) =>
        {
            // XamlRoot is only known once the control is in the tree, so the context gets it and
            // the first route is shown here rather than in the constructor.
            ctx.XamlRoot = XamlRoot;
            Show(ctx.Route);
        };
    }

    public V5Context Ctx { get; }

    /// <summary>The page on screen.</summary>
    public V5Page? Page => _page;

    public void Go(V5Route route) => Ctx.Navigate(route);

    public void SetInboxCount(int count)
    {
        if (_badges.TryGetValue(Dest.Inbox, out var badge))
        {
            // A count of zero or less clears the badge; 3 shows "3".
            badge.Text = count > 0 ? count.ToString(System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
        }
    }

    /// <summary>A notification arrived: the page on screen reads again.</summary>
    public void Notified() => Ctx.Refresh();

    private void Show(V5Route route)
    {
        // A scoped destination with no project in scope goes to the projects list to pick one.
        if (V5Nav.Destinations[route.Dest].Scoped && string.IsNullOrEmpty(route.ProjectId ?? Ctx.ProjectId))
            route = new V5Route(Dest.Projects);
        // The context's route is updated before the new page is made and placed.
        Ctx.Route = route;
        _page = V5Pages.For(route, Ctx);
        _host.Content = _page;
        ShowTabs(route.Dest);
        ShowHeader();
    }

    /// <summary>The section's tab band: one tab per member, the open one checked; none for a single screen.</summary>
    private void ShowTabs(Dest open)
    {
        _tabs.Children.Clear();
        foreach (var dest in V5Nav.TabsFor(open))
        {
            var entry = V5Nav.Destinations[dest];
            var tab = new Microsoft.UI.Xaml.Controls.Primitives.ToggleButton { Content = entry.Label, IsChecked = dest == open };
            // A tab carries the current project only when its destination is scoped.
            tab.Click += (_, _) => Ctx.Navigate(new V5Route(dest, entry.Scoped ? Ctx.ProjectId : null));
            _tabs.Children.Add(tab);
        }
    }

    /// <summary>The switcher's words: the project's name, the bare id while the server is asked about it, else
    /// the chooser.</summary>
    private void ShowHeader()
    {
        var id = Ctx.ProjectId ?? string.Empty;
        var name = Ctx.ProjectName();
        // For example, id "p1" with no name in the roster shows "p1" while the read runs, and the
        // chooser text otherwise.
        _switcher.ProjectName = ProjectScope.Header(id, name, _loading) switch
        {
            HeaderState.Named => name!,
            HeaderState.Loading => id,
            _ => C.T("home:switcher.pick"),
        };
        // A project the roster does not name is asked about once.
        if (name is null && id.Length > 0 && !_loading && _asked != id)
        {
            _asked = id;
            _ = ReadRosterAsync();
        }
    }

    private async Task ReadRosterAsync()
    {
        // Setting the flag first makes this ShowHeader show the bare id and not start a second
        // read.
        _loading = true;
        ShowHeader();
        await Ctx.ReloadProjectsAsync().ConfigureAwait(true);
        // Stamped after the reload; OpenSwitcherAsync compares it with the current time to judge
        // the roster stale.
        _rosterRead = DateTimeOffset.UtcNow;
        _loading = false;
        ShowHeader();
    }

    /// <summary>The project switcher: recent projects while nothing is typed, then the matching active and
    /// archived ones; a choice switches the scope.</summary>
    private async Task OpenSwitcherAsync()
    {
        // The roster is read again only once the last read is old.
        if (ProjectScope.Stale(_rosterRead, DateTimeOffset.UtcNow)) await ReadRosterAsync().ConfigureAwait(true);
        // The stale check above is awaited before the flyout is built, so the list uses the
        // freshest roster read.
        var box = new TextBox { PlaceholderText = C.T("home:switcher.search") };
        var list = new StackPanel { Spacing = 2 };
        var body = new StackPanel { Spacing = 8, Width = 320 };
        body.Children.Add(box);
        body.Children.Add(new ScrollViewer { Content = list, MaxHeight = 420 });
        var flyout = new Flyout { Content = body };

        // Rebuilds the whole list from the typed text on each change; ProjectScope.Switcher splits
        // it into recent, active and archived.
        void Fill()
        {
            list.Children.Clear();
            var view = ProjectScope.Switcher(Ctx.Projects, box.Text, Ctx.Prefs.Recent ?? []);
            Group("home:switcher.recent", view.Recent);
            Group("home:switcher.active", view.Active);
            Group("home:switcher.archived", view.Archived);
            if (view.Empty != SwitcherEmpty.None)
                list.Children.Add(new TextBlock { Text = C.T(view.Empty == SwitcherEmpty.NoMatch ? "home:switcher.noMatch" : "home:switcher.noProjects"), Opacity = 0.7 });
        }

        void Group(string key, IReadOnlyList<ProjectSummary> projects)
        {
            // An empty group adds no heading.
            if (projects.Count == 0) return;
            list.Children.Add(new TextBlock { Text = C.T(key), Opacity = 0.6, Margin = new Thickness(0, 8, 0, 2) });
            foreach (var p in projects)
            {
                var row = new Button { HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch };
                var line = new StackPanel { Spacing = 2 };
                // The project in scope is drawn semibold.
                line.Children.Add(new TextBlock { Text = p.Name, FontWeight = p.Id == Ctx.ProjectId ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal });
                if (p.ContractNo is { Length: > 0 } no) line.Children.Add(new TextBlock { Text = no, Opacity = 0.7, FlowDirection = FlowDirection.LeftToRight });
                row.Content = line;
                var id = p.Id;
                // The flyout is hidden before the scope switches.
                row.Click += (_, _) => { flyout.Hide(); Ctx.SwitchProject(id); };
                list.Children.Add(row);
            }
        }

        box.TextChanged += (_, _) => Fill();
        flyout.Opened += (_, _) => box.Focus(FocusState.Programmatic);
        // On close, focus goes back to the switcher.
        flyout.Closed += (_, _) => _switcher.FocusTrigger();
        Fill();
        flyout.ShowAt(_switcher);
    }

    private void ShowToast(string text, V5Tone tone, string? actionLabel, Action? action)
    {
        _toast.Message = text;
        _toast.Severity = tone switch
        {
            V5Tone.Ok => InfoBarSeverity.Success,
            V5Tone.Warn => InfoBarSeverity.Warning,
            V5Tone.Danger => InfoBarSeverity.Error,
            _ => InfoBarSeverity.Informational,
        };
        // An action button appears only with both a label and an action; otherwise the previous
        // toast's button is cleared.
        if (actionLabel is not null && action is not null)
        {
            var go = new Button { Content = actionLabel };
            // Clicking closes the toast before running the action.
            go.Click += (_, _) => { _toast.IsOpen = false; action(); };
            _toast.ActionButton = go;
        }
        else _toast.ActionButton = null;
        _toast.IsOpen = true;
    }

    private FrameworkElement RailItem(Dest dest)
    {
        var entry = V5Nav.Destinations[dest];
        var badge = new TextBlock { Opacity = 0.8 };
        // Registered per destination; a destination on the rail twice keeps its last badge.
        _badges[dest] = badge;
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.Children.Add(new TextBlock { Text = V5Nav.EntryLabel(dest) });
        Grid.SetColumn(badge, 1);
        row.Children.Add(badge);
        var item = new Button { Content = row, HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch };
        // The click goes to EntryFor(dest), while the project is carried by dest's own Scoped
        // flag.
        item.Click += (_, _) => Ctx.Navigate(new V5Route(V5Nav.EntryFor(dest), entry.Scoped ? Ctx.ProjectId : null));
        // The tooltip shows the destination's label while the row shows its entry label.
        ToolTipService.SetToolTip(item, entry.Label);
        return item;
    }
}

/// <summary>
/// The command palette (Ctrl+K): one box over everything the open page offered, the destinations,
/// and the server's search, ranked and grouped by <see cref="PaletteSearch"/>; Enter runs the first
/// row. A highlighted sheet or certificate shows its latest activity beside the list.
/// </summary>
public static class PaletteView
{
    /// <summary>Open the palette over the window; it closes on a choice, Escape or the close button.</summary>
    public static async Task OpenAsync(V5Context ctx)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        var box = new TextBox { PlaceholderText = C.T("shell:palette.placeholder") };
        var list = new StackPanel { Spacing = 2 };
        var activity = new StackPanel { Spacing = 4, Width = 220 };
        var body = new Grid { ColumnSpacing = 16, MinWidth = 560 };
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var left = new StackPanel { Spacing = 12 };
        left.Children.Add(box);
        left.Children.Add(new ScrollViewer { Content = list, MaxHeight = 420 });
        body.Children.Add(left);
        Grid.SetColumn(activity, 1);
        body.Children.Add(activity);

        var d = V5Dialogs.Make(ctx, C.T("shell:palette.title"), body);
        d.CloseButtonText = C.T("shell:palette.close");
        // Maps each row's id to what it runs; rebuilt on every refresh and read by Choose.
        var runs = new Dictionary<string, Action>(StringComparer.Ordinal);
        // The top-ranked row, run by Enter; null when the list is empty.
        PaletteItem? first = null;
        // Counts refreshes so a search answer belonging to an older keystroke can be recognised
        // and dropped.
        int version = 0;

        void Choose(string id)
        {
            // An id with no action in the current map is ignored.
            if (!runs.TryGetValue(id, out var run)) return;
            // The dialog closes before the action runs.
            d.Hide();
            run();
        }

        async Task RefreshAsync()
        {
            // If another refresh started during the search below, this one returns without
            // touching the list.
            int mine = ++version;
            var items = new List<PaletteItem>();
            runs.Clear();
            void Add(PaletteItem item, Action run)
            {
                // The first item added under an id wins, in the order page offers, destinations,
                // then search hits.
                if (runs.TryAdd(item.Id, run)) items.Add(item);
            }
            foreach (var (item, run) in ctx.Offers) Add(item, run);
            foreach (var dest in V5Nav.AllDestinations())
            {
                var entry = V5Nav.Destinations[dest];
                // A project's screens are offered only when a project is in scope.
                if (entry.Scoped && ctx.ProjectId is null) continue;
                Add(new PaletteItem("go:" + dest, PaletteGroup.Go, entry.Label, Icon: entry.Icon),
                    () => ctx.Navigate(new V5Route(dest, entry.Scoped ? ctx.ProjectId : null)));
            }
            // The current destination's group is passed so a bare number is read as a record of
            // that screen.
            var query = PaletteSearch.Parse(box.Text, GroupOf(ctx.Route.Dest));
            // The server is asked only once there is something to look for.
            if (query.Text.Length >= 2 || query.NumberKey is not null)
            {
                // The trimmed raw text is sent with the "all" kind and the project in scope, which
                // may be null.
                var hits = await ctx.V5Client.SearchAsync(box.Text.Trim(), "all", ctx.ProjectId).ConfigureAwait(true);
                if (mine != version) return;
                foreach (var hit in V5Page.List(hits))
                {
                    var group = GroupOf(hit.Kind);
                    var h = hit;
                    // Hit ids take the form kind:id; only sheet and certificate hits get a number
                    // key.
                    Add(new PaletteItem(hit.Kind + ":" + hit.Id, group, hit.Title, hit.Subtitle,
                            NumberKey: group is PaletteGroup.Sheets or PaletteGroup.Ipcs ? SheetWarnings.NumberKey(hit.Title) : null),
                        () => ctx.Navigate(h.Target is { } t ? V5Route.FromTarget(t, h.Kind, h.ProjectId) : new V5Route(Dest.Today)));
                }
            }
            // The old rows stay on screen until the search has answered; only then is the list
            // rebuilt.
            list.Children.Clear();
            first = null;
            foreach (var (group, members) in PaletteSearch.Rank(items, query))
            {
                list.Children.Add(new TextBlock { Text = C.T("shell:palette.groups." + group.ToString().ToLowerInvariant()), Opacity = 0.6, Margin = new Thickness(0, 8, 0, 2) });
                foreach (var item in members)
                {
                    // The first member of the first group becomes the Enter target.
                    first ??= item;
                    var row = new Button { HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch };
                    var line = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
                    if (item.Code is { Length: > 0 } code) line.Children.Add(new TextBlock { Text = code, FlowDirection = FlowDirection.LeftToRight, Opacity = 0.8 });
                    if (PaletteText.TitleBeside(item) is { } title) line.Children.Add(new TextBlock { Text = title });
                    if (item.Context is { Length: > 0 } context) line.Children.Add(new TextBlock { Text = context, Opacity = 0.6 });
                    row.Content = line;
                    var id = item.Id;
                    row.Click += (_, _) => Choose(id);
                    // Focusing a row loads its activity beside the list.
                    row.GotFocus += (_, _) => _ = ActivityAsync(item);
                    list.Children.Add(row);
                }
            }
            if (first is null) list.Children.Add(new TextBlock { Text = C.T("shell:palette.none"), Opacity = 0.7 });
        }

        // A sheet's or a certificate's latest changes, newest first.
        async Task ActivityAsync(PaletteItem item)
        {
            activity.Children.Clear();
            // Splits on the first colon only: "sheet:abc" gives "sheet" and "abc", while
            // "go:Measure" leaves the panel empty.
            string[] parts = item.Id.Split(':', 2);
            if (parts.Length != 2 || parts[0] is not ("sheet" or "ipc")) return;
            var read = await ctx.V5Client.ActivityAsync(parts[0], parts[1]).ConfigureAwait(true);
            if (V5Page.Ok(read) is not { } page) return;
            activity.Children.Add(new TextBlock { Text = C.T("shell:palette.activity"), Opacity = 0.6 });
            // At most five entries are shown.
            foreach (var e in page.Entries.Take(5))
                activity.Children.Add(new TextBlock { Text = e.Actor + " · " + e.Action, TextWrapping = TextWrapping.Wrap });
        }

        box.TextChanged += (_, _) => _ = RefreshAsync();
        box.KeyDown += (_, e) =>
        {
            // Enter runs the top row only when there is one.
            if (e.Key == VirtualKey.Enter && first is { } top) { e.Handled = true; Choose(top.Id); }
        };
        d.Opened += (_, _) => box.Focus(FocusState.Programmatic);
        // The list is filled before the dialog opens; ShowAsync then waits until the dialog
        // closes.
        await RefreshAsync().ConfigureAwait(true);
        await d.ShowAsync();
    }

    /// <summary>The palette group a destination's own records fall in, for reading a bare number.</summary>
    private static PaletteGroup? GroupOf(Dest dest) => dest switch
    {
        Dest.Measure => PaletteGroup.Sheets,
        Dest.Ipc or Dest.Payments => PaletteGroup.Ipcs,
        _ => null,
    };

    /// <summary>The palette group of a search hit's kind.</summary>
    private static PaletteGroup GroupOf(string kind) => kind switch
    {
        "project" => PaletteGroup.Projects,
        "item" or "boq" => PaletteGroup.Items,
        "sheet" => PaletteGroup.Sheets,
        "ipc" => PaletteGroup.Ipcs,
        "price" => PaletteGroup.Prices,
        _ => PaletteGroup.Go,
    };
}
