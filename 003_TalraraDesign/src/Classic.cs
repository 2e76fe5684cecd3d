using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Talrara.Calc;

namespace Talrara.Design;

// The classic screens' controls. Like the rest of the kit they redraw only when Render() is
// called (or, for the small input controls, when a property is set).

/// <summary>
/// What a screen's reader may see: who may read the hidden parts, the line that says so, whether
/// money figures are held back, and which regions are hidden.
/// </summary>
public sealed class Gate
{
    private readonly IReadOnlyList<string> _regions;

    public Gate(string who, string title, bool money, IReadOnlyList<string> regions)
    {
        Who = who;
        Title = title;
        Money = money;
        _regions = regions ?? [];
    }

    /// <summary>Nothing is held back.</summary>
    public static Gate Open { get; } = new(string.Empty, string.Empty, false, []);

    public string Who { get; }
    public string Title { get; }
    /// <summary>Money figures are replaced by a <see cref="GatedFigure"/>.</summary>
    public bool Money { get; }

    public bool Hides(string region) => _regions.Contains(region, StringComparer.Ordinal);
}

/// <summary>The stand-in for a figure the reader may not see: a lock and who may read it.</summary>
public sealed class GatedFigure : UserControl
{
    public string Who { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;

    public void Render()
    {
        var row = Kit.Row(4, TalraraIcon.Of(Icons.Lock, Tokens.IconSm, Tokens.Brush.InkMuted),
            Kit.Text(Who.Length > 0 ? "يقرأها " + Who : "محجوب", Tokens.Type.LabelSm, Tokens.Brush.InkMuted));
        ToolTipService.SetToolTip(row, Title);
        AutomationProperties.SetName(this, Title.Length > 0 ? Title : "رقم محجوب");
        Content = row;
    }

    /// <summary>The figure when the gate lets money through; otherwise the stand-in, and the figure is never built.</summary>
    public static FrameworkElement Or(Gate gate, Func<FrameworkElement> figure)
    {
        ArgumentNullException.ThrowIfNull(gate);
        ArgumentNullException.ThrowIfNull(figure);
        if (!gate.Money) return figure();
        var stand = new GatedFigure { Who = gate.Who, Title = gate.Title };
        stand.Render();
        return stand;
    }
}

/// <summary>A region of a screen shown only when the gate does not hide it.</summary>
public sealed class GateRegion : UserControl
{
    public string Region { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public Gate Gate { get; set; } = Gate.Open;
    public FrameworkElement? Body { get; set; }

    public void Render()
    {
        if (!Gate.Hides(Region))
        {
            Content = Body is null ? null : Kit.Detach(Body);
            return;
        }
        var notice = new LockedNotice { Glyph = Icons.Lock, Title = Title, Text = Gate.Title };
        notice.Render();
        Content = notice;
    }
}

/// <summary>A screen's title line: title, subtitle and a status element at the end.</summary>
public sealed class PageHeader : UserControl
{
    private readonly TextBlock _title = Kit.Text(string.Empty, Tokens.Type.Heading, Tokens.Brush.InkPrimary, true);
    private readonly TextBlock _subtitle = Kit.Prose(string.Empty, Tokens.Type.BodySm, Tokens.Brush.InkSecondary);
    private readonly ContentPresenter _status = new() { VerticalAlignment = VerticalAlignment.Center };

    public PageHeader()
    {
        _subtitle.Visibility = Visibility.Collapsed;
        Content = Kit.Row(12, Kit.Stack(2, _title, _subtitle), _status);
        Padding = new Thickness(Tokens.Space6, Tokens.Space4, Tokens.Space6, Tokens.Space2);
    }

    public string Title { get => _title.Text; set => _title.Text = value ?? string.Empty; }

    public string? Subtitle
    {
        get => _subtitle.Text;
        set
        {
            _subtitle.Text = value ?? string.Empty;
            _subtitle.Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
        }
    }

    public UIElement? Status { get => _status.Content as UIElement; set => _status.Content = value; }
}

/// <summary>A labelled text box with a leading icon; <see cref="Box"/> is the box itself.</summary>
public sealed class TextField : UserControl
{
    private readonly TextBlock _label = Kit.Text(string.Empty, Tokens.Type.Label, Tokens.Brush.InkSecondary);
    private readonly TalraraIcon _icon = new() { Size = Tokens.IconSm, BrushKey = Tokens.Brush.InkMuted };

    public TextField()
    {
        Box = new TextBox { MinWidth = 200 };
        _icon.Visibility = Visibility.Collapsed;
        Box.TextChanged += (_, _) => TextChanged?.Invoke(this, Box.Text);
        Content = Kit.Stack(4, _label, Kit.Row(6, _icon, Box));
    }

    public TextBox Box { get; }

    public string Label
    {
        get => _label.Text;
        set { _label.Text = value ?? string.Empty; AutomationProperties.SetName(Box, _label.Text); }
    }

    public string Placeholder { get => Box.PlaceholderText; set => Box.PlaceholderText = value ?? string.Empty; }

    public string Glyph
    {
        get => _icon.Glyph;
        set { _icon.Glyph = value; _icon.Visibility = Icons.Has(value ?? string.Empty) ? Visibility.Visible : Visibility.Collapsed; }
    }

    public string Text { get => Box.Text; set => Box.Text = value ?? string.Empty; }

    public event EventHandler<string>? TextChanged;
}

/// <summary>An on/off switch with its label.</summary>
public sealed class Toggle : UserControl
{
    private readonly ToggleSwitch _switch = new() { OnContent = null, OffContent = null };
    private readonly TextBlock _label = Kit.Text(string.Empty, Tokens.Type.Label, Tokens.Brush.InkSecondary);

