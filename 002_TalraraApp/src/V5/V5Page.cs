using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.App.Services.Update;
using Windows.System;

namespace Talrara.App.V5;

/// <summary>
/// The base of every V5 screen: it holds the context and the route it was opened on, builds its
/// body once it is on screen, and gives the screens their shared pieces — the header, the state of
/// a read that did not come back, the inline edit panel and the page's add verb.
/// </summary>
public abstract class V5Page : UserControl
{
    private readonly ContentControl _panel = new() { HorizontalContentAlignment = HorizontalAlignment.Stretch };
    private readonly ContentControl _body = new() { HorizontalContentAlignment = HorizontalAlignment.Stretch };

    /// <summary>The open edit surface's hold on the required-update gate.</summary>
    private IDisposable? _edit;

    protected V5Page(V5Context ctx)
    {
        Ctx = ctx ?? throw new ArgumentNullException(nameof(ctx));
        Route = ctx.Route;
        var root = new StackPanel { Spacing = 16 };
        root.Children.Add(_panel);
        root.Children.Add(_body);
        Content = new ScrollViewer { Content = root, Padding = new Thickness(24) };
        Loaded += async (_, _) => await RenderAsync().ConfigureAwait(true);
        // Leaving the page with its edit surface open lets go of the update gate it held.
        Unloaded += (_, _) => { _edit?.Dispose(); _edit = null; };
    }

    public V5Context Ctx { get; }

    /// <summary>The project the page is scoped to; empty for an unscoped page.</summary>
    public string P => Ctx.ProjectId ?? string.Empty;

    /// <summary>The route the page was opened on.</summary>
    public V5Route Route { get; }

    /// <summary>The page's add verb, set through <see cref="OfferAdd"/>; the shell's add key runs it.</summary>
    public Action? AddAction { get; private set; }

    /// <summary>The page's own search box, which the shell's find key (Ctrl+F) puts the caret in.</summary>
    public virtual Control? Filter => null;

    /// <summary>The page's own keys; true when it handled one.</summary>
    public virtual bool HandleKey(VirtualKey key, bool ctrl, bool shift) => false;

    /// <summary>The page's body, built on the UI thread once the page is on screen.</summary>
    protected virtual Task<FrameworkElement> BuildAsync() => Task.FromResult<FrameworkElement>(new Grid());

    /// <summary>Build the body again in place.</summary>
    public async Task RenderAsync()
    {
        try
        {
            _body.Content = await BuildAsync().ConfigureAwait(true);
        }
        catch (HttpRequestException e)
        {
            _body.Content = Message(C.T("shell:state.error"), e.Message, C.T("shell:state.retry"), Ctx.Refresh);
        }
    }

    // ── reads ───────────────────────────────────────────────────────

    /// <summary>The list a read gave, or an empty one.</summary>
    public static IReadOnlyList<T> List<T>(ReadOutcome<IReadOnlyList<T>> read)
        => read is ReadOutcome<IReadOnlyList<T>>.Ok ok && ok.Value is not null ? ok.Value : [];

    /// <summary>The value a read gave, or null.</summary>
    public static T? Ok<T>(ReadOutcome<T> read) where T : class
        => read is ReadOutcome<T>.Ok ok ? ok.Value : null;

    /// <summary>What stands in for a read that gave nothing: the empty state with its action, the
    /// refusal naming who may see it, or the error with a retry.</summary>
    public FrameworkElement StateOf<T>(ReadOutcome<T> read, string? emptyTitle = null, string? emptyText = null,
        string? actionLabel = null, Action? action = null)
    {
        ArgumentNullException.ThrowIfNull(read);
        return read switch
        {
            ReadOutcome<T>.Empty => Message(emptyTitle ?? C.T("shell:state.empty"), emptyText, actionLabel, action),
            ReadOutcome<T>.Denied d => Message(C.T("shell:state.denied"), d.Value.Who, null, null),
            ReadOutcome<T>.Error e => Message(e.Value.Title, e.Value.Words == e.Value.Title ? e.Value.Text : e.Value.Words,
                e.Value.Retryable ? C.T("shell:state.retry") : null, e.Value.Retryable ? Ctx.Refresh : null),
            _ => new Grid(),
        };
    }

