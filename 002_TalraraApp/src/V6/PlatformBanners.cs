/*
 * Builds the strip of account-lifecycle notices shown above the page and keeps it redrawn. Create
 * wires a host panel to change events from IdentityStore and MaintenanceTracker while it is loaded
 * and, when the context has a lifecycle client, refreshes identity at once and again on a
 * repeating timer. Each redraw asks LifecycleModel for the banner order and turns each id into a
 * strip through Strip, skipping ids that yield nothing. Strips are built with Make and Frame into
 * a tinted three-column row, with Plural and WebButton as shared public helpers. The expanded flag
 * is static, so every host shares it.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.App.V5;
using Talrara.Calc;
using Talrara.Design;
using Talrara.Design.V5;

namespace Talrara.App.V6;

/// <summary>Desktop account lifecycle notices (r12).</summary>
public static class PlatformBanners
{
    /// <summary>
    /// Shared by every host from Create, it survives redraws and unloads and is flipped only by the
    /// field-layout toggle link.
    /// </summary>
    static bool _expanded;

    /// <summary>
    /// Account-lifecycle notices (r12). Rendered above the page, never as dialogs.<br/>
    /// Identity loads through <see cref="IdentityStore"/> when the host is ready and on the posture interval.<br/>
    /// <br/>
    /// Reads <see cref="IdentityStore"/> and <see cref="MaintenanceTracker"/>.
    /// </summary>
    public static StackPanel Create(DispatcherQueue ui, V5Context ctx)
    {
        // Both arguments are checked before any panel is built, so a null throws without side
        // effects.
        ArgumentNullException.ThrowIfNull(ui);
        ArgumentNullException.ThrowIfNull(ctx);
        var host = new StackPanel();
        // changes are announced here without stealing focus
        AutomationProperties.SetLiveSetting(host, AutomationLiveSetting.Polite);
        // The closures below capture this timer, which is created on load when a client exists and
        // dropped on unload so a later load starts a fresh one.
        DispatcherQueueTimer? timer = null;
        void Render0() => Render(host, ctx);
        // Change events are forwarded through the dispatcher queue, so Render touches the panel's
        // children on the UI thread.
        void OnChanged0() => ui.TryEnqueue(Render0);
        host.Loaded += (_, _) =>
        {
            // Removing before adding keeps a single subscription per event even if Loaded fires
            // twice without an Unloaded between.
            IdentityStore.Changed -= OnChanged0;
            IdentityStore.Changed += OnChanged0;
            MaintenanceTracker.Changed -= OnChanged0;
            MaintenanceTracker.Changed += OnChanged0;
            // Redrawing on load picks up any identity or maintenance change made while the panel
            // was off screen and unsubscribed.
            Render(host, ctx);
            if (ctx.Lifecycle is { } client)
            {
                // The refresh is not awaited, so the Loaded handler returns at once.
                IdentityStore.RefreshAsync(client);
                timer ??= ui.CreateTimer();
                // The tick period comes from IdentityStore.RefreshEvery, and each tick starts
                // another refresh with the same client.
                timer.Interval = IdentityStore.RefreshEvery;
                timer.IsRepeating = true;
                timer.Tick += (_, _) => IdentityStore.RefreshAsync(client);
                timer.Start();
            }
        };
        // Unsubscribing from the static events stops them holding this panel and redrawing it
        // after it leaves the tree.
        host.Unloaded += (_, _) =>
        {
            IdentityStore.Changed -= OnChanged0;
            MaintenanceTracker.Changed -= OnChanged0;
            timer?.Stop();
            timer = null;
        };
        // This first render gives the panel content from the current state before it is ever
        // loaded.
        Render(host, ctx);
        return host;
    }

    static void Render(StackPanel host, V5Context ctx)
    {
        // Every render rebuilds the children from scratch, so the result depends only on current
        // state and the expanded flag.
        host.Children.Clear();
        var now = DateTimeOffset.UtcNow;
        var id = IdentityStore.Current;
        // A null dismissed list counts as empty, and keys compare ordinally, so case differences
        // make distinct keys.
        var shut = new HashSet<string>(ctx.Prefs.Dismissed ?? [], StringComparer.Ordinal);
        var shown = new List<FrameworkElement>();
        // BannerOrder receives the identity, maintenance flag, dismissed keys and time, and Strip
        // may still return null for an id whose data is absent, so only real strips reach the
        // list.
        foreach (var which in LifecycleModel.BannerOrder(id, MaintenanceTracker.On, shut, now))
        {
            var strip = Strip(which, id, ctx, now);
            if (strip is not null)
            {
                shown.Add(strip);
            }
        }
        // field layout: collapse to the most urgent
        var collapse = Ui.Field && shown.Count > 1 && !_expanded;
        // For example, in field layout with three strips and the flag off, only the first strip in
        // BannerOrder's order is added.
        var visible = collapse ? [.. shown.Take(1)] : shown.AsEnumerable();
        foreach (var strip in visible)
        {
            host.Children.Add(strip);
        }
        // The toggle appears whenever field layout has two or more strips, expanded or not, with
        // its label switching between the more and fewer texts.
        if (Ui.Field && shown.Count > 1)
        {
            var toggle = new HyperlinkButton { Content = Ui.Text(C.T(_expanded ? "shell:r12.banners.fewer" : "shell:r12.banners.more"), V5Style.Small, "TalraraV5ActionBrush") };
            toggle.Padding = new Thickness(8, 2, 8, 2);
            toggle.Click += (_, _) =>
            {
                // Flipping the static flag redraws only this host, and other hosts see the new
                // value on their next render.
                _expanded = !_expanded;
                Render(host, ctx);
            };
            host.Children.Add(toggle);
        }
        // Collapsing an empty host leaves no gap above the page.
        host.Visibility = host.Children.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
    }

    /// <summary>
    /// Maps one banner id to an element, or null when its backing data is missing; an id with no
    /// case falls through to null.
    /// </summary>
    static FrameworkElement? Strip(BannerId which, IdentityInfo? id, V5Context ctx, DateTimeOffset now)
    {
        switch (which)
        {
            case BannerId.Maintenance:
                // The text comes from the tracker's words first, then a non-empty maintenance
                // message on the identity, then the localised fallback.
                return Make(NoticeTone.Warn, "warn", C.T("notices:banners.maintenanceTitle"),
                    MaintenanceTracker.Words ?? (id?.Maintenance?.Message is { Length: > 0 } m ? m : C.T("notices:banners.maintenanceFallback")));
            case BannerId.SupportAccess:
                {
                    // A null from SupportBanner means no strip for this id.
                    var box = LifecycleModel.SupportBanner(id?.SupportAccess, now);
                    if (box is null)
                    {
                        return null;
                    }
                    // a panel, not one sentence
                    var words = new StackPanel { Spacing = 2 };
                    words.Children.Add(Ui.Text(C.T(box.TitleKey), V5Style.Icon, "TalraraV5InkBrush", true, true));
                    words.Children.Add(Ui.Prose(C.T("shell:r13.support.who") + " " + C.T("shell:r13.support.readOnly"), V5Style.Caption, "TalraraV5InkBrush", false));
                    if (box.BreakGlass)
                    {
                        words.Children.Add(Ui.Prose(C.T("shell:r13.support.breakGlass"), V5Style.Caption, "TalraraV5InkBrush", false));
                    }
                    words.Children.Add(Ui.Row(6,
                        Ui.Text(C.T(box.ScopeKey), V5Style.Caption, "TalraraV5Ink2Brush", false, false),
                        Ui.Text(C.T("shell:r13.support.until"), V5Style.Caption, "TalraraV5Ink2Brush", false, false),
                        Ui.Token(SiteClock.Stamp(box.ExpiresAt), V5Style.Mono, "TalraraV5InkBrush", false)));
                    // Break-glass access uses the danger tone, and any other support grant uses
                    // info.
                    return Frame(box.BreakGlass ? NoticeTone.Danger : NoticeTone.Info, "shieldCheck",
                        words,
                        WebButton(C.T("shell:r13.support.manage"), LifecycleModel.SupportAccessPage,
                            C.T("shell:r13.support.manageHint")));
                }
            case BannerId.Announcement:
                {
                    // a platform notice is quiet chrome and can go away
                    var body = id?.Announcement;
                    if (body is null)
                    {
                        return null;
                    }
                    // The key comes from the announcement body, and the close button hands it to
                    // DismissNotice.
                    var key = LifecycleModel.AnnouncementKey(body);
                    var close = Ui.IconButton("close", C.T("notices:banners.announcementHide"), () =>
                    {
                        ctx.DismissNotice(key);
                        // redraw from the artifact already held, not a round-trip away
                        IdentityStore.Set(IdentityStore.Current, IdentityStore.At);
                    }, null, 16);
                    // The tone is computed from the severity, and the glyph is info only for the
                    // info tone and warn for any other.
                    return Make(LifecycleModel.AnnouncementTone(body.Severity),
                        LifecycleModel.AnnouncementTone(body.Severity) is NoticeTone.Info ? "info" : "warn", null, body.TextAr,
                        close);
                }
            case BannerId.Mfa:
                {
                    // a tenant second-factor rule is one notice, naming its date
                    var mfa = LifecycleModel.MfaBanner(id?.Mfa);
                    if (mfa is null)
                    {
                        return null;
                    }
                    // A non-empty server message wins, then the enforced text, then the grace text
                    // whose date is empty when GraceUntil is null.
                    var words = mfa.Message is { Length: > 0 } say
                        ? say
                        : mfa.Enforced
                            ? C.T("notices:banners.mfaEnforced")
                            : C.T("notices:banners.mfaGrace", ("date", mfa.GraceUntil is { } d ? SiteClock.DayOrInstant(d) : string.Empty));
                    var link = WebButton(C.T("notices:banners.mfaLink"), LifecycleModel.TwoFactorPage, C.T("shell:r10.mfa.webHint"));
                    // An enforced rule gets the danger tone and its own title; a grace period gets
                    // warn.
                    return Make(mfa.Enforced ? NoticeTone.Danger : NoticeTone.Warn, "shieldCheck",
                        C.T(mfa.Enforced ? "notices:banners.mfaEnforcedTitle" : "notices:banners.mfaGraceTitle"), words, link);
                }
            case BannerId.Trial:
                {
                    var trial = id?.Trial;
                    if (trial is null)
                    {
                        return null;
                    }
                    // A null day count means no strip, even when trial data is present.
                    var left = LifecycleModel.TrialDaysLeft(trial, now);
                    if (left is null)
                    {
                        return null;
                    }
                    // the seat count is per-locale plural math; no suffix is hardcoded
                    var words = Ui.Row(6,
                        Ui.Text(C.T("notices:banners.trialTitle"), V5Style.Icon, "TalraraV5InkBrush", true, false),
                        Ui.Text("·", V5Style.Caption, "TalraraV5Ink2Brush", false, false),
                        Ui.Text(C.T("notices:banners.trialLeft"), V5Style.Caption, "TalraraV5Ink2Brush", false, false),
                        Plural("days", left.Value),
                        Ui.Text("·", V5Style.Caption, "TalraraV5Ink2Brush", false, false),
                        Ui.Text(C.T("notices:banners.trialSeats"), V5Style.Caption, "TalraraV5Ink2Brush", false, false),
                        Plural("seats", trial.Seats));
                    // Only when renewal is allowed does the strip link to the billing page;
                    // otherwise it shows text telling the user to ask the owner.
                    FrameworkElement action = LifecycleModel.RenewAction(IdentityStore.CanBill, null).CanRenew ?
                        WebButton(C.T("notices:banners.trialPlans"), LifecycleModel.BillingPage, C.T("shell:r10.plan.openWebHint"))
                        : Ui.Text(C.T("notices:banners.askOwner"), V5Style.Small, "TalraraV5Ink2Brush", false, true);
                    // The colour follows the days left through CountdownTone, with the same
                    // mapping the renewal strip uses.
                    return Frame(LifecycleModel.CountdownTone(left.Value), "clock", words, action);
                }
            case BannerId.Renewal:
                {
                    // Only a missing renewal object hides this strip, and its days left go
                    // straight to Plural and CountdownTone.
                    var due = id?.Renewal;
                    if (due is null)
                    {
                        return null;
                    }
                    var words = Ui.Row(6,
                        Ui.Text(C.T("notices:banners.renewalTitle") + ":", V5Style.Icon, "TalraraV5InkBrush", true, false),
                        Ui.Text(C.T("notices:banners.renewalLeft"), V5Style.Caption, "TalraraV5Ink2Brush", false, false),
                        Plural("days", due.DaysLeft));
                    // the payment stays on the web, opened in the OS browser
                    return Frame(LifecycleModel.CountdownTone(due.DaysLeft), "clock", words,
                        WebButton(C.T("shell:r10.plan.openWeb"), LifecycleModel.BillingPage, C.T("shell:r10.plan.openWebHint")));
                }
        }
        return null;
    }

    /// <summary>
    /// A locale-correct counted word. The key holds the words; the number stays a
    /// figure (never translated).
    /// </summary>
    public static StackPanel Plural(string word, long n, V5Style style = V5Style.Caption, string? ink = null)
    {
        // The lookup key is built from the word and the lowercased plural category of n, for
        // example Plural("days", 3) reads "notices:plural.days." plus the category name for 3.
        var say = C.T("notices:plural." + word + "." + ArabicPlural.Category(n).ToString().ToLowerInvariant());
        // Split breaks the phrase into text before the figure, whether a figure appears, and text
        // after, so each part is shown only when present.
        var (before, fig, after) = ArabicPlural.Split(say);
        var row = Ui.Row(4);
        row.VerticalAlignment = VerticalAlignment.Center;
        var colour = ink ?? "TalraraV5InkBrush";
        if (before.Length > 0)
        {
            row.Children.Add(Ui.Text(before, style, colour));
        }
        if (fig)
        {
            // a low-emphasis caption reads the figure with the shared mono token
            row.Children.Add(Ui.Figure(n, style: style == V5Style.Caption ? V5Style.Mono : style, ink: colour));
        }
        if (after.Length > 0)
        {
            row.Children.Add(Ui.Text(after, style, colour));
        }
        // The accessible name is the whole phrase with {n} replaced by invariant digits, for
        // example 12 gives "12", so a screen reader hears one sentence, not the separate pieces.
        AutomationProperties.SetName(row, say.Replace("{n}", n.ToString(System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal));
        return row;
    }

    /// <summary>
    /// The webapp-escape button, with a tooltip that says where it goes.
    /// </summary>
    public static Button WebButton(string text, Uri page, string? hint = null)
    {
        // Clicking opens the page in the OS default browser without awaiting the launch, and the
        // tooltip falls back to the page host when no hint is given.
        var button = Ui.Button(text, V5ButtonKind.Secondary, "export", () => global::Windows.System.Launcher.LaunchUriAsync(page), plain: true);
        ToolTipService.SetToolTip(button, hint ?? page.Host);
        return button;
    }

    /// <summary>
    /// A null or empty title is left out, so an announcement strip shows only its body prose.
    /// </summary>
    static FrameworkElement Make(NoticeTone tone, string glyph, string? title, string text, FrameworkElement? end = null)
    {
        var words = new StackPanel { Spacing = 2 };
        if (title is { Length: > 0 })
        {
            words.Children.Add(Ui.Text(title, V5Style.Icon, "TalraraV5InkBrush", true, true));
        }
        words.Children.Add(Ui.Prose(text, V5Style.Caption, "TalraraV5InkBrush", false));
        return Frame(tone, glyph, words, end);
    }

    /// <summary>
    /// Lays out glyph, words and an optional end element in one row on a border whose fill and
    /// glyph colour follow the tone, with any tone other than warn or danger falling back to info.
    /// </summary>
    static Border Frame(NoticeTone tone, string glyph, FrameworkElement words, FrameworkElement? end)
    {
        var frame = new Border { Padding = new Thickness(16, 8, 16, 8) };
        // a quiet fill per tone
        Kit.Fill(frame, tone switch
        {
            NoticeTone.Warn => "TalraraV5WarnQuietBrush",
            NoticeTone.Danger => "TalraraV5DangerQuietBrush",
            _ => "TalraraV5InfoQuietBrush",
        });
        var row = new Grid { ColumnSpacing = 12 };
        // The columns are sized as auto, star and auto, so the words column absorbs all the spare
        // width between the glyph and the end element.
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var mark = Ui.Glyph(glyph, 20, tone switch
        {
            NoticeTone.Warn => "TalraraV5WarnBrush",
            NoticeTone.Danger => "TalraraV5DangerBrush",
            _ => "TalraraV5InfoBrush",
        });
        mark.VerticalAlignment = VerticalAlignment.Top;
        row.Children.Add(mark);
        // an explicit column; a long name grows the row, never pushes the action
        words.VerticalAlignment = VerticalAlignment.Top;
        Grid.SetColumn(words, 1);
        row.Children.Add(words);
        if (end is not null)
        {
            // an own Grid column, so a long warning never clamps the button; Top,
            // so the action sits beside the words and never above them
            end.VerticalAlignment = VerticalAlignment.Top;
            Grid.SetColumn(end, 2);
            row.Children.Add(end);
        }
        frame.Child = row;
        return frame;
    }
}