    public Toggle()
    {
        _switch.Toggled += (_, _) => Toggled?.Invoke(this, _switch.IsOn);
        Content = Kit.Row(8, _label, _switch);
    }

    public string Label
    {
        get => _label.Text;
        set { _label.Text = value ?? string.Empty; AutomationProperties.SetName(_switch, _label.Text); }
    }

    public bool? IsChecked { get => _switch.IsOn; set => _switch.IsOn = value == true; }

    public event EventHandler<bool>? Toggled;
}

/// <summary>A row of mutually exclusive options; <see cref="SelectionChanged"/> gets the chosen id.</summary>
public sealed class SegmentedControl : UserControl
{
    private readonly StackPanel _row = Kit.Row(0);
    private readonly List<(string Id, ToggleButton Button)> _buttons = [];

    public SegmentedControl()
    {
        Content = _row;
    }

    public string? Selected { get; private set; }

    public event EventHandler<string>? SelectionChanged;

    public void SetOptions(IEnumerable<(string Id, string Label, string? Icon)> options, string selected)
    {
        _row.Children.Clear();
        _buttons.Clear();
        foreach (var (id, label, icon) in options)
        {
            var button = new ToggleButton
            {
                Content = Kit.Row(6, icon is { Length: > 0 } ? TalraraIcon.Of(icon, Tokens.IconSm, Tokens.Brush.InkSecondary) : null,
                    Kit.Text(label, Tokens.Type.ActionSm, Tokens.Brush.InkPrimary)),
                MinHeight = Tokens.ControlOffice,
                CornerRadius = new CornerRadius(0),
            };
            AutomationProperties.SetName(button, label);
            button.Click += (_, _) => Select(id, true);
            _buttons.Add((id, button));
            _row.Children.Add(button);
        }
        Select(selected, false);
    }

    private void Select(string id, bool raise)
    {
        Selected = id;
        foreach (var (key, button) in _buttons) button.IsChecked = key == id;
        if (raise) SelectionChanged?.Invoke(this, id);
    }
}

/// <summary>Tabs over one panel: choosing a tab raises <see cref="SelectionChanged"/>; the app swaps <see cref="Panel"/>.</summary>
public sealed class Tabs : UserControl
{
    private readonly SegmentedControl _strip = new();
    private readonly ContentPresenter _panel = new();

    public Tabs()
    {
        _strip.SelectionChanged += (_, id) => SelectionChanged?.Invoke(this, id);
        Content = Kit.Stack(Tokens.Space4, _strip, _panel);
    }

    public UIElement? Panel { get => _panel.Content as UIElement; set => _panel.Content = value is null ? null : Kit.Detach(value); }

    public string? Selected => _strip.Selected;

    public event EventHandler<string>? SelectionChanged;

    /// <summary>Sets the tabs; a count shows after the label.</summary>
    public void SetTabs(IEnumerable<(string Id, string Label, int? Count)> tabs, string selected) =>
        _strip.SetOptions(tabs.Select(t => (t.Id, t.Count is { } n ? t.Label + " " + NumFormat.Format(n) : t.Label, (string?)null)), selected);
}

/// <summary>A banner for a state of the screen (offline, syncing): icon, title, text, progress and an action.</summary>
public sealed class StateBanner : UserControl
{
    public Tone Tone { get; set; } = Tone.Info;
    public string Glyph { get; set; } = Icons.Info;
    public string Title { get; set; } = string.Empty;
    public string? Text { get; set; }
    public UIElement? Action { get; set; }
    /// <summary>Percent done (0–100), or null for no bar.</summary>
    public double? Progress { get; set; }

    public void Render()
    {
        var body = Kit.Stack(4, Kit.Text(Title, Tokens.Type.Label, Tokens.Brush.InkPrimary, true),
            Text is { Length: > 0 } ? Kit.Prose(Text, Tokens.Type.BodySm, Tokens.Brush.InkSecondary) : null);
        if (Progress is { } p)
            body.Children.Add(new Microsoft.UI.Xaml.Controls.ProgressBar { Minimum = 0, Maximum = 100, Value = Math.Clamp(p, 0, 100), MinWidth = 160 });
        Content = Kit.Surface(Kit.Row(12, TalraraIcon.Of(Glyph, Tokens.IconMd, TalraraTheme.BrushKeyFor(Tone)), body, Action is null ? null : Kit.Detach(Action)),
            TalraraTheme.QuietKeyFor(Tone), TalraraTheme.BrushKeyFor(Tone), Tokens.RadiusControl, new Thickness(Tokens.Space3));
    }
}

/// <summary>The count of changes waiting to be sent.</summary>
public sealed class SyncQueueBadge : UserControl
{
    public int Count { get; set; }

    public void Render()
    {
        var badge = new Badge { Count = Count, Tone = Count > 0 ? Tone.Warn : Tone.Muted };
        Content = Kit.Row(6, badge, Kit.Text("بانتظار الإرسال", Tokens.Type.LabelSm, Tokens.Brush.InkSecondary));
        AutomationProperties.SetName(this, NumFormat.Format(Count) + " بانتظار الإرسال");
    }
}

/// <summary>Faint placeholder blocks in the shape of the screen about to load.</summary>
public sealed class SkeletonScreen : UserControl
{
    /// <summary>One block: its kind (rows, tiles, tree …), count, height, column weights and tree depths.</summary>
    public sealed record Block(string Kind, int Count, double Height, IReadOnlyList<int> Columns, IReadOnlyList<int> Depths);

