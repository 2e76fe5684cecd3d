/*
 * Builds two views of the cost-plus area: the review table for a pending cost import, and the
 * ledger of saved cost lines. RowsTable draws one page of the session's preview rows, with a keep
 * checkbox per row and a notes row of chips and reasons; RowNotes, FigureChip and Count build
 * those smaller parts. CommitAsync sends the kept rows to the importer. On success it ends the
 * session and moves to expenses; on failure it stores the refusal, and sometimes a row to focus,
 * on the session and asks for a redraw. The session object carries FocusRow, Page, ProblemsOnly,
 * Committing, Refusal and Forgotten from one call and redraw to the next. LedgerAsync reads cost
 * lines filtered by the route's status or archive bin and lays them out as a table.
 */
using System.Globalization;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Graphics;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.System;
using Windows.UI;
using Windows.UI.Core;

namespace Talrara.App.V5;

public sealed partial class CostPlusArea
{
    /// <summary>Rows table with its paging and filter (spec/ui-restructuring/80 §3.1).</summary>
    private static FrameworkElement RowsTable(CostImportSession s, Action sync, Action<bool> redraw)
    {
        // The problems-only filter would hide a focus row that has no problem, so the filter is
        // turned off before paging.
        var preview = s.Selection.Preview;
        if (s.FocusRow is int focus && preview.Rows.FirstOrDefault(r => r.Row == focus) is { } target && !CostPlusImportModel.HasProblem(target)) s.ProblemsOnly = false;

        // The page that paging settles on is written back to the session, so the next redraw
        // starts from that page and not from the one that was asked for.
        var page = CostImportPaging.Of(s.Selection, s.ProblemsOnly, s.Page, s.FocusRow);
        s.Page = page.Page;
        var rows = page.Rows;

        // The filters stay above the empty state so the user can widen the filter again.
        if (rows.Count == 0) return Ui.Stack(gap: 12, Filters(s, redraw), V5Parts.Empty(I("noRows"), icon: "checkCircle"));

        FrameworkElement? focusCell = null;
        var body = new List<V5Row>(rows.Count);
        foreach (var r in rows)
        {
            var tone = CostPlusImportModel.Tone(r);
            var kept = s.Selection.IsKept(r.Row);
            var keep = new CheckBox { IsChecked = kept, IsEnabled = CostImportSelection.Selectable(r), MinWidth = 0, Padding = new Thickness(0), VerticalAlignment = VerticalAlignment.Center };
            AutomationProperties.SetName(keep, I("keepRow").Replace("{n}", r.Row.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal));
            // Each handler captures this row's number, and every toggle updates the selection and
            // then calls sync.
            var rowNo = r.Row;
            keep.Checked += (_, _) => { s.Selection.Set(rowNo, true); sync(); };
            keep.Unchecked += (_, _) => { s.Selection.Set(rowNo, false); sync(); };

            // Rows that are already imported get dimmer ink. The focus row's figure is kept so it
            // can be scrolled into view once it loads.
            var figure = Ui.Figure(r.Row, 0, V5Style.BodyStrong, tone == CostImportTone.Imported ? "TalraraV5Ink3Brush" : null);
            if (s.FocusRow == r.Row) focusCell = figure;

            var kind = C.T(CostPlusImportModel.KindKey(r.Kind));
            // The fee cell shows ✓ when the fee applies, a dash when it does not, and nothing when
            // that is unknown. A clash means both the expected and the actual value are known and
            // they differ, and it is drawn bold in the danger brush.
            var fee = r.FeeApplies is bool yes ? (yes ? "✓" : "—") : null;
            var clash = r.FeeExpected is not null && r.FeeApplies is not null && r.FeeExpected != r.FeeApplies;

            // Cells follow the column order below. Amounts are dimmed when the row is
            // non-reimbursable or imported; negative amounts use the ok brush. Only Warn and
            // Blocked rows get a row tone.
            body.Add(new V5Row(
            [
                keep, figure,
                CostPlusImportModel.Day(r.Date) is { } day ? Ui.Day(day, V5Style.Overline) : Ui.Text(I("dateUnread"), V5Style.Overline, "TalraraV5DangerBrush", bold: true),
                Ui.Prose(r.BudgetLabel ?? r.Phase ?? I("phaseNone"), V5Style.Overline, r.BudgetId is null ? "TalraraV5Ink3Brush" : "TalraraV5Ink2Brush"),
                Ui.Stack(2,
                    Ui.Text(kind, V5Style.Overline, null, true, true), Ui.Prose(r.CategoryLabel ?? I("general"), V5Style.Caption, "TalraraV5Ink2Brush")),
                Ui.Prose(r.Item ?? string.Empty, V5Style.Overline, r.NonReimbursable ? "TalraraV5Ink2Brush" : "TalraraV5InkBrush"),
                Ui.Money(r.Iqd, V5Style.Body, r.NonReimbursable || tone == CostImportTone.Imported ? "TalraraV5Ink3Brush" : r.Iqd < 0 ? "TalraraV5OkBrush" : null, tone != CostImportTone.Imported, unit: "د.ع"),
                Ui.Text(fee ?? string.Empty, V5Style.Overline, clash ? "TalraraV5DangerBrush" : "TalraraV5Ink2Brush", clash, true),
                Ui.Stack(2,
                    Ui.Prose(r.Supplier ?? string.Empty, V5Style.Overline),
                    r.InvoiceNo is { Length: > 0 } inv ? Ui.Prose(inv, V5Style.Caption, "TalraraV5Ink2Brush") : null),
            ],
            null,
            tone switch
            {
                CostImportTone.Warn => V5Tone.Warn,
                CostImportTone.Blocked => V5Tone.Danger,
                _ => null,
            },
            notes: RowNotes(r, preview.MayDecideNonReimbursable),
            emphasis: s.FocusRow == r.Row));
        }

        // The zero-width columns take a share of the free space by their Fill ratio.
        var table = V5Parts.Table(
        [
            new V5Column(I("col.keep"), 64), new V5Column(I("col.row"), 56), new V5Column(I("col.date"), 108),
            new V5Column(I("col.phase"), Width: 0, Fill: .9), new V5Column(I("col.kind"), Width: 0, Fill: .9),
            new V5Column(I("col.item"), Width: 0, Fill: 1.3),
            new V5Column(I("col.amount") + " د.ع", 150, Right: true), new V5Column(I("col.fee"), 64),
            new V5Column(I("col.supplier"), Width: 0, Fill: .9),
        ], body, null, I("title"));

        // FocusRow is cleared after this render, so the jump to it happens only once. The scroll
        // waits for Loaded because the cell must be in the visual tree first; the ratio 0.3 places
        // it about a third of the way down.
        s.FocusRow = null;
        if (focusCell is not null) focusCell.Loaded += (_, _) => focusCell.StartBringIntoView(new BringIntoViewOptions
        {
            VerticalAlignmentRatio = 0.3, AnimationDesired = true,
        });
        return Ui.Stack(gap: 12, Filters(s, redraw), Pager(s, page, redraw), table, Pager(s, page, redraw));
    }

