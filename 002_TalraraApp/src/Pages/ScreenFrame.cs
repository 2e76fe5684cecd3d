/*
 * Lays out each screen as a two-row grid, with a status banner above the body. Show first opens
 * the gate and clears the banner. It then either replaces the body with an empty or error panel,
 * or raises a denial gate while still building the screen, or puts at most one state banner above
 * the real screen. ShowLoading fills the body with a skeleton shaped by the manifest, and the
 * static helpers turn figure parts into styled number, quantity, money or spec elements.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.App.V5;
using Talrara.Bidi;
using Talrara.Design;

using Spec = Talrara.Bidi.SpecValue;
using Lock = Talrara.App.Data.Lock;
using Gate = Talrara.Design.Gate;

namespace Talrara.App.Pages;

/// <summary>
/// الإطار المشترك لكل الشاشات — شريط الحالة فوق المحتوى.
/// </summary>
public sealed class ScreenFrame : UserControl
{
    private readonly Grid _root = new();
    private readonly ContentPresenter _banner = new();
    private readonly ContentPresenter _body = new();

    /// <summary>البوّابة النشطة — مفتوحة إلا عند الرفض.</summary>
    public Gate Gate { get; private set; } = Gate.Open;

    /// <summary>الشاشة المفتوحة فوق الإطار (تفاصيل، نوافذ).</summary>
    public ContentDialog? TopmostOverlay { get; set; }

    /// <summary>نصوص حالات هذه الشاشة.</summary>
    public required ScreenManifest Manifest { get; init; }

    public ScreenFrame()
    {
        // Row 0 sizes to the banner's height and row 1 takes the rest, so setting the banner
        // content to null collapses the top row.
        _root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Grid.SetRow(_banner, 0);
        Grid.SetRow(_body, 1);
        _root.Children.Add(_banner);
        _root.Children.Add(_body);
        Content = _root;
    }

    /// <summary>يعرض شاشة بحالتها: نجاح، أو فارغ، أو خطأ، أو رفض — أو شريطًا فوق المحتوى.</summary>
    public void Show(string outcome, Denial? denial, Lock? lockOn, Breach? breach,
        ConnectionState connection, Func<FrameworkElement> screen)
    {
        // Both arguments are checked before anything changes, so a bad call leaves the previous
        // gate and content in place.
        ArgumentNullException.ThrowIfNull(screen);
        ArgumentNullException.ThrowIfNull(connection);
        // The gate is reopened on every call, so a gate from an earlier denial does not outlive
        // it; only ShowDenied sets another.
        Gate = Gate.Open;
        _banner.Content = null;
        // "empty" and "error" never call screen(). Any other outcome, for example "ok", falls
        // through to the banner choice and the real screen.
        switch (outcome)
        {
            case "empty":
                _body.Content = EmptyPanel();
                return;
            case "error":
                _body.Content = ErrorPanel();
                return;
            case "denied":
                ShowDenied(denial, screen);
                return;
        }
        // At most one banner shows, in priority order: a lock hides a breach, and a breach hides
        // offline or syncing. Other connection states show no banner.
        if (lockOn is { } l)
            _banner.Content = LockedBanner(l);
        else if (breach is { } b)
            _banner.Content = LimitBanner(b);
        else if (connection.State == "offline")
            _banner.Content = OfflineBanner(connection);
        else if (connection.State == "syncing")
            _banner.Content = SyncingBanner(connection);
        _body.Content = screen();
    }

    /// <summary>محتوى باهت يطابق الشكل قبل أن تأتي البيانات.</summary>
    public void ShowLoading()
    {
        _banner.Content = null;
        // Blocks are copied from Manifest.Shape, so the placeholder follows the screen's layout;
        // Manifest is required for this.
        var s = new SkeletonScreen
        {
            Shape = Manifest.Shape.Select(b => new SkeletonScreen.Block(b.Kind, b.Count, b.Height, b.Columns, b.Depths)).ToArray(),
        };
        s.Render();
        _body.Content = new Border
        {
            Child = s,
            Padding = new Thickness(24),
        };
    }

    // ---------------------------------------------------------------- فوقيّات

    private FrameworkElement EmptyPanel()
    {
        // The primary button takes the manifest's action label and icon, and the outlined one its
        // alternative.
        var c = Manifest.Empty;
        var p = new EmptyState
        {
            Tone = Tone.Muted,
            Glyph = c.Icon,
            Title = c.Title,
            Text = c.Text,
            Action = Kit.Row(8, [TalraraButton.Of(c.Action, ButtonVariant.Primary, c.ActionIcon),
                TalraraButton.Of(c.Alt, ButtonVariant.Outlined)]),
        };
        p.Render();
        return p;
    }

    private FrameworkElement ErrorPanel()
    {
        // Only the title, text and alternative come from the manifest; the glyph and retry button
        // are fixed.
        var c = Manifest.Error;
        var p = new EmptyState
        {
            Tone = Tone.Danger,
            Glyph = "alert",
            Title = c.Title,
            Text = c.Text,
            Action = Kit.Row(8, [TalraraButton.Of("إعادة المحاولة", ButtonVariant.Primary, "repeat"),
                TalraraButton.Of(c.Alt, ButtonVariant.Outlined)]),
        };
        p.Render();
        return p;
    }

    private void ShowDenied(Denial? d, Func<FrameworkElement> screen)
    {
        var c = Manifest.Denied;
        var p = new DeniedPanel
        {
            Region = d?.Region ?? c.Region,
            Who = d?.Who ?? c.Who,
            Text = d?.Keep == null ? c.Text : c.Text,
            Keep = d?.Keep ?? c.Keep,
        };
        p.Render();
        // The denied panel sits in the banner row and the screen is still built below it, so the
        // content stays visible behind the gate.
        _banner.Content = p;
        // The gate's caption joins the manifest region with who reads it. The money flag is true
        // only when GateMoney is set and Mode is "gate".
        Gate = new Gate(d?.WhoShort ?? c.WhoShort, c.Region + " — يقرأها " + (d?.Who ?? c.Who), c.GateMoney && c.Mode == "gate", c.Regions);
        _body.Content = screen();
    }

    private FrameworkElement LockedBanner(Lock l)
    {
        var n = Manifest.Locked;
        // The title and path come from the lock itself; the glyph, text and buttons come from the
        // manifest.
        var p = new LockedNotice
        {
            Glyph = n.Icon,
            Title = l.Reason,
            Text = n.Text,
            Path = l.Correction.Text,
            Action = Actions(n.Actions),
        };
        p.Render();
        return p;
    }

    private FrameworkElement LimitBanner(Breach b)
    {
        var n = new LimitNotice
        {
            Title = b.Title,
            Figures = b.Figures.Select(f => new LimitNotice.Figure(f.Label, Figure(f.Value), f.Over)).ToList(),
            Text = b.Text,
            Paths = b.Paths,
            Action = Kit.Row(8, [TalraraButton.Of(b.Action, ButtonVariant.Warning, "alert")]),
        };
        n.Render();
        return n;
    }

    /// <summary>شريط انقطاع الاتصال مع عدد ما ينتظر في الطابور.</summary>
    private FrameworkElement OfflineBanner(ConnectionState c)
    {
        var n = Manifest.Offline;
        // A positive live queue count wins, so 3 queued shows 3; zero or less shows the manifest's
        // Queued value.
        var badge = new SyncQueueBadge { Count = c.Queued > 0 ? c.Queued : n.Queued };
        badge.Render();
        var b = new StateBanner { Tone = Tone.Info, Glyph = "offline", Title = n.Title, Text = n.Text, Action = badge };
        b.Render();
        return b;
    }

    private FrameworkElement SyncingBanner(ConnectionState c)
    {
        var n = Manifest.Syncing;
        // The fraction is scaled to a percent, so 0.4 becomes 40. A null Progress makes the lifted
        // multiplication null, and the manifest's progress is used.
        var b = new StateBanner { Tone = Tone.Info, Glyph = "sync", Title = n.Title, Text = n.Text, Progress = c.Progress * 100 ?? n.Progress };
        b.Render();
        return b;
    }

    private static StackPanel Actions(IReadOnlyList<StateAction> actions)
    {
        var row = Kit.Row(8);
        foreach (var a in actions)
            row.Children.Add(TalraraButton.Of(a.Label, TalraraButton.VariantOf(a.Variant), a.Icon));
        return row;
    }

    // ---------------------------------------------------------------- العدد هناك

    /// <summary>ينشئ صفًّا فيه عنصر عرض لكل قطعة.</summary>
    public static FrameworkElement Figure(IReadOnlyList<FigurePart> parts)
    {
        ArgumentNullException.ThrowIfNull(parts);
        // Parts appear in list order with spacing 4, and an empty list yields an empty row.
        var p = Kit.Row(4);
        foreach (var part in parts)
            p.Children.Add(Part(part));
        return p;
    }

    /// <summary>
    /// Matching is exact and case-sensitive, so "Warn" or an unknown word gives Tone.Default.
    /// </summary>
    public static Tone ToneOf(string word) => word switch
    {
        "ok" => Tone.Ok,
        "warn" => Tone.Warn,
        "danger" => Tone.Danger,
        "info" => Tone.Info,
        "muted" => Tone.Muted,
        _ => Tone.Default,
    };

    /// <summary>
    /// Any unrecognised word gives NumSize.None, which leaves the size unset.
    /// </summary>
    public static NumSize SizeOf(string word) => word switch
    {
        "xl" => NumSize.Xl,
        "lg" => NumSize.Lg,
        "md" => NumSize.Md,
        "base" => NumSize.Base,
        "sm" => NumSize.Sm,
        "xs" => NumSize.Xs,
        _ => NumSize.None,
    };

    /// <summary>
    /// Unknown or null kinds render Text as secondary label prose. Money defaults its unit to
    /// "د.ع", qty to an empty unit, and spec wraps Text or an empty string.
    /// </summary>
    private static FrameworkElement Part(FigurePart p) => p.Kind switch
    {
        "num" => new Num
        {
            Value = p.Value,
            Token = p.Text,
            Decimals = p.Decimals,
            ShowPlus = p.ShowPlus,
            Strong = p.Strong,
            Tone = ToneOf(p.Tone),
            Size = SizeOf(p.Size),
        },
        "qty" => new Quantity { Value = p.Value, Unit = p.Unit ?? string.Empty, Decimals = p.Decimals, Strong = p.Strong, Tone = ToneOf(p.Tone), Size = SizeOf(p.Size) },
        "money" => new Money { Value = p.Value, Unit = p.Unit ?? "د.ع", Decimals = p.Decimals, Strong = p.Strong, Tone = ToneOf(p.Tone), Size = SizeOf(p.Size) },
        "spec" => new SpecToken { Value = new Spec.Mark(p.Text ?? string.Empty) },
        _ => Kit.Prose(p.Text, Tokens.Type.Label, "TalraraInkSecondaryBrush"),
    };
}
