/*
 * Builds the Ipc list page: it reads the project's Ipc summaries once, then shows one of three
 * views. The archived view appears when the route filter is "archived" and a V6 client exists. An
 * empty state appears when no Ipcs came back. Otherwise the page shows a lead for the current Ipc
 * with readiness checks, a money ledger from the dashboard read, and a filterable table. The table
 * is redrawn in place by a local Render closure that reads and writes the shared _filter field.
 * When a V6 client is present, the create panel, settlement panel and row menus write through it
 * and then call Ctx.Refresh. The add gate is computed once from the active list.
 */
namespace Talrara.App.V5;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

/// <summary>
/// Round 4 · item 05 — designs/web/08-certification.html (#s-ipcs list and dashboard).
///
/// The current Ipc leads, the money ledger follows, then the filtered register with its
/// archive. Lead: current certified value and readiness.
/// </summary>
public sealed class IpcListPage(V5Context ctx) : V5Page(ctx)
{
    /// <summary>
    /// Held on the instance rather than inside BuildAsync, so each Render call reads the last
    /// segmented choice. The keys are "all", "open", "certified" and "paid". The no-match
    /// placeholder's clear action resets it to "all".
    /// </summary>
    private string _filter = "all";
    /// <summary>
    /// Builds the row menu's label from the translated word plus the number in invariant culture,
    /// so Ipc 7 reads as that word followed by " 7" whatever the UI culture.
    /// </summary>
    private static string IpcName(int no) => C.T("money:entry.row") + " " + no.ToString(System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// Computes one gate from the active list and uses it for both the palette add entry and the
    /// header button, so the two always refuse for the same reason.
    /// </summary>
    private Button AddButton(IReadOnlyList<IpcSummary> ipcs)
    {
        /* An open Ipc blocks a new one and offers to open it instead; a period that has
         * already closed blocks it outright. The palette's add entry and the button
         * share the same gate. */
        IpcSummary? open = ipcs.Where(i => MoneyModel.IsOpen(i.Status)).OrderByDescending(i => i.No).FirstOrDefault();
        // The period window is derived from the existing Ipcs and today's date; days.Open says
        // whether a new period can still start.
        var days         = IpcPeriod.Of(ipcs, Ctx.Today);
        // An open Ipc takes precedence, so "closed" is only true when no Ipc is open. With an open
        // Ipc and an expired period, the gate reason is "open-ipc", not "status".
        bool closed      = open is null && !days.Open;
        // A null gate leaves the add button enabled.
        Gate? gate       = open != null ? new Gate(false, "open-ipc", C.T("money:entry.openReason"), null)
            : closed    ? new Gate(false, "status",  C.T("shell:r4pages.ipc.closedText"), null) : null;
        // The palette entry is never disabled; instead, when run, it re-checks the captured open
        // and closed values and answers with a warning toast.
        OfferAdd(AddKinds.KeyOf(AddKind.Ipc), () =>
        {
            // The toast carries an alternative action that navigates straight to the open Ipc,
            // mirroring the button's alternative below.
            if (open != null) { Ctx.Toast(C.T("money:entry.openReason"), V5Tone.Warn, C.T("money:entry.openAlt"), () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: open.No))); return; }
            if (closed)       { Ctx.Toast(C.T("shell:r4pages.ipc.closedTitle") + " — " + C.T("shell:r4pages.ipc.closedText"), V5Tone.Warn, null, null); return; }
            OpenCreateAsync(ipcs);
        });
        // The last argument supplies the button's alternative, "open the existing Ipc", only when
        // an open Ipc blocks creation.
        return Crud.Add(
            Ctx,
            C.T("money:entry.addNoun"),
            () => OpenCreateAsync(ipcs),
            gate,
            open != null ? (C.T("money:entry.openAlt"),
                () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: open.No))) : null);
    }

    /// <summary>
    /// designs/web/08-certification.html uses the row's own menu for draft maintenance; the
    /// row-click-opens rule stays what a left click does — the corrections move onto the typed
    /// menu instead of floating beside the row.
    /// </summary>
    private V5Row WithEntry(V5Row row, IpcSummary i)
    {
        // Without a V6 client, or in the archived view, the row keeps only its left-click
        // navigation: no menu and no delete handler.
        if (Ctx.V6Client is null || _bin) return row;
        // A summary without permissions falls back to Allowed.Unknown, so the gates below still
        // have values to read.
        var ipc = i.Allowed ?? Allowed.Unknown;
        // "Open" is always the first menu entry, repeating what a left click does.
        var actions = new List<CrudAction> { new(Crud.W("row.open"),
            () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: i.No))) };
        // A settlement correction is offered only for certified or paid Ipcs, and it is still
        // gated by the Correct permission.
        if (i.Status is "certified" or "paid")
            actions.Add(new CrudAction(Crud.CorrectionLabel("settlement-ipc"),
                () => SettleAsync(i), ipc.Correct.AsGate));
        actions.Add(CrudAction.Separator);
        // Discard sits after a separator and is gated by the Archive permission.
        actions.Add(new CrudAction(C.T("money:entry.discard"), () => DiscardAsync(i), ipc.Archive, true));
        // OnDelete is wired only when archiving is allowed, so a disallowed row offers no delete
        // shortcut at all.
        return row with { Menu = Crud.Menu(Ctx, actions), OnDelete = ipc.Archive.Ok ? () => DiscardAsync(i) : null,
            MenuLabel = C.T("money:entry.menu") + " — " + IpcName(i.No) };
    }

    /// <summary>
    /// The V6Client! dereference relies on callers: the only route here is through WithEntry, which
    /// has already returned early when V6Client is null.
    /// </summary>
    private Task DiscardAsync(IpcSummary i) => Crud.ArchiveAsync(Ctx,
        C.T("money:entry.discardLabel") + " " + i.No.ToString(System.Globalization.CultureInfo.InvariantCulture),
        () => Ctx.V6Client!.DiscardIpcAsync(P, i.No), null);

    /// <summary>
    /// The end date is clamped to today's period before it is sent; FieldErrors carries
    /// the server's own wording back onto the picker.
    /// </summary>
    private async Task OpenCreateAsync(IReadOnlyList<IpcSummary> ipcs)
    {
        // The period is recomputed from the list captured when the panel opens, not from any later
        // refresh.
        var days = IpcPeriod.Of(ipcs, Ctx.Today);
        // Binding under "to" lets a server refusal whose Field is "to" be placed on this picker.
        // The picker starts at days.To and cannot go past days.Max.
        var to   = FieldErrors.Bind(
            Crud.Date(C.T("money:entry.editTo"), days.To, days.Max), "to");
        to.Description = C.T("shell:r4pages.ipc.toHint");
        // MinDate is set only when the start is not after Max, which avoids a picker whose minimum
        // exceeds its maximum.
        if (days.From is DateTimeOffset from && from <= days.Max) to.MinDate = from;

        /* On the first create the picker is the only place the start date enters the
         * workflow; it is prefilled from the project's commencement date when known. */
        IsoDatePicker? first = null;
        // A start picker appears only when no start date is known and no Ipcs exist at all, which
        // means the first Ipc of the project.
        if (days.From is null && ipcs.Count == 0)
        {
            DateTimeOffset? start = null;
            // Each condition must hold for the prefill: the client is an IMoneyTermsClient, the terms
            // read succeeds, a non-empty commencement date exists, and it parses. If any one
            // fails, the picker opens empty.
            if (Ctx.Client is IMoneyTermsClient v6
                && await v6.ProjectTermsAsync(P).ConfigureAwait(true) is ReadOutcome<ProjectTerms>.Ok terms
                && terms.Value is { CommencementOn: { Length: > 0 } on }
                && DateTimeOffset.TryParse(on, System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AssumeUniversal, out var commencement))
                start = new DateTimeOffset(commencement.Date, TimeSpan.FromHours(3));
            // When a commencement date was found, the picker shows its calendar day at midnight
            // with a fixed +03:00 offset; otherwise it opens empty. It is bound under "from" for
            // server refusals.
            first = FieldErrors.Bind(
                Crud.Date(C.T("money:entry.editFrom"), start, days.Max), "from");
            first.Description = C.T("shell:r12.ipc.fromHint");
        }
        // Shared by the save callback: it is cleared at the start of every save and receives
        // inline refusals and failures.
        var notes = new StackPanel { Spacing = 8 };
        /* A following period opens on a known day, shown beside the end date that the
         * server validates; the first Ipc takes its start from the picker instead. */
        FrameworkElement body = Ui.Stack(14,
            days.From is DateTimeOffset f
                ? (UIElement)Ui.Row(8, Ui.Text(C.T("money:entry.editFrom"), V5Style.Ui, "TalraraV5Ink2Brush"), Ui.Day(f, V5Style.Ui))
                : first,
            to, Crud.Note(V5Tone.Warn, C.T("money:entry.editNote")), notes);

        // The save callback returns true after a created Ipc, or the Crud.Saved result for a
        // queued write; every refusal path returns false.
        OpenPanel(new EditPanel(Crud.AddLabel(C.T("money:entry.addNoun")), body, async () =>
            {
                notes.Children.Clear();
                // If the user cleared the picker, the suggested period end is used instead.
                var picked = to.Date ?? days.To;
                // The chosen end is clamped to today's period before sending, so an end beyond it
                // is never submitted.
                var until  = IpcPeriod.Clamp(picked, Ctx.Today);
                // first?.Date is null for every following period; only the first Ipc sends a start
                // date.
                var outcome = await Ctx.V6Client!.CreateIpcAsync(P,
                    new IpcCreateDraft(until, first?.Date, null)).ConfigureAwait(true);
                if (outcome is WriteOutcome<IpcDetail>.Ok ok)
                {
                    int no = ok.Value.No;
                    Ctx.Toast(C.T("money:entry.created") + " " + no.ToString(System.Globalization.CultureInfo.InvariantCulture), V5Tone.Ok,
                        C.T("money:list.open"), () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: no)));
                    // Refresh follows the toast so that the list, the lead and the add gate
                    // rebuild with the new Ipc.
                    Ctx.Refresh();
                    return true;
                }
                if (outcome is WriteOutcome<IpcDetail>.Queued)
                    return Crud.Saved(Ctx, outcome);
                // Only the NoApprovedSheets refusal gets the server's words plus a button that
                // navigates to measurement.
                if (outcome is WriteOutcome<IpcDetail>.Error err && IpcRefusals.Of(err.Value) is IpcRefusal.NoApprovedSheets)
                {
                    /* IpcRefusals decided there is nothing measured to cover yet — refused inline rather
                     * than only as a blocked lead further down the page. */
                    notes.Children.Add(Crud.Note(V5Tone.Danger, err.Value.Words));
                    notes.Children.Add(Ui.Button(C.T("shell:r4pages.ipc.openSheets"), V5ButtonKind.Secondary, "measure", () => Ctx.Navigate(new V5Route(Dest.Measure, P))));
                    return false;
                }
                /* A refusal that names a field is placed on that field; any other failure
                 * is shown in full. */
                if (outcome is WriteOutcome<IpcDetail>.Error { Value: { Field: { Length: > 0 } field } refused }
                    && Ctx.PlaceFieldError(field, refused.Words)) return false;
                // Reached for any failure not handled above, including a field refusal whose field
                // Ctx.PlaceFieldError could not place.
                notes.Children.Add(Crud.Note(V5Tone.Bad, Crud.Failure(outcome)));
                return false;
            },
            ipcs.Count > 0 ? null : C.T("money:list.emptyText"),
            C.T(IpcCreate.SaveKey(ipcs.Count))));
    }

    /* certification.html #settle-draft: tick the lines to carry into a settlement Ipc and
     * create it. The server owns the rounding and the figures. */
    private async Task SettleAsync(IpcSummary i)
    {
        // Ok yields null when the detail read fails, and the panel then simply does not open.
        var detail = Ok(await Ctx.Client.IpcAsync(P, i.No).ConfigureAwait(true));
        if (detail is null) return;
        // One checkbox per line; Tag keeps the line code, and save reads that code back rather
        // than the displayed text.
        var boxes = detail.Lines.Select(l => new CheckBox
        { Content = l.Code + " — " + l.Desc, Tag = l.Code }).ToList();
        var notes = new StackPanel { Spacing = 6 };
        async Task<bool> save()
        {
            var chosen = boxes.Where(b => b.IsChecked == true).Select(b => new SettlementLineDraft(
                (string)b.Tag!, null)).ToList();
            notes.Children.Clear();
            // An empty selection is refused locally with a note, and no server call is made.
            if (chosen.Count == 0)
            {
                notes.Children.Add(Crud.Note(V5Tone.Bad, C.T("money:entry.settlePickOne")));
                return false;
            }
            // The source Ipc's number and the chosen line codes are all that is sent; the server
            // computes the settlement figures.
            var outcome = await Ctx.V6Client!.CreateSettlementIpcAsync(P, i.No, chosen).ConfigureAwait(true);
            if (outcome is WriteOutcome<IpcDetail>.Ok ok)
            {
                int no = ok.Value.No;
                Ctx.Toast(C.T("money:entry.settleCreated") + " " + no.ToString(System.Globalization.CultureInfo.InvariantCulture), V5Tone.Ok,
                    C.T("money:list.open"), () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: no)));
                Ctx.Refresh();
                return true;
            }
            notes.Children.Add(Crud.Note(V5Tone.Bad, Crud.Failure(outcome)));
            return false;
        }
        // The final argument re-evaluates the ticked boxes, so the create action depends on at
        // least one line being selected.
        OpenPanel(new EditPanel(C.T("money:entry.settleTitle") + " " + i.No.ToString(System.Globalization.CultureInfo.InvariantCulture), Ui.Stack(12,
            [Ui.Prose(C.T("money:entry.settleText"), V5Style.Sm, "TalraraV5Ink2Brush"), Ui.Text(C.T("money:entry.settleLines"),
                V5Style.Ui, "TalraraV5Ink2Brush", bold: true, wrap: true), Ui.Text(C.T("money:entry.settleLinesHint"),
                    V5Style.Xs, "TalraraV5Ink3Brush", wrap: true), Ui.Stack(4, [.. boxes]), notes]),
            save, null, C.T("money:entry.settleCreate"),
            () => boxes.Any(b => b.IsChecked == true)));
    }

    /// <summary>
    /// Set at the top of BuildAsync from the route and read by WithEntry, so it must be assigned
    /// before any row is built.
    /// </summary>
    private bool _bin;

    /// <summary>
    /// Recovery, not permanent depth. The archived register and the restore
    /// path stay reachable while the measurement table is the day's work.
    /// </summary>
    private FrameworkElement Bin(FrameworkElement header, IReadOnlyList<IpcSummary> gone)
    {
        // Archived rows carry only three cells, with no status, no click handler and no menu. An
        // empty archive shows the undo placeholder instead of a table.
        FrameworkElement body = gone.Count > 0
            ? V5Parts.Table(new V5Column[] {
                new(C.T("money:list.colNo"), 120, GrowFactor: 1),
                new(C.T("money:list.colPeriod"), 0, GrowFactor: 2),
                new(C.T("money:list.colValue") + " د.ع", 200, true, GrowFactor: 1)},
                [.. gone.Select(i => new V5Row(
                    [Ui.Row(4, Ui.Text(C.T("money:ipc.short"), V5Style.Label, bold: true), Ui.Figure(i.No, 0, V5Style.Label, bold: true)),
                     Period(i.From, i.To, V5Style.Sm),
                     Ui.Figure(i.Value, 0, V5Style.Body, "TalraraV5Ink2Brush")]))], null, C.T("money:entry.binEmpty"))
            : V5Parts.Empty(C.T("money:entry.binEmpty"), icon: "undo");
        // The bin note and the chip both navigate back to the unfiltered Ipc route, leaving the
        // archived view.
        return Ui.Stack(28,
            header,
            Crud.BinNote(C.T("money:entry.binNote"), () => Ctx.Navigate(new V5Route(Dest.Ipc, P))),
            Ui.Row(8, Crud.BinChip(true, _ => Ctx.Navigate(new V5Route(Dest.Ipc, P)))),
            body);
    }

    /// <summary>
    /// Order matters here: _bin is set first, the active list and header are built, the archived
    /// view may return early, and only then are palette entries offered and the lead, ledger and
    /// table built.
    /// </summary>
    protected override async Task<FrameworkElement> BuildAsync()
    {
        _bin = Route.Filter == "archived";
        // The active list is read even in the archived view, because the header's add gate is
        // computed from it.
        var read = await Ctx.Client.IpcsAsync(P).ConfigureAwait(true);
        var ipcs = List(read);
        var header = Header(C.T("money:list.title"), null, null,
            Ctx.V6Client is not null ? [AddButton(ipcs)] : null,
            Crumbs((C.T("money:crumb.ipcs"), null)));
        // The archived view needs a V6 client; without one, an "archived" route falls through to
        // the normal list.
        if (_bin && Ctx.V6Client is { } v6) return Bin(header, List(await v6.IpcsAsync(P, true).ConfigureAwait(true)));
        // Each active Ipc is offered in the palette under the key "ipc:" plus its number. This
        // happens only outside the archived view, because that view returns earlier.
        foreach (IpcSummary i in ipcs)
            Ctx.Offer(new PaletteItem("ipc:" + i.No, PaletteGroup.Ipcs,
                C.T("money:ipc.no") + " " + i.No.ToString(), C.T("money:ipc.status." + i.Status),
                "م" + i.No.ToString(), i.No.ToString(System.Globalization.CultureInfo.InvariantCulture), Icon: "ipc"),
                () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: i.No)));
        if (ipcs.Count == 0)
        {
            // Without a V6 client the empty state leads to measurement; with one it starts the add
            // flow. StateOf receives the read outcome along with these texts.
            FrameworkElement state = StateOf(read, C.T("money:list.emptyTitle"), C.T("money:list.emptyText"), Ctx.V6Client is null ? C.T("money:list.emptyAction") : C.T("money:entry.emptyStart"), Ctx.V6Client is null ? () => Ctx.Navigate(new V5Route(Dest.Measure, P)) : AddAction);
            // The extra measurement button appears only when the empty list is genuine, meaning
            // the read was neither an error nor denied.
            if (Ctx.V6Client is not null
                && read is not ReadOutcome<IReadOnlyList<IpcSummary>>.Error
                && read is not ReadOutcome<IReadOnlyList<IpcSummary>>.Denied)
            {
                var sheets = Ui.Button(C.T("shell:r4pages.ipc.openSheets"), V5ButtonKind.Ghost, "measure", () => Ctx.Navigate(new V5Route(Dest.Measure, P)));
                sheets.HorizontalAlignment = HorizontalAlignment.Center;
                state = Ui.Stack(4, state, sheets);
            }
            return Ui.Stack(28, header, state);
        }

        // The current Ipc chosen by MoneyModel drives the lead, and its number also marks its row
        // in the table.
        var cur = MoneyModel.CurrentIpc(ipcs);
        var outcome = await Ctx.Client.IpcAsync(P, cur.No).ConfigureAwait(true);
        var detail = Ok(outcome);
        var open = MoneyModel.IsOpen(cur.Status);
        var reviewable = MoneyModel.Reviewable(cur.Status);
        // A failed detail read leaves an empty Border in place of readiness, so the layout below
        // still receives an element.
        FrameworkElement readiness = detail is not null
            ? await MoneyParts.ReadinessAsync(Ctx, P, detail, true).ConfigureAwait(true)
            : new Border();

        /* designs/web/08-certification.html: current certified sits beside the navigable
         * Ipc strip as one lead, the readiness checks follow as their own surface, the
         * server-owned full register reopens the Ipc. */
        var period = Ui.Stack(14,
            Ui.Row(8, Ui.Text(C.T("money:ipc.period"), V5Style.Ui, "TalraraV5Ink2Brush"), Ui.Text(C.T("money:ipc.from"), V5Style.Ui, "TalraraV5Ink2Brush"),
                Ui.Day(cur.From, V5Style.Ui), Ui.Text(C.T("money:ipc.to"), V5Style.Ui, "TalraraV5Ink2Brush"), Ui.Day(cur.To, V5Style.Ui)),
            Ui.Stack(2,
                Ui.Text(C.T("money:list.currentValue"), V5Style.Ui, "TalraraV5Ink2Brush"),
                Ui.Money(cur.Value, V5Style.Display, null, true, suffix: "د.ع")),
            MoneyParts.Spine(cur.Status));
        var actions = new List<FrameworkElement>();
        // A reviewable Ipc gets Review as the primary action and Open as secondary; otherwise Open
        // alone is primary.
        if (reviewable)
        {
            actions.Add(Ui.Button(C.T("money:list.open"), V5ButtonKind.Secondary, onClick: () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: cur.No))));
            actions.Add(Ui.Button(C.T("money:list.review"), V5ButtonKind.Primary, "stamp", () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: cur.No, Review: true))));
        }
        else actions.Add(Ui.Button(C.T("money:list.open"), V5ButtonKind.Primary, "ipc", () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: cur.No))));
        string note = open ? C.T("money:list.current") : C.T("money:list.allSettled");
        /* The no + status pair reads as one identity, 12px apart; readiness is set off
         * from the period by a 24px inset of its own. */
        var title = Ui.Row(12, V5Page.IpcTitle(cur.No, V5Style.Title), V5Page.Status(cur.Status));
        // When Ui.Field is true, period and readiness stack vertically; otherwise they sit in two
        // equal columns, with readiness inset 24 on the left.
        FrameworkElement body = Ui.Field
            ? Ui.Stack(18, period, readiness)
            : Ui.Columns(32, [1, 1], period, Ui.Box(readiness, null, null, 0, new Thickness(24, 0, 0, 0), 1));
        // The lead turns to the danger tone only when the detail read succeeded and lists at least
        // one rejection.
        FrameworkElement lead   = V5Parts.Lead(note, title,
            body, actions, tone: detail?.Rejections?.Count > 0 ? V5Tone.Danger : null);

        // A failed dashboard read drops the ledger to an empty Border. The lead and the table are
        // still shown.
        var dash  = Ok(await Ctx.Client.DashboardAsync(P).ConfigureAwait(true));
        // Certified, collected and outstanding link to payments; retention has no navigation.
        var ledger = dash is null ? (FrameworkElement)new Border() : V5Parts.Ledger([
            new LedgerItem(C.T("money:money.certified"), Ui.Money(dash.CertifiedValue, V5Style.Money, null, true, suffix: "د.ع"), Ui.Text(C.T("money:money.certifiedNote"), V5Style.Xs, "TalraraV5Ink2Brush"),
                () => Ctx.Navigate(new V5Route(Dest.Payments, P))),
            new LedgerItem(C.T("money:money.collected"), Ui.Money(dash.Collected, V5Style.Money, null, false, suffix: "د.ع"), null,
                () => Ctx.Navigate(new V5Route(Dest.Payments, P))),
            new LedgerItem(C.T("money:money.outstanding"), Ui.Money(dash.Outstanding, V5Style.Money, null, true, suffix: "د.ع"), Ui.Text(C.T("money:money.outstandingNote"), V5Style.Xs, "TalraraV5Ink2Brush"),
                () => Ctx.Navigate(new V5Route(Dest.Payments, P))),
            new LedgerItem(C.T("money:money.retention"), Ui.Money(dash.Retention, V5Style.Money, null, false, suffix: "د.ع"), Ui.Text(C.T("money:money.retentionNote"), V5Style.Xs, "TalraraV5Ink2Brush"), null)
        ], C.T("money:list.moneyLabel"));

        // Both containers are created once, and each Render call replaces their children in place.
        var tableHost = new Grid();
        var filters = new Grid { MaxWidth = 520, HorizontalAlignment = HorizontalAlignment.Left };
        // The segmented control's callback writes _filter and calls Render again, which rebuilds
        // the control itself with the new selection.
        void Render()
        {
            filters.Children.Clear();
            filters.Children.Add(V5Overlays.Segmented(C.T("money:list.filterLabel"),
                new[]
                {
                    ("all", C.T("money:list.filterAll")), ("open", C.T("money:list.filterOpen")),
                    ("certified", C.T("money:list.filterCertified")), ("paid", C.T("money:list.filterPaid"))
                },
                _filter, v => { _filter = v; Render(); }));

            // Filtered rows are shown newest first by number.
            var shown = ipcs.Where(i => MoneyModel.Filter(_filter, i.Status)).OrderByDescending(i => i.No).ToList();
            tableHost.Children.Clear();
            // When no row matches, the placeholder's clear action resets the filter to "all" and
            // redraws.
            tableHost.Children.Add(shown.Count > 0
                ? V5Parts.Table(new V5Column[] {
                    new(C.T("money:list.colNo"), 120, GrowFactor: 1),
                    new(C.T("money:list.colPeriod"), 0, GrowFactor: 2),
                    new(C.T("money:list.colValue") + " د.ع", 200, true, GrowFactor: 1),
                    new(C.T("money:list.colStatus"), 140, GrowFactor: 1)},
                    [.. shown.Select(i => Entry(i))], null, C.T("money:list.table"))
                : V5Parts.Empty(C.T("money:list.noMatch"), action: C.T("money:list.clear"), onAction: () => { _filter = "all"; Render(); }, icon: "info"));
        }

        // Each row is highlighted when it is the current Ipc, takes the danger tone when rejected,
        // and shows a "settles" figure only when the summary carries one. WithEntry then adds the
        // menu.
        V5Row Entry(IpcSummary i) => WithEntry(new V5Row(new FrameworkElement[]
        {
            Ui.Row(4, Ui.Text(C.T("money:ipc.short"), V5Style.Label, bold: true), Ui.Figure(i.No, 0, V5Style.Label, bold: true)),
            Period(i.From, i.To, V5Style.Sm),
            Ui.Figure(i.Value, 0, V5Style.Body, bold: true),
            Ui.Row(6, V5Page.Status(i.Status, true), i.Settles is int settles ? Ui.Row(4, Ui.Text(C.T("money:entry.settles"), V5Style.Xs, "TalraraV5Ink2Brush"), Ui.Figure(settles, 0, V5Style.Xs)) : null)
        }, () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: i.No)), i.Status == "rejected" ? V5Tone.Danger : null, null, i.No == cur.No), i);

        // The first Render call fills the filter bar and the table before they are placed on the
        // page.
        Render();
        // The archive chip appears only with a V6 client, matching the condition under which the
        // archived view can open.
        var act = Ctx.V6Client is not null
            ? (FrameworkElement)Ui.Row(12, filters, Crud.BinChip(false, v => Ctx.Navigate(new V5Route(Dest.Ipc, P, Filter: "archived"))))
            : filters;
        return Ui.Stack(28, header, lead, ledger,
            V5Parts.Section(C.T("money:list.table"), Ui.Stack(14, act, tableHost)));
    }
}
