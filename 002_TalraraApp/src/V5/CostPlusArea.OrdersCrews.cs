/*
 * Renders two screens of the cost-plus area: variation orders raised against the project, and
 * piecework crew agreements with their payments. Both screens read through R12 for the project in
 * _p, turn the read outcome into a table, ledger sections, an empty note or a stated failure, and
 * offer the add action only to non-client viewers. The form openers hand an EditPanel to
 * _openPanel. Its save callback validates the fields, writes through R12, reports through notes,
 * Toast or Done, and returns whether the save counts as done. Writes that land trigger
 * _ctx.Refresh or go through Done so the screens reflect them.
 */
using Talrara.App.Data;
using Talrara.Design.V5;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Globalization;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;


namespace Talrara.App.V5;

/// <summary>Cost-plus & worker statements — the formal variation orders
/// raised against a cost-plus contract, and piecework agreements with
/// their worked statements.</summary>
public sealed partial class CostPlusArea
{
    // ── Variation orders ──────────

    private async Task<FrameworkElement> OrdersAsync()
    {
        // When R12 is null the screen is only the heading and an info note: nothing is read and no
        // add action is offered.
        var api = R12;
        if (api is null) return Ui.Stack(24,
            Head(T("variations.title")),
            V5Parts.Empty(T("variations.empty"), null, null, null, "info"));
        var o = await api.CpVariationsAsync(_p).ConfigureAwait(true);
        // Any outcome other than Ok leaves rows empty, so failed reads also reach the rows.Count
        // == 0 branch, where the outcome itself chooses between the empty note and State(o).
        var rows = o is ReadOutcome<IReadOnlyList<CpVariation>>.Ok ok ? ok.Value : Array.Empty<CpVariation>();
        // The add action is registered before the emptiness check, so non-client viewers can raise
        // an order even on an empty or failed list.
        if (!IsClient) _offerAdd(AddKey, OpenOrder);

        var head = Head(T("variations.title"), IsClient ? null : [Crud.Add(_ctx, T("variations.noun"), OpenOrder)]);
        if (rows.Count == 0)
            // A failed read is stated, not papered over as "لا أوامر تغيير
            // بعد" — one call may stay because the fork's/contract's not
            // there; an outage must not read as an empty ledger.
            return Ui.Stack(24, head, Ui.Prose(T("variations.lead")),
                o is ReadOutcome<IReadOnlyList<CpVariation>>.Ok or ReadOutcome<IReadOnlyList<CpVariation>>.Empty
                    ? V5Parts.Empty(T("variations.empty"), null, null, null, "info") : State(o));

        var cols = new[]
        {
            new V5Column("#", 56),
            new V5Column(T("variations.titleField"), align: 2),
            new V5Column(C.T("shell:r12.vo.orderedOn"), 120),
            new V5Column(T("variations.estimate") + " د.ع", 150, true),
            new V5Column(T("variations.actual") + " د.ع", 140, true),
            new V5Column(T("variations.variance") + " د.ع", 130, true),
            new V5Column(T("detail.status"), 150),
        };
        var data = new List<V5Row>();
        // Each variation becomes one row whose cells match cols by position, so adding or removing
        // a column needs the same change here.
        data.AddRange(rows.Select(v =>
        {
            return new V5Row(
            [
                Ui.Figure(v.No, style: V5Style.Label, tabular: true),
                Ui.Stack(2,
                    Ui.Prose(v.Title, V5Style.Label),
                    Meta(v.GroupRef is { Length: > 0 } g ? C.T("shell:r12.vo.groupRef") + ": " + g : null, v.RaisedBy, v.RaisedAt)),
                v.OrderedOn is { } od
                    ? Ui.Day(od)
                    : Ui.Text("—", tone: "TalraraV5Ink3Brush", numeric: true),
                Ui.Figure(v.EstimatedCost, style: V5Style.Numeral),
                Ui.Figure(v.ActualCost, style: V5Style.Numeral),
                Ui.Figure(v.Variance, style: V5Style.Numeral, sign: true),
                Ui.Row(6,
                    Ui.Chip(T("variations.status." + v.Status),
                        v.Status switch { "approved" => V5Tone.Good, "pending" => V5Tone.Caution, _ => V5Tone.Running }),
                    v.Allowed.Decide ? Ui.Button(T("variations.approve"), V5ButtonKind.Secondary, "check", () => DecideOrderAsync(v, "approve"), hug: true) : null,
                    v.Allowed.Decide ? Ui.Button(T("variations.reject"), V5ButtonKind.Ghost, null, () => DecideOrderAsync(v, "reject"), hug: true) : null,
                    v.Allowed.Archive ? Ui.Button(T("variations.withdraw"), V5ButtonKind.Ghost, null, () => DecideOrderAsync(v, "withdraw"), hug: true) : null),
            ]);
        }));
        return Ui.Stack(24, head, Ui.Prose(T("variations.lead")),
            V5Parts.Table(cols, data, label: T("variations.title")));
    }