    // ── the page's chrome ───────────────────────────────────────────

    /// <summary>The page head: crumbs over the title, a line under it, a lead piece beside it and
    /// the page's actions at the end; a reload button when the page offers one.</summary>
    public FrameworkElement Header(string title, FrameworkElement? sub = null, FrameworkElement? lead = null,
        IReadOnlyList<FrameworkElement>? actions = null, FrameworkElement? crumbs = null, Action? reload = null)
    {
        var head = new StackPanel { Spacing = 6 };
        if (crumbs is not null) head.Children.Add(crumbs);
        var line = new Grid { ColumnSpacing = 12 };
        line.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var titles = new StackPanel { Spacing = 4 };
        var heading = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10 };
        heading.Children.Add(new TextBlock { Text = title, FontSize = 24, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
        if (lead is not null) heading.Children.Add(lead);
        titles.Children.Add(heading);
        if (sub is not null) titles.Children.Add(sub);
        line.Children.Add(titles);
        var acts = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, VerticalAlignment = VerticalAlignment.Top };
        foreach (var a in actions ?? []) acts.Children.Add(a);
        if (reload is not null)
        {
            var again = new Button { Content = C.T("shell:state.reload") };
            again.Click += (_, _) => reload();
            acts.Children.Add(again);
        }
        Grid.SetColumn(acts, 1);
        line.Children.Add(acts);
        head.Children.Add(line);
        return head;
    }

