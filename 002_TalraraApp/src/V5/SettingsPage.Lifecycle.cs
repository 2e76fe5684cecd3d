/*
 * Builds the account and office lifecycle section of the settings page: deleting or leaving the
 * account, exporting an office archive, transferring ownership and scheduling office closure.
 * LifecycleAsync looks up the caller's identity and two-factor state once, then hands the
 * lifecycle client and that two-factor flag to every action. Each action goes through
 * ReauthDialogAsync with a delegate that performs the request. The archive row is drawn into a
 * Border that RenderArchiveAsync replaces on each refresh. PollArchiveAsync keeps that row current
 * while an export is running, and the shared _archivePolling flag stops two polling loops from
 * running together.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;
using System;
using System.Threading.Tasks;
namespace Talrara.App.V5;
public sealed partial class SettingsPage : V5Page
{
    public SettingsPage(V5Context ctx) : base(ctx)
    {
        // The Members destination maps to "chain" only when the tab is exactly "chain", otherwise
        // to "members"; every other destination uses its raw tab, and BillingModel.Canonical
        // normalizes whichever string results.
        _section = BillingModel.Canonical(ctx.Route.Dest == Dest.Members ? ctx.Route.Tab == "chain" ? "chain" : "members" : ctx.Route.Tab);
    }
    private async Task<FrameworkElement> LifecycleAsync()
    {
        IdentityInfo? me = null;
        var accountHead = SectionHead(C.T("lifecycle:account.title"), C.T("lifecycle:account.text"));
        var api = Ctx.Lifecycle;
        if (api is null)
        {
            // Without a lifecycle client, only the heading and demo text are returned, and none of
            // the actions below are built.
            return Ui.Stack(20, accountHead, Ui.Prose(C.T("shell:r10.account.demo"), V5Style.Compact, "TalraraV5Ink2Brush"));
        }
        // The stored identity is preferred; the server is asked only when none is stored, and a
        // non-Ok reply leaves id null, so the user is then treated as a non-owner.
        var id = IdentityStore.Current ?? ((await api.MeAsync().ConfigureAwait(true)) is { Kind: LifecycleKind.Ok } me1 ? (me = me1.Value) : null);
        // Ownership is decided by comparing the role against the localized owner word, not against
        // a fixed constant.
        var owner = id is not null && LifecycleModel.IsOwnerWord(id.Role, C.T("notices:ownerWord"));
        var two = await api.TwoFactorOnAsync().ConfigureAwait(true);
        // needsCode stays null when the two-factor lookup fails, so dialogs receive "unknown"
        // rather than a guessed true or false; the same value is captured by every button below.
        bool? needsCode = two is { Kind: LifecycleKind.Ok } ? two.Value : null;
        var page = new StackPanel();
        if (!Ctx.Live) page.Children.Add(Crud.Note(V5Tone.Neutral, C.T("shell:r10.account.demo")));
        page.Children.Add(accountHead);
        var deleteBtn = Ui.Button(C.T("lifecycle:account.delete"), V5ButtonKind.Danger, "close", () => _ = DeleteAccountAsync(api, needsCode));
        page.Children.Add(Setting(C.T("lifecycle:account.delete"), (Narrow(deleteBtn)), C.T("lifecycle:account.deleteText")));
        // Owners get a hint in place of the leave button, so an owner never sees the leave action
        // here.
        if (owner) page.Children.Add(Crud.Note(V5Tone.Neutral, C.T("shell:r10.account.ownerHint")));
        else
        {
            page.Children.Add(Ui.Hairline());
            var leave = Ui.Button(C.T("lifecycle:account.leave"), V5ButtonKind.Secondary, "signOut", () => _ = LeaveAsync(api, needsCode));
            page.Children.Add(Setting(C.T("lifecycle:account.leave"), (Narrow(leave)), C.T("lifecycle:account.leaveText")));
        }
        var office = new StackPanel { Margin = new Thickness(0, 32, 0, 0) };
        office.Children.Add(SectionHead(C.T("lifecycle:office.title"), C.T("lifecycle:office.text")));
        var archiveHost = new Border();
        office.Children.Add(Setting(C.T("lifecycle:office.exportTitle"), archiveHost, C.T("lifecycle:office.exportText")));
        // The archive row is awaited before the owner-only rows, so those rows are added after the
        // archive state has loaded.
        await RenderArchiveAsync(archiveHost, api, needsCode).ConfigureAwait(true);
        if (owner)
        {
            office.Children.Add(Ui.Hairline());
            office.Children.Add(await TransferAsync(api, id!, needsCode).ConfigureAwait(true));
            office.Children.Add(Ui.Hairline());
            office.Children.Add(await ClosureSettingAsync(api, needsCode).ConfigureAwait(true));
        }
        else office.Children.Add(Crud.Note(V5Tone.Neutral, C.T("lifecycle:office.ownerOnlyNote")));
        page.Children.Add(office);
        return page;
    }
    private async Task RenderArchiveAsync(Border host, ILifecycleClient api, bool? needsCode)
    {
        var r = await api.OrgExportsAsync().ConfigureAwait(true);
        if (!r.IsOk)
        {
            // A refusal is shown in neutral tone and any other failure as a warning, both worded
            // by LifecycleModel.Words.
            host.Child = Crud.Note(r.Kind == LifecycleKind.Refused ? V5Tone.Neutral : V5Tone.Warning, LifecycleModel.Words(r));
            return;
        }
        // PhaseOf works out the phase from the export list and the current time, and returns the
        // export record it was based on.
        var (phase, current) = LifecycleModel.PhaseOf(r.Value!, Ctx.Now);
        var root = new StackPanel { Spacing = 8 };
        // The request button is built on every render but added only in the Failed, Expired,
        // fallback Ready and default branches.
        var request = Ui.Button(C.T("lifecycle:office.exportGo"), V5ButtonKind.Secondary, "export", () => _ = RequestArchiveAsync(host, api, needsCode));
        request.HorizontalAlignment = HorizontalAlignment.Left;
        switch (phase)
        {
            case ArchivePhase.Running:
                root.Children.Add(Ui.Row(8,
                    new ProgressRing { IsActive = true, Width = 16, Height = 16 },
                    Ui.Text(C.T("lifecycle:office.exportRunning"), V5Style.Compact, null, medium: true)));
                root.Children.Add(Ui.Row(6,
                    Ui.Text(C.T("lifecycle:office.exportRequested"), V5Style.Caption, "TalraraV5Ink2Brush", medium: true),
                    Ui.Stamp(current!.RequestedAt, V5Style.Caption)));
                // Only the first render during a running export starts polling; while a poll is
                // active, a render shows a manual check button instead.
                if (!_archivePolling) _ = PollArchiveAsync(host, api, needsCode);
                else root.Children.Add(Ui.Button(C.T("lifecycle:office.exportCheck"), V5ButtonKind.Ghost, "refresh", () => _ = RenderArchiveAsync(host, api, needsCode), true));
                break;
            // The Ready case with a download link applies only when SafeLink accepts the URL; if
            // SafeLink returns null, control falls through to the later Ready label and the export
            // is shown as expired with a new request button.
            case ArchivePhase.Ready when LifecycleModel.SafeLink(current!.DownloadUrl) is { } link:
                root.Children.Add(Ui.Text(C.T("lifecycle:office.exportReady"), V5Style.BodyStrong, null, wrap: true, medium: true));
                var go = Ui.Button(C.T("lifecycle:office.exportDownload"), V5ButtonKind.Primary, "download",
                    () => _ = DownloadArchiveAsync(link));
                go.HorizontalAlignment = HorizontalAlignment.Left;
                root.Children.Add(go);
                if (current.ExpiresAt is { } ex) root.Children.Add(Ui.Row(6,
                    Ui.Text(C.T("lifecycle:office.exportExpires"), V5Style.Caption, "TalraraV5Ink2Brush", medium: true),
                    Ui.Stamp(ex, V5Style.Caption)));
                break;
            case ArchivePhase.Failed:
                // The server's failure text is shown only when it is non-empty and IsArabic
                // accepts it; otherwise the generic localized failure message is used.
                root.Children.Add(Crud.Note(V5Tone.Danger, current!.FailureText is { Length: > 0 } f && LifecycleModel.IsArabic(f) ? f : C.T("lifecycle:office.exportFailed")));
                root.Children.Add(request);
                break;
            case ArchivePhase.Ready:
            case ArchivePhase.Expired:
                root.Children.Add(Ui.Prose(C.T("lifecycle:office.exportExpired"), V5Style.Compact, "TalraraV5Ink2Brush"));
                root.Children.Add(request);
                break;
            default:
                root.Children.Add(request);
                break;
        }
        // Each render replaces the host's whole content, so repeated renders never stack rows.
        host.Child = root;
    }
    private async Task RequestArchiveAsync(Border host, ILifecycleClient api, bool? needsCode)
    {
        var done = await ReauthDialogAsync(C.T("lifecycle:office.exportTitle"), C.T("lifecycle:office.exportText"), C.T("lifecycle:office.exportGo"), false, needsCode,
            null, null, reauth => api.RequestOrgExportAsync(reauth)).ConfigureAwait(true);
        // On success the row is redrawn, and if the export now reads as running, that render
        // starts polling.
        if (done is { IsOk: true })
        {
            Ctx.Toast(C.T("lifecycle:office.exportQueued"), V5Tone.Success);
            await RenderArchiveAsync(host, api, needsCode).ConfigureAwait(true);
        }
    }
    private async Task PollArchiveAsync(Border host, ILifecycleClient api, bool? needsCode)
    {
        // Polling ends when ArchivePollDelay returns null for an attempt, when the host is
        // detached from the visual tree, or when the export stops running or the check fails.
        _archivePolling = true;
        try
        {
            for (var attempt = 0; LifecycleModel.ArchivePollDelay(attempt) is { } delay; attempt++)
            {
                await Task.Delay(delay).ConfigureAwait(true);
                if (host.XamlRoot is null) return;
                var check = await api.OrgExportsAsync().ConfigureAwait(true);
                if (!check.IsOk || LifecycleModel.PhaseOf(check.Value!, Ctx.Now).Phase != ArchivePhase.Running)
                {
                    // The flag is cleared before re-rendering, so if that render's own fetch still
                    // finds a running export it can start a fresh poll. For example, a failed
                    // check followed by a successful Running fetch resumes polling.
                    _archivePolling = false;
                    await RenderArchiveAsync(host, api, needsCode).ConfigureAwait(true);
                    return;
                }
            }
            // Reaching this line means every delay ran out while the export was still running; the
            // flag is still set here, so this render shows the manual check button instead of
            // starting another loop.
            await RenderArchiveAsync(host, api, needsCode).ConfigureAwait(true);
        }
        finally { _archivePolling = false; }
    }
    private async Task<FrameworkElement> TransferAsync(ILifecycleClient api, IdentityInfo me, bool? needsCode)
    {
        var org = Ok(await Ctx.Client.OrgAsync().ConfigureAwait(true));
        // The current person's id and the localized owner word are passed to TransferTargets; a
        // failed org fetch yields an empty list and so the "no one to transfer to" text.
        var targets = LifecycleModel.TransferTargets(org?.People ?? Array.Empty<global::Talrara.App.Data.Person>(), me.PersonId, C.T("notices:ownerWord"));
        if (targets.Count == 0) return Setting(C.T("lifecycle:office.transferTitle"), Ui.Prose(C.T("lifecycle:office.transferNone"), V5Style.Compact, "TalraraV5Ink2Brush"), C.T("lifecycle:office.transferText"));
        var go = Ui.Button(C.T("lifecycle:office.transferGo"), V5ButtonKind.Secondary, "members", async () =>
        {
            ComboBox? picker = null;
            var done = await ReauthDialogAsync(C.T("lifecycle:office.transferTitle"), C.T("lifecycle:office.transferText"), C.T("lifecycle:office.transferGo"), true, needsCode,
                new StackPanel { Spacing = 8 }.With(s =>
                {
                    // The picker is created inside the dialog-content callback and captured in the
                    // outer local, so the send delegate can read its selection later.
                    picker = new ComboBox { Header = C.T("lifecycle:office.transferTitle"), HorizontalAlignment = HorizontalAlignment.Stretch };
                    foreach (var person in targets) picker.Items.Add(new ComboBoxItem { Content = person, Tag = person.Id });
                    // The first candidate is preselected so a selection always exists when the
                    // dialog opens; targets is non-empty at this point.
                    picker.SelectedIndex = 0;
                    s.Children.Add(picker);
                    s.Children.Add(Crud.Note(V5Tone.Neutral, C.T("lifecycle:office.transferDanger")));
                }),
                null, reauth => api.TransferOwnershipAsync(picker!.SelectedItem is ComboBoxItem { Tag: string fp } ? fp : "", reauth)).ConfigureAwait(true);
            if (done is { IsOk: true })
            {
                Ctx.Toast(C.T("lifecycle:office.transferred"), V5Tone.Success);
                Ctx.Refresh();
            }
        });
        return Setting(C.T("lifecycle:office.transferTitle"), Narrow(go), C.T("lifecycle:office.transferText"));
    }
    private async Task<FrameworkElement> ClosureSettingAsync(ILifecycleClient api, bool? needsCode)
    {
        // Any non-Ok reply is treated as "no closure", which shows the request button.
        var closure = (await api.ClosureAsync().ConfigureAwait(true)) is { Kind: LifecycleKind.Ok } c ? c.Value : null;
        if (closure is { Live: true })
        {
            var cancel = Ui.Button(C.T("lifecycle:office.closeCancel"), V5ButtonKind.Secondary, "undo", async () =>
            {
                var done = await api.CancelClosureAsync().ConfigureAwait(true);
                // Cancelling needs no re-authentication. Success shows a fixed message and
                // refreshes the page, and failure shows LifecycleModel.Words for the result.
                Ctx.Toast(done is { IsOk: true } ? C.T("lifecycle:office.closeCancelled") : LifecycleModel.Words(done), done is { IsOk: true } ? V5Tone.Success : V5Tone.Danger);
                if (done is { IsOk: true }) Ctx.Refresh();
            });
            cancel.HorizontalAlignment = HorizontalAlignment.Left;
            var panel = Ui.Stack(8,
                Ui.Text(C.T("lifecycle:office.closeRequested"), V5Style.BodyStrong, "TalraraV5DangerBrush", wrap: true, medium: true),
                Ui.Row(6,
                    Ui.Text(C.T("lifecycle:office.closeScheduled"), V5Style.Compact, "TalraraV5Ink2Brush", medium: true),
                    Ui.Day(closure.ScheduledAt, V5Style.Compact, "TalraraV5InkBrush")),
                Ui.Prose(C.T("lifecycle:lifecycle.closingReadOnly"), V5Style.Caption, "TalraraV5Ink2Brush"),
                cancel);
            return Setting(C.T("lifecycle:office.closeTitle"), panel, C.T("lifecycle:office.closeText"));
        }
        var go = Ui.Button(C.T("lifecycle:office.closeGo"), V5ButtonKind.Danger, "lock", async () =>
        {
            // The reason is optional free text limited to 500 characters, and it is read only when
            // the request is sent.
            var reason = new TextBox { Header = C.T("lifecycle:office.closeReason"), AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 72, MaxLength = 500 };
            var done = await ReauthDialogAsync(C.T("lifecycle:office.closeTitle"), C.T("lifecycle:office.closeText"), C.T("lifecycle:office.closeGo"), true, needsCode,
                reason, null, reauth => api.RequestClosureAsync(reauth, reason.Text)).ConfigureAwait(true);
            if (done is { IsOk: true })
            {
                Ctx.Toast(C.T("lifecycle:office.closeRequested"), V5Tone.Warning);
                Ctx.Refresh();
            }
        });
        return Setting(C.T("lifecycle:office.closeTitle"), Narrow(go), C.T("lifecycle:office.closeText"));
    }
    private async Task DeleteAccountAsync(ILifecycleClient api, bool? needsCode)
    {
        var phrase = C.T("lifecycle:lifecycle.deleteConfirmPhrase");
        var confirm = new TextBox { Header = C.T("lifecycle:account.deleteConfirm"), PlaceholderText = phrase, MaxLength = 64 };
        var done = await ReauthDialogAsync(C.T("lifecycle:account.deleteTitle"), C.T("lifecycle:account.deleteText") + " " + C.T("shell:r10.account.deviceNote"),
            C.T("lifecycle:account.deleteGo"), true, needsCode,
            confirm,
            () => LifecycleModel.DeleteConfirmOk(confirm.Text, phrase) ? null : C.T("lifecycle:lifecycle.confirmMismatch"),
            reauth => api.DeleteAccountAsync(reauth, LifecycleModel.ConfirmSent(confirm.Text, phrase))).ConfigureAwait(true);
        // A success without a payload shows nothing; with a payload, OrgArchived chooses between
        // the two deleted messages.
        if (done is { IsOk: true, Value: { } gone })
        {
            var words = C.T(gone.OrgArchived ? "lifecycle:account.deletedOrg" : "lifecycle:account.deleted");
            Gone(words);
        }
    }
    private async Task LeaveAsync(ILifecycleClient api, bool? needsCode)
    {
        var done = await ReauthDialogAsync(C.T("lifecycle:account.leaveTitle"), C.T("lifecycle:account.leaveText") + " " + C.T("shell:r10.account.deviceNote"),
            C.T("lifecycle:account.leaveGo"), true, needsCode, null, null,
            reauth => api.LeaveOrgAsync(reauth)).ConfigureAwait(true);
        if (done is { IsOk: true })
        {
            Gone(C.T("lifecycle:account.left"));
        }
    }
    /// <summary>
    /// The AccountGone callback, when set, takes over completely (for example to sign the user
    /// out); only without it does the message appear as a success toast.
    /// </summary>
    private void Gone(string words)
    {
        var gone = Ctx.AccountGone;
        if (gone is not null)
        {
            gone(words);
            return;
        }
        Ctx.Toast(words, V5Tone.Success);
    }
}