    /// <summary>A row's notes: its chips, then why. Nothing to say → no notes row.</summary>
    private static FrameworkElement? RowNotes(CostImportRow r, bool mayDecide)
    {
        // Entries that do not apply stay null. A corrected row number wins over a corrected line
        // number. The question chip appears only when the preview may not decide non-reimbursable
        // rows itself.
        var kinds = new List<UIElement?>
        {
            r.ImportedLineNo is int imported ? FigureChip(I("imported"), imported, V5Tone.Neutral) : null,
            r.DuplicateOfRow is int dupRow ? FigureChip(I("dupRow"), dupRow, V5Tone.Warn) : null,
            r.DuplicateOfLineNo is int dupLine ? FigureChip(I("dupLine"), dupLine, V5Tone.Warn) : null,
            r.CorrectsRow is int correctsRow ? FigureChip(I("correctsRow"), correctsRow, V5Tone.Info)
                : r.CorrectsLineNo is int correctsLine ? FigureChip(I("correctsLine"), correctsLine, V5Tone.Info) : null,
            r.NonReimbursable ? Ui.Chip(I("nonReimbursable"), V5Tone.Warn, "info", true) : null,
            r.NonReimbursable && !mayDecide ? Ui.Chip(I("nonReimbursableQuestion"), V5Tone.Info, "clock", true) : null,
        };
        var (errs, warns) = CostPlusImportModel.Group(r);
        // With no chip, no error and no warning, it returns null, so the row gets no notes row at
        // all.
        if (!kinds.Any(m => m is not null) && errs.Count == 0 && warns.Count == 0) return null;

        var box = Ui.Stack(4);
        if (kinds.Any(m => m is not null)) box.Children.Add(Ui.Row(6, kinds.ToArray()));
        // Errors are listed before warnings.
        foreach (var i in errs) box.Children.Add(Ui.Why(V5Tone.Danger, i.Message));
        foreach (var i in warns) box.Children.Add(Ui.Why(V5Tone.Warn, i.Message));
        return box;
    }

