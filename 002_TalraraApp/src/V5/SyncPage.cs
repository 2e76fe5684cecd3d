using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;
using WinRT;
using static Talrara.App.V5.C;

namespace Talrara.App.V5;

public sealed class SyncPage : V5Page
{
    // header actions: retry the queue; and “export what didn't go” once there's anything to save a copy of.
    IReadOnlyList<FrameworkElement> HeaderActions(IReadOnlyList<Data.QueueItem> queue, Data.SyncSummary sync)
    {
        // Retry has work only when rows are pending or rejected. Sending and conflicting rows do
        // not enable it.
        var hasMoney = sync.Pending + sync.Rejected > 0;
        // With nothing to retry the button stays, disabled, with a tooltip that says why.
        var retryAll = Ui.Button(T("field:sync.retryAll"), V5ButtonKind.Secondary, "refresh", hasMoney ? () => _ = RetryAllAsync(queue) : (Action?)null);
        if (!hasMoney)
        {
            retryAll.IsEnabled = false;
            ToolTipService.SetToolTip(retryAll, T("shell:r4pages.sync.retryAllNone"));
        }
        var actions = new List<FrameworkElement> { retryAll };
        // The CSV export appears only while something is unsent, so there is never an empty file
        // to save.
        if (sync.Unsent > 0)
            actions.Add(Ui.Button(T("shell:r4pages.sync.exportCsv"), Design.V5.V5ButtonKind.Ghost, "export", () => _ = SaveAsync(SyncExport.CsvName(Ctx.Now), SyncExport.Csv(queue))));
        return actions;
    }

    async Task RetryOneAsync(Data.QueueItem q)
    {
        // Continuing on the captured context keeps Toast and Refresh on the UI thread.
        var outcome = await Ctx.Client.RetryQueuedAsync(q.Id).ConfigureAwait(true);
        var (msg, tone) = outcome switch
        {
            Data.WriteOutcome<Data.QueueItem>.Ok => (T("field:sync.unsaved.retried"), V5Tone.Ok),
            Data.WriteOutcome<Data.QueueItem>.Queued => (Crud.W("outcome.queued"), V5Tone.Info),
            Data.WriteOutcome<Data.QueueItem>.Error { Value: var e } => (T("field:sync.unsaved.stillRefused") + " — " + e.Words, V5Tone.Bad),
            _ => (V5Context.WriteFailure(outcome), V5Tone.Bad),
        };
        Ctx.Toast(msg, tone);
        Ctx.Refresh();
    }

    // Walk the SAME set the counter counts, through the writes `SyncExport` declares idempotent, then re-read the queue.
    async Task RetryAllAsync(IReadOnlyList<Data.QueueItem> queue)
    {
        // Read before any retry runs. Comparing it with the count after the re-read gives the
        // number sent.
        var before = Ctx.Sync.Unsent;
        if (Ctx.Client is Data.LiveDataClient live)
        {
            await live.RetryAllAsync().ConfigureAwait(true);
            // Local rows are kept out of this per-row pass on the live client; only the bulk call
            // above reaches them. Each awaited call finishes before the next, so one rejection
            // shows up for its own row instead of stopping the loop.
            foreach (var q in SyncExport.RetryAll(queue).Where(q => !q.Local))
                await live.RetryQueuedAsync(q.Id).ConfigureAwait(true); // per-row: rejections are reported, skips don't halt
        }
        else foreach (var q in SyncExport.RetryAll(queue)) await Ctx.Client.RetryQueuedAsync(q.Id).ConfigureAwait(true);
        // The queue is re-read before Ctx.Sync is read again, so "left" reflects the retries and
        // not the old snapshot.
        await Ctx.ReadQueueAsync().ConfigureAwait(true);
        var left = Ctx.Sync.Unsent;
        // Max(0, ...) keeps "sent" from going negative when the queue grew during the retry:
        // before 5, left 7 gives sent 0, left 7. Invariant culture keeps the digits the same
        // whatever the user's locale.
        Ctx.Toast(T("shell:r4pages.sync.retryAllDone", ("sent", System.Math.Max(0, before - left).ToString(System.Globalization.CultureInfo.InvariantCulture)), ("left", left.ToString(System.Globalization.CultureInfo.InvariantCulture))), left == 0 ? V5Tone.Ok : V5Tone.Info);
        Ctx.Refresh();
    }

