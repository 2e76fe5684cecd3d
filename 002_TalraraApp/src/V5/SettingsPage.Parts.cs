using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// The pieces the settings sections share: the narrow control column, the billing rows over the
/// section's own row helpers, the reauth call the lifecycle rows make, and the sections the nav
/// names that had no builder — members and the office chain.
/// </summary>
public sealed partial class SettingsPage
{
    /// <summary>Whether the billing read judged the viewer may see unit prices; set by the billing section.</summary>
    private bool unitPrices;

    /// <summary>A billing block's rows and whether its lines may carry unit prices.</summary>
    private struct Sections
    {
        public Panel rows;
        public bool unitPrices;
    }

    /// <summary>A control kept to a settings row's width, at the row's start.</summary>
    private static FrameworkElement Narrow(FrameworkElement control)
    {
        ArgumentNullException.ThrowIfNull(control);
        control.MaxWidth = 360;
        control.HorizontalAlignment = HorizontalAlignment.Left;
        return control;
    }

    /// <summary>The intro a signed-out user reads above the settings: a titled note on what this page holds
    /// without an account. A signed-in session gets none.</summary>
    private static FrameworkElement? Unconnected(V5Context ctx, string title, string intro)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        return ctx.Signed ? null : V5Parts.Banner(V5Tone.Info, title, intro);
    }

    /// <summary>The notices block: what reaches this account, whether this device shows it on the desktop
    /// (the tray notifier runs), and a note on the requests that wait for a decision.</summary>
    private static FrameworkElement Notices(V5Context ctx, string intro, string note)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        bool desktop = ctx.OsNoticesReady;
        return Ui.Stack(8,
            Ui.Prose(intro, V5Style.Caption, "TalraraV5Ink2Brush", false),
            Ui.Row(8,
                Ui.Text(C.T("notify:prefs.thisDevice"), V5Style.Footnote, "TalraraV5Ink2Brush"),
                Ui.Chip(C.T(desktop ? "notify:live" : "notify:offline"), desktop ? V5Tone.Ok : V5Tone.Warn, desktop ? "cloudCheck" : "cloudSlash", true)),
            Ui.Prose(note, V5Style.Micro, "TalraraV5Ink3Brush", false));
    }

    /// <summary>The project-team words.</summary>
    private static string Team(string key) => C.T("shell:r12.team." + key);

    /// <summary>One billing row under the ones before it.</summary>
    private void AddBillingRow(string label, FrameworkElement value, ref Panel? rows)
    {
        var a = new Sections { rows = rows ??= new StackPanel(), unitPrices = unitPrices };
        AddRow(label, value, null, ref a);
    }

    /// <summary>An order's or receipt's lines, with unit prices only where the viewer may see them.</summary>
    private FrameworkElement BillingLineList(IReadOnlyList<BillingLineInfo> lines)
    {
        var a = new Sections { rows = new StackPanel(), unitPrices = unitPrices };
        return LinesOf(lines, ref a);
    }

    /// <summary>A refusable lifecycle change behind the password (and the code, where the server
    /// asks for it): null when cancelled.</summary>
    private Task<LifecycleResult<T>?> ReauthDialogAsync<T>(string title, string text, string go, bool danger, bool? needsCode,
        FrameworkElement? extra, Func<string?>? extraProblem, Func<Reauth, Task<LifecycleResult<T>>> act)
        => RetryWithReauth(needsCode, extraProblem, act, text, extra ?? new StackPanel(), title, go, danger);

    /// <summary>Words for a lifecycle call that did not go through.</summary>
    private static string Failure<T>(LifecycleResult<T> result) => LifecycleModel.Words(result);

    /// <summary>Hand the office archive's signed link to the system, which downloads it; say how it went.</summary>
    private async Task DownloadArchiveAsync(Uri link)
    {
        bool opened = await Windows.System.Launcher.LaunchUriAsync(link);
        Ctx.Toast(C.T(opened ? "lifecycle:office.exportDownloaded" : "lifecycle:office.exportFailed"), opened ? V5Tone.Ok : V5Tone.Danger);
    }

    /// <summary>The office's members: who holds a seat, the invite, and the removed members behind
    /// their chip.</summary>
    private async Task<FrameworkElement> MembersAsync()
    {
        var head = SectionHead(C.T("home:settings.nav.members"), C.T("home:settings.nav.membersHint"));
        var read = Ctx.V6Client is { } v6 ? await v6.OrgAsync(_binMembers).ConfigureAwait(true) : await Ctx.Client.OrgAsync().ConfigureAwait(true);
        if (Ok(read) is not { } org) return Ui.Stack(20, head, MembersBin(), StateOf(read));

        var invite = new Button { Content = C.T("home:settings.inviteTitle"), IsEnabled = Ctx.Online && !_binMembers };
        invite.Click += (_, _) => _ = InviteAsync();
        var seats = new TextBlock
        {
            Text = C.T("shell:r14.billing.seats") + " " + org.SeatsUsed.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + " / " + org.SeatsTotal.ToString(System.Globalization.CultureInfo.InvariantCulture),
            Opacity = 0.8,
        };
        var rows = new StackPanel { Spacing = 2 };
        foreach (var p in org.People)
        {
            var row = new Grid { ColumnSpacing = 12, MinHeight = 40 };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var name = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
            name.Children.Add(new TextBlock { Text = p.Name });
            name.Children.Add(new TextBlock { Text = p.Role, Opacity = 0.7 });
            row.Children.Add(name);
            var seat = new TextBlock { Text = C.T(p.HasSeat ? "org:members.seat" : "org:members.noSeat"), VerticalAlignment = VerticalAlignment.Center, Opacity = 0.7 };
            Grid.SetColumn(seat, 1);
            row.Children.Add(seat);
            if (MemberMore(p) is { } more)
            {
                Grid.SetColumn(more, 2);
                row.Children.Add(more);
            }
            rows.Children.Add(row);
        }
        if (org.People.Count == 0) rows.Children.Add(new TextBlock { Text = C.T("home:common.none"), Opacity = 0.7 });
        return Ui.Stack(20, head, Ui.Row(12, Narrow(invite), seats), MembersBin(), rows);
    }

    /// <summary>The office's own approval chain: each step and the delegate the office seated on
    /// it; a step without one follows the role default.</summary>
    private async Task<FrameworkElement> ChainAsync()
    {
        var head = SectionHead(C.T("home:settings.nav.chain"), C.T("home:settings.nav.chainHint"));
        var read = await Ctx.Client.OrgAsync().ConfigureAwait(true);
        if (Ok(read) is not { } org) return Ui.Stack(20, head, StateOf(read));
        var rows = new StackPanel { Spacing = 6 };
        var delegates = org.ApprovalChain.ToDictionary(c => c.Id, c => c.Delegate, StringComparer.Ordinal);
        foreach (var step in ChainModel.Steps)
        {
            string who = delegates.TryGetValue(step, out var d) && d.Trim().Length > 0
                ? org.People.FirstOrDefault(p => p.Id == d)?.Name ?? d
                : Chain("orgDefault");
            rows.Children.Add(Setting(ChainModel.StepWord(step), new TextBlock { Text = who, TextWrapping = TextWrapping.Wrap }));
        }
        return Ui.Stack(20, head, rows);
    }
}