    /// <summary>The trail above a title: each crumb that can be followed is a link, the last is text.</summary>
    public static FrameworkElement Crumbs(params (string Label, Action? Go)[] crumbs)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        for (int i = 0; i < crumbs.Length; i++)
        {
            if (i > 0) row.Children.Add(new TextBlock { Text = "/", Opacity = 0.6 });
            var (label, go) = crumbs[i];
            if (go is null) row.Children.Add(new TextBlock { Text = label });
            else
            {
                var link = new HyperlinkButton { Content = label, Padding = new Thickness(0) };
                link.Click += (_, _) => go();
                row.Children.Add(link);
            }
        }
        return row;
    }

    /// <summary>A date with its author, or a line of facts, in the quiet meta style.</summary>
    public static FrameworkElement Meta(params object?[] parts)
        => new TextBlock
        {
            Text = string.Join(" · ", parts.Where(p => p is not null).Select(p => p switch
            {
                DateTimeOffset d => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
                _ => p!.ToString(),
            }).Where(s => !string.IsNullOrEmpty(s))),
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap,
        };

    /// <summary>A record's status in its own words.</summary>
    public static FrameworkElement Status(string status, bool solid = false)
    {
        var look = Talrara.Design.V5.Ui.StatusLook(status);
        return Talrara.Design.V5.Ui.Chip(C.T("shell:kit.status." + status), look.Tone, look.Icon, solid);
    }

    /// <summary>A certificate's own title: its word and number.</summary>
    public static FrameworkElement IpcTitle(int no, Talrara.Design.V5.V5Style style)
        => new TextBlock { Text = C.T("money:ipc.no") + " " + no.ToString(CultureInfo.InvariantCulture), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };

    /// <summary>A period as its two days, left to right.</summary>
    public static FrameworkElement Period(DateTimeOffset from, DateTimeOffset to, Talrara.Design.V5.V5Style style)
        => new TextBlock
        {
            Text = from.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " – " + to.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            FlowDirection = FlowDirection.LeftToRight,
            Opacity = 0.8,
        };

    /// <summary>A sentence with a figure set in its <c>{slot}</c>: the words around it in
    /// <paramref name="brush"/>, the figure where the slot stands.</summary>
    public static FrameworkElement Slotted(string template, string slot, FrameworkElement figure, string brush, object? style = null)
    {
        ArgumentNullException.ThrowIfNull(template);
        ArgumentNullException.ThrowIfNull(figure);
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        string marker = "{" + slot + "}";
        int at = template.IndexOf(marker, StringComparison.Ordinal);
        string before = at < 0 ? template : template[..at], after = at < 0 ? string.Empty : template[(at + marker.Length)..];
        var ink = Application.Current?.Resources.TryGetValue(brush, out var b) == true ? b as Microsoft.UI.Xaml.Media.Brush : null;
        if (before.Trim().Length > 0) row.Children.Add(new TextBlock { Text = before.Trim(), Foreground = ink });
        row.Children.Add(figure);
        if (after.Trim().Length > 0) row.Children.Add(new TextBlock { Text = after.Trim(), Foreground = ink });
        return row;
    }

    /// <summary>A sentence with several figures set in its slots, in the order the template names them.</summary>
    public static FrameworkElement Slots(string template, Talrara.Design.V5.V5Style style, string? brush,
        IReadOnlyList<(string Slot, FrameworkElement Figure)> figures)
    {
        ArgumentNullException.ThrowIfNull(template);
        ArgumentNullException.ThrowIfNull(figures);
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        var ink = brush is not null && Application.Current?.Resources.TryGetValue(brush, out var b) == true ? b as Microsoft.UI.Xaml.Media.Brush : null;
        int at = 0;
        while (at < template.Length)
        {
            // The nearest slot the template still holds comes next; text with no slot left ends the row.
            var next = figures.Select(f => (f.Figure, Index: template.IndexOf("{" + f.Slot + "}", at, StringComparison.Ordinal), Length: f.Slot.Length + 2))
                .Where(x => x.Index >= 0).OrderBy(x => x.Index).FirstOrDefault();
            if (next.Figure is null)
            {
                if (template[at..].Trim().Length > 0) row.Children.Add(new TextBlock { Text = template[at..].Trim(), Foreground = ink });
                break;
            }
            if (template[at..next.Index].Trim().Length > 0) row.Children.Add(new TextBlock { Text = template[at..next.Index].Trim(), Foreground = ink });
            row.Children.Add(next.Figure);
            at = next.Index + next.Length;
        }
        return row;
    }

    /// <summary>An amount in whole dinars, grouped, for a sentence.</summary>
    public static string FormatMoney(decimal value) => EntryNumbers.Group(decimal.Round(value, 0, MidpointRounding.AwayFromZero)) + " د.ع";

    /// <summary>A percentage with <paramref name="decimals"/> places, for a sentence.</summary>
    public static string FormatPct(decimal value, int decimals)
        => decimal.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("N" + decimals.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture) + "٪";

    /// <summary>The notice a locked record shows: why, by whom and when, with the way to correct it.</summary>
    public static FrameworkElement Locked(Talrara.App.Data.Lock lk, string? text = null, Action? go = null, string? goLabel = null)
    {
        ArgumentNullException.ThrowIfNull(lk);
        return Notice(text ?? C.T("shell:lock.title"),
            string.Join(" · ", new[] { lk.Reason, lk.By, lk.At.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) }.Where(x => !string.IsNullOrEmpty(x))),
            go, goLabel ?? C.T("shell:lock.correct"), "TalraraV5WarnBrush");
    }

    /// <summary>The notice a record over its limit shows, with the way to the fix.</summary>
    public static FrameworkElement Limit(Breach breach, string? text = null, Action? go = null)
    {
        ArgumentNullException.ThrowIfNull(breach);
        return Notice(breach.Title, text ?? breach.Text, go, C.T("shell:breach.fix"), "TalraraV5DangerBrush");
    }

    private static FrameworkElement Notice(string title, string? text, Action? go, string goLabel, string brush)
    {
        var box = new StackPanel { Spacing = 6, Padding = new Thickness(12) };
        box.Children.Add(new TextBlock { Text = title, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
        if (!string.IsNullOrEmpty(text)) box.Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap });
        if (go is not null)
        {
            var button = new Button { Content = goLabel };
            button.Click += (_, _) => go();
            box.Children.Add(button);
        }
        return new Border
        {
            Child = box,
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(8),
            BorderBrush = Application.Current?.Resources.TryGetValue(brush, out var b) == true ? b as Microsoft.UI.Xaml.Media.Brush : null,
        };
    }

    // ── editing ─────────────────────────────────────────────────────

    /// <summary>Open an inline edit surface over the page: its title, lead, body, Save and Cancel.
    /// Save closes it when it reports done; a server refusal naming an entry stays on the form.</summary>
    public void OpenPanel(EditPanel panel)
    {
        ArgumentNullException.ThrowIfNull(panel);
        var box = new StackPanel { Spacing = 12, Padding = new Thickness(16) };
        box.Children.Add(new TextBlock { Text = panel.Title, FontSize = 18, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        if (panel.Lead is { Length: > 0 } lead) box.Children.Add(new TextBlock { Text = lead, TextWrapping = TextWrapping.Wrap, Opacity = 0.8 });
        box.Children.Add(panel.Body);
        var save = new Button { Content = panel.SaveLabel ?? C.T("shell:crud.save"), Style = Application.Current.Resources["AccentButtonStyle"] as Style };
        var cancel = new Button { Content = C.T("shell:crud.cancel") };
        save.Click += async (_, _) =>
        {
            save.IsEnabled = false;
            try
            {
                if (await panel.Save().ConfigureAwait(true)) ClosePanel();
            }
            finally { save.IsEnabled = true; }
        };
        cancel.Click += (_, _) => ClosePanel();
        var buttons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        buttons.Children.Add(save);
        buttons.Children.Add(cancel);
        box.Children.Add(buttons);
        _panel.Content = new Border
        {
            Child = box,
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(8),
            BorderBrush = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["TalraraV5LineBrush"],
        };
        _edit ??= EditGuard.Open();
        Ctx.FieldErrors = (field, words) => FieldErrors.Place(panel.Body, field, words);
        panel.Focus?.Focus(FocusState.Programmatic);
    }

    /// <summary>Close the open edit surface, if any.</summary>
    public void ClosePanel()
    {
        _panel.Content = null;
        _edit?.Dispose();
        _edit = null;
        Ctx.FieldErrors = null;
    }

    /// <summary>Whether an open edit surface holds unsaved entries.</summary>
    public bool PanelOpen => _panel.Content is not null;

    /// <summary>The page's add verb: the shell's add key runs it, the palette lists it, and a
    /// route that asks for it (<c>?add=key</c>) opens it at once.</summary>
    public void OfferAdd(string addKey, Action add)
    {
        ArgumentNullException.ThrowIfNull(addKey);
        ArgumentNullException.ThrowIfNull(add);
        AddAction = add;
        Ctx.Offer(new PaletteItem("add:" + addKey, PaletteGroup.Actions, C.T("shell:add." + addKey), Icon: "add"), add);
        if (Route.Add == addKey) DispatcherQueue?.TryEnqueue(() => add());
    }

    private static FrameworkElement Message(string title, string? text, string? actionLabel, Action? action)
    {
        var box = new StackPanel { Spacing = 8, Padding = new Thickness(0, 24, 0, 24) };
        box.Children.Add(new TextBlock { Text = title, FontSize = 18, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
        if (!string.IsNullOrEmpty(text)) box.Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, Opacity = 0.8 });
        if (actionLabel is not null && action is not null)
        {
            var go = new Button { Content = actionLabel };
            go.Click += (_, _) => action();
            box.Children.Add(go);
        }
        return box;
    }
}