    public IReadOnlyList<Block> Shape { get; set; } = [];

    public void Render()
    {
        var stack = Kit.Stack(Tokens.Space4);
        foreach (var block in Shape)
        {
            for (var i = 0; i < Math.Max(1, block.Count); i++)
            {
                var grid = new Grid { ColumnSpacing = Tokens.Space3, Height = block.Height > 0 ? block.Height : 16 };
                var columns = block.Columns is { Count: > 0 } c ? c : [1];
                for (var j = 0; j < columns.Count; j++)
                {
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(1, columns[j]), GridUnitType.Star) });
                    var bar = Kit.Fill(new Border { CornerRadius = new CornerRadius(Tokens.RadiusMd), Opacity = 0.7 }, Tokens.Brush.SurfaceSunken);
                    Grid.SetColumn(bar, j);
                    grid.Children.Add(bar);
                }
                if (block.Depths is { Count: > 0 } d) grid.Margin = new Thickness(d[i % d.Count] * Tokens.Space4, 0, 0, 0);
                stack.Children.Add(grid);
            }
        }
        stack.IsHitTestVisible = false;
        AutomationProperties.SetName(stack, "جارٍ التحميل");
        Content = stack;
    }
}

/// <summary>An empty or failed state: icon, title, text and actions.</summary>
public sealed class EmptyState : UserControl
{
    public Tone Tone { get; set; } = Tone.Muted;
    public string Glyph { get; set; } = Icons.Doc;
    public string Title { get; set; } = string.Empty;
    public string? Text { get; set; }
    public UIElement? Action { get; set; }

    public void Render()
    {
        var stack = Kit.Stack(Tokens.Space3,
            TalraraIcon.Of(Glyph, Tokens.IconLg + 8, TalraraTheme.BrushKeyFor(Tone)),
            Kit.Prose(Title, Tokens.Type.Subheading, Tokens.Brush.InkPrimary, true),
            Text is { Length: > 0 } ? Kit.Prose(Text, Tokens.Type.Body, Tokens.Brush.InkSecondary) : null,
            Action is null ? null : Kit.Detach(Action));
        stack.HorizontalAlignment = HorizontalAlignment.Center;
        stack.MaxWidth = 560;
        stack.Padding = new Thickness(Tokens.Space8);
        Content = stack;
    }
}

/// <summary>The notice over a screen the reader may not use in full: the region, who may, and what stays.</summary>
public sealed class DeniedPanel : UserControl
{
    public string Region { get; set; } = string.Empty;
    public string Who { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;
    public string? Keep { get; set; }

    public void Render()
    {
        var body = Kit.Stack(4,
            Kit.Text(Region, Tokens.Type.Label, Tokens.Brush.InkPrimary, true),
            Kit.Prose(Text, Tokens.Type.BodySm, Tokens.Brush.InkSecondary),
            Who.Length > 0 ? Kit.Text("يقرأها " + Who, Tokens.Type.LabelSm, Tokens.Brush.InkMuted) : null,
            Keep is { Length: > 0 } ? Kit.Prose(Keep, Tokens.Type.LabelSm, Tokens.Brush.InkMuted) : null);
        Content = Kit.Surface(Kit.Row(12, TalraraIcon.Of(Icons.Lock, Tokens.IconMd, Tokens.Brush.InkSecondary), body),
            Tokens.Brush.SurfaceSunken, Tokens.Brush.RuleSoft, Tokens.RadiusControl, new Thickness(Tokens.Space4));
    }
}

/// <summary>The notice on a locked record: why, the correction path and its actions.</summary>
public sealed class LockedNotice : UserControl
{
    public string Glyph { get; set; } = Icons.Lock;
    public string Title { get; set; } = string.Empty;
    public string? Text { get; set; }
    public string? Path { get; set; }
    public UIElement? Action { get; set; }

    public void Render()
    {
        var body = Kit.Stack(4,
            Kit.Prose(Title, Tokens.Type.Label, Tokens.Brush.InkPrimary, true),
            Text is { Length: > 0 } ? Kit.Prose(Text, Tokens.Type.BodySm, Tokens.Brush.InkSecondary) : null,
            Path is { Length: > 0 } ? Kit.Prose(Path, Tokens.Type.LabelSm, Tokens.Brush.InkMuted) : null,
            Action is null ? null : Kit.Detach(Action));
        Content = Kit.Surface(Kit.Row(12, TalraraIcon.Of(Glyph, Tokens.IconMd, Tokens.Brush.InkSecondary), body),
            Tokens.Brush.SurfaceSunken, Tokens.Brush.RuleStrong, Tokens.RadiusControl, new Thickness(Tokens.Space4));
    }
}

/// <summary>The notice on a block run past its allocation: its figures (the over ones in red), text, paths and action.</summary>
public sealed class LimitNotice : UserControl
{
    public sealed record Figure(string Label, FrameworkElement Value, bool Over);

    public string Title { get; set; } = string.Empty;
    public IReadOnlyList<Figure> Figures { get; set; } = [];
    public string? Text { get; set; }
    public IReadOnlyList<string> Paths { get; set; } = [];
    public UIElement? Action { get; set; }