    Button ExportButton(Data.QueueItem q) => Ui.Button(T("shell:r4pages.sync.exportRow"), V5ButtonKind.Ghost, "export",
        () => _ = SaveAsync(SyncExport.FileName(q, "json"), SyncExport.Json(q, (Ctx.Client as Data.LiveDataClient)?.LocalOperation(q.Id))));

    async Task SaveAsync(string name, string content)
    {
        // The export is what rescues unsaved data, so it must not throw: OneDrive locks, antivirus
        // holds and a disk that fills mid-export are routine.
        try
        {
            var dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Talrara", "sync-exports");
            // CreateDirectory does nothing when the folder already exists, so repeat exports reuse
            // it.
            System.IO.Directory.CreateDirectory(dir);
            var path = System.IO.Path.Combine(dir, name);
            // UTF-8 without a byte order mark, so the exported text begins with its first
            // character.
            await System.IO.File.WriteAllTextAsync(path, content, new System.Text.UTF8Encoding(false)).ConfigureAwait(true);
            Ctx.Toast(T("shell:r4pages.sync.exported") + " — " + name, V5Tone.Ok, T("shell:r4pages.sync.openFolder"), () =>
            {
                // A click through to a folder the user just moved or that's on a removed drive
                // must not take the process down either.
                try { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("explorer.exe", "/select,\"" + path + "\"") { UseShellExecute = true }); }
                catch (Exception e) when (e is System.ComponentModel.Win32Exception or InvalidOperationException) { Ctx.Toast(T("shell:r4pages.sync.exportFailed"), V5Tone.Bad); }
            });
        }
        catch (Exception e) when (e is System.IO.IOException or UnauthorizedAccessException)
        {
            Ctx.Toast(T("shell:r4pages.sync.exportFailed"), V5Tone.Bad);
        }
    }

    public SyncPage(V5Context ctx) : base(ctx) { }

    protected override async Task<FrameworkElement> BuildAsync()
    {
        var queue = await Ctx.ReadQueueAsync().ConfigureAwait(true);
        var sync = Ctx.Sync;
        var now = Ctx.Now;
        var needsYou = sync.NeedsYou > 0;
        var safe = sync.SafeToClose;

        var header = Header(T("field:sync.title"), null, Ui.Row(8, Ui.Text(V5Overlays.StatusWord(sync, now), Design.V5.V5Style.Caption, sync.Stale(now) ? "TalraraV5WarnBrush" : "TalraraV5Ink2Brush", bold: true), Ui.Text("·", Design.V5.V5Style.Caption, "TalraraV5Ink3Brush"), Ui.Text(T("field:sync.lastSync"), Design.V5.V5Style.Caption, "TalraraV5Ink2Brush"), V5Overlays.LastSync(sync, now, Design.V5.V5Style.Caption)), HeaderActions(queue, sync));

        // The banner takes its voice from the state: safe, conflicts that need you, or simply not yet safe.
        // A stale or unconfirmed last flush adds a second banner below it.
        var banner = Design.V5.V5Parts.Banner(safe ? V5Tone.Ok : needsYou ? V5Tone.Warn : V5Tone.Info,
            safe ? T("field:sync.safe") : T("shell:status.notSafe"),
            safe ? T("field:sync.safeText") : T("shell:status.notSafeText") + " " + T("field:sync.notOneLost"));
        // A stale sync takes precedence: when both stale and unconfirmed apply, only the stale
        // wording is shown.
        if (sync.Stale(now) || !sync.LastFlushOk)
            banner = Ui.Stack(12, banner, Design.V5.V5Parts.Banner(V5Tone.Warn,
                sync.Stale(now) ? T("shell:status.stale") : T("shell:status.unconfirmed"),
                sync.Stale(now) ? T("shell:status.staleText") : T("shell:status.unconfirmedText"), icon: "clock"));

        var counters = new List<Design.V5.LedgerItem>
        {
            new(T("field:sync.waiting"), Ui.Figure(sync.Pending, style: Design.V5.V5Style.Figure, exact: true)),
            new(T("field:sync.sending"), Ui.Figure(sync.Sending, style: Design.V5.V5Style.Figure, exact: true)),
            new(T("field:sync.conflict"), Ui.Figure(sync.Conflict, style: Design.V5.V5Style.Figure, ink: "TalraraV5WarnBrush", exact: true)),
            new(T("field:sync.failed"), Ui.Figure(sync.Rejected, style: Design.V5.V5Style.Figure, ink: "TalraraV5DangerBrush", exact: true)),
        };
        // The older-build counter appears only when there is at least one such row.
        if (sync.OlderBuild > 0) counters.Add(new(T("shell:status.olderBuild"), Ui.Figure(sync.OlderBuild, style: Design.V5.V5Style.Figure, ink: "TalraraV5WarnBrush", exact: true)));
        var countersList = Design.V5.V5Parts.Ledger(counters);

        // With an empty queue the counters are not shown at all, only the header, the banner and
        // the empty state.
        if (queue.Count == 0)
            return Ui.Stack(28, header, banner, Design.V5.V5Parts.Empty(T("field:sync.emptyTitle"), T("field:sync.emptyText"), icon: "cloudCheck"));

        // One list: unsettled rows first (conflicts, failures, pending, sending), settled rows last.
        // Failed rows go to a group of their own above the rest.
        var held = new List<UIElement>();
        var unsaved = new List<UIElement>();
        // Older-build rows leave the main sort entirely and are rendered in their own group after
        // it.
        var queueOrder = queue.Where(q => q.FromOlderBuild).ToList();                // rows from an older build are listed in their own group below
        // Sort keys run 0 to 5. A settled row always sorts last whatever its State, so a
        // "conflict" row that has settled sinks below every pending one. Unknown states sort just
        // above settled rows.
        foreach (var q in queue.Where(q => !q.FromOlderBuild)
                               .OrderBy(q => Data.QueueMerge.Settled(q) ? 5 : q.State switch { "conflict" => 0, "failed" => 1, "pending" => 2, "sending" => 3, _ => 4 }))
        {
            var settled = Data.QueueMerge.Settled(q);
            // Among settled rows only sent, applied and duplicate read as success. Any other
            // settled state is neutral, not a failure.
            var tone = settled ? (q.State is "sent" or "applied" or "duplicate" ? V5Tone.Ok : V5Tone.Neutral)
                     : q.State switch { "conflict" => V5Tone.Warn, "failed" => V5Tone.Bad, "sent" => V5Tone.Ok, _ => V5Tone.Info };
            var row = new List<UIElement>();
            if (!settled)
            {
                if (q.State == "conflict") row.Add(Ui.Button(T("field:sync.resolve"), V5ButtonKind.Primary, "sync", () => _ = ResolveAsync(q)));
                else if (q.State == "failed")
                {
                    // a row held for the plan's allowance gets a way to the billing settings
                    if (BillingModel.IsHeldForAllowance(q.HeldKind))
                        row.Add(Ui.Button(T("shell:r14.billing.addProjects"), V5ButtonKind.Primary, "receipt", () => Ctx.Navigate(new V5Route(Dest.Settings, Tab: "billing"))));
                    row.Add(Ui.Button(T("field:sync.unsaved.retry"), V5ButtonKind.Secondary, "refresh", () => _ = RetryOneAsync(q)));
                    row.Add(ExportButton(q));
                }
            }
            // A settled row is not discardable: the server has already written it. Unsettled rows keep
            // discard, worded as such for a failed row.
            if (!settled) row.Add(Ui.Button(q.State == "failed" ? T("field:sync.unsaved.discard") : T("field:sync.discard"), V5ButtonKind.Ghost, "close", () => _ = DiscardAsync(q)));
            var label = Data.QueueMerge.Label(q, Data.LiveDataClient.OperationLabel); // the merged-row summary, with the invoice coalesced
            var failReason = Data.QueueMerge.Detail(q);
            // A failed row that is not settled is the only kind that goes to the unsaved group.
            // Everything else, settled failures included, stays in the main list.
            var isFailedRow = q.State == "failed" && !settled;
            (isFailedRow ? unsaved : held).Add(Ui.Stack(8,
                Design.V5.V5Parts.ListRow("sync", Ui.Prose(label, V5Style.Body, bold: true),
                    Ui.Chip(T("field:sync.states." + q.State), tone),
                    V5Page.Meta(KindWords(q), isFailedRow || failReason.Length == 0 ? null : failReason, q.At),
                    isFailedRow ? Ui.Why(V5Tone.Bad, T("field:sync.unsaved.reason") + ": " + (failReason.Length > 0 ? failReason : T("field:sync.unsaved.reasons.error"))) : null,
                    q.Attempts > 0 ? PluralText.Of("attempts", q.Attempts, Design.V5.V5Style.Dense) : null),
                row.Count == 0 ? null : Ui.Row(8, row.ToArray())));
            (isFailedRow ? unsaved : held).Add(Ui.Hairline());
        }

        // Failed rows are a section of their own, above the rest, with their count and their way out.
        UIElement? unsavedCard = unsaved.Count == 0 ? null : Ui.Stack(12,
            Ui.Row(12, Ui.Text(T("field:sync.unsaved.title"), V5Style.Label, "TalraraV5DangerBrush", bold: true), Ui.Figure(sync.Rejected, style: V5Style.Label, ink: "TalraraV5DangerBrush", exact: true)),
            Ui.Prose(T("field:sync.unsaved.lead"), V5Style.Small, "TalraraV5Ink2Brush"),
            Ui.Stack(12, unsaved.ToArray()));

        // Rows written by an older build, oldest first: each can be exported or discarded, and the live client can dismiss them all.
        var olderRows = new List<UIElement>();
        // Oldest first, by At, unlike the main list, which sorts by state.
        foreach (var q in queueOrder.OrderBy(q => q.At))
        {
            olderRows.Add(Ui.Stack(8,
                Design.V5.V5Parts.ListRow("sync", Ui.Prose(Data.QueueMerge.Label(q, Data.LiveDataClient.OperationLabel), V5Style.Body, bold: true),
                    Ui.Chip(T("field:sync.states.legacy"), V5Tone.Neutral), V5Page.Meta(KindWords(q), q.Detail, q.At), null, null),
                Ui.Row(8, ExportButton(q), Ui.Button(T("field:sync.discard"), V5ButtonKind.Ghost, "close", () => _ = DiscardAsync(q)))));
            olderRows.Add(Ui.Hairline());
        }
        // Bulk dismiss is offered only on the live client, matching the guard in
        // DismissOlderAsync.
        var olderOnly = queueOrder.Count == 0 ? null : Ui.Stack(12,
            Ui.Row(12, Ui.Text(T("field:sync.legacy.title"), V5Style.Label, "TalraraV5InkBrush", bold: true), Ui.Figure(queueOrder.Count, style: V5Style.Label, ink: "TalraraV5Ink2Brush"), Ctx.Client is Data.LiveDataClient ? Ui.Button(T("field:sync.legacy.dismissAll"), V5ButtonKind.Secondary, "close", () => _ = DismissOlderAsync()) : null),
            Ui.Prose(T("field:sync.legacy.lead"), V5Style.Small, "TalraraV5Ink2Brush"),
            Ui.Stack(12, olderRows.ToArray()));

        return Ui.Stack(28, header, banner, countersList, unsavedCard, held.Count == 0 ? null : Ui.Stack(12, held.ToArray()), olderOnly);
    }

    async Task DismissOlderAsync()
    {
        // Discarding older-build rows is only available through the live client. On any other
        // client this does nothing.
        if (Ctx.Client is not Data.LiveDataClient live) return;
        // Discards ALL of them, and says so before it does.
        var dialog = V5Dialogs.Make(Ctx, T("field:sync.legacy.dismissAllTitle"), Ui.Text(T("field:sync.legacy.dismissAllText"), V5Style.Small, "TalraraV5Ink2Brush"));
        dialog.PrimaryButtonText = T("field:sync.legacy.dismissAllConfirm"); dialog.CloseButtonText = T("field:common.close");
        var confirm = await dialog.ShowAsync();
        // Anything but the confirm button leaves the older-build rows untouched.
        if (confirm != ContentDialogResult.Primary) return;
        live.DiscardOlderBuild();
        Ctx.Toast(T("field:sync.legacy.dismissed"), V5Tone.Ok);
        Ctx.Refresh();
    }

    static string KindWords(Data.QueueItem q)
    {
        // The kind's own word when there is one; otherwise, for a local row, where it came from.
        var key = "field:sync.kinds." + q.Kind;
        var word = T(key);
        // A lookup that comes back as the key itself counts as a missing translation.
        if (word != key) return word;
        // A non-local row with no kind word shows nothing here.
        return q.Local ? "على هذا الجهاز" : string.Empty;
    }

    async Task ResolveAsync(Data.QueueItem q)
    {
        var dialog = V5Dialogs.Make(Ctx, T("field:conflict.title", ("field", q.Label)),
            Ui.Stack(12, Ui.Prose(T("field:conflict.desc"), V5Style.Small, "TalraraV5Ink2Brush"), Ui.Text(T("field:conflict.money"), Design.V5.V5Style.Caption, "TalraraV5WarnBrush", bold: true), Ui.Text(T("field:conflict.recorded"), Design.V5.V5Style.Dense, "TalraraV5Ink2Brush")));
        dialog.PrimaryButtonText = T("field:conflict.keepMine"); dialog.SecondaryButtonText = T("field:conflict.keepTheirs"); dialog.CloseButtonText = T("home:inbox.cancel"); dialog.DefaultButton = ContentDialogButton.Primary;
        var resolve = await dialog.ShowAsync();
        // None means the dialog was closed or cancelled. Secondary keeps theirs, and only Primary
        // keeps mine.
        if (resolve == ContentDialogResult.None) return;
        var outcome = await Ctx.Client.ResolveConflictAsync(q.Id, resolve == ContentDialogResult.Primary ? Data.ConflictKeep.Mine : Data.ConflictKeep.Theirs).ConfigureAwait(true);
        Ctx.Toast(outcome is Data.WriteOutcome<Data.QueueItem>.Ok ? T("field:conflict.resolved") : V5Context.WriteFailure(outcome), outcome is Data.WriteOutcome<Data.QueueItem>.Ok ? V5Tone.Ok : V5Tone.Bad);
        Ctx.Refresh();
    }

    async Task DiscardAsync(Data.QueueItem q)
    {
        var dialog = V5Dialogs.Make(Ctx, T("field:sync.discardTitle", ("label", q.Label)),
            Ui.Stack(8, [Ui.Text(T("field:sync.discardText"), V5Style.Small, "TalraraV5Ink2Brush"), .. q.DiscardLoses.Select(l => Ui.Prose("• " + l, V5Style.Small))]));
        dialog.PrimaryButtonText = T("field:sync.discardConfirm"); dialog.CloseButtonText = T("field:common.close"); dialog.DefaultButton = ContentDialogButton.Close;
        // Close is the default button, so pressing Enter backs out instead of discarding.
        var cancel = await dialog.ShowAsync();
        if (cancel != ContentDialogResult.Primary) return;
        var outcome = await Ctx.Client.DiscardQueuedAsync(q.Id).ConfigureAwait(true);
        Ctx.Toast(outcome is Data.WriteOutcome<object>.Ok ? T("field:sync.discarded") : V5Context.WriteFailure(outcome), outcome is Data.WriteOutcome<object>.Ok ? V5Tone.Ok : V5Tone.Bad);
        Ctx.Refresh();
    }
}