    private void OpenOrder()
    {
        var title = Crud.Text(T("variations.titleField"));
        var estimate = Crud.Number(T("variations.estimate") + " د.ع");
        var description = Crud.Text(T("variations.description"), multiline: true);
        var ordered = FieldErrors.Bind(Crud.Date(C.T("shell:r12.vo.orderedOn"), _ctx.Today), "orderedOn");
        ordered.Description = C.T("shell:r12.vo.orderedOnHint");
        var groupRef = Crud.Text(C.T("shell:r12.vo.groupRef"), hint: C.T("shell:r12.vo.groupRefHint"));
        // Several order lines in one form: each further line
        // becomes its own order on save, under the group reference above;
        // the PM-set values carry to them all.
        var extra = new List<(TextBox Title, TextBox Estimate)>();
        // extraHost shows the added lines, and notes holds the error notes of the current save
        // attempt.
        var extraHost = new StackPanel { Spacing = 8 };
        var notes = new StackPanel { Spacing = 6 };
        // Each click appends a title and estimate pair to both extra and extraHost and focuses the
        // new title, so the list order matches the on-screen order.
        var more = Ui.Button(C.T("shell:r12.vo.addLine"), V5ButtonKind.Ghost, "plus",
            () =>
            {
                var et = Crud.Text(T("variations.titleField"));
                var ee = Crud.Number(T("variations.estimate") + " د.ع");
                extra.Add((et, ee));
                extraHost.Children.Add(Ui.Columns(10, [2, 1], et, ee));
                et.Focus(FocusState.Programmatic);
            }, hug: true);
        _openPanel(new EditPanel(T("variations.add"), Ui.Stack(14, title, estimate, description, extraHost, more,
            Ui.Columns(12, [1, 1], groupRef, ordered), notes), async () =>
        {
            // Clearing first leaves only this attempt's messages visible.
            notes.Children.Clear();
            var api = R12; if (api is null) return false;
            // Validate every line first — save nothing on a bad one.
            var lines = new List<(string Title, decimal Estimate, TextBox TitleBox, TextBox EstimateBox)>();
            // The first line is put ahead of the extras so one loop validates them all in
            // on-screen order.
            foreach (var (et, ee) in new[] { (Title: title, Estimate: estimate) }.Concat(extra))
            {
                // Lines already raised by an earlier attempt are locked and not sent again.
                if (!et.IsEnabled) continue;
                // A blank extra title-and-estimate pair is skipped, but an empty first line still
                // fails validation below.
                if (et.Text.Trim().Length is 0 && ee.Text.Trim().Length is 0 && et != title) continue;
                // A line needs a non-blank title and an estimate that parses to zero or more: "0"
                // passes, while "-5" or a blank estimate stops the whole save before anything is
                // sent.
                if (et.Text.Trim().Length is 0 || Crud.Dec(ee) is not { } cost || cost < 0)
                {
                    notes.Children.Add(Crud.Note(V5Tone.Danger, C.T("shell:r12.vo.cpLineInvalid")));
                    return false;
                }
                // Crud.Dec is called again here; the pattern check above has already shown that it
                // yields a value.
                lines.Add((et.Text.Trim(), Crud.Dec(ee)!.Value, et, ee));
            }
            // A blank group reference is sent as null.
            var reference = groupRef.Text.Trim() is { Length: > 0 } gr ? gr : null;
            var raised = 0;
            foreach (var (lt, cost, tb, eb) in lines)
            {
                // The description travels only with the first order sent in an attempt, and only
                // while the first line is still unlocked. Example: with three lines where the
                // second fails, the first is raised with the description. The retry sends lines
                // two and three with raised at 0, but title is disabled, so no description is
                // sent.
                var o = await api.RaiseCpVariationAsync(_p, new CpVariationDraft(lt, cost,
                    raised == 0 && title.IsEnabled && description.Text.Trim().Length > 0 ? description.Text.Trim() : null,
                    null, ordered.Date, reference)).ConfigureAwait(true);
                if (o is not WriteOutcome<CpVariation>.Ok)
                {
                    notes.Children.Add(Crud.Note(V5Tone.Danger, lt + " — " + V5Context.WriteFailure(o)));
                    // A half-raised group: the note names the failed line;
                    // the table reflects what landed.
                    if (raised > 0) _ctx.Refresh();
                    return false;
                }
                // Locking a landed line's boxes is what makes the IsEnabled check at the top of
                // the validation loop skip it on a retry.
                tb.IsEnabled = eb.IsEnabled = false;
                raised++;
            }
            // raised counts only this attempt's orders. A retry that lands the last two of three
            // lines reports 2.
            _ctx.Toast(raised > 1
                ? C.T("shell:r12.vo.raisedMany", ("n", raised.ToString(CultureInfo.InvariantCulture)))
                : T("variations.saved"), V5Tone.Ok);
            _ctx.Refresh();
            // Success is reported only after every remaining line was raised with an Ok outcome.
            return true;
        }, T("variations.lead"), T("common.save"), () => title.Text.Length + estimate.Text.Length > 0));
    }