    /// <summary>A chip with the figure placed where the template's <c>{n}</c> stands.</summary>
    private static Border FigureChip(string template, int n, V5Tone tone)
    {
        var (fg, bg) = Ui.ToneKeys(tone);
        // The template is split at its first {n} only: "A {n} B" gives "A", the figure, then "B".
        // A template without {n} gives one part, so the figure follows the text.
        var parts = template.Split("{n}", 2);
        var row = Ui.Row(4,
            parts[0].Trim().Length > 0 ? Ui.Text(parts[0].Trim(), V5Style.Caption, fg, true) : null,
            Ui.Figure(n, 0, V5Style.Caption, fg, true),
            parts.Length > 1 && parts[1].Trim().Length > 0 ? Ui.Text(parts[1].Trim(), V5Style.Caption, fg, true) : null);
        row.VerticalAlignment = VerticalAlignment.Center;
        // The chip gets a border in the foreground colour only under the field theme.
        var chip = Ui.Box(row, bg, Ui.FieldTheme ? fg : null, TokensV5.Radius.Pill, new Thickness(7, 1, 7, 1), 1);
        chip.HorizontalAlignment = HorizontalAlignment.Left;
        chip.VerticalAlignment = VerticalAlignment.Center;
        return chip;
    }

    /// <summary>Label, figure and the rest of a counted form; the figure only when the form holds it.</summary>
    private static Microsoft.UI.Xaml.Controls.StackPanel Count(string form, long n, V5Style style, string? brush)
    {
        // Split reports the text before the figure, whether a figure follows, and the text after
        // it; empty parts are dropped.
        var (before, followed, after) = ArabicPlural.Split(form);
        return Ui.Row(4,
            before.Length > 0 ? Ui.Text(before, style, brush, true) : null,
            followed ? Ui.Figure(n, 0, style, brush, true, false, true) : null,
            after.Length > 0 ? Ui.Text(after, style, brush, true) : null);
    }

    /// <summary>The line count's plural category.</summary>
    private static string LinesCategory(long n) => ArabicPlural.Category(n).ToString().ToLowerInvariant();

    private async Task CommitAsync(CostImportSession s, Button button)
    {
        // Returns silently while a commit is running, when nothing can be committed, or when there
        // is no importer. When offline it shows a warning and changes no state.
        if (s.Committing || !s.Selection.CanCommit || Importer is not { } importer) return;
        if (!_ctx.Online) { _ctx.Toast(I("needsConnection") + " — " + I("needsConnectionText"), V5Tone.Warn); return; }

        // The flag and the disabled button stop a second submit. The flag is reset in finally,
        // even if the call throws, but the button is not re-enabled here.
        s.Committing = true;
        button.IsEnabled = false;
        _ctx.Toast(I("committing"), V5Tone.Info);

        var p = s.Selection.Preview;
        WriteOutcome<CostImportResult> outcome;
        try { outcome = await importer.CommitCostImportAsync(_p, p.FileSha, p.FileName, s.Selection.Kept(), PaperReceipts.Contains(_p)).ConfigureAwait(true); }
        finally { s.Committing = false; }

        if (outcome is WriteOutcome<CostImportResult>.Ok ok)
        {
            // The session is ended before the move to expenses. The project reload is started and
            // not awaited.
            CostImportSessions.End(_p);
            _ctx.Toast(Done(ok.Value), ok.Value.Created > 0 ? V5Tone.Ok : V5Tone.Info);
            Go("expenses");
            _ = _ctx.ReloadProjectsAsync(true);
            return;
        }

        // For an Error outcome this uses its Message if not empty, or else Title plus " — Text"
        // when Text is present. Any other failed outcome is worded by Crud.Failure.
        s.Refusal = outcome is WriteOutcome<CostImportResult>.Error err ? (err.Value.Message is { Length: > 0 } m ? m : err.Value.Title + (err.Value.Text.Length > 0 ? " — " + err.Value.Text : string.Empty)) : Crud.Failure(outcome);
        s.Forgotten = CostPlusImportModel.PreviewForgotten(outcome);
        // If the preview still stands and the error refers to a row, that row becomes the focus,
        // so the refreshed table pages to it and highlights it.
        if (!s.Forgotten && outcome is WriteOutcome<CostImportResult>.Error e2 && e2.Value is { } re && CostPlusImportModel.RowOfRef(re.Ref) is { } focus) s.FocusRow = focus;
        _ctx.Refresh();
    }

