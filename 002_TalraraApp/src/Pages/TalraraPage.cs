namespace Talrara.App.Pages;

using Talrara.Design;
using Data;
using Gate = Talrara.Design.Gate;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

/// <summary>A screen of the app: a header and exactly one ScreenFrame, with
/// loaded data shown through <see cref="Render{T}"/>. <see cref="LoadAsync"/>
/// fetches; <see cref="InitializeAsync"/> applies the navigation args.</summary>
public abstract class TalraraPage : Page
{
    private readonly Grid _root = new();
    private readonly PageHeader _header = new();

    protected TalraraPage(string screenId)
    {
        ScreenId = screenId;
        // The manifest is fixed when the page is built and drives both the frame and the header
        // title.
        Manifest = StateManifests.For(screenId);
        StateFrame = new ScreenFrame { Manifest = Manifest };
        _header.Title = Manifest.Label;
        _root.RowDefinitions.Add(new() { Height = GridLength.Auto });
        _root.RowDefinitions.Add(new() { Height = new GridLength(1, GridUnitType.Star) });
        Grid.SetRow(_header, 0);
        Grid.SetRow(StateFrame, 1);
        _root.Children.Add(_header);
        _root.Children.Add(StateFrame);
        Content = _root;
    }

    public string ScreenId { get; }
    public ScreenManifest Manifest { get; }
    public ScreenFrame StateFrame { get; }
    public PageHeader Header => _header;
    /// <summary>
    /// Unset until InitializeAsync runs, so Render or LoadAsync called before it would dereference
    /// null.
    /// </summary>
    protected IDataClient Client { get; private set; } = null!;
    protected string ProjectId { get; private set; } = "nahrain";
    protected ScreenStateId State { get; private set; }
    protected Gate Gate => StateFrame.Gate;

    /// <summary>The screen's filter control, when it has one.</summary>
    protected virtual Control? Filter => null;

    /// <summary>Hands focus to this screen's filter field, when it has one.</summary>
    public void FocusFilter()
    {
        Filter?.Focus(FocusState.Programmatic);
    }

    /// <summary>Applies the navigation args: the mock client is told the state
    /// first, so its read serves that state's data; the loading state shows
    /// its frame only.</summary>
    public async Task InitializeAsync(ScreenArgs args)
    {
        ArgumentNullException.ThrowIfNull(args);
        Client = args.Client;
        ProjectId = args.ProjectId;
        State = args.State;
        // Only the mock client is told the state, and this happens before any read so that the
        // read serves that state's data.
        if (Client is MockDataClient mock)
            mock.Apply(State, Manifest);

        // The loading state stops here without calling LoadAsync, so the frame stays on loading.
        if (State == ScreenStateId.Loading)
        {
            StateFrame.ShowLoading();
            return;
        }

        StateFrame.ShowLoading();
        // Stays on the captured context so that LoadAsync's rendering continues on the UI thread.
        await LoadAsync().ConfigureAwait(true);
    }

    /// <summary>Renders a read outcome through <see cref="ScreenFrame.Show"/>:
    /// empty, error and denied outcomes show their state; an ok outcome passes
    /// its lock and breach, and the body builder runs only from the frame.</summary>
    protected void Render<T>(ReadOutcome<T> outcome, Func<T, Lock?> lockOf,
        Func<T, Breach?> breachOf, Func<T, FrameworkElement> body)
    {
        ArgumentNullException.ThrowIfNull(outcome);
        ArgumentNullException.ThrowIfNull(lockOf);
        ArgumentNullException.ThrowIfNull(breachOf);
        ArgumentNullException.ThrowIfNull(body);

        // Connection is read once for every outcome, so empty, error and denied states show it as
        // well.
        ConnectionState connection = Client.Connection();

        switch (outcome)
        {
            // The body factory is passed to the frame instead of called here; the frame decides
            // whether to build it.
            case ReadOutcome<T>.Ok ok:
                StateFrame.Show("ok", null, lockOf(ok.Value), breachOf(ok.Value),
                    connection, () => body(ok.Value));
                return;
            case ReadOutcome<T>.Empty:
                StateFrame.Show("empty", null, null, null, connection, () => new Border());
                return;
            case ReadOutcome<T>.Error:
                StateFrame.Show("error", null, null, null, connection, () => new Border());
                return;
            case ReadOutcome<T>.Denied denied:
                // Only the denied outcome passes its value to the frame; the other non-ok outcomes
                // pass null and an empty body.
                StateFrame.Show("denied", denied.Value, null, null, connection, () => new Border());
                return;
        }
    }