    public void Render()
    {
        var body = Kit.Stack(6, Kit.Prose(Title, Tokens.Type.Label, Tokens.Brush.SignalWarn, true));
        foreach (var f in Figures)
            body.Children.Add(Kit.Row(8, Kit.Text(f.Label, Tokens.Type.LabelSm, f.Over ? Tokens.Brush.SignalDanger : Tokens.Brush.InkSecondary, f.Over), f.Value));
        if (Text is { Length: > 0 }) body.Children.Add(Kit.Prose(Text, Tokens.Type.BodySm, Tokens.Brush.InkSecondary));
        foreach (var p in Paths) body.Children.Add(Kit.Prose("• " + p, Tokens.Type.LabelSm, Tokens.Brush.InkMuted));
        if (Action is not null) body.Children.Add(Kit.Detach(Action));
        Content = Kit.Surface(Kit.Row(12, TalraraIcon.Of(Icons.Alert, Tokens.IconMd, Tokens.Brush.SignalWarn), body),
            Tokens.Brush.SignalWarnQuiet, Tokens.Brush.SignalWarn, Tokens.RadiusControl, new Thickness(Tokens.Space4));
    }
}

/// <summary>The things needing attention: a tone, an icon, the text, a meta line; a tap raises <see cref="Go"/>.</summary>
public sealed class AttentionList : UserControl
{
    public sealed record Item(Tone Tone, string Glyph, string Text, string? Meta, string? Go);

    public IReadOnlyList<Item> Items { get; set; } = [];

    public event EventHandler<string>? Go;

    public void Render()
    {
        var stack = Kit.Stack(4);
        foreach (var item in Items)
        {
            var row = Kit.Row(12, TalraraIcon.Of(item.Glyph, Tokens.IconMd, TalraraTheme.BrushKeyFor(item.Tone)),
                Kit.Stack(2, Kit.Prose(item.Text, Tokens.Type.BodySm, Tokens.Brush.InkPrimary),
                    item.Meta is { Length: > 0 } ? Kit.Text(item.Meta, Tokens.Type.LabelSm, Tokens.Brush.InkMuted) : null));
            var button = new Button { Content = row, HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch, BorderThickness = new Thickness(0) };
            var go = item.Go;
            button.IsEnabled = go is { Length: > 0 };
            button.Click += (_, _) => Go?.Invoke(this, go!);
            stack.Children.Add(button);
        }
        if (Items.Count == 0) stack.Children.Add(Kit.Text("لا شيء يحتاج انتباهك", Tokens.Type.BodySm, Tokens.Brush.InkMuted));
        Content = stack;
    }
}

/// <summary>A bar split into toned segments by share of a total, with a legend.</summary>
public sealed class SegmentBar : UserControl
{
    public decimal Total { get; set; }
    public IReadOnlyList<(string Label, decimal Value, Tone Tone)> Segments { get; set; } = [];

    public void Render()
    {
        var track = new Grid { Height = 10, CornerRadius = new CornerRadius(Tokens.RadiusMd) };
        Kit.Fill(track, Tokens.Brush.SurfaceSunken);
        var legend = Kit.Row(16);
        var i = 0;
        foreach (var (label, value, tone) in Segments)
        {
            var share = Total > 0 ? (double)Math.Max(0, value) / (double)Total : 0;
            track.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(share, GridUnitType.Star) });
            var part = Kit.Fill(new Border(), TalraraTheme.BrushKeyFor(tone));
            Grid.SetColumn(part, i++);
            track.Children.Add(part);
            legend.Children.Add(Kit.Row(4, Kit.Fill(new Border { Width = 10, Height = 10, CornerRadius = new CornerRadius(2) }, TalraraTheme.BrushKeyFor(tone)),
                Kit.Text(label, Tokens.Type.LabelSm, Tokens.Brush.InkSecondary), new Money { Value = value, Size = NumSize.Sm }));
        }
        var used = Segments.Sum(s => Math.Max(0, s.Value));
        track.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Total > used ? (double)(Total - used) / (double)Total : 0, GridUnitType.Star) });
        Content = Kit.Stack(8, track, legend);
    }
}

/// <summary>An IPC's layers side by side: work less retention, advance recovery and tax, to the net.</summary>
public sealed class IpcLines : UserControl
{
    public sealed record Layer(string Label, decimal Work, decimal Retention, decimal Advance, decimal Tax, decimal Net);

    public IReadOnlyList<Layer> Layers { get; set; } = [];
    public bool Locked { get; set; }

    public void Render()
    {
        var columns = new List<TableColumn> { new("line", string.Empty) };
        columns.AddRange(Layers.Select((l, i) => new TableColumn("l" + i, l.Label, ColumnKind.Money, Numeric: true)));
        (string Label, Func<Layer, decimal> Pick, bool Deduct)[] lines =
        [
            ("الأعمال المنفذة", l => l.Work, false),
            ("المحتجزات", l => l.Retention, true),
            ("استرداد السلفة", l => l.Advance, true),
            ("الضريبة", l => l.Tax, true),
            ("الصافي", l => l.Net, false),
        ];
        var rows = lines.Select(line =>
        {
            var values = new Dictionary<string, object?>(StringComparer.Ordinal) { ["line"] = line.Label };
            for (var i = 0; i < Layers.Count; i++)
                values["l" + i] = line.Deduct ? -Math.Abs(line.Pick(Layers[i])) : line.Pick(Layers[i]);
            return new TableRow(values, line.Label == "الصافي" ? "selected" : null);
        }).ToList();
        var table = new DataTable { Columns = columns, Rows = rows };
        table.Render();
        Content = Locked ? Kit.Stack(8, Kit.Row(6, TalraraIcon.Of(Icons.Lock, Tokens.IconSm, Tokens.Brush.InkMuted),
            Kit.Text("مقفل", Tokens.Type.LabelSm, Tokens.Brush.InkMuted)), table) : table;
    }
}

/// <summary>One step of an approval chain: the role, who holds it, its state and when.</summary>
public sealed record ChainStep(string Role, string Name, string? State = null, DateTimeOffset? At = null);