    /// <summary>
    /// Approve and withdraw are sent at once. Reject first asks for a reason, and cancelling that
    /// dialog, which yields null, sends nothing.
    /// </summary>
    private async Task DecideOrderAsync(CpVariation v, string decision)
    {
        string? reason = null;
        if (decision == "reject")
        {
            reason = await V5Dialogs.Reason(_ctx, T("variations.reject"), v.Title,
                T("variations.decideNote"), T("variations.decideNote"),
                T("variations.reject"), T("common.cancel"), ReasonKind.Danger).ConfigureAwait(true);
            if (reason is null) return;
        }
        Done(await R12!.DecideCpVariationAsync(v.Id, decision, reason).ConfigureAwait(true), T("variations.decided"));
    }

    // ── Piecework & worker statements ──────────

    private async Task<FrameworkElement> CrewsAsync()
    {
        var api = R12;
        if (api is null) return Ui.Stack(24,
            Head(T("labour.piecework")),
            V5Parts.Empty(T("labour.empty"), null, null, null, "info"));
        var o = await api.PieceworkAsync(_p).ConfigureAwait(true);
        // As with variation orders, a failed read yields an empty list, and the outcome is
        // examined again in the empty branch.
        var agreements = o is ReadOutcome<IReadOnlyList<PieceworkAgreement>>.Ok ok ? ok.Value : Array.Empty<PieceworkAgreement>();
        if (!IsClient) _offerAdd(AddKey, OpenCrew);

        // The head and lead are added first so they also appear above the empty or failed state.
        var children = new List<UIElement>
        {
            // Head before the stated state.
            Head(T("labour.piecework"), IsClient ? null : [Crud.Add(_ctx, T("labour.pieceworkNoun"), OpenCrew)]),
            Ui.Prose(C.T("shell:r12.crews.lead")),
        };
        if (agreements.Count == 0)
        {
            children.Add(o is ReadOutcome<IReadOnlyList<PieceworkAgreement>>.Ok or ReadOutcome<IReadOnlyList<PieceworkAgreement>>.Empty
                ? V5Parts.Empty(C.T("shell:r12.crews.empty"), C.T("shell:r12.crews.emptyText"), null, null, "info")
                : State(o));
            return Ui.Stack(24, [.. children]);
        }
        // Each agreement gets its own section titled with crew and trade; a non-empty ManualText
        // appears as an info note above its ledger.
        foreach (var a in agreements)
        {
            children.Add(V5Parts.Section($"{a.CrewName} — {a.Trade}", Ui.Stack(10,
                a.ManualText is { Length: > 0 } mline ? Ui.Why(V5Tone.Info, mline) : null,
                V5Parts.Ledger(
                [
                    new LedgerItem(T("labour.pwRate"),
                        Ui.Row(4, Ui.Money(a.Rate), Ui.Text("/ " + a.Unit, V5Style.Micro, "TalraraV5Ink2Brush"))),
                    new LedgerItem(a.Manual ? C.T("shell:r12.crews.done") : T("labour.pwMeasured"),
                        Ui.Qty(a.MeasuredQty, a.Unit)),
                    new LedgerItem(T("labour.pwPaid"), Ui.Qty(a.PaidQty, a.Unit)),
                    new LedgerItem(T("labour.pwNet"), Ui.Money(a.PaidNet)),
                    new LedgerItem(T("labour.pwHeld"), Ui.Money(a.RetentionHeld, strong: false)),
                ]),
                a.Payments.Count == 0 ? null : V5Parts.Table(
                [
                    new V5Column(T("float.date"), 120),
                    new V5Column(C.T("shell:r12.crews.qty"), 120, true),
                    new V5Column(C.T("shell:r12.crews.gross") + " د.ع", 140, true),
                    new V5Column(T("labour.pwHeld") + " د.ع", 130, true),
                    new V5Column(C.T("shell:r12.crews.net") + " د.ع", 140, true),
                ],
                a.Payments.Select(p => new V5Row(
                [
                    Ui.Day(p.PaidOn),
                    Ui.Figure(p.PeriodQty, 3),
                    Ui.Figure(p.Gross),
                    Ui.Figure(p.Retention),
                    Ui.Figure(p.Net, tabular: true),
                ])).ToList()),
                IsClient || a.Status != "active" ? null
                    : Ui.Button(T("labour.pwPay"), V5ButtonKind.Secondary, "coins", () => OpenPay(a), hug: true))));
        }
        return Ui.Stack(24, [.. children]);
    }

