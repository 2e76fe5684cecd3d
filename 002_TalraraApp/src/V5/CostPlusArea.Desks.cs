/*
 * Builds the cost-plus area's desks: the statements list, one statement, the owner's float
 * deposits and the final account. Each desk awaits one read, from `_cp` or, for the final account,
 * from `R12`, and falls back to `State(read)` when the outcome is not `Ok` or, for the lists,
 * holds no entries. Otherwise it lays out columns and rows into a `V5Parts.Table` or pairs of
 * figures under `Head`. Buttons start async flows and discard their tasks, and `IsClient` hides
 * the engineer's verbs.
 */
using Microsoft.UI.Xaml;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>The desks the area's routes open: the statements and one statement, the owner's float
/// deposits, and the final account.</summary>
public sealed partial class CostPlusArea
{
    /// <summary>The project's statements, each opening its own desk; the engineer's side issues the next.</summary>
    private async Task<FrameworkElement> StatementsAsync()
    {
        // `ConfigureAwait(true)` resumes on the captured UI context, where the WinUI elements
        // built below must be created.
        var read = await _cp.CostStatementsAsync(_p).ConfigureAwait(true);
        // The client's side gets a head with no actions. Any other seat gets the emit verb, which
        // first asks for the closing day.
        var head = Head(T("statements.title"), IsClient ? null
            : [Ui.Button(T("statements.emit"), V5ButtonKind.Secondary, null, () => _ = EmitStatementAsync(), true)]);
        // A failed read and an `Ok` with zero statements both go through `State(read)`, with the
        // head still shown above.
        if (read is not ReadOutcome<IReadOnlyList<CostStatementSummary>>.Ok { Value.Count: > 0 } ok)
            return Ui.Stack(24, head, State(read));
        // Four columns: the number, the period (taking twice the fill), the status chip, and the
        // total due headed with the dinar sign.
        var cols = new[]
        {
            new V5Column("#", 56),
            new V5Column(T("statements.periodTo"), Fill: 2),
            new V5Column(T("detail.status"), 150),
            new V5Column(T("statement.totalDue") + " د.ع", 150, true),
        };
        // A row's action opens that statement's own desk by id through a route whose filter
        // carries the id.
        var rows = ok.Value.Select(s => new V5Row(
        [
            Ui.Figure(s.No, style: V5Style.Label, tabular: true),
            Meta(s.PeriodFrom, s.PeriodTo),
            StatementChip(s.Status, s.StatusText),
            Ui.Figure(s.TotalDue, style: V5Style.Numeral),
        ], () => OpenStatement(s.Id)));
        return Ui.Stack(24, head, V5Parts.Table(cols, rows, label: T("statements.title")));
    }

    /// <summary>Pick the statement's closing day, then draft it.</summary>
    private async Task EmitStatementAsync()
    {
        // A null from the window dialog means no day was chosen, so no draft is made.
        if (await StatementWindowAsync().ConfigureAwait(true) is { } to) await DraftStatementAsync(to).ConfigureAwait(true);
    }

    /// <summary>One statement on its desk: its period, figures and lines, and its verbs where allowed.</summary>
    private async Task<FrameworkElement> StatementAsync(string statementId)
    {
        var read = await _cp.CostStatementAsync(statementId).ConfigureAwait(true);
        // When the statement can't be read, the desk falls back to the generic statements title,
        // since there is no number to put in its own title.
        if (read is not ReadOutcome<CostStatement>.Ok { Value: var s })
            return Ui.Stack(24, Head(T("statements.title")), State(read));
        var cols = new[]
        {
            new V5Column("#", 56),
            new V5Column(T("capture.description"), Fill: 2),
            new V5Column(T("capture.day"), 120),
            new V5Column(T("capture.amount") + " د.ع", 150, true),
        };
        var rows = s.Lines.Select(l => new V5Row(
        [
            Ui.Figure(l.No, style: V5Style.Label, tabular: true),
            Ui.Stack(2, Ui.Prose(l.Description, V5Style.Label), Meta(l.CategoryLabel, l.Supplier)),
            Ui.Day(l.OccurredOn),
            Ui.Figure(l.Iqd, style: V5Style.Numeral),
        ]));
        // Each verb appears only where `s.Allowed` grants it. A questioned statement swaps submit
        // for resubmit and gains reply only when `R12` is present.
        return Ui.Stack(24,
            Head(T("statement.title").Replace("{n}", No(s.No), StringComparison.Ordinal),
            [
                // A questioned statement goes again through resubmit where the client serves it.
                .. s.Allowed.Submit
                    ? [Ui.Button(T(s.Status == "questioned" && R12 is not null ? "statement.resubmit" : "statement.submit"), V5ButtonKind.Primary, null, () => _ = SubmitStmt(s), true)]
                    : Array.Empty<FrameworkElement>(),
                .. s.Allowed.Reply && s.Status == "questioned" && R12 is not null
                    ? [Ui.Button(T("statement.reply"), V5ButtonKind.Secondary, null, () => _ = CommentStmt(s, true), true)]
                    : Array.Empty<FrameworkElement>(),
                .. s.Allowed.Question
                    ? [Ui.Button(T("statement.question"), V5ButtonKind.Secondary, null, () => _ = CommentStmt(s, false), true)]
                    : Array.Empty<FrameworkElement>(),
                .. s.Allowed.Approve
                    ? [Ui.Button(T("statement.approveConfirm"), V5ButtonKind.Secondary, "check", () => _ = ApproveStmt(s), true)]
                    : Array.Empty<FrameworkElement>(),
            ]),
            Meta(s.PeriodFrom, s.PeriodTo, StatementChip(s.Status, null), s.SelfApproved ? SelfApprovedChip() : null),
            Pair(T("statements.payable"), Ui.Money(s.Totals.PayableCost, V5Style.Figure)),
            Pair(T("kpi.fee.consultant"), Ui.Money(s.Totals.PeriodFee, V5Style.Figure)),
            Pair(T("statement.totalDue"), Ui.Money(s.Totals.TotalDue, V5Style.MoneyLg)),
            V5Parts.Table(cols, rows, label: T("statements.title")));
    }