/// <summary>The approval chain in order, each step with its state.</summary>
public sealed class ApprovalChain : UserControl
{
    public IReadOnlyList<ChainStep> Steps { get; set; } = [];

    public void Render()
    {
        var row = Kit.Row(8);
        for (var i = 0; i < Steps.Count; i++)
        {
            var s = Steps[i];
            var (label, tone) = NumFormat.Status(s.State);
            if (i > 0) row.Children.Add(TalraraIcon.Of(Icons.ChevronEnd, Tokens.IconSm, Tokens.Brush.InkMuted));
            row.Children.Add(Kit.Surface(Kit.Stack(2,
                    Kit.Text(s.Role, Tokens.Type.LabelSm, Tokens.Brush.InkMuted),
                    Kit.Text(s.Name, Tokens.Type.Label, Tokens.Brush.InkPrimary, true),
                    s.State is null ? null : Kit.Text(label, Tokens.Type.LabelSm, TalraraTheme.BrushKeyFor(tone)),
                    s.At is null ? null : new DateStamp { Value = s.At, Size = NumSize.Xs }),
                Tokens.Brush.SurfaceRaised, Tokens.Brush.RuleSoft, Tokens.RadiusControl, new Thickness(Tokens.Space3)));
        }
        Content = new ScrollViewer { Content = row, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Disabled };
    }
}

/// <summary>One signature line: the role, the name, signed or not and the date.</summary>
public sealed record SignatureSlot(string Role, string Name, bool Signed, DateTimeOffset? Date = null);

/// <summary>The signature lines of a document.</summary>
public sealed class SignatureBlock : UserControl
{
    public IReadOnlyList<SignatureSlot> Slots { get; set; } = [];

    public void Render()
    {
        var grid = new Grid { ColumnSpacing = Tokens.Space4 };
        for (var i = 0; i < Slots.Count; i++)
        {
            var s = Slots[i];
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var slot = Kit.Stack(4,
                Kit.Text(s.Role, Tokens.Type.LabelSm, Tokens.Brush.InkMuted),
                Kit.Text(s.Name.Length > 0 ? s.Name : NumFormat.Missing, Tokens.Type.Label, Tokens.Brush.InkPrimary),
                Kit.Row(4, TalraraIcon.Of(s.Signed ? Icons.Signature : Icons.Clock, Tokens.IconSm, s.Signed ? Tokens.Brush.SignalOk : Tokens.Brush.InkMuted),
                    Kit.Text(s.Signed ? "موقَّع" : "بانتظار التوقيع", Tokens.Type.LabelSm, s.Signed ? Tokens.Brush.SignalOk : Tokens.Brush.InkMuted),
                    s.Date is null ? null : new DateStamp { Value = s.Date, Size = NumSize.Xs }));
            var frame = Kit.Surface(slot, null, Tokens.Brush.RuleSoft, Tokens.RadiusMd, new Thickness(Tokens.Space3));
            Grid.SetColumn(frame, i);
            grid.Children.Add(frame);
        }
        Content = grid;
    }
}

/// <summary>The export buttons of a screen, one per format; <see cref="Export"/> gets the chosen format.</summary>
public sealed class ExportBar : UserControl
{
    public IReadOnlyList<string> Formats { get; set; } = ["pdf", "xlsx"];

    public event EventHandler<string>? Export;

    public void Render()
    {
        var row = Kit.Row(8);
        foreach (var format in Formats)
        {
            var (label, glyph) = format switch
            {
                "pdf" => ("PDF", Icons.Pdf),
                "xlsx" => ("Excel", Icons.Sheet),
                "whatsapp" => ("واتساب", Icons.Share),
                _ => (format, Icons.Download),
            };
            row.Children.Add(TalraraButton.Of(label, ButtonVariant.Secondary, glyph, (_, _) => Export?.Invoke(this, format)));
        }
        Content = row;
    }
}

/// <summary>One block of a daily report: id, kind, name, whether it is on and whether it reads live data.</summary>
public sealed record ReportBlock(string Id, string Kind, string Name, bool On, bool Live);

/// <summary>The blocks of a report template with on/off switches.</summary>
public sealed class ReportBlockList : UserControl
{
    public IReadOnlyList<ReportBlock> Blocks { get; set; } = [];

    public void Render()
    {
        var stack = Kit.Stack(4);
        foreach (var b in Blocks)
        {
            var on = new ToggleSwitch { IsOn = b.On, OnContent = null, OffContent = null };
            AutomationProperties.SetName(on, b.Name);
            stack.Children.Add(Kit.Row(8, TalraraIcon.Of(Icons.Grip, Tokens.IconSm, Tokens.Brush.InkMuted),
                Kit.Text(b.Name, Tokens.Type.BodySm, Tokens.Brush.InkPrimary),
                b.Live ? Kit.Text("مباشر", Tokens.Type.LabelSm, Tokens.Brush.SignalInfo) : null, on));
        }
        Content = stack;
    }
}

/// <summary>A page-proportioned preview of a report: its title, date and the blocks that are on.</summary>
public sealed class A4Preview : UserControl
{
    public string Title { get; set; } = string.Empty;
    public DateTimeOffset? Date { get; set; }
    public IReadOnlyList<ReportBlock> Blocks { get; set; } = [];