    /// <inheritdoc cref="Render{T}(ReadOutcome{T},Func{T,Lock?},Func{T,Breach?},Func{T,FrameworkElement})"/>
    protected void Render<T>(ReadOutcome<T> outcome, Func<T, FrameworkElement> body)
    {
        // The lockOf and breachOf arguments here mean no lock and no breach.
        Render(outcome, _ => null, _ => null, body);
    }

    /// <summary>Wraps a screen's body in a padded border inside a vertically
    /// scrolling viewer.</summary>
    protected static ScrollViewer Scroll(UIElement content)
    {
        return new ScrollViewer
        {
            Content = new Border { Child = content, Padding = new(24) },
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        };
    }

    /// <summary>The inline stat bar: equal tiles in one grid so nothing
    /// drifts apart when one reading is longer than the rest.</summary>
    protected static Grid Tiles(params StatTile[] tiles)
    {
        Grid grid = new() { ColumnSpacing = 12 };
        for (int i = 0; i < tiles.Length; i++)
        {
            // Every column gets one equal star share, so three tiles each take a third of the
            // width whatever their content.
            grid.ColumnDefinitions.Add(new() { Width = new GridLength(1, GridUnitType.Star) });
            // Each tile renders before it moves into the grid; Detach frees it from any earlier
            // parent, since a XAML element can have only one parent.
            tiles[i].Render();
            Grid.SetColumn(tiles[i], i);
            grid.Children.Add(Kit.Detach(tiles[i]));
        }
        return grid;
    }

    /// <summary>A cash reading, held behind the screen's gate.</summary>
    protected FrameworkElement Cash(decimal? value, string unit = "د.ع", bool strong = false,
        NumSize size = NumSize.Body, string? per = null)
    {
        // The Money element is built only inside the factory, which the gate may decline to run
        // for restricted roles.
        return GatedFigure.Or(Gate, () =>
            new Money { Value = value, Unit = unit, Strong = strong, Size = size, Per = per ?? string.Empty });
    }

    /// <summary>The field density predicate, read from the screen it would
    /// paint.</summary>
    protected bool IsField => TalraraTheme.GetEffectiveDensity(this) == Density.Field;

    /// <summary>Two panes: a vertical stack at the field density, otherwise
    /// a two-column grid with the given star widths.</summary>
    protected FrameworkElement DualPane(FrameworkElement leading, FrameworkElement trailing,
        double leadingStar = 1, double trailingStar = 1)
    {
        // At field density the star widths are ignored and the panes simply stack.
        if (IsField)
            return Kit.Stack(20, leading, trailing);

        Grid grid = new() { ColumnSpacing = 20 };
        // The widths are relative, so 2 and 1 give two thirds and one third of the row.
        grid.ColumnDefinitions.Add(new() { Width = new GridLength(leadingStar, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new() { Width = new GridLength(trailingStar, GridUnitType.Star) });
        Grid.SetColumn(leading, 0);
        Grid.SetColumn(trailing, 1);
        grid.Children.Add(Kit.Detach(leading));
        grid.Children.Add(Kit.Detach(trailing));
        return grid;
    }

    /// <summary>Fetches the screen's shown data — called after
    /// <see cref="StateFrame"/> shows loading.</summary>
    protected abstract Task LoadAsync();
}