    private static string Done(CostImportResult r)
    {
        string Lines(int n) => C.T(ArabicPlural.Key("expenses", n)).Replace("{n}", n.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal);
        // When nothing was created the result is doneNothing, whatever AlreadyImported holds. With
        // Created 3 and AlreadyImported 2, the "done" text for 3 lines is followed by " · " and
        // the "doneAgain" text for 2 lines.
        if (r.Created == 0) return I("doneNothing");
        var s = I("done").Replace("{what}", Lines(r.Created), StringComparison.Ordinal);
        return r.AlreadyImported <= 0 ? s : s + " · " + I("doneAgain").Replace("{what}", Lines(r.AlreadyImported), StringComparison.Ordinal);
    }

    /// <summary>The cost ledger.</summary>
    private async Task<FrameworkElement> LedgerAsync()
    {
        // Only "archived" opens the bin. A status filter is applied only when the route filter
        // names one of Statuses; any other value reads lines without a status filter.
        var bin = Route.Filter == "archived";
        var wanted = Route.Filter;
        var status = wanted is not null && Statuses.Contains(wanted) ? wanted : null;
        var read = await _cp.CostLinesAsync(_p, status is null ? null : new CostLineQuery(Status: status), archived: bin).ConfigureAwait(true);
        // A failed read gives an empty list here; the failure is shown below through State.
        IReadOnlyList<CostLine> lines = read is ReadOutcome<IReadOnlyList<CostLine>>.Ok ok ? ok.Value : [];

        // Clients cannot add lines, so no add action is offered to them or shown in the header.
        if (!IsClient) _offerAdd(AddKey, () => _ = OpenCaptureAsync());

        var header = Head(R("ledgerTitle"), IsClient ? null :
            [
                ..ImportActions(),
                Crud.Add(_ctx, T("lines.noun"), () => _ = OpenCaptureAsync()),
            ]);
        var chips = Ui.Row(8);
        var view = new LinesView { area = this, chips = chips, lines = lines };
        // The chips are "all", one per status, and then the bin chip.
        view.Set(null, T("lines.all"));
        foreach (var name in Statuses) view.Set(name, T("lines.status." + name));
        chips.Children.Add(Crud.BinChip(bin, view.ShowArchived));

        if (lines.Count == 0)
        {
            // Filtered and empty keeps its own sentence.
            bool emptyAll = status is null && !bin;
            // An Ok or Empty read gets the empty state, with separate wording when a status or the
            // bin is filtering. Any other read outcome is shown by State.
            return Ui.Stack(24, header, Ui.Prose(R("ledgerLead"), V5Style.Overline, "TalraraV5Ink2Brush"), chips,
                read is ReadOutcome<IReadOnlyList<CostLine>>.Ok or ReadOutcome<IReadOnlyList<CostLine>>.Empty
                    ? V5Parts.Empty(emptyAll ? T("lines.emptyTitle") : T("lines.emptyFiltered"), emptyAll ? T("lines.emptyText") : null, icon: "info")
                    : State(read, null));
        }

        var columns = new[]
        {
            new V5Column("#", Ui.Field ? 60 : 48),
            new V5Column(T("capture.date") + " · " + R("kind"), Ui.Field ? 136 : 112),
            new V5Column(T("capture.description"), Width: 0, Fill: 1.3, MinWidth: 120),
            new V5Column(R("phase"), Width: 0, Fill: .9),
            new V5Column(T("capture.amount") + " د.ع", 150, Right: true),
            new V5Column(R("feeApplies"), 80),
            new V5Column(T("detail.status"), 150),
        };
        var rows = new List<V5Row>();
        rows.AddRange(lines.Select(view.LineRow));

        var table = V5Parts.Table(columns, rows, null, R("ledgerTitle"));
        // The bin note appears only in the archive view, and it links back to the expenses route.
        return Ui.Stack(24, header, Ui.Prose(R("ledgerLead"), V5Style.Overline, "TalraraV5Ink2Brush"), chips, bin ? Crud.BinNote(null, () => Go("expenses")) : null, table);
    }
}