    public void Render()
    {
        var page = Kit.Stack(Tokens.Space3,
            Kit.Row(8, Kit.Text(Title, Tokens.Type.Subheading, Tokens.Brush.InkPrimary, true), new DateStamp { Value = Date, Size = NumSize.Sm }));
        foreach (var b in Blocks.Where(b => b.On))
            page.Children.Add(Kit.Stack(4, Kit.Text(b.Name, Tokens.Type.Label, Tokens.Brush.InkSecondary, true),
                Kit.Fill(new Border { Height = 24, CornerRadius = new CornerRadius(Tokens.RadiusSm) }, Tokens.Brush.SurfaceSunken)));
        var sheet = Kit.Surface(page, Tokens.Brush.SurfaceRaised, Tokens.Brush.RuleSoft, Tokens.RadiusSm, new Thickness(Tokens.Space8));
        sheet.Width = Tokens.PageA4W / 2;
        sheet.MinHeight = Tokens.PageA4W / 2 * 1.414;
        Content = new Viewbox { Child = sheet, StretchDirection = StretchDirection.DownOnly };
    }
}

/// <summary>
/// A unit rate built up in steps through <see cref="Compute.ComputeRate"/>: materials, waste,
/// labour, plant, overhead and profit to the unit price; money figures hide when restricted.
/// </summary>
public sealed class RateWaterfall : UserControl
{
    public IReadOnlyList<RateRow> Materials { get; set; } = [];
    public IReadOnlyList<RateRow> Labour { get; set; } = [];
    public IReadOnlyList<RateRow> Plant { get; set; } = [];
    public RatePercents Percents { get; set; } = new(0, 0, 0);
    public string Unit { get; set; } = string.Empty;
    /// <summary>The rate in the bid, shown against the computed one.</summary>
    public decimal? BidRate { get; set; }
    public bool Restricted { get; set; }

    public void Render()
    {
        var r = Compute.ComputeRate(Materials, Labour, Plant, Percents);
        (string Label, decimal Value, bool Strong)[] steps =
        [
            ("المواد", r.MaterialsTotal, false),
            ("الهدر", r.Waste, false),
            ("العمالة", r.LabourTotal, false),
            ("المعدات", r.PlantTotal, false),
            ("الكلفة المباشرة", r.Direct, true),
            ("المصاريف العامة", r.Overhead, false),
            ("الربح", r.Profit, false),
            ("سعر الوحدة", r.UnitPrice, true),
        ];
        var stack = Kit.Stack(4);
        foreach (var (label, value, strong) in steps)
            stack.Children.Add(Line(label, value, strong));
        if (BidRate is { } bid) stack.Children.Add(Line("سعر العطاء", bid, false));
        Content = stack;
    }

    private Grid Line(string label, decimal value, bool strong)
    {
        var grid = new Grid { MinHeight = Tokens.RowOffice };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.Children.Add(Kit.Text(label, Tokens.Type.BodySm, strong ? Tokens.Brush.InkPrimary : Tokens.Brush.InkSecondary, strong));
        FrameworkElement figure = Restricted
            ? GatedFigure.Or(new Gate(string.Empty, label, true, []), () => new Border())
            : new Money { Value = value, Unit = Unit.Length > 0 ? "د.ع/" + Unit : "د.ع", Strong = strong, Size = NumSize.Sm };
        Grid.SetColumn(figure, 1);
        grid.Children.Add(figure);
        return grid;
    }
}

/// <summary>A lump-sum rate: the item, its rate and unit.</summary>
public sealed class LumpRateCard : UserControl
{
    public decimal Rate { get; set; }
    public string ItemDesc { get; set; } = string.Empty;
    public string Unit { get; set; } = string.Empty;

    public void Render() => Content = Kit.Surface(Kit.Stack(6,
            Kit.Text("سعر مقطوع", Tokens.Type.LabelSm, Tokens.Brush.InkMuted),
            new Num { Token = ItemDesc, Size = NumSize.Sm },
            new Money { Value = Rate, Unit = "د.ع", Per = Unit, Strong = true, Size = NumSize.Lg }),
        Tokens.Brush.SurfaceRaised, Tokens.Brush.RuleSoft, Tokens.RadiusControl, new Thickness(Tokens.Space4));
}

/// <summary>A supplier's quote: supplier, rate, scope, validity, terms and markup; an expired quote is dimmed.</summary>
public sealed class SupplierQuote : UserControl
{
    public string Supplier { get; set; } = string.Empty;
    public decimal Rate { get; set; }
    public string Scope { get; set; } = string.Empty;
    public DateTimeOffset? ValidUntil { get; set; }
    public string Terms { get; set; } = string.Empty;
    public decimal MarkupPct { get; set; }
    public bool Expired { get; set; }
    public string Unit { get; set; } = string.Empty;

    public void Render()
    {
        var body = Kit.Stack(6,
            Kit.Row(8, Kit.Text(Supplier, Tokens.Type.Label, Tokens.Brush.InkPrimary, true),
                Expired ? new StatusChip { Status = "cancelled" } : null),
            new Money { Value = Rate, Unit = "د.ع", Per = Unit, Strong = true },
            Kit.Prose(Scope, Tokens.Type.BodySm, Tokens.Brush.InkSecondary),
            Kit.Row(6, Kit.Text("صالح حتى", Tokens.Type.LabelSm, Tokens.Brush.InkMuted), new DateStamp { Value = ValidUntil, Size = NumSize.Xs }),
            Kit.Prose(Terms, Tokens.Type.LabelSm, Tokens.Brush.InkMuted),
            Kit.Row(4, Kit.Text("هامش", Tokens.Type.LabelSm, Tokens.Brush.InkMuted), Kit.Text(NumFormat.Percent(MarkupPct, 1), Tokens.Type.NumSm, Tokens.Brush.InkSecondary)));
        var card = Kit.Surface(body, Tokens.Brush.SurfaceRaised, Tokens.Brush.RuleSoft, Tokens.RadiusControl, new Thickness(Tokens.Space4));
        card.Opacity = Expired ? Tokens.OpacityPending : 1;
        Content = card;
    }
}