    /// <summary>A new piecework crew: who, the trade, the unit and rate it is paid by, and what is
    /// held back.</summary>
    private void OpenCrew()
    {
        var crew = Crud.Text(T("labour.pieceworkNoun"));
        var trade = Crud.Text(C.T("shell:r4.cost.kinds.labour"));
        var unit = Crud.Text(C.T("shell:entry.auto.unit"));
        var rate = Crud.Number(T("labour.pwRate") + " د.ع");
        var held = Crud.Number(T("labour.pwHeld") + " ٪");
        var notes = new StackPanel { Spacing = 6 };
        _openPanel(new EditPanel(T("labour.piecework"), Ui.Stack(14, crew, trade, Ui.Columns(12, [1, 1], unit, rate), held, notes), async () =>
        {
            notes.Children.Clear();
            var api = R12; if (api is null) return false;
            // Only the crew name and a rate above zero are required; trade, unit and held may be
            // left blank.
            if (crew.Text.Trim().Length == 0 || Crud.Dec(rate) is not { } r || r <= 0)
            {
                notes.Children.Add(Crud.Note(V5Tone.Danger, C.T("shell:crud.form.required")));
                return false;
            }
            // The unit text goes through EntryChecks.UnitOr with UnitCatalogue.Fallback as the
            // alternative, and the held percentage is sent as whatever Crud.Dec yields, with no
            // range check here.
            var made = await api.CreatePieceworkAsync(_p, new PieceworkDraft(crew.Text.Trim(), trade.Text.Trim(),
                EntryChecks.UnitOr(unit.Text, UnitCatalogue.Fallback), r, RetentionPct: Crud.Dec(held))).ConfigureAwait(true);
            Done(made, T("labour.piecework"));
            // Unlike raising variation orders, a Queued outcome also counts as a completed save,
            // while Done reports every outcome.
            return made is WriteOutcome<PieceworkAgreement>.Ok or WriteOutcome<PieceworkAgreement>.Queued;
        }, Focus: crew));
    }

    /// <summary>Pay a crew: the day paid and, for a measured agreement, the quantity the period covers.</summary>
    private void OpenPay(PieceworkAgreement a)
    {
        // The pay day starts at today.
        var day = Crud.Date(T("float.date"), _ctx.Today, _ctx.Today);
        var qty = Crud.Number(C.T("shell:r12.crews.qty") + " " + a.Unit);
        var notes = new StackPanel { Spacing = 6 };
        _openPanel(new EditPanel(T("labour.pwPay") + " — " + a.CrewName, Ui.Stack(14, day, qty, notes), async () =>
        {
            notes.Children.Clear();
            var api = R12; if (api is null) return false;
            // Without a date the save returns false with no note added.
            if (day.Date is not { } paidOn) return false;
            // The quantity is optional: a blank or unparsable entry is sent as null and is not
            // range-checked here.
            var paid = await api.PayPieceworkAsync(a.Id, paidOn, Crud.Dec(qty)).ConfigureAwait(true);
            Done(paid, T("labour.pwPaid"));
            return paid is WriteOutcome<PieceworkAgreement>.Ok or WriteOutcome<PieceworkAgreement>.Queued;
        }));
    }
}
