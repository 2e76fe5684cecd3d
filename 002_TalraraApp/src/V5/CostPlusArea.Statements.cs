/*
 * Drives a cost statement through approval, submission or resubmission, questioning and replies,
 * records a payment against an approved statement, archives a cost line with a chosen reason, and
 * builds the budget section. Each action opens a dialog, stops unless the primary button was
 * chosen, calls `_cp` (or `R12` on the paths that use it), and passes the outcome and a success
 * message to `Done`. The budget section reads `_cp.CostBudgetAsync` once. With no rows it shows an
 * empty or state view; otherwise it builds a per-phase table plus a ledger that compares the phase
 * sum with the project's recorded cost-plus budget.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Talrara.App.Data;
using Talrara.Design.V5;

using static Talrara.App.V5.V5Dialogs;

namespace Talrara.App.V5;

/// <summary>
/// قسم «التكاليف المتزايدة»: اعتماد الكشوف، أرشفة بنود الكلفة، وقسم الميزانية.
/// </summary>
public sealed partial class CostPlusArea
{
    /// <summary>اعتماد الكشف بعد تأكيد يعرض المبلغ المستحق.</summary>
    private async Task ApproveStmt(CostStatement s)
    {
        var dlg = V5Dialogs.Make(_ctx, T("statement.approveTitle").Replace("{n}", No(s.No), StringComparison.Ordinal),
            Ui.Stack(12, Ui.Prose(T("statement.approveText")), Pair(T("statement.totalDue"),
                Ui.Money(s.Totals.TotalDue, V5Style.BodyStrong))));
        dlg.PrimaryButtonText = T("statement.approveConfirm");
        dlg.CloseButtonText = T("common.cancel");
        // Close is the default button, so pressing Enter cancels instead of approving.
        dlg.DefaultButton = ContentDialogButton.Close;
        var go = await dlg.ShowAsync();
        if (go != ContentDialogResult.Primary) return;
        // ConfigureAwait(true) resumes on the captured context before `Done` runs.
        var r = await _cp.ApproveCostStatementAsync(s.Id).ConfigureAwait(true);
        Done(r, T("statement.approved"));
    }

    /// <summary>تقديم الكشف، أو إعادة تقديمه بعد الاستفسار حيث يخدمها العميل.</summary>
    private async Task SubmitStmt(CostStatement s)
    {
        // Resubmission is chosen only when the status is exactly "questioned" and `R12` is
        // non-null. Every other case, including a questioned statement with no `R12`, goes through
        // the plain submit.
        var r = s.Status == "questioned" && R12 is { } r12
            ? await r12.ResubmitCostStatementAsync(s.Id).ConfigureAwait(true)
            : await _cp.SubmitCostStatementAsync(s.Id).ConfigureAwait(true);
        Done(r, T("statement.submitted"));
    }

    /// <summary>استفسار صاحب العمل عن الكشف، أو رد المقاول على استفساره، بتعليق.</summary>
    private async Task CommentStmt(CostStatement s, bool reply)
    {
        // The comment text is trimmed before sending, and an empty comment is not refused here.
        var box = Crud.Text(T("statement.comment"), null, true, null);
        var dlg = V5Dialogs.Make(_ctx, T(reply ? "statement.replyTitle" : "statement.questionTitle").Replace("{n}", No(s.No), StringComparison.Ordinal), box);
        dlg.PrimaryButtonText = T(reply ? "statement.reply" : "statement.question");
        dlg.CloseButtonText = T("common.cancel");
        dlg.DefaultButton = ContentDialogButton.Close;
        if (await dlg.ShowAsync() != ContentDialogResult.Primary) return;
        // The reply path requires `R12` to be non-null. A question always goes through `_cp`.
        var r = reply ? await R12!.ReplyCostStatementAsync(s.Id, box.Text.Trim()).ConfigureAwait(true)
            : await _cp.QuestionCostStatementAsync(s.Id, box.Text.Trim()).ConfigureAwait(true);
        Done(r, T(reply ? "statement.replied" : "statement.questioned"));
    }

    /// <summary>دفعة مقابل كشف معتمد: المبلغ المستحق واليوم، تُسجَّل في حساب المالك.</summary>
    private async Task PayStatementAsync(CostStatementSummary s)
    {
        // The amount is prefilled with the statement's TotalDue and the day defaults to today.
        var amount = Crud.Number(T("float.amount"), s.TotalDue, null);
        var day = Crud.Date(T("float.date"), _ctx.Today, _ctx.Today);
        var notes = new StackPanel();
        var dlg = V5Dialogs.Make(_ctx, T("float.payTitle").Replace("{n}", No(s.No), StringComparison.Ordinal), Ui.Stack(12, amount, day, notes));
        dlg.PrimaryButtonText = T("float.pay");
        dlg.CloseButtonText = T("common.cancel");
        dlg.DefaultButton = ContentDialogButton.Close;
        // As in capture: an amount of 0 or less is refused with a note and the dialog stays open.
        dlg.PrimaryButtonClick += (_, e) =>
        {
            // The pattern matches both a positive amount and a null one, so either lets the dialog
            // close. For example, 0 or -5 cancels the close and shows the note, while 100 closes
            // normally.
            if (Crud.Dec(amount) is not <= 0) return;
            e.Cancel = true;
            // Clearing first keeps repeated clicks from stacking notes.
            notes.Children.Clear();
            notes.Children.Add(Crud.Note(V5Tone.Danger, T("capture.amountPositive")));
        };
        if (await dlg.ShowAsync() != ContentDialogResult.Primary) return;
        // Both a parsed amount and a date are required. If either is missing, nothing is recorded,
        // for example when the box held unparseable text.
        if (Crud.Dec(amount) is not { } amt || day.Date is not { } on) return;
        // `PayAgainst` builds the funding entry from the summary, amount and day, and it is
        // recorded against project `_p`.
        Done(await _cp.RecordFundingAsync(_p, CostPlusModel.PayAgainst(s, amt, on)).ConfigureAwait(true), T("float.paid"));
    }

    /// <summary>أرشفة بند الكلفة — بسبب يُختار من قائمة: نسخة مكررة / خطأ إدخال / أخرى.</summary>
    private async Task Archive(CostLine l)
    {
        string reason = T("detail.archiveReason");
        // There are three reason keys, each paired with its localized label, and "duplicate" is
        // preselected.
        var box = Crud.Choice(reason, [.. new[] { "duplicate", "mistake", "other" }.Select(k => (k,
            T("detail.archiveReasons." + k)))], "duplicate");
        var dlg = V5Dialogs.Make(_ctx, T("detail.archiveTitle").Replace("{n}", No(l.No), StringComparison.Ordinal),
            Ui.Stack(12, Ui.Prose(T("detail.archiveText")), box));
        dlg.PrimaryButtonText = T("detail.archiveConfirm");
        dlg.CloseButtonText = T("common.cancel");
        dlg.DefaultButton = ContentDialogButton.Close;
        var go = await dlg.ShowAsync();
        if (go != ContentDialogResult.Primary) return;
        // The localized label text, not the key, is sent as the reason. If the selection is not a
        // `ComboBoxItem` with string content, the localized "other" label is used.
        string picked = (box.SelectedItem as ComboBoxItem)?.Content as string
                        ?? T("detail.archiveReasons.other");
        var r = await _cp.ArchiveCostLineAsync(l.Id, picked).ConfigureAwait(true);
        Done(r, T("detail.archived").Replace("{n}", No(l.No), StringComparison.Ordinal));
    }

    /// <summary>قسم الميزانية — لكل طور: الميزانية والفعلى والمتبقى والتجاوز ونسبته والتوقّع،
    /// مع مقارنة المجموع بميزانية المشروع المسجّلة.</summary>
    private async Task<FrameworkElement> BudgetSection()
    {
        var r = await _cp.CostBudgetAsync(_p).ConfigureAwait(true);
        var head = Head(T("controls.budget"));
        // الترويسة تبقى ظاهرة حتى حين لا بنود.

        var budget = (r as ReadOutcome<CostBudget>.Ok)?.Value;
        // No rows covers a null budget, a null row list, and an empty one. Ok or Empty shows the
        // empty message, and any other outcome is rendered by `State(r)`.
        if (budget?.Rows is not { Count: > 0 })
            return Ui.Stack(24, head,
                r is ReadOutcome<CostBudget>.Ok or ReadOutcome<CostBudget>.Empty
                    ? V5Parts.Empty(T("controls.budgetEmpty"), null, null, null, "info")
                    : State(r));
        // This brush key colours overrun figures only in rows flagged OverBudget.
        const string fSale = "TalraraV5DangerBrush"; // لون الإنذار

        // There are seven columns, matching the seven cells in each row and the seven footer cells
        // below.
        var cols = new[]
        {
            new V5Column(R("phase"), 0, Fill: 2), // الطور
            new V5Column(T("controls.budgetAmount") + " د.ع", 150, true),
            new V5Column(T("controls.budgetActual") + " د.ع", 150, true),
            new V5Column(T("controls.budgetRemaining") + " د.ع", 140, true),
            new V5Column(R("overrun") + " د.ع", 140, true),
            new V5Column(R("overrunPct"), 110, true),
            new V5Column(T("controls.budgetForecast") + " د.ع", 150, true)
        };
        var rows = budget.Rows.Select(row =>
        {
            // `Overrun` yields the excess and an optional percentage. An excess of zero or less
            // shows a dash in both cells, and the percentage also needs a value to appear.
            var (exc, pct) = CostPlusModel.Overrun(row);
            // A null colour leaves the figure in its default brush.
            string col = row.OverBudget ? fSale : null;
            return new V5Row(new FrameworkElement[]
            {
                Ui.Stack(2, Ui.Prose(row.Label, V5Style.Body, null), row.OverBudget ? Ui.Why(V5Tone.Critical, T("controls.budgetOver")) : null),
                Ui.Figure(row.Amount),
                Ui.Figure(row.Actual, 0, V5Style.Figure, null, true),
                Ui.Figure(row.Remaining),
                exc > 0 ? Ui.Figure(exc, 0, V5Style.Figure, col, true, true) : Ui.Text("—", V5Style.Body, "TalraraV5Ink3Brush"), // صفر = لا إنذار
                pct.HasValue && exc > 0 ? Ui.Pct(pct, 2, V5Style.Figure, col, true, true) : Ui.Text("—", V5Style.Body, "TalraraV5Ink3Brush"),
                Ui.Figure(row.Forecast)
            }, tone: row.OverBudget ? V5Tone.Critical : null);
        }).ToList();
        // The footer totals only budget, actual and forecast; remaining, overrun and percentage
        // are left blank.
        var grid = V5Parts.Table(cols, rows,
            foot: new FrameworkElement[] { Ui.Text(T("controls.total"), V5Style.BodyStrong, null, true), Ui.Figure(budget.Total, 0, V5Style.Figure, null, true),
                          Ui.Figure(budget.Actual, 0, V5Style.Figure, null, true), Ui.Text(""), Ui.Text(""), Ui.Text(""),
                          Ui.Figure(budget.Forecast, 0, V5Style.Figure, null, true) },
            head: R("budgetByPhase"));

        // This is null when the project is not in the context or has no cost-plus budget, and then
        // the ledger shows only the phase sum.
        var project = _ctx.Projects.FirstOrDefault(x => x.Id == _p)?.CostPlusBudget;
        // When the recorded budget differs from the phase sum, for example 500 against 480, it is
        // shown in the warning brush with a "differs" caption. Unbudgeted actual cost is listed
        // only when nonzero.
        return Ui.Stack(24, head,
            Ui.Prose(T("setup.budgetLead")),
            V5Parts.Ledger(new[] { new LedgerItem(C.T("shell:r12.cost.budgetSum"),
                Ui.Money(budget.Total, V5Style.Title), null, null) }
                .Concat(project is { } pb ? new[]
                {
                    new LedgerItem(C.T("shell:r12.cost.budgetControl"),
                    Ui.Money(pb, V5Style.Title, pb != budget.Total ? "TalraraV5WarnBrush" : null, false),
                    pb != budget.Total ? Ui.Text(C.T("shell:r12.cost.budgetDiffers"), V5Style.Caption, "TalraraV5WarnBrush") : null)
                } : Array.Empty<LedgerItem>()).ToArray()),
            V5Parts.Section(R("budgetByPhase"), grid),
            budget.UnbudgetedActual != 0 ? Pair(T("controls.unbudgeted"),
                Ui.Money(budget.UnbudgetedActual, V5Style.Figure, "TalraraV5WarnBrush")) : null);
    }
}