/// <summary>A concrete mix: grade, exposure, ratio, the water/cement ratio against its limit and the quantities per cubic metre.</summary>
public sealed class MixCalculator : UserControl
{
    public string Grade { get; set; } = string.Empty;
    public string Exposure { get; set; } = string.Empty;
    public IReadOnlyList<string> Ratio { get; set; } = [];
    public decimal WaterCement { get; set; }
    /// <summary>The exposure class's ceiling; zero means none.</summary>
    public decimal WaterCementLimit { get; set; }
    public IReadOnlyList<(string Label, decimal Value, string Unit)> PerCubicMetre { get; set; } = [];

    public void Render()
    {
        var over = WaterCementLimit > 0 && WaterCement > WaterCementLimit;
        var stack = Kit.Stack(8,
            Kit.Row(12, new Num { Token = Grade, Strong = true, Size = NumSize.Lg }, Kit.Text(Exposure, Tokens.Type.Label, Tokens.Brush.InkSecondary),
                Ratio.Count > 0 ? new Num { Token = string.Join(":", Ratio), Size = NumSize.Md } : null),
            Kit.Row(6, Kit.Text("نسبة الماء/السمنت", Tokens.Type.LabelSm, Tokens.Brush.InkSecondary),
                new Num { Value = WaterCement, Decimals = 2, Tone = over ? Tone.Danger : Tone.Default, Strong = over },
                WaterCementLimit > 0 ? Kit.Text("≤ " + NumFormat.Format(WaterCementLimit, 2), Tokens.Type.LabelSm, Tokens.Brush.InkMuted) : null));
        foreach (var (label, value, unit) in PerCubicMetre)
            stack.Children.Add(Kit.Row(8, Kit.Text(label, Tokens.Type.BodySm, Tokens.Brush.InkSecondary), new Quantity { Value = value, Unit = unit + "/م³", Decimals = 2 }));
        Content = Kit.Surface(stack, Tokens.Brush.SurfaceRaised, over ? Tokens.Brush.SignalDanger : Tokens.Brush.RuleSoft, Tokens.RadiusControl, new Thickness(Tokens.Space4));
    }
}

/// <summary>Label and value pairs in two columns.</summary>
public sealed class KeyValueList : UserControl
{
    public KeyValueList Set(IEnumerable<(string Key, UIElement Value)> pairs)
    {
        var grid = new Grid { ColumnSpacing = Tokens.Space4, RowSpacing = Tokens.Space2 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        var i = 0;
        foreach (var (key, value) in pairs)
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var label = Kit.Text(key, Tokens.Type.Label, Tokens.Brush.InkSecondary);
            Grid.SetRow(label, i);
            grid.Children.Add(label);
            Kit.Detach(value);
            Grid.SetRow((FrameworkElement)value, i);
            Grid.SetColumn((FrameworkElement)value, 1);
            grid.Children.Add(value);
            i++;
        }
        Content = grid;
        return this;
    }
}

/// <summary>One entry of the project journal.</summary>
public sealed record JournalEntry(string Id, string Kind, string Label, DateTimeOffset At, string By, string Text,
    decimal? Qty, string? Unit, decimal? Money, string? CodeRef, int Photos, string? Link, bool Pending);

/// <summary>The project journal, newest first; a pending entry is marked as not yet sent.</summary>
public sealed class JournalStream : UserControl
{
    public IReadOnlyList<JournalEntry> Entries { get; set; } = [];

    public void Render()
    {
        var stack = Kit.Stack(8);
        foreach (var e in Entries.OrderByDescending(e => e.At))
        {
            var figures = Kit.Row(8,
                e.Qty is { } q ? new Quantity { Value = q, Unit = e.Unit ?? string.Empty, Decimals = 2, Size = NumSize.Sm } : null,
                e.Money is { } m ? new Money { Value = m, Unit = "د.ع", Size = NumSize.Sm } : null,
                e.CodeRef is { Length: > 0 } code ? new Num { Token = code, Size = NumSize.Xs } : null,
                e.Photos > 0 ? Kit.Row(2, TalraraIcon.Of(Icons.Camera, Tokens.IconSm, Tokens.Brush.InkMuted), new Num { Value = e.Photos, Size = NumSize.Xs }) : null);
            var entry = Kit.Stack(4,
                Kit.Row(8, Kit.Text(e.Label, Tokens.Type.Label, Tokens.Brush.InkPrimary, true), Kit.Text(e.By, Tokens.Type.LabelSm, Tokens.Brush.InkMuted),
                    new DateStamp { Value = e.At, Size = NumSize.Xs }, e.Pending ? new StatusChip { Status = "pending" } : null),
                Kit.Prose(e.Text, Tokens.Type.BodySm, Tokens.Brush.InkSecondary),
                figures.Children.Count > 0 ? figures : null);
            var frame = Kit.Surface(entry, null, Tokens.Brush.RuleSoft, Tokens.RadiusMd, new Thickness(Tokens.Space3));
            frame.Opacity = e.Pending ? Tokens.OpacityPending : 1;
            stack.Children.Add(frame);
        }
        Content = stack;
    }
}

/// <summary>The fields a daily report needs; a required field with no value is marked.</summary>
public sealed class DailyReportFields : UserControl
{
    public IReadOnlyList<(string Label, string? Value, bool Required)> Fields { get; set; } = [];

