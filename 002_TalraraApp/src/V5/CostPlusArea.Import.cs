/*
 * Builds the cost-plus import screen from the local import session for `_p`. With no session or no
 * importer it shows an empty state offering a pick; otherwise it lays out the header, banners,
 * totals, column mapping, a paper-receipts checkbox and a rows table. Column help is filled
 * asynchronously into a panel that is placed before it loads. The rows table and blocked note are
 * drawn by `ImportView` into two host controls. `Filters` and `Pager` change the session's
 * `ProblemsOnly` and `Page` and then call the redraw callback they are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;
using Button = Microsoft.UI.Xaml.Controls.Button;
using CheckBox = Microsoft.UI.Xaml.Controls.CheckBox;
using Orientation = Microsoft.UI.Xaml.Controls.Orientation;
using V5Design = Talrara.Design.V5.Ui;

namespace Talrara.App.V5;

public sealed partial class CostPlusArea
{
    private FrameworkElement Import()
    {
        // The ledger crumb navigates back to expenses; the current title crumb has no action.
        var crumbs = V5Page.Crumbs((R("ledgerTitle"), () => Go("expenses")), (I("title"), null));
        // Column help is fetched while the screen is drawn, into the placeholder it hands back: a failure or an
        // older server leaves it empty and the screen is unchanged.
        var columnHelp = new StackPanel { Spacing = 6 };
        _ = FillColumnsHelpAsync(columnHelp);
        var s = CostImportSessions.Of(_p);
        // Both a session and an importer are needed for the full screen. When `MayImport` is
        // false, the pick label and its handler are both null, so the empty state shows no action.
        if (s is null || Importer is null)
        {
            // No local session: the screen offers a pick instead of inventing rows.
            return V5Design.Stack(24,
                Head(I("title"), null, null, null, crumbs),
                V5Design.Prose(I("lead"), V5Style.Body, "TalraraV5Ink2Brush", false),
                columnHelp,
                V5Parts.Empty(I("noSession"), I("noSessionText"),
                    MayImport ? I("pick") : null, MayImport ? Pick : null, "list"));
        }

        var paper = new CheckBox { Content = C.T("shell:r12.import.paper") };
        // The initial state is set before the handlers are attached, so the checkbox starts from
        // the stored flag without calling `Add` again on load; the flag lives in `PaperReceipts`
        // keyed by `_p` rather than on this control.
        paper.IsChecked = PaperReceipts.Contains(_p);
        AutomationProperties.SetName(paper, C.T("shell:r12.import.paper"));
        paper.Checked += (_, __) => PaperReceipts.Add(_p);
        paper.Unchecked += (_, __) => PaperReceipts.Remove(_p);

        var pv = s.Selection.Preview;
        var t = pv.Totals;
        var commit = V5Design.Button(I("commitVerb"), V5ButtonKind.Primary, "check");
        // The paper flag is read when commit is clicked, not when the screen is drawn, so toggling
        // the checkbox after load still reaches the commit; the commit sends the session's own
        // preview (its file hash) and kept rows.
        commit.Click += async (_, __) => await CommitAsync(s, commit);
        // These hosts are fixed slots in the layout below; stretch alignment lets whatever is
        // drawn into them take the full width.
        var blockedHost = new ContentControl { HorizontalContentAlignment = HorizontalAlignment.Stretch };
        var rowsHost = new ContentControl { HorizontalContentAlignment = HorizontalAlignment.Stretch };
        // Draws both hosts once before the layout is built: the rows table into rowsHost, the
        // blocked or nothing-kept note into blockedHost. The false argument matches the value
        // Filter passes after changing the filter, as opposed to true from the pager.
        new ImportView { area = this, s = s, commit = commit, rowsHost = rowsHost, blockedHost = blockedHost }.Render(false);

        // A header row above zero is shown as its number (for example 3); zero shows the
        // positional label instead. The skipped-rows slot appears only when rows were skipped. The
        // object cast gives both branches of the first conditional a common type.
        var meta = Meta(
            pv.FileName,
            pv.SheetName,
            pv.HeaderRow > 0
                ? Slot(I("headerRow"), "n", V5Design.Figure(pv.HeaderRow, 0, V5Style.Caption, "TalraraV5Ink2Brush", false, false, false))
                : (object)I("positional"),
            pv.SkippedRows > 0
                ? Slot(I("skipped"), "n", V5Design.Figure(pv.SkippedRows, 0, V5Style.Caption, "TalraraV5Ink2Brush", false, false, true))
                : null);

        // The forgotten-session banner takes precedence: a refusal message is shown only when the
        // session is not forgotten. The offline banner is independent of both.
        List<UIElement> main =
        [
            Head(I("title"),
                 [V5Design.Button(I("pickAnother"), V5ButtonKind.Ghost, "list", Pick),
                  commit],
                 null, meta, crumbs),
            s.Forgotten
                ? V5Parts.Banner(V5Tone.Warn, I("forgottenTitle"), I("forgottenText"), null, new[] { V5Design.Button(I("reread"), V5ButtonKind.Primary, "list", Pick, true) }, "warnCircle")
                : (!string.IsNullOrEmpty(s.Refusal) ? V5Parts.Banner(V5Tone.Danger, I("refusedTitle"), s.Refusal, null, null, "warnCircle") : null),
            _ctx.Online ? null : V5Parts.Banner(V5Tone.Warn, I("needsConnection"), I("needsConnectionText"), null, null, "offline"),
            Totals(t),
            blockedHost,
            !pv.MayDecideNonReimbursable && pv.Rows.Any(r => r.NonReimbursable)
                ? V5Parts.Banner(V5Tone.Info, I("nonReimbursable"), I("questionText"), null, null, "info") : null,
            Columns(pv),
            V5Design.Stack(4, paper, V5Design.Text(C.T("shell:r12.import.paperHint"), V5Style.Caption, "TalraraV5Ink3Brush")),
            V5Design.Text(I("statementsNote"), V5Style.Caption, "TalraraV5Ink3Brush"),
            rowsHost
        ];
        return V5Design.Stack(20, main.ToArray());
    }

    /// <summary>The ledger’s columns, whether each is required, and the headers that satisfy them.</summary>
    private async Task FillColumnsHelpAsync(StackPanel host)
    {
        // The method returns quietly when the client lacks the ledger-columns call, when the read
        // is not `Ok`, or when the list is null or empty. `ConfigureAwait(true)` keeps the
        // continuation on the UI context, which the `Children.Add` calls below need.
        if (_cp is not IR12DataClient r12
            || await r12.LedgerColumnsAsync().ConfigureAwait(true) is not ReadOutcome<IReadOnlyList<CpLedgerColumn>>.Ok columns
            || columns.Value is not { Count: > 0 })
            return;
        host.Children.Add(V5Design.Text(C.T("shell:r12.import.columns"), V5Style.CaptionStrong, "TalraraV5Ink2Brush", true));
        // Each column gets its label (emphasised when required), a required or optional chip, and
        // at most its first four accepted headers joined with an Arabic comma.
        foreach (var c in columns.Value)
            host.Children.Add(V5Design.Row(6,
                V5Design.Text(c.Label, V5Style.Body, "TalraraV5InkBrush", c.Required),
                V5Design.Chip(C.T(c.Required ? "shell:r12.import.required" : "shell:r12.import.optional"), c.Required ? V5Tone.Actual : V5Tone.Neutral),
                V5Design.Prose(string.Join("، ", c.Headers.Take(4)), V5Style.Caption, "TalraraV5Ink3Brush", false)));
    }

    private static FrameworkElement Totals(CostImportTotals t)
    {
        // When `Fee` has a value, the fee row carries the fee base as its note; without a fee,
        // only the fee base is listed, as its own row.
        var ledger = new List<LedgerItem>
        {
            new(I("totals.iqd"), V5Design.Money(t.Iqd, V5Style.Figure, null, true, 0, "د.ع", false),
                V5Design.Text(I("totals.note"), V5Style.Caption, "TalraraV5Ink2Brush"), emphasis: true),
            new(I("totals.importable"), V5Design.Figure(t.Importable, 0, V5Style.FigureSmall, null, true, false, true),
                V5Design.Row(4, V5Design.Text(I("totals.rows"), V5Style.Caption, "TalraraV5Ink2Brush"), V5Design.Figure(t.Rows, 0, V5Style.Caption, "TalraraV5Ink2Brush", false, false, true))),
            new(I("totals.reimbursable"), V5Design.Money(t.Reimbursable, V5Style.FigureSmall), null),
            t.Fee is { } fee
                ? new(I("totals.fee"), V5Design.Money(fee, V5Style.FigureSmall), V5Design.Row(4, V5Design.Text(I("totals.feeBase"), V5Style.Caption, "TalraraV5Ink2Brush"), V5Design.Money(t.FeeBase, V5Style.Caption, "TalraraV5Ink2Brush", false, 0, "د.ع", false)), null)
                : new(I("totals.feeBase"), V5Design.Money(t.FeeBase, V5Style.FigureSmall), null)
        };
        return V5Design.Stack(10,
            V5Parts.Ledger(ledger),
            // Row counts, not amounts, so they sit in their own row.
            V5Design.Row(16,
                Pair(I("totals.blocked"), V5Design.Figure(t.Blocked, 0, V5Style.CaptionStrong, t.Blocked > 0 ? "TalraraV5DangerBrush" : null, true, false, true)),
                Pair(I("totals.warnings"), V5Design.Figure(t.Warnings, 0, V5Style.CaptionStrong, t.Warnings > 0 ? "TalraraV5WarnBrush" : null, true, false, true)),
                t.AlreadyImported > 0 ? Pair(I("totals.already"), V5Design.Figure(t.AlreadyImported, 0, V5Style.CaptionStrong, null, true, false, true)) : null));
    }

    private static FrameworkElement Columns(CostImportPreview pv)
    {
        var strip = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        // Sorting by `Index` keeps the chips in the sheet's column order, whatever order the
        // preview lists them in.
        foreach (var c in pv.Columns.OrderBy(c => c.Index))
        {
            // A field with a known translation key shows the translated text; otherwise the raw
            // field name is shown.
            var field = CostPlusImportModel.FieldKey(c.Field) is { } k ? C.T(k) : c.Field;
            // Header "Amount" mapped to a field shown as "Cost" gives "Amount ← Cost"; an empty
            // header, or one equal to the field text, shows the field alone.
            var label = c.Header.Length > 0 && c.Header != field ? $"{c.Header} ← {field}" : field;
            strip.Children.Add(V5Design.Chip(label, V5Tone.Neutral, "check"));
        }
        // Long sheets: the row scrolls sideways.
        var scroll = new ScrollViewer
        {
            Content = strip,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
            HorizontalScrollMode = ScrollMode.Auto,
            VerticalScrollMode = ScrollMode.Disabled
        };
        return V5Design.Stack(6, V5Design.Text(I("columns"), V5Style.CaptionStrong, "TalraraV5Ink2Brush", true), scroll);
    }

    /// <summary>
    /// Exactly one of the two toggles starts active, chosen by `s.ProblemsOnly`.
    /// </summary>
    private static FrameworkElement Filters(CostImportSession s, Action<bool> redraw) => V5Design.Row(8,
        new ToggleButton(I("filter.all"), !s.ProblemsOnly, _ => Filter(s, false, redraw)).Element,
        new ToggleButton(I("filter.problems"), s.ProblemsOnly, _ => Filter(s, true, redraw)).Element);

    private static void Filter(CostImportSession s, bool problemsOnly, Action<bool> redraw)
    {
        // Choosing the filter that is already active does nothing, so the current page is not
        // reset.
        if (s.ProblemsOnly == problemsOnly)
            return;
        s.ProblemsOnly = problemsOnly;
        // The filtered row set can have a different number of pages, so paging restarts from the
        // first page.
        s.Page = 0;
        redraw(false);
    }

    /// <summary>Previous/next pager with a “rows from–to of total” label; none when there is a single page.</summary>
    private static FrameworkElement? Pager(CostImportSession s, CostImportPageView view, Action<bool> redraw)
    {
        // With one page or none, no pager is shown.
        if (view.Pages <= 1)
            return null;
        // The new page is computed from the page the view actually showed, and the buttons are
        // disabled at either end through `HasPrevious` and `HasNext`.
        var prev = V5Design.Button(I("page.previous"), V5ButtonKind.Ghost, null, () => { s.Page = view.Page - 1; redraw(true); }, true);
        prev.IsEnabled = view.HasPrevious;
        var next = V5Design.Button(I("page.next"), V5ButtonKind.Ghost, null, () => { s.Page = view.Page + 1; redraw(true); }, true);
        next.IsEnabled = view.HasNext;
        // The label reads as rows From–To of Total, for example 26–50 of 120; it is centred
        // vertically between the two buttons.
        var label = V5Design.Row(4,
            V5Design.Text(I("page.rows"), V5Style.CaptionStrong, "TalraraV5Ink2Brush", nums: false),
            V5Design.Figure(view.From, 0, V5Style.CaptionStrong, "TalraraV5Ink2Brush", true, false, false),
            V5Design.Text("–", V5Style.CaptionStrong, "TalraraV5Ink3Brush", nums: false),
            V5Design.Figure(view.To, 0, V5Style.CaptionStrong, "TalraraV5Ink2Brush", true, false, false),
            V5Design.Text(I("page.of"), V5Style.CaptionStrong, "TalraraV5Ink2Brush", nums: false),
            V5Design.Figure(view.Total, 0, V5Style.CaptionStrong, "TalraraV5Ink2Brush", true, false, true));
        label.VerticalAlignment = VerticalAlignment.Center;
        return V5Design.Row(12, prev, label, next);
    }
}
