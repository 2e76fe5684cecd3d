/*
 * Builds the project's measurement-sheet list. BuildAsync loads the BOQ lines and the sheets, then
 * returns either the archive view or the working view with a lead card, outcome figures and a
 * filterable table. The local functions RenderChips and ShowRows close over the fetched sheets and
 * redraw the chips and table from the _search box and the _chips set, without fetching again.
 * WithEntry reads _bin, which BuildAsync sets before building any row, to choose between the
 * restore-only menu and the full row menu. PickItemAsync lists the BOQ lines in a dialog, and
 * picking one navigates to a new sheet on that item's code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// The project's measurement sheets as a list. A lead card names the first open sheet. Outcome
/// figures count open sheets, rows this device has not synced yet, and sheets over their quantity.
/// A search box and status chips filter the table. When the server supports it, the archive has its
/// own view. A new sheet always starts by picking its BOQ item.
/// </summary>
public sealed class MeasureListPage : V5Page
{
    /// <summary>
    /// True only while the route filter is "archived" and a V6 client exists. BuildAsync sets it
    /// before building rows, and WithEntry reads it to choose the menu.
    /// </summary>
    bool _bin;

    // Attaches the row menu (open, add line, correction, archive) or, in the archive, restore.
    V5Row WithEntry(V5Row row, SheetSummary s)
    {
        // Without the V6 client, rows get no menu and no delete shortcut, only their own click.
        if (Ctx.V6Client == null) return row;
        // A summary without permissions is gated by Allowed.Unknown instead of failing.
        var a = s.Allowed ?? Allowed.Unknown;
        var name = s.Ref;
        // In the archive the single action is restore, gated by the sheet's Restore permission.
        if (_bin)
            return row with
            {
                Menu = Crud.Menu(Ctx, [new CrudAction(Crud.W("archive.restore"), () => _ = Crud.RestoreAsync<Sheet>(Ctx, name,
                    () => Ctx.V6Client!.RestoreSheetAsync(s.Id)), a.Restore)]),
                MenuLabel = $"{Crud.W("row.menu")} — {name}",
            };
        // Open carries no gate; the other actions pass a permission gate as their third argument.
        List<CrudAction> acts =
        [
            new(Crud.W("row.open"), () => Ctx.Navigate(new V5Route(Dest.Measure, P, s.Id))),
            // Add only when the actor may write to the sheet.
            new(C.T("field:sheet.addLine"), () => Ctx.Navigate(new V5Route(Dest.Measure, P, s.Id, Tab: "capture")), a.Edit),
        ];
        // Correction appears only when the permissions name a correction kind; here its action
        // shows an info toast.
        if (a.Correct.Kind != null)
            acts.Add(new(Crud.CorrectionLabel(a.Correct.Kind),
                () => Ctx.Toast(C.T("field:sheet.newCorrection"), V5Tone.Info),
                a.Correct.AsGate));
        acts.Add(CrudAction.Separator);
        // The sheet goes to the archive.
        acts.Add(new(C.T("field:rows.deleteSheet"), () => _ = ArchiveAsync(s), a.Archive, Danger: true));
        // OnDelete is set only when the Archive gate is Ok, so the delete shortcut matches the
        // menu entry; otherwise it is null.
        return row with
        {
            Menu = Crud.Menu(Ctx, acts),
            OnDelete = a.Archive.Ok ? () => _ = ArchiveAsync(s) : null,
            MenuLabel = $"{Crud.W("row.menu")} — {name}",
        };
    }
    /// <summary>
    /// Crud receives both the archive call and the matching restore call for the same sheet id.
    /// </summary>
    Task ArchiveAsync(SheetSummary s) => Crud.ArchiveAsync(Ctx, s.Ref, () => Ctx.V6Client!.ArchiveSheetAsync(s.Id),
        () => Ctx.V6Client!.RestoreSheetAsync(s.Id));

    /// <summary>
    /// Replaced on each build (see BuildAsync), so handlers and layout always belong to the current
    /// box.
    /// </summary>
    TextBox _search = new();

    public MeasureListPage(V5Context ctx) : base(ctx) { }

    /// <summary>
    /// Returns whichever box the latest build created.
    /// </summary>
    public override Control? Filter => _search;

    /// <summary>
    /// Holds the active chip keys (draft, measured, returned, over). As a field it survives
    /// rebuilds, so chips stay on after navigation back to this page instance.
    /// </summary>
    readonly HashSet<string> _chips = new(StringComparer.Ordinal);

    protected override async Task<FrameworkElement> BuildAsync()
    {
        // A fresh box for each build, keeping whatever was typed.
        _search = new TextBox { Text = _search.Text };
        // Loaded first because the lead card, the table's progress tapes and the item picker all
        // read it.
        var boq = List(await Ctx.Client.BoqAsync(P).ConfigureAwait(true));
        // With only the V5 client, an "archived" route filter still shows the live list.
        _bin = Route.Filter == "archived" && Ctx.V6Client != null;
        // Only the V6 call takes the archive flag; the V5 call always returns live sheets.
        var page = Ctx.V6Client is { } v6l ? await v6l.ProjectSheetsAsync(P, null, _bin).ConfigureAwait(true)
            : await Ctx.V5Client.ProjectSheetsAsync(P, null).ConfigureAwait(true);
        // A failed fetch yields an empty list, so the page shows the empty state rather than an
        // error.
        var sheets = Ok(page)?.Items ?? [];

        // Rows this device wrote into these sheets that the server has not yet accepted.
        var sync = Ctx.Sync;
        // SheetsUnsent also learns whether the fetch succeeded. Device rows come only from a
        // client that is an ISyncSource and are empty otherwise. It returns the unsent count and
        // whether everything is synced.
        var (unsent, synced) = SyncSummary.SheetsUnsent(Ok(page) != null, sync, Ctx.Client is ISyncSource src ? src.DeviceRows() : [], sheets.Select(s => s.Id), P);
        var needsYou = sync.NeedsYou;

        // Offer every sheet to the palette; Enter opens it the way the table's own click does.
        foreach (var s in sheets) Ctx.Offer(new PaletteItem($"sheet:{s.Id}", PaletteGroup.Sheets,
            s.ItemDesc, s.ItemCode, s.Ref, SheetWarnings.NumberKey(s.Ref), Icon: "measure"),
            () => Ctx.Navigate(new V5Route(Dest.Measure, P, s.Id)));

        // The new-sheet button is primary with the V6 client and secondary without it.
        var header = Header(C.T("field:list.title"), null, null,
            [Ui.Button(C.T("field:list.newSheet"), Ctx.V6Client == null ? V5ButtonKind.Secondary : V5ButtonKind.Primary, "capture", () => _ = PickItemAsync(boq))],
            Crumbs([(C.T("field:list.title"), null)]));
        // Registers the same item picker as the page's add action for sheets.
        OfferAdd(AddKinds.KeyOf(AddKind.Sheet), () => _ = PickItemAsync(boq));
        if (_bin)
        {
            // Archived rows show four columns and have no click action, only the restore menu from
            // WithEntry.
            var binned = sheets.Select(x => WithEntry(new V5Row([
                    Ui.Token(x.Ref, V5Style.Mono, null, true),
                    Ui.Row(8, Ui.Token(x.ItemCode, V5Style.Mono, null, false), Ui.Prose(x.ItemDesc, V5Style.Body, "TalraraV5Ink2Brush")),
                    Ui.Qty(x.Total, x.Unit, V5Style.Tabular, null, false),
                    Ui.Prose(x.MeasuredBy, V5Style.Caption, "TalraraV5Ink2Brush"),
                ], null, null),
                x)).ToList();
            // Returns early, so the archive view has no lead card, figures, search or chips. Its
            // bin chip navigates back to the "all" filter.
            return Ui.Stack(28, header,
                Crud.BinNote(null, () => Ctx.Navigate(new V5Route(Dest.Measure, P))),
                Ui.Row(8, Crud.BinChip(true, a => Ctx.Navigate(new V5Route(Dest.Measure, P, Filter: "all")))),
                binned.Count > 0
                    ? V5Parts.Table(
                        [new V5Column(C.T("field:list.cols.ref"), Width: 140),
                            new V5Column(C.T("field:list.cols.item"), Star: 2),
                            new V5Column(C.T("field:list.cols.total"), Width: 130, Numeric: true),
                            new V5Column(C.T("field:list.cols.by"), Width: 150)],
                        binned, ariaLabel: C.T("field:rows.archivedLabel"))
                    : V5Parts.Empty(C.T("field:rows.noArchived"), null, null, null, "undo"));
        }
        // The lead is the first sheet still open for work.
        var lead = sheets.FirstOrDefault(s => s.Status is "draft" or "measured");
        // Either the open-sheet card or the start card; both end in a call to action.
        FrameworkElement leadCard;
        if (lead != null)
        {
            // BOQ line matched by item code. Null when the code is absent, which the tape handles
            // with zeros.
            var def = boq.FirstOrDefault(l => l.Code == lead.ItemCode);
            // The lead reads its own sheet's figures from the server, falling back to the BOQ line.
            var sheet = Ok(await Ctx.Client.SheetAsync(lead.Id).ConfigureAwait(true));
            // Contract and variation come only from the BOQ line. Effective and executed prefer
            // the fetched sheet, then the BOQ line, then 0. For example, if SheetAsync fails,
            // Executed takes the line's Executed.
            var cap = new TapeMeter { Contract = def?.Contract ?? 0, Variation = def?.Variation ?? 0,
                Effective = sheet?.EffectiveQty ?? def?.Effective ?? 0,
                Executed = sheet?.Cumulative ?? def?.Executed ?? 0 };
            leadCard = V5Parts.Lead(C.T("field:list.lead.continue"),
                Ui.Row(12, Ui.Token(lead.Ref, V5Style.Callout, null, true), V5Page.Status(lead.Status, false)),
                Ui.Stack(12,
                    Ui.Row(8, Ui.Text(C.T("field:common.item"), V5Style.Caption, "TalraraV5Ink2Brush", wrap: true), Ui.Token(lead.ItemCode, V5Style.Caption, null, true),
                        Ui.Prose($"— {lead.ItemDesc}", V5Style.Caption, "TalraraV5Ink2Brush")),
                    Ui.Stack(2, Ui.Text(C.T("field:sheet.total"), V5Style.Caption, "TalraraV5Ink2Brush", wrap: true), Ui.Qty(lead.Total, lead.Unit, V5Style.Display, null, true)),
                    Ui.Stack(6, Ui.Row(8, Ui.Text(C.T("field:sheet.cumulative"), V5Style.Caption, "TalraraV5Ink2Brush", wrap: true),
                            Ui.Qty(sheet?.Cumulative, lead.Unit, V5Style.Tabular, lead.Over ? "TalraraV5DangerBrush" : "TalraraV5InkBrush", true),
                            Ui.Text("/", V5Style.Caption, "TalraraV5Ink3Brush", wrap: true),
                            Ui.Qty(sheet?.EffectiveQty, lead.Unit, V5Style.Tabular, "TalraraV5Ink2Brush", false)),
                        cap),
                    lead.Over ? Ui.Why(V5Tone.Bad, C.T("field:list.lead.overTitle") + " — " + C.T("field:list.lead.overText")) : null),
                [Ui.Button(C.T("field:sheet.open"), V5ButtonKind.Secondary, null, () => Ctx.Navigate(new V5Route(Dest.Measure, P, lead.Id))),
                    Ui.Button(C.T("field:list.lead.addLine"), V5ButtonKind.Primary, "capture", () => Ctx.Navigate(new V5Route(Dest.Measure, P, lead.Id, Tab: "capture")))],
                lead.Over ? V5Tone.Bad : null);
        }
        else
            leadCard = V5Parts.Lead(null, Ui.Text(C.T("field:list.lead.startTitle"), V5Style.Callout, null, true, true),
                Ui.Text(C.T("field:list.lead.startText"), V5Style.Body, "TalraraV5Ink2Brush", wrap: true),
                [Ui.Button(C.T("field:list.newSheet"), V5ButtonKind.Primary, "capture", () => _ = PickItemAsync(boq))]);

        // Counts the same statuses the lead uses, so the lead card exists exactly when this figure
        // is above zero.
        var openN = sheets.Count(s => s.Status is "draft" or "measured");
        var over = sheets.Count(s => s.Over);
        var figures = Ui.Stack(18,
            Stat(C.T("field:list.outcome.open"), Ui.Figure(openN, 0, V5Style.Figure, null, true, false, true), null),
            Stat(C.T("field:list.outcome.unsynced"), Ui.Figure(unsent, 0, V5Style.Figure, unsent > 0 ? "TalraraV5WarnBrush" : "TalraraV5InkBrush", true, false, true),
                Ui.Stack(4, synced ? Ui.Why(V5Tone.Good, C.T("field:list.outcome.allSynced")) : null, needsYou > 0 ? DecisionsLink(needsYou) : null)),
            Stat(C.T("field:list.outcome.over"), Ui.Figure(over, 0, V5Style.Figure, over > 0 ? "TalraraV5DangerBrush" : "TalraraV5InkBrush", true, false, true), null));
        // Ui.Field selects a single stacked column. Otherwise the lead takes the remaining width
        // beside an auto-sized, boxed figures panel.
        FrameworkElement right = Ui.Field ? Ui.Stack(20, leadCard, figures)
            : Ui.Columns(32, [1, 0], [leadCard, Ui.Box(figures, null, null, 0, new Thickness(8), 1)]);

        _search.PlaceholderText = C.T("field:list.search");
        _search.MaxWidth = 380;
        var tableHost = new Grid();
        var chipRow = Ui.Row(6);
        // The handler is attached to this build's box only; the previous box is dropped with its
        // handler.
        _search.TextChanged += (_, _) => ShowRows();
        // Chips are drawn before the first table pass, and both read the same _chips set.
        RenderChips();
        ShowRows();

        return Ui.Stack(28, header,
            right,
            Ui.Stack(14,
                Ui.Row(16, _search, chipRow),
                tableHost));

        void RenderChips()
        {
            // Rebuilt from scratch so every chip reflects _chips, including after the
            // clear-filters action empties it.
            chipRow.Children.Clear();
            foreach (var k in new[] { "draft", "measured", "returned", "over" })
            {
                var on = _chips.Contains(k);
                // Each toggle edits the shared set and redraws the table at once.
                var chip = new ToggleButton(C.T("field:list.chips." + k), on, v => { if (v) _chips.Add(k); else _chips.Remove(k); ShowRows(); });
                chipRow.Children.Add(chip.Element);
            }
            // The archive chip appears only where the archive can actually be fetched.
            if (Ctx.V6Client != null) chipRow.Children.Add(Crud.BinChip(false,
                _ => Ctx.Navigate(new V5Route(Dest.Measure, P, Filter: "archived"))));
        }

        void ShowRows()
        {
            // The query is normalized and split into words. Every word must occur, ordinally, in
            // the normalized ref, code, description and measurer text. Empty text gives no words,
            // so All passes every sheet.
            var q = PaletteSearch.Normalize(_search.Text);
            var words = q.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Chips combine with AND. Turning on both draft and measured therefore shows nothing,
            // because a status cannot equal both.
            var shown = sheets.Where(s =>
                words.All(w => PaletteSearch.Normalize($"{s.Ref} {s.ItemCode} {s.ItemDesc} {s.MeasuredBy}").Contains(w, StringComparison.Ordinal)) &&
                (!_chips.Contains("draft") || s.Status == "draft") &&
                (!_chips.Contains("measured") || s.Status == "measured") &&
                (!_chips.Contains("returned") || s.Returned) &&
                (!_chips.Contains("over") || s.Over)).ToList();

            // Redrawn in full on every search or chip change.
            tableHost.Children.Clear();
            // Distinguish "nothing here yet" from "your filters hide it all", and offer the way out
            // when the filters are the cause.
            if (sheets.Count == 0) tableHost.Children.Add(V5Parts.Empty(C.T("field:list.emptyTitle"), C.T("field:list.emptyText"),
                C.T("field:list.newSheet"), () => _ = PickItemAsync(boq), "measure"));
            else if (shown.Count == 0) tableHost.Children.Add(V5Parts.Empty(C.T("field:list.noMatch"), null, C.T("shell:kit.noMatch.clear"),
                () => { _chips.Clear(); _search.Text = string.Empty; RenderChips(); ShowRows(); }, "info"));
            else
            {
                var cols = new List<V5Column>
                {
                    new(C.T("field:list.cols.ref"), Width: 140),
                    new(C.T("field:list.cols.item"), Star: 2),
                    new(C.T("field:list.cols.total"), Width: 130, Numeric: true),
                    new(C.T("field:list.cols.value"), Width: 150, Numeric: true),
                    new(C.T("field:list.cols.progress"), Width: 140),
                    new(C.T("field:list.cols.status"), Width: 150),
                    new(C.T("field:list.cols.by"), Width: 150),
                    new(C.T("field:list.cols.on"), Width: 110),
                };
                // Each row is passed through WithEntry so it gets the same menus as elsewhere.
                var rows = new List<V5Row>();
                rows.AddRange(shown.Select(s =>
                {
                    // Table tapes use the BOQ line's figures only, not the sheet's own quantities;
                    // an unmatched code draws an all-zero tape.
                    var item = boq.FirstOrDefault(l => l.Code == s.ItemCode);
                    var progress = new TapeMeter { Contract = item?.Contract ?? 0, Variation = item?.Variation ?? 0, Effective = item?.Effective ?? 0, Executed = item?.Executed ?? 0, Thin = true, Width = 110 };
                    // Row tone: over takes precedence over returned, and neither gives no tone.
                    return WithEntry(new V5Row([
                    Ui.Token(s.Ref, V5Style.Mono, null, true),
                    Ui.Stack(2, Ui.Row(8, Ui.Token(s.ItemCode, V5Style.Mono, null, false), Ui.Prose(s.ItemDesc, V5Style.Body, "TalraraV5Ink2Brush")),
                        s.Node.Length > 0 ? Ui.Prose(s.Node, V5Style.Status, "TalraraV5Ink3Brush") : null),
                    Ui.Qty(s.Total, s.Unit, V5Style.Tabular, null, true),
                    Ui.Money(s.Amount, V5Style.Tabular),
                    progress,
                    Ui.Row(6, V5Page.Status(s.Status, true), s.Over ? Ui.Chip(C.T("shell:kit.status.over"), V5Tone.Bad, "warnCircle") : null,
                        s.Returned ? Ui.Chip(C.T("field:list.chips.returned"), V5Tone.Warn, "returnArrow") : null),
                    Ui.Prose(s.MeasuredBy, V5Style.Caption, "TalraraV5Ink2Brush"),
                    Ui.Day(s.MeasuredOn, V5Style.Status),
                ], () => Ctx.Navigate(new V5Route(Dest.Measure, P, s.Id)),
                    s.Over ? V5Tone.Bad : s.Returned ? V5Tone.Warn : null), s);
                }));
                // Only reached when at least one sheet passes the filters.
                tableHost.Children.Add(V5Parts.Table(cols, rows, ariaLabel: C.T("field:list.tableLabel")));
            }
        }
    }

    /// <summary>
    /// The optional third element lets a figure carry a note beneath it.
    /// </summary>
    static FrameworkElement Stat(string label, FrameworkElement figure, FrameworkElement? why) =>
        Ui.Stack(2, Ui.Text(label, V5Style.Caption, "TalraraV5Ink2Brush", wrap: true), figure, why);

    // The decisions link carries its figure next to the label.
    Microsoft.UI.Xaml.Controls.HyperlinkButton DecisionsLink(int n)
    {
        // The count sits beside the label in the warning brush.
        var b = Ui.Figure(n, 0, V5Style.Caption, "TalraraV5WarnBrush", true, false, true);
        var l = new Microsoft.UI.Xaml.Controls.HyperlinkButton { Content = Ui.Row(6, Ui.Text(C.T("shell:r8.field.decisions"), V5Style.Caption, "TalraraV5ActionStrongBrush",
            true, false), b), Padding = new Thickness(0) };
        // The accessible name spells out label and count, formatted invariantly, because the
        // visual figure is a separate element.
        AutomationProperties.SetName(l, C.T("shell:r8.field.decisions") + " " + n.ToString(System.Globalization.CultureInfo.InvariantCulture));
        // Opens the sync destination, where the open decisions are handled.
        l.Click += (_, _) => Ctx.Navigate(new V5Route(Dest.Sync, null));
        return l;
    }

    // Pick the item BEFORE creating the sheet: each row shows the item, its effective and executed
    // quantities, and the tape the new sheet will be measured against.
    async Task PickItemAsync(IReadOnlyList<BoqLine> boq)
    {
        // One row per BOQ line. An empty BOQ gives an empty dialog with only the close button.
        var body = new StackPanel { Spacing = 2 };
        // Declared before the rows so their click closures can capture it. It is assigned before
        // ShowAsync, so the Hide call finds the dialog.
        ContentDialog? d = null;
        foreach (var line in boq)
            body.Children.Add(V5Parts.ListRow("boq",
                Ui.Row(8, Ui.Token(line.Code, V5Style.Mono, null, true), Ui.Prose(line.Desc, V5Style.Mono, null)),
                null,
                Ui.Row(6, Ui.Text(C.T("field:picker.effective"), V5Style.Status, "TalraraV5Ink2Brush", wrap: true),
                    Ui.Qty(line.Effective, line.UnitText, V5Style.Status, null, false),
                    Ui.Text("·", V5Style.Status, "TalraraV5Ink3Brush", wrap: true),
                    Ui.Text(C.T("field:picker.executed"), V5Style.Status, "TalraraV5Ink2Brush", wrap: true),
                    Ui.Qty(line.Executed, line.UnitText, V5Style.Status, null, false)),
                null,
                new TapeMeter { Contract = line.Contract, Variation = line.Variation, Effective = line.Effective,
                    Executed = line.Executed, Thin = true, Width = 120 },
                () =>
                {
                    // The dialog is closed before navigating to the new sheet on that item code.
                    d?.Hide();
                    Ctx.Navigate(SheetStart.NewOn(P, line.Code));
                }));
        // The list scrolls past 460 pixels so long BOQs keep the dialog bounded.
        d = V5Dialogs.Make(Ctx, C.T("field:picker.title"), new ScrollViewer { Content = body, MaxHeight = 460 });
        d.CloseButtonText = C.T("field:common.close");
        // Completes when the dialog closes, whether by the close button or by picking a line.
        await d.ShowAsync();
    }
}