    public void Render()
    {
        var stack = Kit.Stack(4);
        foreach (var (label, value, required) in Fields)
        {
            var missing = required && string.IsNullOrWhiteSpace(value);
            stack.Children.Add(Kit.Row(8,
                Kit.Text(required ? label + " *" : label, Tokens.Type.Label, missing ? Tokens.Brush.SignalDanger : Tokens.Brush.InkSecondary),
                Kit.Prose(missing ? "مطلوب" : value ?? NumFormat.Missing, Tokens.Type.BodySm, missing ? Tokens.Brush.SignalDanger : Tokens.Brush.InkPrimary)));
        }
        Content = stack;
    }
}

/// <summary>Who works on which project: people down, projects across, a mark where assigned; owners see every project.</summary>
public sealed class AssignmentMatrix : UserControl
{
    public IReadOnlyList<(string Id, string Name, bool Owner)> People { get; set; } = [];
    public IReadOnlyList<(string Id, string Name)> Projects { get; set; } = [];
    public IReadOnlyDictionary<string, IReadOnlyList<string>> Assignments { get; set; } = new Dictionary<string, IReadOnlyList<string>>();

    public void Render()
    {
        var grid = new Grid { ColumnSpacing = Tokens.Space3, RowSpacing = Tokens.Space2 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        for (var c = 0; c < Projects.Count; c++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var head = Kit.Text(Projects[c].Name, Tokens.Type.LabelColumn, Tokens.Brush.InkSecondary);
            Grid.SetColumn(head, c + 1);
            grid.Children.Add(head);
        }
        for (var r = 0; r < People.Count; r++)
        {
            var (id, name, owner) = People[r];
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var label = Kit.Text(name, Tokens.Type.Label, Tokens.Brush.InkPrimary, owner);
            Grid.SetRow(label, r + 1);
            grid.Children.Add(label);
            var assigned = Assignments.TryGetValue(id, out var list) ? list : [];
            for (var c = 0; c < Projects.Count; c++)
            {
                var on = owner || assigned.Contains(Projects[c].Id);
                var mark = TalraraIcon.Of(on ? Icons.Check : Icons.Minus, Tokens.IconSm, on ? Tokens.Brush.SignalOk : Tokens.Brush.InkMuted);
                AutomationProperties.SetName(mark, name + " — " + Projects[c].Name + (on ? ": مُسنَد" : ": غير مُسنَد"));
                Grid.SetRow(mark, r + 1);
                Grid.SetColumn(mark, c + 1);
                grid.Children.Add(mark);
            }
        }
        Content = new ScrollViewer { Content = grid, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Disabled };
    }
}

/// <summary>One node of the works breakdown: id, type, name, children, repeat count, value and whether it opens expanded.</summary>
public sealed record TreeNode(string Id, string Type, string Name, IReadOnlyList<TreeNode> Children, int? Repeat = null, decimal? Value = null, bool Expanded = false);

/// <summary>The works breakdown as a tree; choosing a node raises <see cref="Selected"/>.</summary>
public sealed class TalraraTreeView : UserControl
{
    public IReadOnlyList<TreeNode> Nodes { get; set; } = [];
    public string? SelectedId { get; set; }

    public event EventHandler<TreeNode>? Selected;

    public void Render()
    {
        var view = new TreeView { SelectionMode = TreeViewSelectionMode.Single };
        var nodes = new Dictionary<Microsoft.UI.Xaml.Controls.TreeViewNode, TreeNode>();
        foreach (var node in Nodes) view.RootNodes.Add(Build(node, view, nodes));
        view.ItemInvoked += (_, e) =>
        {
            if (e.InvokedItem is Microsoft.UI.Xaml.Controls.TreeViewNode item && nodes.TryGetValue(item, out var n))
            {
                SelectedId = n.Id;
                Selected?.Invoke(this, n);
            }
        };
        Content = view;
    }

    private Microsoft.UI.Xaml.Controls.TreeViewNode Build(TreeNode node, TreeView view, Dictionary<Microsoft.UI.Xaml.Controls.TreeViewNode, TreeNode> nodes)
    {
        var item = new Microsoft.UI.Xaml.Controls.TreeViewNode { Content = Line(node), IsExpanded = node.Expanded };
        nodes[item] = node;
        foreach (var child in node.Children) item.Children.Add(Build(child, view, nodes));
        if (node.Id == SelectedId) view.SelectedNodes.Add(item);
        return item;
    }

    /// <summary>The line a node shows: its name, the repeat count and its value.</summary>
    public static string Line(TreeNode node) =>
        node.Name + (node.Repeat is > 1 ? " ×" + NumFormat.Format(node.Repeat) : string.Empty)
        + (node.Value is { } v ? " · " + NumFormat.Format(v, 2) : string.Empty);
}

/// <summary>A specification value (a mix ratio, a grade, a chainage) as one left-to-right token with its unit word.</summary>
public sealed class SpecToken : UserControl
{
    private Talrara.Bidi.SpecValue? _value;

    public Talrara.Bidi.SpecValue? Value
    {
        get => _value;
        set
        {
            _value = value;
            if (value is null) { Content = null; return; }
            var r = Talrara.Bidi.Spec.RenderSpec(value);
            var token = Kit.Text(r.Token ?? string.Empty, Tokens.Type.NumSm, Tokens.Brush.InkPrimary, true);
            token.FlowDirection = FlowDirection.LeftToRight;
            Content = Kit.Row(4, token, r.UnitWord is { Length: > 0 } u ? new UnitLabel { Unit = u } : null);
        }
    }
}
