/*
 * Builds the settings page: a navigation column of section groups filtered by the current user's
 * billing access, and a content pane chosen by the `_section` key. Clicking a nav row stores its
 * key and calls Ctx.Refresh, so section changes go back through BuildAsync and the page is
 * rebuilt. Setting lays out each labelled row, placing the label and control side by side on wide
 * screens and stacking the control under the label in compact (Ui.Field) mode. The notification
 * pane reads channel config and per-kind alert preferences through Ctx.V51Client, sends the whole
 * preference set back on each toggle, and adds device, tray-background, weather and test-send
 * rows.
 */
using Talrara.App.Data;
using Talrara.App.Services;
using Talrara.App.Services.Notify;
using Talrara.App.Services.Update;
using Talrara.Calc;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.Design;
using Talrara.Design.V5;
using System.Linq;
using Windows.System;
using static Talrara.App.V5.C;

namespace Talrara.App.V5;

/// <summary>v5-D · 设置：左侧分组导航，右侧为所选分组的内容。</summary>
public sealed partial class SettingsPage : V5Page
{
    protected override async Task<FrameworkElement> BuildAsync()
    {
        var header = Header(T("home:settings.title"));

        var nav = new StackPanel { Spacing = 2 };
        // Groups come from the access level, which is derived from the current identity, the
        // billing permission and the localized owner and admin role names; the current section key
        // is also passed in. The order in which groups are returned is the order in which they
        // appear in the nav.
        foreach (var group in BillingModel.VisibleGroups(
            BillingModel.AccessOf(IdentityStore.Current, IdentityStore.CanBill,
                T("billing:roles.owner"), T("billing:roles.admin")), _section))
        {
            // A titled group gets a callout heading, with a top margin of 0 when it is the first
            // child so the column starts flush, and 14 otherwise. An untitled group that follows
            // other rows gets a 10-pixel spacer instead, so groups stay visually apart.
            if (group.Title is string gt)
            {
                var title = Ui.Text(T(gt), V5Style.Callout, "TalraraV5Ink3Brush", true);
                title.Margin = new Thickness(10, nav.Children.Count == 0 ? 0 : 14, 10, 4);
                nav.Children.Add(title);
            }
            else if (nav.Children.Count > 0)
                nav.Children.Add(new Border { Height = 10 });
            // Each section in the group becomes one clickable row.
            foreach (var section in group.Sections) nav.Children.Add(NavItem(section));
        }

        // Any key not listed here falls through to the profile pane. The members and chain panes
        // await several blocks one after another and join them with hairlines.
        FrameworkElement content = _section switch
        {
            "company" => await CompanyAsync(),
            "members" => Ui.Stack(40,
                await MembersAsync(), Ui.Hairline(), await ProjectMembersAsync()),
            "chain" => Ui.Stack(40,
                await ChainAsync(), Ui.Hairline(), await DutiesAsync(), Ui.Hairline(),
                await ProjectChainAsync()),
            "audit" => AuditSection(),
            "support" => SupportSection(),
            "notify" => await NotifyAsync(),
            "updates" => V6.UpdateViews.Section(UpdateService.Current),
            "billing" => await BillingAsync(),
            "security" => await SecurityAsync(),
            "help" => await HelpAsync(),
            _ => await ProfileAsync(),
        };

        var column = new Border { Child = content, MaxWidth = 760, HorizontalAlignment = HorizontalAlignment.Left };
        // 宽屏：左侧固定分组列，右侧为内容。
        return Ui.Stack(28, header,
            Unconnected(Ctx, C.T("settings:title"), C.T("settings:intro")),
            Ui.Field ? Ui.Stack(20, nav, column)
            : Ui.Columns(40, [0, 1], Fixed(nav, 240), column));
    }

    FrameworkElement NavItem(SettingsSection section)
    {
        // The active row uses the active ink brushes, a bold label and the active background.
        bool active = section.Key == _section;
        string label = T(section.Label);
        var row = new Grid
        {
            Padding = new Thickness(10, 8, 10, 8),
            CornerRadius = new CornerRadius(TokensV5.Radius.Control),
            ColumnSpacing = 10,
        };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.Children.Add(Ui.Glyph(section.Icon, 20,
            active ? "TalraraV5NavInkActiveBrush" : "TalraraV5Ink2Brush"));
        // The section hint is added only in compact mode.
        var text = Ui.Stack(0, Ui.Text(label, V5Style.Body,
                active ? "TalraraV5NavInkActiveBrush" : "TalraraV5InkBrush", active),
            Ui.Field ? Ui.Text(T(section.Hint), V5Style.Footnote, "TalraraV5Ink2Brush") : null);
        Grid.SetColumn(text, 1);
        row.Children.Add(text);
        if (active) row.Background = Ui.B("TalraraV5NavActiveBrush");
        // The click handler sets the key before refreshing, so the rebuilt page sees the new
        // section both as the active row and as the content choice.
        return Ui.Clickable(row, () => { _section = section.Key; Ctx.Refresh(); }, label);
    }

