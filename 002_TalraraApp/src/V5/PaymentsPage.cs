/*
 * Builds the payments screen for project P and handles recording and withdrawing payments.
 * BuildAsync reads the dashboard, the payment ledger, the IPC list and the detail of the latest
 * certified or paid IPC in turn. It stacks a header, a hero of money figures, the advance and
 * terms sections, a certificate table with totals, and the payment history, cutting the stack
 * short at the first read that fails or comes back empty. A certificate row's record button opens
 * RecordAsync's dialog, while history rows and the header's add actions open OpenReverse's panel,
 * which writes through V6Client.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Calc;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>«٧-٨ الدفعات والشهادات». The project's certified, collected and retained money, the advance,
/// the ledger of certified IPCs with what is still outstanding on each, and the payment history. A payment
/// is recorded against one certified IPC; a recorded payment is withdrawn by a reversal.</summary>
public sealed class PaymentsPage(V5Context ctx) : V5Page(ctx)
{
    /// <summary>
    /// The four reads are awaited one after another before any branch. Only the dashboard result
    /// decides whether anything beyond the header is shown.
    /// </summary>
    protected override async Task<FrameworkElement> BuildAsync()
    {
        var board = await Ctx.Client.DashboardAsync(P).ConfigureAwait(true);
        var ledger = await Ctx.V5Client.PaymentsAsync(P).ConfigureAwait(true);
        // latest is the highest-numbered IPC that is certified or paid. For IPCs 1 (paid), 2
        // (certified) and 3 (draft), latest is 2. MaxBy yields null when none qualifies.
        var latest = List(await Ctx.Client.IpcsAsync(P).ConfigureAwait(true))
            .Where(i => i.Status is "certified" or "paid").MaxBy(i => i.No);
        // When no IPC qualifies, detail is null and the advance section below becomes an empty
        // Border.
        var detail = latest is null ? null : Ok(await Ctx.Client.IpcAsync(P, latest.No).ConfigureAwait(true));
        // The add button appears only when a V6Client exists. It is given the ledger through Ok,
        // and AddButton accepts a null ledger.
        var header = Header(C.T("money:payments.title"), null, null,
            Ctx.V6Client is null ? null : [AddButton(Ok(ledger))],
            Crumbs((C.T("money:crumb.payments"), null)));
        // If the dashboard read fails, the page shows just the header and the read state, even
        // when the ledger read succeeded.
        if (board is not ReadOutcome<Dashboard>.Ok(var dashboard))
            return Ui.Stack(28, header, StateOf(board));
        // The hero leads with the dashboard's outstanding figure, then certified, collected and
        // retention. The bullet compares certified value against collected.
        var hero = Ui.Stack(18, V5Parts.Ledger([
            new LedgerItem(C.T("money:payments.hero"),
                Ui.Money(dashboard.Outstanding, V5Style.Display, null, true),
                Ui.Text(C.T("money:payments.heroNote"), V5Style.Caption, "TalraraV5Ink2Brush", false), null, true),
            new LedgerItem(C.T("money:payments.certified"),
                Ui.Money(dashboard.CertifiedValue, V5Style.Value, null, false), null, null, false),
            new LedgerItem(C.T("money:payments.collected"),
                Ui.Money(dashboard.Collected, V5Style.Value, null, true), null, null, false),
            new LedgerItem(C.T("money:payments.retention"),
                Ui.Money(dashboard.Retention, V5Style.Value, null, false),
                Ui.Text(C.T("money:money.retentionNote"), V5Style.Caption, "TalraraV5Ink2Brush", false), null, false)]),
            Ui.Stack(6, Ui.Text(C.T("money:payments.bullet"), V5Style.Strong, "TalraraV5Ink2Brush", true),
                OverviewPage.Bullet(dashboard.CertifiedValue, dashboard.Collected,
                    C.T("money:payments.certified"), C.T("money:payments.collected")),
                Ui.Text(C.T("money:payments.bulletSummary"), V5Style.Caption, "TalraraV5Ink3Brush", false)));
        // The paid advance comes from the latest IPC's rules through IpcExtras.AdvanceBasis. The
        // recovered amount is that IPC's cumulative Advance, and its number is shown beside the
        // note.
        var advance = detail is null ? new Microsoft.UI.Xaml.Controls.Border() : V5Parts.Section(C.T("money:payments.advance"),
            V5Parts.Ledger([
                new LedgerItem(C.T("money:payments.advancePaid"),
                    Ui.Money(IpcExtras.AdvanceBasis(detail.Rules), V5Style.Value, null, false), null, null, false),
                new LedgerItem(C.T("money:payments.advanceRecovered"),
                    Ui.Money(detail.Cum.Advance, V5Style.Value, null, true),
                    Ui.Row(4, Ui.Text(C.T("money:payments.advanceNote"), V5Style.Caption, "TalraraV5Ink2Brush", false),
                        Ui.Figure(detail.No, 0, V5Style.Caption, null, false)), null, false)]));
        // The terms section is read only after the dashboard has succeeded, so it is absent from
        // the dashboard failure path above.
        var r6 = await ProjectMoneyEntry.AdvanceSectionAsync(Ctx, P).ConfigureAwait(true);
        // A failed ledger read still shows the dashboard hero, the advance and the terms section;
        // only the certificate table and history give way to the read state.
        if (ledger is not ReadOutcome<PaymentLedger>.Ok(var data))
            return Ui.Stack(32, header, hero, r6, advance, StateOf(ledger,
                C.T("money:payments.emptyTitle"), C.T("money:payments.emptyText"),
                C.T("money:payments.emptyAction"), () => Ctx.Navigate(new V5Route(Dest.Ipc, P))));
        // With no certificates and no payments, the empty state replaces the table and history,
        // and the advance section is left out as well.
        if (data.Certificates.Count == 0 && data.Payments.Count == 0)
            return Ui.Stack(32, header, hero, r6, V5Parts.Empty(C.T("money:payments.emptyTitle"),
                C.T("money:payments.emptyText"), C.T("money:payments.emptyAction"),
                () => Ctx.Navigate(new V5Route(Dest.Ipc, P)), "ipc"));
        // These figures come from the ledger totals, not the dashboard. Overdue turns
        // danger-coloured only when it is above zero.
        var queueSummary = V5Parts.Ledger([
            new LedgerItem(C.T("money:payments.overdue"),
                Ui.Money(data.Totals.Overdue, V5Style.Value,
                    data.Totals.Overdue > 0 ? "TalraraV5DangerBrush" : null, true), null, null, false),
            new LedgerItem(C.T("money:payments.nextDue"),
                Ui.Day(data.NextDue, V5Style.Value, "TalraraV5InkBrush"), null, null, false),
            new LedgerItem(C.T("money:payments.retention"),
                Ui.Money(data.Totals.RetentionHeld, V5Style.Value, null, false), null, null, false)]);
        // Each amount heading gets the currency suffix appended. The order here must match the
        // eight cells built per row and the eight footer slots.
        var columns = new V5Column[]
        {
            new(C.T("money:list.colNo"), 96, false), new(C.T("money:payments.certifiedOn"), 120, false),
            new(C.T("money:payments.dueOn"), 120, false), new(C.T("money:payments.net") + " د.ع", 0, true),
            new(C.T("money:payments.collected") + " د.ع", 0, true),
            new(C.T("money:payments.outstandingCol") + " د.ع", 0, true),
            new(C.T("money:payments.overdueDays"), 110, true), new(C.T("money:list.colStatus"), 160, false),
        };
        var rows = new List<V5Row>();
        // Certificates are listed newest first.
        rows.AddRange(data.Certificates.OrderByDescending(c => c.No).Select(c =>
        {
            // The last cell is a record button only for a certified IPC with money still
            // outstanding. Paid or fully collected IPCs show their status instead. RecordAsync is
            // started without being awaited.
            var cells = new FrameworkElement[]
            {
                Ui.Row(4, Ui.Text(C.T("money:ipc.short"), V5Style.Label, null, true),
                    Ui.Figure(c.No, 0, V5Style.Label, null, true)),
                Ui.Day(c.CertifiedOn, V5Style.Body, null), Ui.Day(c.DueOn, V5Style.Body, null),
                Ui.Figure(c.Net, 0, V5Style.Tabular, null, false), Ui.Figure(c.Collected, 0, V5Style.Tabular, null, false),
                Ui.Figure(c.Outstanding, 0, V5Style.Tabular,
                    c.OverdueDays > 0 ? "TalraraV5DangerBrush" : null, true),
                Ui.Figure(c.OverdueDays, 0, V5Style.Tabular,
                    c.OverdueDays > 0 ? "TalraraV5DangerBrush" : "TalraraV5Ink2Brush", false),
                c.Status == "certified" && c.Outstanding > 0
                    ? Ui.Button(C.T("money:payments.record"), V5ButtonKind.Primary, "coins",
                        () => _ = RecordAsync(c), true)
                    : Status(c.Status, true)
            };
            // Clicking a row opens that IPC. Overdue rows get a negative tone.
            return new V5Row(cells, () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: c.No)),
                c.OverdueDays > 0 ? V5Tone.Negative : null);
        }));
        // Footer slots line up with the columns. The nulls leave the date, overdue-days and status
        // columns blank under the net, collected and outstanding totals.
        var table = V5Parts.Table(columns, rows,
        [
            Ui.Text(C.T("money:ledger.net"), V5Style.Label, null, true), null, null,
            Ui.Figure(data.Totals.Net, 0, V5Style.Tabular, null, true),
            Ui.Figure(data.Totals.Collected, 0, V5Style.Tabular, null, true),
            Ui.Figure(data.Totals.Outstanding, 0, V5Style.Tabular, null, true), null, null,
        ], C.T("money:payments.ledgerTitle"));
        // Each history row receives the whole payment list so that it can tell whether it has been
        // reversed.
        var history = V5Parts.Section(C.T("money:payments.history"),
            data.Payments.Count == 0
                ? Ui.Text(C.T("money:payments.historyEmpty"), V5Style.Body, "TalraraV5Ink2Brush", false)
                : Ui.Stack(2, data.Payments.Select(p => (UIElement)PaymentRow(p, data.Payments)).ToArray()));
        return Ui.Stack(32, header, hero, r6, advance, V5Parts.Section(C.T("money:payments.ledgerTitle"),
            Ui.Stack(18, queueSummary, table)), history);
    }

    /// <summary>
    /// The dialog pre-fills the amount with the certificate's outstanding figure and the date with
    /// today.
    /// </summary>
    async Task RecordAsync(IpcPaymentState c)
    {
        var amount = Crud.Number(C.T("money:payments.amount"), c.Outstanding);
        var date = Crud.Date(C.T("money:payments.paidOn"), Ctx.Today, Ctx.Today);
        var reference = new TextBox
        {
            Header = C.T("money:payments.reference"), PlaceholderText = C.T("money:payments.referenceHint"),
            Description = C.T("shell:entry.auto.optional")
        };
        FrameworkElement body = Ui.Stack(14,
            Ui.Prose(C.T("money:payments.recordHint"), V5Style.Body, "TalraraV5Ink2Brush", false),
            Ui.Row(6, Ui.Text(C.T("money:payments.outstandingCol"), V5Style.Strong, "TalraraV5Ink2Brush", false),
                Ui.Money(c.Outstanding, V5Style.Tabular, null, true)),
            amount, date, reference);
        var d = V5Dialogs.Make(Ctx, C.T("money:payments.recordTitle") + " " +
            c.No.ToString(System.Globalization.CultureInfo.InvariantCulture), body);
        d.PrimaryButtonText = C.T("money:payments.recordSave");
        d.CloseButtonText = C.T("money:certify.cancel");
        d.DefaultButton = ContentDialogButton.Primary;
        // Every edit re-evaluates whether save is allowed. The reference does not enter the rule
        // but still triggers the check.
        amount.TextChanged += (_, _) => SaveState();
        reference.TextChanged += (_, _) => SaveState();
        date.DateChanged += (_, _) => SaveState();
        // This first call sets the save button's state from the pre-filled values before the
        // dialog opens.
        SaveState();
        // Cancelling or closing the dialog returns without writing anything.
        if (await d.ShowAsync() != ContentDialogResult.Primary) return;
        // The amount is rounded to whole units, away from zero, so 1250.5 becomes 1251. An
        // unparsable amount becomes 0. The date passes through SiteClock.Picked, and the reference
        // is trimmed.
        var result = await Ctx.V5Client.RecordPaymentAsync(P, c.No,
            new PaymentDraft(decimal.Round(Crud.Dec(amount) ?? 0, MidpointRounding.AwayFromZero),
                SiteClock.Picked(date.Date ?? Ctx.Today), reference.Text.Trim(),
                null, null)).ConfigureAwait(true);
        // Ok gives the recorded message with a positive tone. Queued gives the queued message with
        // an info tone. Any other outcome shows the failure text with a negative tone.
        Ctx.Toast(result is WriteOutcome<Payment>.Ok ? C.T("money:payments.recorded")
            : result is WriteOutcome<Payment>.Queued ? C.T("money:payments.queued") : V5Context.WriteFailure(result),
            result is WriteOutcome<Payment>.Ok ? V5Tone.Positive
                : result is WriteOutcome<Payment>.Queued ? V5Tone.Info : V5Tone.Negative, null, null);
        // The page refresh and the project reload run whatever the outcome. The reload is not
        // awaited.
        Ctx.Refresh();
        Ctx.ReloadProjectsAsync(true);
        return;

        // Save needs an amount above zero, a picked date and a connection. Ctx.Online is read only
        // when this runs, on an edit or at open.
        void SaveState() => d.IsPrimaryButtonEnabled = Crud.Dec(amount) is > 0 && date.Date is not null && Ctx.Online;
    }

    /// <summary>The record-payment action. The gate names the certified IPC a payment may be recorded
    /// against; with none, the action is disabled and the reason is given with the way on.</summary>
    Button AddButton(PaymentLedger? ledger)
    {
        // The gate's Next is the IPC a payment would be recorded against, and its Reason explains
        // why there is none.
        var verdict = PaymentGate.Of(ledger);
        var next = verdict.Next;
        // Any reason other than Unread or NothingOutstanding falls back to the empty-ledger title
        // and text.
        var why = verdict.Reason switch
        {
            PaymentGate.Why.Unread => C.T("shell:r4pages.pay.unread"),
            PaymentGate.Why.NothingOutstanding => C.T("money:pay.noOutstanding"),
            _ => C.T("money:payments.emptyTitle") + " — " + C.T("money:payments.emptyText"),
        };
        (string Label, Action Action) alt = verdict.Reason == PaymentGate.Why.Unread
            ? (C.T("shell:kit.error.retry"), Ctx.Refresh)
            : (C.T("money:payments.emptyAction"), () => Ctx.Navigate(new V5Route(Dest.Ipc, P)));
        // A gate is built only when the verdict is not Ok, and it carries the reason text.
        Gate? gate = verdict.Ok ? null : new Gate(false, "status", why, null);
        // With a target IPC, the payment add action opens the record dialog. Otherwise it toasts
        // the reason with the fallback action: retry for an unread ledger, or a jump to the IPC
        // screen.
        OfferAdd(AddKinds.KeyOf(AddKind.Payment), () =>
        {
            if (next is not null) _ = RecordAsync(next);
            else Ctx.Toast(why, V5Tone.Info, alt.Label, alt.Action);
        });
        // The reversal add action opens the first payment whose Correct permission is Ok. If none
        // qualifies, or the ledger is null, it toasts the history text.
        OfferAdd(AddKinds.KeyOf(AddKind.Reversal), () =>
        {
            var withdraw = ledger?.Payments.FirstOrDefault(p => p.Allowed?.Correct.Ok ?? false);
            if (withdraw is not null) OpenReverse(withdraw);
            else Ctx.Toast(C.T("money:pay.historyText"), V5Tone.Info, null, null);
        });
        // The button itself only records. Its gate and fallback action are passed in when the
        // verdict is not Ok.
        return Crud.Add(Ctx, C.T("shell:crud.kinds.payment.label"), () =>
        {
            if (next is not null) _ = RecordAsync(next);
        }, gate, verdict.Ok ? null : alt);
    }

    FrameworkElement PaymentRow(Payment p, IReadOnlyList<Payment> all)
    {
        // A payment counts as reversed when any payment in the list names its Id in Reverses.
        var reversed = all.Any(x => x.Reverses == p.Id);
        var title = Ui.Row(6,
            Ui.Text(C.T("money:ipc.short"), V5Style.Label, null, true),
            Ui.Figure(p.No, 0, V5Style.Label, null, true),
            Ui.Prose("· " + p.Reference, V5Style.Label, null, false),
            p.Reverses is not null
                ? Ui.Chip(C.T("money:pay.reversalOf"), V5Tone.Neutral, "returnArrow", true) : null,
            reversed ? Ui.Chip(C.T("money:pay.reversedTag"), V5Tone.Warning, null, true) : null);
        // Negative amounts, such as reversals, are shown in the danger colour.
        var amount = Ui.Money(p.Amount, V5Style.Tabular, p.Amount < 0 ? "TalraraV5DangerBrush" : null, true);
        // Without a V6Client the row has no menu, because the withdraw panel writes through
        // V6Client.
        if (Ctx.V6Client is null)
            return V5Parts.ListRow("coins", title, null,
                Meta(p.PaidOn, C.T("money:payments.recordedBy") + " " + p.RecordedBy), null, amount, null);
        // A payment with no Allowed data is treated as Allowed.Unknown.
        var allowed = p.Allowed ?? Allowed.Unknown;
        var notApplicable = new Gate(false, "not-applicable", C.T("money:pay.historyText"), null);
        // All three actions open the reversal panel. When Edit or Archive is permitted, its gate
        // is swapped for notApplicable, which points to the history text. When it is refused, its
        // own gate is shown. The correction entry uses Correct's gate directly.
        var menu = Crud.Menu(Ctx,
        [
            new CrudAction(Crud.W("row.edit"), () => OpenReverse(p),
                allowed.Edit.Ok ? notApplicable : allowed.Edit, false),
            new CrudAction(Crud.CorrectionLabel("negative-adjustment"), () => OpenReverse(p),
                allowed.Correct.AsGate, false),
            CrudAction.Separator,
            new CrudAction(Crud.W("row.archive"), () => OpenReverse(p),
                allowed.Archive.Ok ? notApplicable : allowed.Archive, true),
        ]);
        // The more button and the row's context menu share the same flyout.
        var more = new Button
        {
            Content = Ui.Glyph("more", 18, "TalraraV5Ink2Brush"), Background = V5Dialogs.Clear,
            BorderThickness = new Thickness(0), Width = 36, Height = 36, Padding = new Thickness(0),
            Flyout = menu,
        };
        // The icon-only button is given a name and tooltip for screen readers and hover.
        AutomationProperties.SetName(more, Crud.W("row.menu"));
        ToolTipService.SetToolTip(more, Crud.W("row.menu"));
        var row = V5Parts.ListRow("coins", title, null,
            Meta(p.PaidOn, C.T("money:payments.recordedBy") + " " + p.RecordedBy), null,
            Ui.Row(8, amount, more), null);
        row.ContextFlyout = menu;
        return row;
    }

    /// <summary>Withdraw a payment: the reversal is dated and worded, and is shown at the payment's
    /// negated amount.</summary>
    void OpenReverse(Payment p)
    {
        // The date is bound under the key paidOn, so field errors returned for paidOn appear on
        // this picker.
        var date = FieldErrors.Bind(Crud.Date(C.T("money:pay.reverseOn"), Ctx.Today, Ctx.Today), "paidOn");
        // The reference is pre-filled with the reversal prefix followed by the original payment's
        // reference.
        var reference = Crud.Text(C.T("money:payments.reference"),
            C.T("money:pay.reverseRef") + " " + p.Reference);
        reference.Description = C.T("shell:entry.auto.optional");
        var note = Crud.Text(C.T("money:pay.reverseNote"), null, multiline: true);
        // notes holds messages produced at save time and is cleared at the start of each attempt.
        var notes = new StackPanel { Spacing = 6 };
        var body = Ui.Stack(14,
            Ui.Prose(C.T("money:pay.reverseText"), V5Style.Body, "TalraraV5Ink2Brush", false),
            Ui.Row(6, Ui.Text(C.T("money:pay.reverseAmount"), V5Style.Strong,
                    "TalraraV5Ink2Brush", false),
                Ui.Money(-p.Amount, V5Style.Tabular, "TalraraV5DangerBrush", true)), date, reference, note, notes);
        OpenPanel(new EditPanel(C.T("money:pay.reverseTitle") + " — " + C.T("money:ipc.short") + " " +
                p.No.ToString(System.Globalization.CultureInfo.InvariantCulture), body, async () =>
        {
            notes.Children.Clear();
            // When offline, the save is refused with a warning note and nothing is sent.
            if (!Ctx.Online)
            {
                notes.Children.Add(Crud.Note(V5Tone.Warning, Crud.W("form.offlineBlocked")));
                return false;
            }
            // V6Client is non-null here because OpenReverse is reached only from the history menu
            // or the reversal add action, and both exist only when a V6Client does. An empty or
            // whitespace note is sent as null.
            var r = await Ctx.V6Client!.ReversePaymentAsync(P, p.No, p.Id,
                new PaymentReversal(SiteClock.Picked(date.Date ?? Ctx.Today),
                    reference.Text.Trim(), note.Text.Trim() is { Length: > 0 } memo ? memo : null))
                .ConfigureAwait(true);
            // Crud.Saved turns the write outcome into the panel's success flag.
            return Crud.Saved(Ctx, r, C.T("money:pay.reversed"));
        }, C.T("money:payments.recordHint"), C.T("money:pay.reverseSave"), () => note.Text.Length > 0));
    }
}
