/*
 * Builds the project rates screens. With no code in the route, it lists the bill-of-quantities
 * lines with their rates. With a code, it reads that line's saved rate analysis and shows it one
 * of three ways: a cost waterfall, a supplier-quotes table or a lump-sum check. Beside it sits a
 * make-versus-buy panel for a chosen volume. The selected tab and the volume live in instance
 * fields; each picker writes its field and then asks the context to refresh. When a V6 client is
 * present and the analysis is not locked, a side-panel editor builds a draft, merging any one-shot
 * hand-off left in the static slot for the same code; the nested RowEditor maps one cost row's
 * controls to and from a draft row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;

using static Talrara.Design.V5.Ui;
using ColumnsFit = Talrara.Design.V5.V5Parts.Columns;

namespace Talrara.App.V5;

/// <summary><c>/projects/:id/rates</c> and
/// <c>/projects/:id/rates/:code</c>, the rate-analysis waterfall, comparison
/// tab (Materials/Transport/Labour/Plant/Subcontract) and the make-versus-buy
/// worksheet with its tornado chart.</summary>
public sealed class RatesPage : V5Page
{
    /// <summary>
    /// The route's tab picks the starting mode; without one the page opens on the waterfall. Any
    /// value other than "supplied" or "lump" also falls through to the waterfall in BuildAsync.
    /// </summary>
    public RatesPage(V5Context ctx) : base(ctx) { _mode = ctx.Route.Tab ?? "analysis"; }

    private string _mode = "analysis";
    /// <summary>
    /// Make-versus-buy volume, kept as one of the segmented keys "60", "185" or "400". It must
    /// round-trip through invariant ToString and decimal.Parse: 185m prints as "185", which matches
    /// a segment key, so the picker shows it as selected.
    /// </summary>
    private decimal _volume = 185m;

    /// <summary>The one building-block page
    /// (اللبنة الواحدة): a rate analysis is built where there is nothing
    /// to read back, on the same route the indirect cost's pool uses.</summary>
    private const string EditorKey = "rate-analysis";
    /// <summary>
    /// The edit-start menu action in WithAnalysisMenu passes this key as the last argument of
    /// V5Route.
    /// </summary>
    public const string EditorAddKey = EditorKey;

    /// <summary>The rate analysis's hand-off. The
    /// quotations workspace carries the rate behind a priced line: it opens this
    /// page with the code, and the saved rate resolves through the same
    /// read the single-session hand-off reads. One-shot, code-keyed.</summary>
    private static (string Code, IReadOnlyList<BuildupLine> Lines, RateMixRef? Mix, IReadOnlyList<string> Missing)? s_handOff;

    /// <summary>
    /// Overwrites whatever was waiting in the single static slot; only the most recent hand-off
    /// survives until a matching TakeHandOff.
    /// </summary>
    public static void HandOff(string code, IReadOnlyList<BuildupLine> lines, RateMixRef mix,
        IReadOnlyList<string> missing) =>
        s_handOff = (code, lines, mix, missing);

    /// <summary>
    /// Returns the hand-off only for the code it was stored under. For example, HandOff("A", …)
    /// followed by TakeHandOff("B") yields null and leaves the slot intact; a later
    /// TakeHandOff("A") returns it and empties the slot.
    /// </summary>
    private static (IReadOnlyList<BuildupLine> Lines, RateMixRef? Mix, IReadOnlyList<string> Missing)? TakeHandOff(string code)
    {
        var h = s_handOff;
        if (h is null || h.Value.Code != code) return null;
        // Clearing the slot makes the hand-off one-shot: reopening the editor for the same code
        // starts from the saved or empty analysis instead.
        s_handOff = null;
        return (h.Value.Lines, h.Value.Mix, h.Value.Missing);
    }

    /// <summary>
    /// Adds the row's overflow menu with "open" and "start editing" entries. Both capture the
    /// line's code rather than the row object.
    /// </summary>
    private V5Row WithAnalysisMenu(V5Row row, BoqLine l)
    {
        // Without a V6 client there is nowhere to save, so list rows get no menu and stay plain
        // navigation rows.
        if (Ctx.V6Client is null) return row;
        var code = l.Code;
        return row with
        {
            Menu = Crud.Menu(Ctx,
            [
                new CrudAction(Crud.W("row.open"),
                    () => Ctx.Navigate(new V5Route(Dest.Rates, P, Code: code)), null, false),
                new CrudAction(C.T("pricing:rate.edit.start"),
                    () => Ctx.Navigate(new V5Route(Dest.Rates, P, null, null, code, null, false, null, null, EditorAddKey)), null, false),
            ]),
            MenuLabel = C.T("pricing:rate.crumb", ("code", code)),
        };
    }

    /// <summary>
    /// Loads the bill of quantities first, because both the list view and the per-code header need
    /// its lines. It then splits on whether the route carries a code.
    /// </summary>
    protected override async Task<FrameworkElement> BuildAsync()
    {
        var boq = await Ctx.Client.BoqAsync(P).ConfigureAwait(true);
        var lines = List(boq);
        var code = Route.Code;

        // List view: one row per BOQ line, each clicking through to that line's analysis route.
        if (code is null)
        {
            var header = Header(C.T("pricing:rates.title"), null,
                Prose(C.T("pricing:rates.lead"), V5Style.Body, "TalraraV5Ink2Brush"),
                crumbs: Crumbs((C.T("pricing:rates.title"), null)));
            // An empty BOQ leaves nothing to price, so the empty state's action leads to the BOQ
            // page instead.
            if (lines.Count == 0)
                return Stack(28,
                    header,
                    V5Parts.Empty(C.T("pricing:rates.emptyTitle"), C.T("pricing:rates.emptyText"),
                        C.T("contract:wbs.openBoq"), () => Ctx.Navigate(new V5Route(Dest.Boq, P)), "info"));

            // Rates are shown to two decimals here; the analysis waterfall rounds to whole units.
            return Stack(28,
                header,
                V5Parts.Table(new V5Column[]
                {
                    new(C.T("pricing:rates.code"), 80, fr: 1.0),
                    new(C.T("pricing:rates.desc"), fr: 2.0),
                    new(C.T("pricing:rates.unit"), 70),
                    new(C.T("pricing:rates.rate") + " د.ع", 200, right: true),
                    new(string.Empty, 140),
                },
                [
                    .. lines.Select(l => WithAnalysisMenu(new V5Row([
                        Token(l.Code, V5Style.BodyStrong, null, true),
                        Prose(l.Desc, V5Style.Body),
                        Text(l.UnitText, V5Style.Label, "TalraraV5Ink2Brush"),
                        Figure(l.Rate, 2, V5Style.Tabular, null, true),
                        Text(C.T("pricing:rates.open"), V5Style.Label, "TalraraV5ActionStrongBrush", bold: true),
                    ], () => Ctx.Navigate(new V5Route(Dest.Rates, P, Code: l.Code))), l)),
                ],
                label: C.T("pricing:rates.tableLabel")));
        }

        // Null when the code is not in the BOQ. The header then drops its description and
        // tender-rate strip, and the editor works with an empty item unit.
        var line = lines.FirstOrDefault(l => l.Code == code);
        // `/rates/:code` with no saved analysis. This
        // is not the unresolvable-code case: the line exists, the analysis
        // for it is what is missing, so the sheet is the builder's (building
        // block) and returning to the rates reads as the way out.
        var readOutcome = await Ctx.Client.RateAnalysisAsync(P, code).ConfigureAwait(true);
        // Only an Ok outcome yields an analysis; Empty, Denied, Error and any other outcome leave
        // it null.
        var analysis = (readOutcome as ReadOutcome<RateAnalysis>.Ok)?.Value;

        // The editor is offered where the analysis reads back or is empty
        // and carries no lock.
        var canEdit = Ctx.V6Client is not null && readOutcome is ReadOutcome<RateAnalysis>.Ok or ReadOutcome<RateAnalysis>.Empty
            && analysis?.Lock is null;
        // canEdit needs three things: a V6 client, an Ok or Empty read, and no lock. An Empty read
        // passes the lock test because the null analysis has no Lock.
        if (canEdit)
            OfferAdd(EditorKey, () => OpenEditor(code, line, analysis));

        // The "edit" button appears only when an analysis exists. With nothing saved, the
        // NoAnalysis empty state carries the start action instead.
        var head = Header(C.T("pricing:rate.title", ("code", code)), null,
            line is null ? null : Row(8,
                Prose(line.Desc, V5Style.Label, "TalraraV5Ink2Brush"),
                Text("·", V5Style.Label, "TalraraV5Ink3Brush"),
                Slotted(C.T("pricing:rate.tenderRate"), "rate",
                    Money(line.Rate, V5Style.Label, null, false, 2), "TalraraV5Ink2Brush", V5Style.Label)),
            // A restating save
            // corrects the same rate; creation is omitted past any save.
            canEdit && analysis is { }
                ? new FrameworkElement[] { Button(C.T("pricing:rate.edit.enter"), Talrara.Design.V5.V5ButtonKind.Secondary, icon: "edit",
                      onClick: () => OpenEditor(code, line, analysis)) }
                : null,
            Crumbs((C.T("pricing:rates.title"), () => Ctx.Navigate(new V5Route(Dest.Rates, P))),
                   (C.T("pricing:rate.crumb", ("code", code)), null)));

        // Denied and Error reads get the shared state view. Empty, and any other outcome without a
        // value, get the builder's empty sheet.
        if (analysis is null) return readOutcome switch
        {
            ReadOutcome<RateAnalysis>.Denied or ReadOutcome<RateAnalysis>.Error => Stack(28, head, StateOf(readOutcome)),
            _ => Stack(28, head, NoAnalysis(code, line)),
        };

        var r = analysis;
        // Shown after the unit price as "/ unit". It is an empty string when the code is missing
        // from the BOQ.
        var unit = line?.UnitText ?? string.Empty;

        // "RateAnalysis.Line" — the tender rate with the gap against it.
        var hero = Stack(4,
            Text(C.T("pricing:rate.heroLabel"), V5Style.Label, "TalraraV5Ink2Brush", bold: true),
            Row(8,
                Money(r.UnitPrice, V5Style.Display, null, true, 0),
                Text("/ " + unit, V5Style.Strong, "TalraraV5Ink2Brush")),
            Text(C.T("pricing:rate.heroNote"), V5Style.Small, "TalraraV5Ink2Brush"),
            r.TenderGapPct is { } gap
                ? Row(6,
                    Text(C.T("shell:r6.field.rate.gap"), V5Style.Label, "TalraraV5Ink2Brush"),
                    Pct(gap, 1, V5Style.Label, gap < 0 ? "TalraraV5WarnBrush" : "TalraraV5InkBrush",
                        true, gap > 0),
                    r.TenderRate is { } tender
                        ? Row(2,
                            Text("(", V5Style.Small, "TalraraV5Ink2Brush"),
                            Money(tender, V5Style.Small, "TalraraV5Ink2Brush", false, tender == decimal.Truncate(tender) ? 0 : 2),
                            Text(")", V5Style.Small, "TalraraV5Ink2Brush"))
                        : null)
                : null);

        // The lock and the breach each add their own banner, independently, so both can show at
        // once.
        var banners = new List<UIElement>();
        if (r.Lock is { } rateLock) banners.Add(Locked(rateLock));
        if (r.Breach is { } breach) banners.Add(Limit(breach));

        // Selecting a tab only stores the key and asks the context to refresh; the content below
        // is chosen from _mode.
        var modes = V5Overlays.Segmented(C.T("pricing:rate.modes.label"),
            new[] { ("analysis", C.T("pricing:rate.modes.analysis")),
                    ("supplied", C.T("pricing:rate.modes.supplied")),
                    ("lump", C.T("pricing:rate.modes.lump")) },
            _mode, v => { _mode = v; Ctx.Refresh(); });
        // The tab strip sits beside its paragraph rather than stretching to the
        // column's full width.
        modes.MaxWidth = 420; modes.HorizontalAlignment = HorizontalAlignment.Left;

        // Fetched for every tab, because both the "supplied" tab and the right-hand
        // make-versus-buy panel read it, at the current _volume.
        var made = Ok(await Ctx.Client.MakeVsBuyAsync(P, code, _volume).ConfigureAwait(true));
        // Any mode other than "supplied" or "lump" renders the waterfall.
        FrameworkElement columnContent = _mode switch
        {
            "supplied" => Quotes(made),
            "lump" => Lump(r),
            _ => Waterfall(r),
        };

        // The hint text's key is built from the mode string, so each tab key needs a matching
        // "…Hint" entry.
        var left = Stack(24, hero,
            Stack(12, [.. banners]),
            Stack(8, modes, Text(C.T("pricing:rate.modes." + _mode + "Hint"), V5Style.Small, "TalraraV5Ink2Brush", wrap: true)),
            columnContent);

        // The breakdown sits beside the analysis it read, not after the whole
        // column.
        // `made` is null exactly when the source says nothing back.
        var right = made is null ? (FrameworkElement)new Border() : MakeBuy(made, code);
        // In Field layout the two panels stack vertically. Otherwise they sit side by side, with
        // the make-versus-buy panel fixed at 380 wide.
        return Stack(28,
            head,
            Field
                ? Stack(28, left, right)
                : Columns(32, [1, 0], ColumnsFit.RateAnalysis, left, Sized(right, 380)));
    }

    /// <summary>
    /// Fixes the element's width and pins it to the top left so the column layout cannot stretch
    /// it.
    /// </summary>
    private static FrameworkElement Sized(FrameworkElement e, double w)
    {
        e.Width = w;
        e.VerticalAlignment = VerticalAlignment.Top;
        e.HorizontalAlignment = HorizontalAlignment.Left;
        return e;
    }

    // ---- the waterfall table ---------------------------

    private static FrameworkElement Waterfall(RateAnalysis r)
    {
        // The scale for every bar. The floor of 1 avoids dividing by zero or by a negative unit
        // price.
        var full = Math.Max(1m, r.UnitPrice);
        // Each row stores where its bar starts (From) and its length (Amount). Materials, waste,
        // labour and plant stack end to end. Direct and before-profit restart at 0 as full-length
        // subtotals, and overhead and profit begin at the subtotal they add to.
        var rows = new (string Label, FrameworkElement? Pct, decimal From, decimal Amount, bool Emphasis)[]
        {
            (C.T("pricing:rate.waterfall.materials"), null, 0, r.MaterialsTotal, false),
            (C.T("pricing:rate.waterfall.waste", ("pct", string.Empty)).Trim(), Pct(r.Pct.WastePct, 0, V5Style.Small, "TalraraV5Ink2Brush"), r.MaterialsTotal, r.Waste, false),
            (C.T("pricing:rate.waterfall.labour"), null, r.MaterialsTotal + r.Waste, r.LabourTotal, false),
            (C.T("pricing:rate.waterfall.plant"), null, r.MaterialsTotal + r.Waste + r.LabourTotal, r.PlantTotal, false),
            (C.T("pricing:rate.waterfall.direct"), null, 0, r.Direct, true),
            (C.T("pricing:rate.waterfall.overhead", ("pct", string.Empty)).Trim(), Pct(r.Pct.OverheadPct, 0, V5Style.Small, "TalraraV5Ink2Brush"), r.Direct, r.Overhead, false),
            (C.T("pricing:rate.waterfall.beforeProfit"), null, 0, r.BeforeProfit, true),
            (C.T("pricing:rate.waterfall.profit", ("pct", string.Empty)).Trim(), Pct(r.Pct.ProfitPct, 0, V5Style.Small, "TalraraV5Ink2Brush"), r.BeforeProfit, r.Profit, false),
        };

        // The bars are part of the column — attached beside the label and the
        // figure — rather than stacked above them, which is what pushed the
        // upper rows off a 1080 px view.
        var table = new List<V5Row>();
        // Each bar is a three-column star grid: empty lead, the bar itself, then the empty
        // remainder.
        foreach (var row in rows)
        {
            var trackGrid = new Grid { Height = 10, VerticalAlignment = VerticalAlignment.Center };
            // Example: with UnitPrice 1000, materials 400 and waste 20, the waste row gets start
            // 0.4 and extent 0.02. Its remainder column is then 0.58.
            var start = (double)(row.From / full);
            // The 0.002 floor keeps a zero-amount row visible as a sliver.
            var extent = Math.Max(0.002, (double)(row.Amount / full));
            // The 0.0001 floors keep each star width positive, including a remainder that start
            // plus extent would push below zero.
            trackGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(0.0001, start), GridUnitType.Star) });
            trackGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(extent, GridUnitType.Star) });
            trackGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(0.0001, 1 - start - extent), GridUnitType.Star) });
            // The emphasised subtotal rows take the strong line brush; the additive steps take the
            // action brush.
            var bar = new Border { Background = B(row.Emphasis ? "TalraraV5LineStrongBrush" : "TalraraV5ActionBrush"), CornerRadius = new CornerRadius(2) };
            Grid.SetColumn(bar, 1);
            trackGrid.Children.Add(bar);
            table.Add(new V5Row([
                Row(6, Text(row.Label, row.Emphasis ? V5Style.BodyStrong : V5Style.Body,
                    "TalraraV5InkBrush", bold: row.Emphasis), row.Pct),
                trackGrid,
                Figure(row.Amount, 0, row.Emphasis ? V5Style.BodyStrong : V5Style.Tabular, null, row.Emphasis),
            ]));
        }

        // The footer repeats the unit price in title style beneath the steps.
        return V5Parts.Table(
            new V5Column[]
            {
                new(C.T("pricing:rate.waterfall.label"), fr: 1.2),
                new(string.Empty, fr: 1.6),
                new("د.ع", 150, right: true),
            },
            table,
            new FrameworkElement?[]
            {
                Text(C.T("pricing:rate.waterfall.unitPrice"), V5Style.BodyStrong, bold: true),
                null,
                Figure(r.UnitPrice, 0, V5Style.Title, null, true),
            });
    }

    /// <summary>
    /// Lists the supplier quotes from the make-versus-buy read. A missing read and an empty quote
    /// list show the same message.
    /// </summary>
    private static FrameworkElement Quotes(MakeVsBuy? m)
    {
        if (m is null || m.Quotes.Count == 0)
            return Text(C.T("pricing:rate.quotes.empty"), V5Style.Body, "TalraraV5Ink2Brush", wrap: true);

        // A quote's scope chip reads "supply and fix" whenever the scope text contains "fix" in
        // any case, otherwise "supply only". Expired quotes are toned as warnings and carry a
        // reason.
        return Stack(12,
            Text(C.T("pricing:rate.quotes.title"), V5Style.Strong),
            Text(C.T("pricing:rate.quotes.note"), V5Style.Small, "TalraraV5Ink2Brush", wrap: true),
            V5Parts.Table(new V5Column[]
                {
                    new(C.T("pricing:rate.quotes.supplier"), fr: 1.4),
                    new(C.T("pricing:rate.quotes.offered") + " د.ع", 150, right: true),
                    new(C.T("pricing:rate.quotes.scope"), 140),
                    new(C.T("pricing:rate.quotes.validUntil"), 120),
                    new(C.T("pricing:rate.quotes.markup"), 110, right: true),
                },
                [
                    .. m.Quotes.Select(q => new V5Row([
                        Prose(q.Supplier, V5Style.BodyStrong, null, true),
                        Figure(q.Rate, 0, V5Style.Tabular, null, true),
                        Chip(q.Scope.Contains("fix", StringComparison.OrdinalIgnoreCase) ? C.T("pricing:rate.quotes.supplyFix") : C.T("pricing:rate.quotes.supplyOnly"), Talrara.Design.V5.V5Tone.Neutral, null, true),
                        Day(q.ValidUntil, V5Style.Body),
                        Pct(q.MarkupPct, 0, V5Style.Tabular),
                    ], why: q.Expired ? Why(Talrara.Design.V5.V5Tone.Warn, C.T("pricing:rate.quotes.expired")) : null,
                       tone: q.Expired ? Talrara.Design.V5.V5Tone.Warn : null)),
                ]));
    }

    // ---- lump sum --------------------------------------

    private FrameworkElement Lump(RateAnalysis r)
    {
        // A free number field compared against the analysis unit price. Nothing is saved from it.
        var field = Talrara.App.V5.V5Dialogs.Number(C.T("pricing:rate.lump.field"));
        field.MaxWidth = 280; field.HorizontalAlignment = HorizontalAlignment.Left;
        var verdict = new StackPanel { Spacing = 8 };

        // The verdict is rebuilt from scratch on every change, so it starts empty until something
        // is typed.
        field.ValueChanged += (_, _) =>
        {
            verdict.Children.Clear();
            // A cleared field reports NaN; the verdict then stays empty rather than comparing
            // against zero.
            if (double.IsNaN(field.Value)) return;
            var typed = (decimal)field.Value;
            // Example: UnitPrice 1000 and a typed 950 give a gap of −50, shown in danger tone with
            // the "under" chip. Typing exactly 1000 gives 0, which counts as safe and shows no
            // sign.
            var gap = typed - r.UnitPrice;
            verdict.Children.Add(V5Parts.Ledger(
            [
                new(C.T("pricing:rate.lump.fromAnalysis"), Money(r.UnitPrice, V5Style.Title, null, false, 0)),
                new(C.T("pricing:rate.lump.gap"), Money(gap, V5Style.Title,
                    gap < 0 ? "TalraraV5DangerBrush" : "TalraraV5OkBrush", true, 0, sign: gap > 0)),
                new(string.Empty, Chip(gap < 0 ? C.T("pricing:rate.lump.under") : C.T("pricing:rate.lump.safe"),
                    gap < 0 ? Talrara.Design.V5.V5Tone.Danger : Talrara.Design.V5.V5Tone.Good,
                    gap < 0 ? "warnCircle" : "check")),
            ]));
            verdict.Children.Add(Why(gap < 0 ? Talrara.Design.V5.V5Tone.Danger : Talrara.Design.V5.V5Tone.Good,
                gap < 0 ? C.T("pricing:rate.lump.below") : C.T("pricing:rate.lump.above")));
        };

        return Stack(12,
            Text(C.T("pricing:rate.lump.title"), V5Style.Strong),
            Text(C.T("pricing:rate.lump.text"), V5Style.Body, "TalraraV5Ink2Brush", wrap: true),
            field, verdict);
    }

    // ---- make versus buy ------------

    private FrameworkElement MakeBuy(MakeVsBuy m, string code)
    {
        // Picking a volume parses the key back into _volume and asks for a refresh, so the
        // make-versus-buy read is redone at that volume.
        var volumePick = V5Overlays.Segmented(C.T("pricing:makebuy.volume"),
            new[] { ("60", "60"), ("185", "185"), ("400", "400") },
            _volume.ToString(CultureInfo.InvariantCulture),
            v => { _volume = decimal.Parse(v, CultureInfo.InvariantCulture); Ctx.Refresh(); });

        // "MakeVsBuy.SavingKind" no longer decides the verdict; the server's
        // sign does, by name (model-patch.md §2.7).
        var saving = Math.Abs(m.SavingPerUnit);
        // Quantities are shown in cubic metres.
        var volume = Qty(m.Volume, "م³", V5Style.BodyStrong);
        // The server's sign picks the wording: positive means buying is cheaper, negative means
        // making is cheaper, and zero means even. The amount is shown as an absolute value, so −12
        // reads as "make cheaper by 12".
        var verdict = Slots(C.T(m.SavingPerUnit > 0 ? "pricing:makebuy.buyCheaper" : m.SavingPerUnit < 0 ? "pricing:makebuy.makeCheaper" : "pricing:makebuy.even"),
            V5Style.BodyStrong, "TalraraV5InkBrush",
            [
                ("saving", Money(saving, V5Style.BodyStrong, null, true, 0)),
                ("volume", volume),
            ]);

        // When the read has no break-even volume, the fallback text fills its {variable} and {tie}
        // placeholders with the internal variable cost per unit and the waste tie percentage.
        var breakEven = m.BreakEvenVolume is { } be
            ? Slots(C.T("pricing:makebuy.breakEven"), V5Style.Label, "TalraraV5Ink2Brush",
                [
                    ("volume", Qty(be, "م³", V5Style.Label, null, true)),
                ])
            : Prose(C.T("pricing:makebuy.noBreakEven")
                    .Replace("{variable}", FormatMoney(m.InternalVariablePerUnit), StringComparison.Ordinal)
                    .Replace("{tie}", FormatPct(m.WasteTiePct, 1), StringComparison.Ordinal),
                V5Style.Small, "TalraraV5Ink2Brush");

        // Both effective per-unit costs go to one shared-scale chart.
        var chart = Bars(m.InternalPerUnit, m.ExternalPerUnit);

        // Column headers keep only the part of the internal and external labels before the em
        // dash. The internal column itemises direct, waste, rental and handling costs, while the
        // external side shows dashes until the effective-cost footer.
        var table = V5Parts.Table(new V5Column[]
            {
                new(string.Empty, fr: 1.0),
                new(C.T("pricing:makebuy.internal").Split('—')[0].Trim(), 96, right: true),
                new(C.T("pricing:makebuy.external").Split('—')[0].Trim(), 96, right: true),
            },
            [
                new V5Row([
                    Text(C.T("pricing:makebuy.rows.direct"), V5Style.Label),
                    Figure(m.DirectPerUnit, 0, V5Style.Tabular, null, false),
                    Text("—", V5Style.Tabular, "TalraraV5Ink3Brush"),
                ]),
                new V5Row([
                    Text(C.T("pricing:makebuy.rows.waste"), V5Style.Label),
                    Figure(m.WastePerUnit, 0, V5Style.Tabular, null, false),
                    Text("—", V5Style.Tabular, "TalraraV5Ink3Brush"),
                ]),
                new V5Row([
                    Text(C.T("pricing:makebuy.rows.rental"), V5Style.Label),
                    Figure(m.RentalPerUnit, 0, V5Style.Tabular, null, false),
                    Text("—", V5Style.Tabular, "TalraraV5Ink3Brush"),
                ]),
                new V5Row([
                    Text(C.T("pricing:makebuy.rows.handling"), V5Style.Label),
                    Figure(m.HandlingPerUnit, 0, V5Style.Tabular, null, false),
                    Text("—", V5Style.Tabular, "TalraraV5Ink3Brush"),
                ]),
            ],
            [
                Text(C.T("pricing:makebuy.rows.effective"), V5Style.BodyStrong, bold: true),
                Figure(m.InternalPerUnit, 0, V5Style.Tabular, null, true),
                Figure(m.ExternalPerUnit, 0, V5Style.Tabular, null, true),
            ],
            label: C.T("pricing:makebuy.tableLabel"));

        // Panel order: title, volume picker, verdict, break-even, chart, table, then the rental
        // note.
        return Box(Stack(16,
            Stack(2, Text(C.T("pricing:makebuy.title"), V5Style.Strong),
                Text(C.T("pricing:makebuy.subtitle"), V5Style.Small, "TalraraV5Ink2Brush", wrap: true)),
            volumePick,
            verdict,
            breakEven,
            Stack(6, Text(C.T("pricing:makebuy.chartTitle"), V5Style.Label, "TalraraV5Ink2Brush", bold: true), chart),
            table,
            Text(C.T("pricing:makebuy.rentalNote"), V5Style.Small, "TalraraV5Ink3Brush", wrap: true)),
            "TalraraV5PanelBrush", "TalraraV5LineRaisedBrush", TokensV5.Radius.Card, new Thickness(18), 1);
    }

    /// <summary>The tornado chart: two bars sharing one scale,
    /// each a labelled proportional rule beside its value.</summary>
    private static FrameworkElement Bars(decimal inside, decimal outside)
    {
        // The larger of the two values sets the scale, with a floor of 1 against a zero divisor.
        var max = Math.Max(1, Math.Max(inside, outside));

        FrameworkElement Bar(string label, decimal v, string brush)
        {
            var grid = new Grid { Height = 12 };
            // Example: inside 800 and outside 1000 give fractions 0.8 and 1.0. The second bar's
            // remainder then falls to the 0.0001 floor.
            var fraction = (double)(v / max);
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(fraction, GridUnitType.Star) });
            // The rectangle stays in the first column, so its drawn length is the fraction of the
            // row.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(0.0001, 1 - fraction), GridUnitType.Star) });
            grid.Children.Add(new Microsoft.UI.Xaml.Shapes.Rectangle { Fill = Ui.B(brush), RadiusX = 2, RadiusY = 2 });
            return Stack(4,
                Row(8, Text(label, V5Style.Small, "TalraraV5Ink2Brush"), Money(v, V5Style.Small, null, true, 0)),
                grid);
        }

        // Internal and external bars use two distinct chart brushes in a fixed order: internal
        // first.
        return Stack(10,
            Bar(C.T("pricing:makebuy.internal"), inside, "TalraraV5Chart1Brush"),
            Bar(C.T("pricing:makebuy.external"), outside, "TalraraV5Chart2Brush"));
    }

    // ---- Building the analysis ----------------------

    /// <summary>The rate analysis does not exist — there is nothing to read
    /// back, so the sheet is the builder's, and returning to <c>/rates</c>
    /// is the way out (building block).</summary>
    private FrameworkElement NoAnalysis(string code, BoqLine? line)
    {
        // With no V6 client nothing can be built, so the only action offered leads back to the
        // rates list.
        if (Ctx.V6Client is null)
            return V5Parts.Empty(C.T("pricing:rate.notFoundTitle"), C.T("pricing:rate.notFoundText"),
                C.T("pricing:rate.backToRates"), () => Ctx.Navigate(new V5Route(Dest.Rates, P)), "rates");

        // With a V6 client, the empty state's own action opens the editor, and this separate ghost
        // button is the way back.
        var back = Button(C.T("pricing:rate.backToRates"), Talrara.Design.V5.V5ButtonKind.Ghost,
            onClick: () => Ctx.Navigate(new V5Route(Dest.Rates, P)));
        back.HorizontalAlignment = HorizontalAlignment.Center;

        return Stack(4,
            V5Parts.Empty(C.T("pricing:rate.notFoundTitle"), C.T("pricing:rate.notFoundText"),
                C.T("pricing:rate.edit.start"), () => OpenEditor(code, line, null), "rates"),
            back);
    }

    /// <summary>The structured editor. Three sections over the same five-field shape
    /// the designed table uses, derived totals recomputing live (derived, not
    /// typed), the mix as the designed concrete-mix form drew it, and the
    /// percentages making the common pool (common-pools §7). The unresolved
    /// and unpriced says (catalog-and-rates Tier 4 combo) ride through
    /// whatever it returns.</summary>
    private void OpenEditor(string code, BoqLine? line, RateAnalysis? saved)
    {
        // Builds the side-panel editor. It returns at once without a V6 client, since the save
        // goes through that client.
        var v6 = Ctx.V6Client; if (v6 is null) return;
        // The priced line's rate arrives:
        // saved rows reopen their saved cost shape; a
        // line-search hand-off still opens available pieces in working
        // inputs, missing inputs typed.
        var start = saved is null ? RateDraftModel.Empty() : RateDraftModel.Of(saved);
        // Taking the hand-off consumes it, so only this opening of the editor is seeded from it.
        var handOff = TakeHandOff(code);
        // The hand-off's lines and mix are merged onto the saved or empty starting draft. Dirty
        // tracking below still compares against start, the draft before that merge.
        var first = handOff is null ? start : RateDraftModel.WithMix(start, handOff.Value.Lines, handOff.Value.Mix);

        // Each section's rows live in their own panel, so a row added or
        // removed re-indexes only its own section rather than every row the
        // editor holds (G.F3) — one type for both callers, which makes the
        // "value only" delegates typed against it.
        var hosts = new Dictionary<string, StackPanel>(StringComparer.Ordinal);
        // Every row editor across all sections, kept in the order it was added. Each section's
        // panel shows only its own slice.
        var editors = new List<RowEditor>();
        // Clears the section's panel and re-adds its editors. Each row is renumbered from 1 so the
        // remove buttons' accessible names stay in sequence. An empty section shows a "none" line
        // instead.
        void Rebuild(string section)
        {
            var host = hosts[section];
            host.Children.Clear();
            var mine = editors.Where(e => e.Section == section).ToList();
            if (mine.Count == 0) host.Children.Add(Text(C.T("pricing:rate.edit.none"), V5Style.Small, "TalraraV5Ink3Brush"));
            for (var i = 0; i < mine.Count; i++)
            {
                mine[i].Number(i + 1);
                host.Children.Add(mine[i].Element);
            }
        }

        // Wraps a draft row in an editor whose remove callback drops it from the list and rebuilds
        // only its own section.
        RowEditor Edit(RateDraftModel.Row row)
        {
            RowEditor? self = null;
            // The callback reads self only when clicked, after the assignment below has filled it.
            self = new RowEditor(row, line?.UnitText ?? string.Empty, () => { editors.Remove(self!); Rebuild(row.Section); });
            return self;
        }

        // Editors are created before any section panel exists. They are placed later, when each
        // section's loop iteration calls Rebuild.
        foreach (var row in first.Rows) editors.Add(Edit(row));

        var body = new StackPanel { Spacing = 20 };
        // The mix line appears whenever the draft carries a mix. The method line is added only
        // when its text parses to a known method.
        if (first.Mix is { } mix)
        {
            body.Children.Add(Text(C.T("pricing:rate.edit.mixUsed", ("grade", mix.Grade), ("exposure", mix.Exposure)),
                V5Style.Small, "TalraraV5Ink2Brush"));
            if (MixMethods.Parse(mix.Method) is { } method)
                body.Children.Add(Prose(C.T("shell:r6.field.mix.methodLine",
                    ("label", C.T("shell:r6.field.mix.methods." + method))),
                    V5Style.Small, "TalraraV5Ink2Brush"));
        }
        // A hand-off adds a progress note. When some inputs could not be filled, a warning also
        // lists them, joined with the Arabic comma.
        if (handOff is { } seeded)
        {
            body.Children.Add(Crud.Note(Talrara.Design.V5.V5Tone.Progress, C.T("shell:r6.field.mix.filled")));
            if (seeded.Missing.Count > 0)
                body.Children.Add(Crud.Note(Talrara.Design.V5.V5Tone.Warn,
                    C.T("shell:r6.field.mix.missing") + " " + string.Join("، ", seeded.Missing.Select(x => C.T("pricing:mix." + x)))));
        }
        // A row whose section is not listed in Sections gets no panel, so it is neither shown nor
        // included by CurrentDraft.
        foreach (var section in RateDraftModel.Sections)
        {
            var title = C.T("pricing:rate.edit.sections." + section);
            var host = new StackPanel { Spacing = 12 };
            hosts[section] = host;
            // A new blank row is appended to the end of its section, renumbered with the rest, and
            // given focus.
            var add = Button(C.T("pricing:rate.edit.addLine"), Talrara.Design.V5.V5ButtonKind.Secondary, "capture", () =>
            {
                var added = Edit(RateDraftModel.Blank(section));
                editors.Add(added); Rebuild(section); added.Focus();
            }, stretch: true);
            AutomationProperties.SetName(add, C.T("pricing:rate.edit.addLineTo", ("section", title)));
            body.Children.Add(Stack(10,
                Row(10, Text(title, V5Style.BodyStrong, "TalraraV5InkBrush", bold: true), add),
                host));
            // The panel must be registered in hosts before this first Rebuild, which looks it up
            // by section.
            Rebuild(section);
        }

        // The percentages make the common pool (common-pools §7):
        // "Waste" "Overheads" "Profit", a percent sign after the number.
        var waste = Crud.Number(C.T("pricing:rate.edit.waste") + " ٪", RateDraftModel.Read(start.Waste));
        var overhead = Crud.Number(C.T("pricing:rate.edit.overhead") + " ٪", RateDraftModel.Read(start.Overhead));
        var profit = Crud.Number(C.T("pricing:rate.edit.profit") + " ٪", RateDraftModel.Read(start.Profit));
        body.Children.Add(Stack(10,
            Text(C.T("pricing:rate.edit.pcts"), V5Style.BodyStrong, "TalraraV5InkBrush", bold: true),
            Columns(8, [1, 1, 1], waste, overhead, profit)));

        // Holds validation and save errors. Each save attempt clears it first.
        var notes = new StackPanel { Spacing = 6 };
        body.Children.Add(notes);

        // The returned flag tells the edit panel whether the save went through.
        async Task<bool> Save()
        {
            notes.Children.Clear();
            var draft = CurrentDraft();
            // Local validation runs before any write. The problem it reports is a text key, shown
            // as a danger note.
            var problem = RateDraftModel.Problem(draft);
            if (problem is not null)
            { notes.Children.Add(Crud.Note(Talrara.Design.V5.V5Tone.Danger, C.T(problem))); return false; }
            var outcome = await v6.SaveRateAnalysisAsync(P, code, RateDraftModel.ToWrite(draft)).ConfigureAwait(true);
            // A completed write toasts, returns to the read view for this code and reloads the
            // projects.
            if (outcome is WriteOutcome<RateAnalysis>.Ok)
            {
                Ctx.Toast(C.T("pricing:rate.edit.saved"), Talrara.Design.V5.V5Tone.Good, null, null);
                // Back where the analysis is read.
                Ctx.Navigate(new V5Route(Dest.Rates, P, Code: code));
                Ctx.ReloadProjectsAsync(true);
                return true;
            }
            // A queued write also counts as success and navigates back, but the projects are not
            // reloaded.
            if (outcome is WriteOutcome<RateAnalysis>.Queued)
            {
                Ctx.Toast($"{Crud.W("outcome.queued")} — {Crud.W("outcome.queuedText")}", Talrara.Design.V5.V5Tone.Progress, null, null);
                Ctx.Navigate(new V5Route(Dest.Rates, P, Code: code));
                return true;
            }
            // A server error naming a field goes next to that field when the context can place it;
            // otherwise it falls through to the general failure note.
            if (outcome is WriteOutcome<RateAnalysis>.Error { Value.Field: { Length: > 0 } f } e
                && Ctx.PlaceFieldError(f, e.Value.Words)) return false;
            notes.Children.Add(Crud.Note(Talrara.Design.V5.V5Tone.Danger, Crud.Failure(outcome)));
            return false;
        }

        // The panel title says "start" or "edit" depending on whether a saved analysis was passed
        // in. Dirty compares the live draft with start.
        OpenPanel(new EditPanel(
            saved is null
                ? C.T("pricing:rate.edit.start") + " — " + C.T("pricing:rate.crumb", ("code", code))
                : C.T("pricing:rate.edit.title") + " — " + C.T("pricing:rate.crumb", ("code", code)),
            body, Save, C.T("pricing:rate.edit.note"),
            Dirty: () => !RateDraftModel.Same(CurrentDraft(), start)));

        // Rebuilds the draft from the live controls. Rows are ordered by the Sections sequence,
        // then by insertion order within each section. The percentages are passed as raw text for
        // RateDraftModel to read.
        RateDraftModel.Draft CurrentDraft()
        {
            var rows = new List<RateDraftModel.Row>();
            foreach (var section in RateDraftModel.Sections)
                rows.AddRange(editors.Where(e => e.Section == section).Select(e => e.Row()));
            return new RateDraftModel.Draft(rows, waste.Text, overhead.Text, profit.Text, first.Mix);
        }
    }

    /// <summary>One row of the form. The derived cells in each
    /// section's own parameters are a separate spoken box each so the screen
    /// reader lists them rather than the arithmetic. The variable boxes follow
    /// the section's way of being stated — for plant they say
    /// <em>from the plant itself</em> or <em>from a basis</em>, and can be
    /// compared with the designed <c>plant.rate</c> and <c>plant.basis</c>.</summary>
    private sealed class RowEditor
    {
        /// <summary>
        /// Fixed at construction; it decides which controls exist and how Relabel labels them.
        /// </summary>
        public string Section { get; }
        public FrameworkElement Element { get; }

        private readonly TextBox _name;
        private readonly ComboBox _unit;
        private readonly TextBox _qty;
        private readonly TextBox _rate;
        /// <summary>
        /// Present only for non-materials rows, which choose between quantity, productivity and
        /// duration.
        /// </summary>
        private readonly ComboBox? _how;
        private readonly TextBox _count;
        private readonly TextBox _measure;
        /// <summary>
        /// Present only for plant rows that arrive with a basis.
        /// </summary>
        private readonly ComboBox? _basis;
        private readonly TextBlock _derived;
        private readonly StackPanel _book;
        private readonly Button _remove;
        /// <summary>
        /// Present only for materials rows.
        /// </summary>
        private readonly CheckBox? _noWaste;
        /// <summary>
        /// The BOQ line's unit, inserted into the productivity headers.
        /// </summary>
        private readonly string _itemUnit;

        /// <summary>
        /// The price-book link is copied from the incoming row. The unlink button can later clear
        /// it.
        /// </summary>
        public RowEditor(RateDraftModel.Row row, string itemUnit, Action remove)
        {
            Section = row.Section; _itemUnit = itemUnit; _priceId = row.PriceId;

            var materials = Section == "materials";
            // The name field's label follows the section: trade for labour, equipment for plant,
            // name otherwise.
            var namePlace = Section switch { "labour" => "pricing:rate.edit.trade", "plant" => "pricing:rate.edit.equipment", _ => "pricing:rate.edit.name" };
            _name = Crud.Text(C.T(namePlace), row.Name);

            // A rate analysis's own unit, where a price-book
            // row's unit was closed and read-only. Resting selection L.
            _unit = Crud.Choice(C.T("pricing:rate.edit.unit"),
                RateDraftModel.Units.Select(u => (u, u)).ToList(),
                RateDraftModel.Units.Contains(row.Unit) ? row.Unit : RateDraftModel.Units[0]);
            _unit.MinWidth = 0;
            _qty = Crud.Number(C.T("pricing:rate.edit.qty"), RateDraftModel.Read(row.Qty));
            _rate = Crud.Number(C.T("pricing:rate.edit.rate"), RateDraftModel.Read(row.Rate));
            // The count field reads as machines for plant and as crew for every other section.
            _count = Crud.Number(C.T(Section == "plant" ? "pricing:rate.edit.machines" : "pricing:rate.edit.crew"), RateDraftModel.Read(row.Count));
            // Created without a header, because Relabel sets it from the mode and section.
            _measure = Crud.Number(string.Empty, RateDraftModel.Read(row.Measure));
            _derived = Text(C.T("pricing:rate.edit.derivedNote"), V5Style.Small, "TalraraV5Ink3Brush");

            // Materials rows have no "how" picker, so their Mode is always Qty.
            if (!materials)
            {
                _how = Crud.Choice(C.T("pricing:rate.edit.how"),
                    new[] { ("qty", C.T("pricing:rate.edit.howQty")),
                            ("productivity", C.T("pricing:rate.edit.howProductivity")),
                            ("duration", C.T("pricing:rate.edit.howDuration")) },
                    row.Mode == RateDraftModel.How.Productivity ? "productivity"
                    : row.Mode == RateDraftModel.How.Duration ? "duration" : "qty");
                _how.MinWidth = 0;
                _how.SelectionChanged += (_, _) => Relabel();
            }

            // The basis picker appears only when the row already has a basis; changing it relabels
            // the rate and measure headers.
            if (Section == "plant" && row.Basis is not null)
            {
                _basis = Crud.Choice(C.T("pricing:rate.edit.basis"),
                    new[] { ("hour", C.T("pricing:rate.edit.basisNames.hour")),
                            ("day", C.T("pricing:rate.edit.basisNames.day")),
                            ("trip", C.T("pricing:rate.edit.basisNames.trip")) },
                    row.Basis ?? "hour");
                _basis.MinWidth = 0;
                _basis.SelectionChanged += (_, _) => Relabel();
            }

            // An icon-only button. Its accessible name and tooltip are set later by Number, once
            // the row's position is known.
            _remove = new Button
            {
                Content = Ui.Glyph("close", 16, "TalraraV5Ink2Brush"),
                Background = V5Dialogs.Clear,
                BorderThickness = new Thickness(0),
                Padding = new Thickness(6),
                MinWidth = 36,
                MinHeight = 36,
                VerticalAlignment = VerticalAlignment.Bottom,
            };
            // Defers to the owner's callback, which removes this editor from the shared list and
            // rebuilds the section.
            _remove.Click += (_, _) => remove();

            // The price-book strip. Unlinking clears the link and relabels, which hides the strip
            // and unlocks the rate and unit fields.
            _book = Ui.Row(8,
                Chip(C.T("pricing:rate.edit.fromBook"), Talrara.Design.V5.V5Tone.Neutral, "prices", true),
                Text(C.T("shell:r4pages.rate.fromBookNote"), V5Style.Small, "TalraraV5Ink2Brush", wrap: true),
                Button(C.T("pricing:rate.edit.bookUnlink"), Talrara.Design.V5.V5ButtonKind.Ghost,
                    onClick: () => { _priceId = null; Relabel(); }, stretch: true));

            // Only materials rows can opt out of waste.
            if (materials)
                _noWaste = new CheckBox
                {
                    IsChecked = row.NoWaste,
                    Content = Text(C.T("pricing:r4rate.noWaste"), V5Style.Label, "TalraraV5InkBrush"),
                    MinWidth = 0,   // one formula row
                };
            if (_noWaste is not null)
            {
                ToolTipService.SetToolTip(_noWaste, C.T("shell:r6.field.rate.noWasteHint"));
                AutomationProperties.SetName(_noWaste, C.T("pricing:r4rate.noWaste"));
            }

            // The name takes the remaining width, and the remove button takes only what it needs
            // on the right.
            var head = new Grid { ColumnSpacing = 8 };
            head.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            head.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            head.Children.Add(_name);
            Grid.SetColumn(_remove, 1);
            head.Children.Add(_remove);

            // The how/basis line uses one column, or two when a basis picker exists. Relabel then
            // decides which of the fields are visible.
            Element = Box(Stack(8,
                head,
                _how is null ? null : Columns(8, _basis is null ? new double[] { 1 } : new double[] { 1, 1 }, _how, _basis),
                Columns(8, [1, 1, 1], _unit, _qty, _rate),
                Columns(8, [1, 1], _count, _measure),
                _derived,
                _noWaste,
                _book),
                "TalraraV5PanelBrush", "TalraraV5LineBrush", TokensV5.Radius.Control, new Thickness(12), 1);
            // Sets the initial visibility and labels to match the incoming row.
            Relabel();
        }

        /// <summary>
        /// Reads the "how" picker's key. A missing picker or an unknown key means Qty.
        /// </summary>
        private RateDraftModel.How Mode => (_how is null ? null : Crud.Key(_how)) switch
        {
            "productivity" => RateDraftModel.How.Productivity,
            "duration" => RateDraftModel.How.Duration,
            _ => RateDraftModel.How.Qty,
        };

        /// <summary>
        /// Names the remove button with its 1-based position and section title, so screen readers
        /// can tell the rows apart.
        /// </summary>
        public void Number(int n)
        {
            var place = C.T("pricing:rate.edit.removeLine", ("n", n.ToString(CultureInfo.InvariantCulture)), ("section", C.T("pricing:rate.edit.sections." + Section)));
            AutomationProperties.SetName(_remove, place);
            ToolTipService.SetToolTip(_remove, place);
        }

        /// <summary>
        /// Focus is queued at low priority so that it lands after the rebuilt panel has placed the
        /// row in the tree.
        /// </summary>
        public void Focus() => DispatcherQueueFocus(_name);

        // A freshly added row's field is focused once it is in the tree.
        private static void DispatcherQueueFocus(Control c) =>
            c.DispatcherQueue?.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () => c.Focus(FocusState.Programmatic));

        /// <summary>
        /// The unit falls back to the first listed unit when none is selected. The price-book link
        /// is kept only for materials, and an indeterminate no-waste box counts as false.
        /// </summary>
        public RateDraftModel.Row Row() => new(
            Section, _name.Text, Crud.Key(_unit) ?? RateDraftModel.Units[0], _qty.Text, _rate.Text, Mode,
            _count.Text, _measure.Text, _basis is null ? null : Crud.Key(_basis),
            Section == "materials" ? _priceId : null, _noWaste?.IsChecked ?? false);

        /// <summary>A price-book figure's unit is its own and the cell reads it
        /// off; the rest are the row's unit, typed only for a part-day install
        /// or a machine percentage (for people, not code).</summary>
        private string? _priceId;
        /// <summary>
        /// Shows the inputs for the row's way of being stated and relabels them. It runs at
        /// construction, on every how or basis change, and after unlinking.
        /// </summary>
        private void Relabel()
        {
            // "RateMethod.Direct" — which inputs this row states.
            var byLine = Section != "materials" && Mode != RateDraftModel.How.Qty;
            var basisKey = _basis is null ? "hour" : Crud.Key(_basis) ?? "hour";
            var basisName = C.T("pricing:rate.edit.basisNames." + basisKey);
            var basisUnit = C.T("pricing:rate.edit.basisUnits." + basisKey);

            _qty.Visibility = byLine ? Visibility.Collapsed : Visibility.Visible;
            // A plant row on a basis also hides the unit, since its rate is stated per basis.
            _unit.Visibility = byLine || (Section == "plant" && _basis is not null)
                ? Visibility.Collapsed : Visibility.Visible;
            _count.Visibility = byLine ? Visibility.Visible : Visibility.Collapsed;
            _measure.Visibility = byLine ? Visibility.Visible : Visibility.Collapsed;
            _derived.Visibility = byLine ? Visibility.Visible : Visibility.Collapsed;

            // Example: a plant row on a "day" basis in productivity mode hides quantity and unit.
            // It shows count, measure and the derived note, with the measure header naming the
            // item unit and the day basis.
            _measure.Header = (Mode, Section) switch
            {
                (RateDraftModel.How.Productivity, "labour") => C.T("pricing:rate.edit.productivityLabour", ("unit", _itemUnit)),
                (RateDraftModel.How.Productivity, "plant") => C.T("pricing:rate.edit.productivityPlant", ("unit", _itemUnit), ("basis", basisName)),
                (RateDraftModel.How.Duration, "labour") => C.T("pricing:rate.edit.durationLabour"),
                (RateDraftModel.How.Duration, "plant") => C.T("pricing:rate.edit.durationPlant", ("basis", basisUnit)),
                _ => string.Empty,
            };
            // The plant row on a basis states its rate per basis (designed
            // "per day / per hour", catalog-and-rates §2.1).
            _rate.Header = (Section, byLine) switch
            {
                ("labour", true) => C.T("pricing:rate.edit.rateLabour"),
                ("plant", _) when _basis is not null => C.T("pricing:rate.edit.ratePlant", ("basis", basisName)),
                _ => C.T("pricing:rate.edit.rate"),
            };

            // A linked materials row shows the book strip and locks rate and unit, which take
            // their values from the price book.
            var linked = Section == "materials" && _priceId is not null;
            _book.Visibility = linked ? Visibility.Visible : Visibility.Collapsed;
            _rate.IsEnabled = !linked;
            _unit.IsEnabled = !linked;
        }
    }
}