    static FrameworkElement Fixed(FrameworkElement e, double w)
    {
        // Mutates the given element and returns that same instance.
        e.Width = w;
        e.VerticalAlignment = VerticalAlignment.Top;
        return e;
    }

    static FrameworkElement Setting(string label, FrameworkElement control,
        string? hint = null, bool enforced = false)
    {
        var row = new Grid
        {
            ColumnSpacing = 24,
            Padding = new Thickness(0, 14, 0, 14),
        };
        // In compact mode the first column takes the whole star width and the second gets zero
        // stars, so the label spans the row. In wide mode the label column is fixed at 200 and the
        // control fills the rest.
        row.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = Ui.Field ? new GridLength(1, GridUnitType.Star) : new GridLength(200),
        });
        // 紧凑：控件占满列宽。宽屏：标签列与控件列并排。
        row.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(Ui.Field ? 0 : 1, GridUnitType.Star),
        });
        // The stack holds the bold label, an optional footnote hint, and a lock line when the
        // setting is enforced.
        var stack = Ui.Stack(2,
            Ui.Text(label, V5Style.Body, null, true),
            hint is null ? null : Ui.Text(hint, V5Style.Footnote, "TalraraV5Ink2Brush"),
            enforced ? Ui.Row(4,
                Ui.Glyph("lock", 14, "TalraraV5Ink2Brush"),
                Ui.Text(T("home:settings.enforced"), V5Style.Footnote, "TalraraV5Ink2Brush")) : null);
        row.Children.Add(stack);
        // In compact mode the control is not placed in the grid. It is stacked 8 below it instead,
        // so the second column stays empty.
        if (Ui.Field) return Ui.Stack(8, row, control);
        Grid.SetColumn(control, 1);
        row.Children.Add(control);
        return row;
    }

    /// <summary>本机账号设置：只改当前登录账号。演示才显示停用说明。</summary>
    FrameworkElement? PasswordSetting()
    {
        var change = Ctx.ChangePassword;
        // When there is no change-password delegate, the demo explanation appears only if sign-out
        // exists and the context is not live. Otherwise the method returns null and no row is
        // shown.
        if (change is null)
            return Ctx.SignOut != null && !Ctx.Live
                ? Setting(T("account:password.title"), Ui.Prose(T("shell:account.passwordDemo"),
                    V5Style.Subheadline, "TalraraV5Ink2Brush"), null)
                : null;
        // On success the form's result is turned into toast words with PasswordForm.Words.
        var form = PasswordFields.Build(change, r =>
            Ctx.Toast(PasswordForm.Words(r), V5Tone.Ok));
        return Setting(T("account:password.title"), form, T("account:password.text"));
    }

    async Task<FrameworkElement> NotifyAsync()
    {
        var stack = new StackPanel();
        stack.Children.Add(Ui.Stack(4,
            Ui.Text(T("notify:prefs.section"), V5Style.Title3),
            Ui.Text(T("notify:prefs.sectionText"), V5Style.Subheadline, "TalraraV5Ink2Brush")));

        var api = Ctx.V51Client;
        // Without a V5.1 client the pane shows only an empty state. The device, background,
        // weather, preference and test rows are all skipped.
        if (api is null)
        {
            stack.Children.Add(V5Parts.Empty(T("notify:empty"), T("notify:emptyText"), null, null, "info"));
            return stack;
        }

        // The channels row appears only when the config read succeeds. Any other outcome leaves it
        // out without a message.
        if (await api.NotifyConfigAsync() is ReadOutcome<NotifyConfig>.Ok config)
        {
            stack.Children.Add(Setting(T("notify:prefs.channels"), Ui.Stack(8,
                NotifyChannel("sse", config.Value.Sse), NotifyChannel("webPush", config.Value.WebPush),
                NotifyChannel("apns", config.Value.Apns),
                NotifyChannel("wns", config.Value.Wns))));
            stack.Children.Add(Ui.Hairline());
        }

        // The device row appears only while the local notify service is streaming. A channel of
        // "wns" is labelled WNS, and any other value is labelled SSE.
        if (NotifyService.Current is { Streaming: true } local)
        {
            stack.Children.Add(Setting(T("notify:prefs.thisDevice"), Ui.Row(8,
                Ui.Chip(T(local.Connected ? "notify:live" : "notify:offline"),
                    local.Connected ? V5Tone.Ok : V5Tone.Warn,
                    local.Connected ? "cloudCheck" : "cloudSlash", true),
                Ui.Text(T("notify:prefs.platform.windows") + " · " +
                    T(local.Channel == "wns" ? "notify:prefs.channel.wns" : "notify:prefs.channel.sse"),
                    V5Style.Footnote, "TalraraV5Ink2Brush"))));
            stack.Children.Add(Ui.Hairline());
        }
        stack.Children.Add(BackgroundSetting());
        stack.Children.Add(Ui.Hairline());
        // The weather row is shown only for a live data client.
        if (Ctx.Client is LiveDataClient api1) { stack.Children.Add(await WeatherAsync(api1)); stack.Children.Add(Ui.Hairline()); }

        var prefs = await api.NotifyPreferencesAsync();
        var alerts = V5Page.List(prefs).ToDictionary(p => p.Kind, p => p.Alert);
        var by = new StackPanel { Spacing = 16 };
        foreach (var (group, kinds) in NotifyGroups)
        {
            var block = new StackPanel { Spacing = 2 };
            block.Children.Add(Ui.Text(T("notify:groups." + group), V5Style.Callout, "TalraraV5Ink2Brush", true));
            foreach (var kind in kinds)
            {
                var toggle = new ToggleSwitch
                {
                    IsOn = !alerts.TryGetValue(kind, out bool on) || on,
                    OnContent = T("notify:prefs.on"), OffContent = T("notify:prefs.off"),
                    IsEnabled = Ctx.Online && prefs is ReadOutcome<IReadOnlyList<NotifyPref>>.Ok,
                    MinWidth = 0,
                };
                toggle.Toggled += async (_, _) =>
                {
                    // Every toggle writes into the shared alerts dictionary and then sends the
                    // whole dictionary, not just the changed kind. A queued write counts as saved.
                    alerts[kind] = toggle.IsOn;
                    var saved = await api.SetNotifyPreferencesAsync(
                        [.. alerts.Select(x => new NotifyPref(x.Key, x.Value))]);
                    bool ok = saved is WriteOutcome<IReadOnlyList<NotifyPref>>.Ok
                        or WriteOutcome<IReadOnlyList<NotifyPref>>.Queued;
                    Ctx.Toast(T(ok ? "notify:prefs.saved" : "notify:prefs.failed"),
                        ok ? V5Tone.Ok : V5Tone.Err);
                };
                var line = new Grid
                {
                    ColumnSpacing = 16,
                    MinHeight = Ui.Density.Row,
                };
                line.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                var kindText = Ui.Text(T("notify:kinds." + kind), V5Style.Subheadline);
                kindText.VerticalAlignment = VerticalAlignment.Center;
                line.Children.Add(kindText);
                Grid.SetColumn(toggle, 1);
                line.Children.Add(toggle);
                block.Children.Add(line);
            }
            by.Children.Add(block);
        }
        // If the preference read did not succeed, the status view from StateOf takes the place of
        // the toggle blocks.
        stack.Children.Add(Setting(T("notify:prefs.kindsTitle"),
            prefs is ReadOutcome<IReadOnlyList<NotifyPref>>.Ok ? by
                : StateOf(prefs, null), T("notify:prefs.kindsText")));

        stack.Children.Add(Ui.Hairline());
        var test = Ui.Button(T("notify:prefs.test"), V5ButtonKind.Secondary, "inbox", null);
        test.Click += async (_, _) =>
        {
            // The button is disabled while the request runs and is re-enabled afterwards whatever
            // the outcome. A queued send counts as sent.
            test.IsEnabled = false;
            var outcome = await api.SendTestNotificationAsync();
            bool ok = outcome is WriteOutcome<NotifyEvent>.Ok or WriteOutcome<NotifyEvent>.Queued;
            Ctx.Toast(T(ok ? "notify:prefs.testSent" : "notify:prefs.testFailed"),
                ok ? V5Tone.Ok : V5Tone.Err);
            test.IsEnabled = true;
        };
        test.IsEnabled = Ctx.Online;
        stack.Children.Add(Setting(T("notify:kinds.test"), Narrow(test), T("notify:prefs.testLimit")));
        return stack;
    }

    /// <summary>托盘后台运行开关：由 <see cref="NotifierBridge"/> 开启或关闭后台提醒。</summary>
    FrameworkElement BackgroundSetting()
    {
        bool installed = NotifierBridge.Installed;
        // The startup state is queried only when the notifier is installed.
        var startup = installed ? NotifierLink.Startup() : NotifierStartup.NotInstalled;

        var toggle = new ToggleSwitch
        {
            IsOn = startup != NotifierStartup.NotInstalled,
            OnContent = T("notify:prefs.on"), OffContent = T("notify:prefs.off"),
            IsEnabled = installed,
            MinWidth = 0,
        };
        toggle.Toggled += async (_, _) =>
        {
            bool ok = true;
            // The live data client is passed when there is one, and null otherwise. Only access,
            // IO and security exceptions turn into the failure toast; any other exception
            // propagates.
            try { await NotifierBridge.SetBackgroundAsync(toggle.IsOn, Ctx.Client as LiveDataClient); }
            catch (Exception e) when (e is UnauthorizedAccessException or IOException or System.Security.SecurityException)
            {
                ok = false;
            }
            Ctx.Toast(T(ok ? "notify:prefs.saved" : "notify:prefs.failed"),
                ok ? V5Tone.Ok : V5Tone.Err);
        };
        // The hint reports a missing notifier first, then a startup blocked by Windows, and
        // otherwise shows the intro text.
        string? hint = !installed
            ? T("shell:notifier.missing")
            : startup == NotifierStartup.BlockedByWindows
                ? T("shell:notifier.blocked") : T("shell:notifier.intro");
        return Setting(T("shell:notifier.background"), Narrow(toggle), hint);
    }
}