    /// <summary>
    /// The model's tone word picks the chip colour, and an unknown word gets neutral. Without
    /// server text the chip shows the raw status code.
    /// </summary>
    private static FrameworkElement StatementChip(string status, string? text) =>
        Ui.Chip(text ?? status, CostPlusModel.Tone(status) switch
        {
            "ok" => V5Tone.Good,
            "warn" => V5Tone.Warn,
            "info" => V5Tone.Running,
            _ => V5Tone.Neutral,
        });

    /// <summary>The owner's float deposits, each reversible once by a booking against it, and a
    /// payment to record against each approved statement.</summary>
    private async Task<FrameworkElement> FundingAsync()
    {
        var read = await _cp.CostFloatAsync(_p).ConfigureAwait(true);
        var head = Head(T("float.title"));
        // The client's side skips the statements read entirely. Other seats read the statements
        // after the float, and `CostPlusModel.Payable` picks those a payment can be recorded
        // against.
        var payable = IsClient ? [] : CostPlusModel.Payable(V5Page.List(await _cp.CostStatementsAsync(_p).ConfigureAwait(true)));
        var pay = Ui.Stack(8, [.. payable.Select(s => Ui.Row(16,
            Ui.Text(T("statement.title").Replace("{n}", No(s.No), StringComparison.Ordinal), V5Style.Label),
            Ui.Money(s.TotalDue, V5Style.Label),
            Ui.Button(T("float.pay"), V5ButtonKind.Secondary, null, () => _ = PayStatementAsync(s), true)))]);
        // The payment strip stays on screen even when the float read failed or holds no deposits.
        if (read is not ReadOutcome<CostFloat>.Ok { Value.Entries.Count: > 0 } ok)
            return Ui.Stack(24, head, pay, State(read));
        var cols = new[]
        {
            new V5Column(T("float.date"), 120),
            new V5Column(T("capture.note"), Fill: 2),
            new V5Column(T("float.amount") + " د.ع", 150, true),
            new V5Column("", 120),
        };
        // The reverse verb appears only off the client's side and only while `ReverseFunding`
        // gives a non-null result for today. Otherwise the cell shows a dash.
        var rows = ok.Value.Entries.Select(e => new V5Row(
        [
            Ui.Day(e.ReceivedOn),
            Meta(e.Reference, e.RecordedBy),
            Ui.Figure(e.Iqd, style: V5Style.Numeral, sign: true),
            !IsClient && CostPlusModel.ReverseFunding(e, _ctx.Today) is not null
                ? Ui.Button(T("float.reverse"), V5ButtonKind.Ghost, null, () => _ = ReverseFundingAsync(e), true)
                : Ui.Text("—", V5Style.Body, "TalraraV5Ink3Brush"),
        ]));
        return Ui.Stack(24, head, pay, V5Parts.Table(cols, rows, label: T("float.title")));
    }

    /// <summary>The final account: its figures and what stops it, prepared by the engineer's side and signed by each party.</summary>
    private async Task<FrameworkElement> FinalAsync()
    {
        // Without the `R12` client the final account can't be read, so the desk shows its help as
        // an info empty state.
        if (R12 is not { } api) return Ui.Stack(24, Head(T("final.title")), V5Parts.Empty(T("final.help"), null, null, null, "info"));
        var read = await api.CpFinalAccountAsync(_p).ConfigureAwait(true);
        if (read is not ReadOutcome<CpFinalAccount>.Ok { Value: var f })
            return Ui.Stack(24, Head(T("final.title")), State(read));
        // Prepare is offered to the engineer's side only while the account is open and unsigned by
        // the engineer. Each blocker is listed as a warning above the totals.
        return Ui.Stack(24,
        [
            Head(T("final.title"),
            [
                .. !IsClient && !f.Closed && f.EngineerSignedAt is null
                    ? [Ui.Button(T("final.prepare"), V5ButtonKind.Secondary, null, () => _ = PrepareCpFinalAsync(f.HandoverItems), true)]
                    : Array.Empty<FrameworkElement>(),
                .. f.Allowed.Sign
                    ? [Ui.Button(T("final.signConfirm"), V5ButtonKind.Primary, "check", () => _ = SignFinalAccountAsync(f.Id), true)]
                    : Array.Empty<FrameworkElement>(),
            ]),
            Ui.Prose(T("final.help")),
            .. f.Blockers.Select(b => Ui.Why(V5Tone.Warn, b)),
            Pair(T("final.totalCost"), Ui.Money(f.TotalCost, V5Style.Figure)),
            Pair(T("final.totalFee"), Ui.Money(f.TotalFee, V5Style.Figure)),
            Pair(f.BalanceText, Ui.Money(f.Balance, V5Style.MoneyLg)),
            Meta(f.EngineerSignedBy, f.EngineerSignedAt, f.OwnerSignedBy, f.OwnerSignedAt),
        ]);
    }
}
