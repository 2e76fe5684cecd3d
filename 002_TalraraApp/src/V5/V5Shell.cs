using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// The V5 window's shell: the rail of destinations beside the page host, the toast bar under it.
/// It plugs its verbs into the context, so a page's <c>Ctx.Navigate</c>, <c>Refresh</c> and
/// <c>Toast</c> land here.
/// </summary>
public sealed class V5Shell : UserControl, IAppShell
{
    private readonly ContentControl _host = new() { HorizontalContentAlignment = HorizontalAlignment.Stretch, VerticalContentAlignment = VerticalAlignment.Stretch };
    private readonly InfoBar _toast = new() { IsOpen = false, IsClosable = true };
    private readonly Dictionary<Dest, TextBlock> _badges = [];
    private V5Page? _page;

    public V5Shell(V5Context ctx)
    {
        Ctx = ctx ?? throw new ArgumentNullException(nameof(ctx));
        ctx.GoTo = Show;
        ctx.Redraw = () => _ = _page?.RenderAsync();
        ctx.ShowToast = ShowToast;

        var rail = new StackPanel { Spacing = 2, Padding = new Thickness(8), Width = 200 };
        foreach (var group in V5Nav.Groups)
        {
            if (group.Label is { } label)
                rail.Children.Add(new TextBlock { Text = label, Opacity = 0.6, Margin = new Thickness(8, 12, 8, 4) });
            foreach (var dest in group.Items) rail.Children.Add(RailItem(dest));
        }

        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.Children.Add(new ScrollViewer { Content = rail });
        Grid.SetColumn(_host, 1);
        grid.Children.Add(_host);
        Grid.SetRow(_toast, 1);
        Grid.SetColumnSpan(_toast, 2);
        grid.Children.Add(_toast);
        Content = grid;
        KeyDown += (_, e) =>
        {
            var mods = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control);
            bool ctrl = mods.HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
            bool shift = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Shift).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
            if (_page?.HandleKey(e.Key, ctrl, shift) == true) e.Handled = true;
            else if (ctrl && e.Key == Windows.System.VirtualKey.N && _page?.AddAction is { } add) { add(); e.Handled = true; }
        };
        Loaded += (_, _) =>
        {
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
        Ctx.Route = route;
        _page = V5Pages.For(route, Ctx);
        _host.Content = _page;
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
        if (actionLabel is not null && action is not null)
        {
            var go = new Button { Content = actionLabel };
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
        _badges[dest] = badge;
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.Children.Add(new TextBlock { Text = V5Nav.EntryLabel(dest) });
        Grid.SetColumn(badge, 1);
        row.Children.Add(badge);
        var item = new Button { Content = row, HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch };
        item.Click += (_, _) => Ctx.Navigate(new V5Route(V5Nav.EntryFor(dest), entry.Scoped ? Ctx.ProjectId : null));
        ToolTipService.SetToolTip(item, entry.Label);
        return item;
    }
}
