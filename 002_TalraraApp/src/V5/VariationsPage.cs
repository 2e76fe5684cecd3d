/*
 * Lists a project's variations, shows one in detail when the route carries a variation id, and
 * hosts the panels that raise, amend, withdraw, restore and counter them. BuildAsync loads the
 * list, from the V6 client when one is present and otherwise from Ctx.Client, then returns either
 * Detail for the routed id or a page of pending lead cards above a table whose columns follow the
 * host's width. Write verbs, the archived view and the add button appear only when Ctx.V6Client is
 * non-null. BuildAsync sets the _bin field before WithEntry builds row menus, and each successful
 * or failed write ends with Ctx.Refresh().
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;

namespace Talrara.App.V5;

public sealed class VariationsPage : V5Page
{
    /// <summary>
    /// Keys offered by ReasonBox; the first entry is the reason sent on raise when the picker has
    /// no selection.
    /// </summary>
    private static readonly string[] Reasons =
        ["site-increase", "tender-error", "design-change", "site-condition"];

    /// <summary>
    /// True while the archived list is shown; BuildAsync sets it first, and WithEntry and the final
    /// page stack read it to switch rows to restore-only and hide the lead cards.
    /// </summary>
    private bool _bin;

    public VariationsPage(V5Context ctx) : base(ctx) {}

    // ---------------------------------------------------------------- page

    protected override async Task<FrameworkElement> BuildAsync()
    {
        // The archived view needs both the "archived" route filter and a V6 client, so without V6
        // that filter is ignored and the ordinary list loads; the value is stored in the field and
        // in a local.
        bool bin = _bin = Route.Filter == "archived" && Ctx.V6Client != null;
        // ConfigureAwait(true) keeps each continuation on the UI context, since the rest of the
        // method creates XAML elements.
        var variationsOutcome = Ctx.V6Client is { } v6
            ? await v6.VariationsAsync(P, bin).ConfigureAwait(true)
            : await Ctx.Client.VariationsAsync(P).ConfigureAwait(true);
        // The raw outcome is kept alongside the unwrapped list so StateOf can pick the empty-state
        // content from it.
        var all = List(variationsOutcome);
        // BOQ lines are fetched only with a V6 client, because only then does the raise form exist
        // to validate item codes against them; otherwise an empty list stands in.
        IReadOnlyList<BoqLine> boq = Ctx.V6Client == null ? [] : List(await Ctx.Client.BoqAsync(P).ConfigureAwait(true));
        var vid = Route.VariationId;

        if (vid != null)
        {
            // From the live list the archived variations are fetched as well, so an id that points
            // at a withdrawn variation still resolves; in the bin view `all` already holds the
            // archived list and no second call is made.
            IReadOnlyList<Variation> pool = Ctx.V6Client is { } withArchived && !bin
                ? [.. all, .. List(await withArchived.VariationsAsync(P, true).ConfigureAwait(true))]
                : all;
            var found = pool.FirstOrDefault(x => x.Id == vid);
            // When the variation came from a sheet, the project's sheets are loaded to find that
            // sheet's Ref; if the load yields nothing or no sheet matches, backRef stays null and
            // Detail shows the raw sheet id.
            string? backRef = found?.FromSheet is { Length: > 0 } sheetId
                ? Ok(await Ctx.V5Client.ProjectSheetsAsync(P, null).ConfigureAwait(true))?.Items.FirstOrDefault(s => s.Id == sheetId)?.Ref
                : null;
            // An unknown id renders an empty state whose action navigates to the plain list route
            // with every filter cleared.
            return found == null
                ? Ui.Stack(24,
                    Header(C.T("contract:variations.title"), null, null, null, null),
                    V5Parts.Empty(C.T("contract:variations.notFoundTitle"),
                        C.T("contract:variations.notFoundText"),
                        C.T("contract:variations.backToList"),
                        () => Ctx.Navigate(new V5Route(Dest.Variations, P, null, null, null, null, false, null, null, null)), "info"))
                : Detail(found, backRef);
        }

        // The add button is passed only with a V6 client; without it the header carries a hint
        // instead of create controls.
        var header = Header(C.T("contract:variations.title"), null,
            Ui.Text(Ctx.V6Client == null ? C.T("contract:variations.newHint") : C.T("contract:crud.variation.hint"),
                V5Style.Caption, "TalraraV5Ink2Brush", false, true),
            Ctx.V6Client != null ? new[] { AddButton(boq) } : null,
            Crumbs((C.T("contract:crumbs.contract"), null)));
        // Null without V6. In the bin view it holds a note plus an active chip that both lead back
        // to the plain list; otherwise a single inactive chip navigates to the "archived" filter.
        var standing = Ctx.V6Client == null ? null : _bin
            ? Ui.Stack(12, Crud.BinNote(C.T("contract:crud.variation.archivedEmptyText"),
                    () => Ctx.Navigate(new V5Route(Dest.Variations, P, null, null, null, null, false, null, null, null))),
                Ui.Row(8, Crud.BinChip(true, _ => Ctx.Navigate(new V5Route(Dest.Variations, P, null, null, null, null, false, null, null, null)))))
            : Ui.Row(8, Crud.BinChip(false, _ => Ctx.Navigate(new V5Route(Dest.Variations, P, null, null, null, null, false, null, "archived", null))));
        // With no rows: the bin view shows a fixed archived-empty message, while the live view
        // defers to StateOf, whose action opens the BOQ without V6 or the add action with it.
        if (all.Count == 0)
            return Ui.Stack(28, header, standing, _bin
                ? V5Parts.Empty(C.T("contract:crud.variation.archivedEmptyTitle"), C.T("contract:crud.variation.archivedEmptyText"), null, null, "undo")
                : StateOf(variationsOutcome, C.T("contract:variations.emptyTitle"), C.T("contract:variations.emptyText"),
                    Ctx.V6Client == null ? C.T("contract:variations.fromBoq") : C.T("contract:crud.variation.emptyAdd"),
                    Ctx.V6Client == null
                        ? () => Ctx.Navigate(new V5Route(Dest.Boq, P, null, null, null, null, false, null, null, null))
                        : AddAction));

        // Pending variations are lifted above the table as lead cards.
        var leads = new List<UIElement>();
        // One warn-toned lead card per pending variation, in list order, each with quantity,
        // value, item and an open button.
        foreach (var v in all.Where(x => x.Status == "pending"))
        {
            // The officer is the first chain step in the "current" state; if none is current, the
            // "waiting on" line is left out.
            var officer = v.Chain.FirstOrDefault(c => c.State == "current");
            leads.Add(V5Parts.Lead(C.T("contract:variations.leadPending"),
                Ui.Row(12, Ui.Token(v.Ref, V5Style.Title, null, true), Status("pending", false)),
                Ui.Stack(14,
                    V5Parts.Ledger(new LedgerItem[]
                    {
                        new(C.T("contract:variations.col.qty"),
                            SignedQty(VariationQty.Requested(v), v.UnitText, V5Style.Lead, true), null, null, false),
                        new(C.T("contract:variations.col.value"),
                            VariationMoney(v.Value, m => Ui.Money(m, V5Style.Lead, null, false, 0, "د.ع", true)), null, null, false),
                        new(C.T("contract:variations.col.item"), Ui.Token(v.ItemCode, V5Style.Lead, null, false), null, null, false),
                    }, null),
                    officer == null ? null : Ui.Row(6, Ui.Text(C.T("contract:variations.leadWaitingOn"), V5Style.Meta, "TalraraV5Ink2Brush", false, true),
                        Ui.Prose($"{officer.Role} · {officer.Name}", V5Style.Meta, "TalraraV5InkBrush", true))),
                new FrameworkElement[]
                {
                    Ui.Button(C.T("contract:common.open"), V5ButtonKind.Primary, "variations",
                        () => Ctx.Navigate(new V5Route(Dest.Variations, P, null, null, null, v.Id, false, null, null, null)), false),
                },
                V5Tone.Warn, null));
        }
        // A quiet line fills the lead area when nothing is pending, so that area is never empty
        // outside the bin view.
        if (leads.Count == 0)
            leads.Add(V5Parts.Quiet(C.T("contract:variations.leadNone")));

        // Width reserved for the row menu column: 0 without V6 since rows then have no menu, 100
        // when Ui.Field is set, otherwise 84.
        double actions = Ctx.V6Client == null ? 0 : Ui.Field ? 100 : 84;
        // The table's columns follow the host's actual width.
        var back = new Border { HorizontalAlignment = HorizontalAlignment.Stretch };
        // Holds the last applied column set so the size handler can skip rebuilding when the width
        // stays inside the same tier.
        IReadOnlyList<VariationsLayout.Spec>? tier = null;

        // Rebuilds the table's columns and every row for the host's current width and records the
        // chosen tier.
        void ApplyTier()
        {
            tier = VariationsLayout.For(back.ActualWidth, actions);
            var cols = tier;
            // When true, VariationCell renders the status chip inside the Ref cell instead of in a
            // column of its own.
            var statusUnderRef = VariationsLayout.StatusUnderRef(cols);
            var tableColumns = cols.Select(c =>
            {
                // Numeric columns (quantity, approved quantity, value) are right-aligned.
                var rightAlign = c.Col is VariationsLayout.Col.Qty
                    or VariationsLayout.Col.Approved or VariationsLayout.Col.Value;
                // A column with no positive star weight gets weight 1.
                var stretch = c.Star > 0 ? c.Star : 1;
                return new V5Column(VariationHead(c.Col), c.Width, rightAlign, stretch, 0);
            }).ToArray();
            back.Child = V5Parts.Table(tableColumns,
                all.Select(v =>
                {
                    // Cells are produced in the same order as cols, so they line up with
                    // tableColumns.
                    IReadOnlyList<FrameworkElement> cells = cols.Select(c => VariationCell(c.Col, v, statusUnderRef)).ToArray();
                    void open() => Ctx.Navigate(new V5Route(Dest.Variations, P, null, null, null, v.Id, false, null, null, null));
                    // Rejected rows get a warn tone, and a "why" line only when a decision note
                    // exists.
                    var rejectionTone = v.Status == "rejected" ? (V5Tone?)V5Tone.Warn : null;
                    var reason = v.Status == "rejected"
                        && v.DecisionNote is { } decisionNote
                            ? Ui.Why(V5Tone.Warn, decisionNote)
                            : null;
                    // Every row passes through WithEntry, which attaches the action menu when a V6
                    // client exists.
                    return WithEntry(new V5Row(cells, open, rejectionTone, reason, false, null, null, null, null, null), v);
                }).ToArray(),
                null, C.T("contract:variations.tableLabel"));
        }

        // ActualWidth is 0 before the border is laid out, so this first pass picks the narrowest
        // tier; SizeChanged then corrects it once real width is known.
        ApplyTier();
        back.SizeChanged += (_, _) =>
        {
            // The table is rebuilt only when the tier computed for the new width differs from tier
            // by !=, so small resizes keep the existing rows.
            if (tier != null && VariationsLayout.For(back.ActualWidth, actions) != tier)
                ApplyTier();
        };

        // The lead cards are left out in the bin view; the bin chip sits between them and the
        // table.
        return Ui.Stack(28, header, _bin ? null : Ui.Stack(12, leads.ToArray()), standing, back);
    }

    // --------------------------------------------------------------- cells

    private static string VariationHead(VariationsLayout.Col col) => col switch
    {
        VariationsLayout.Col.Ref => C.T("contract:variations.col.ref"),
        VariationsLayout.Col.Item => C.T("contract:variations.col.item"),
        VariationsLayout.Col.Reason => C.T("contract:variations.col.reason"),
        VariationsLayout.Col.Qty => C.T("contract:variations.col.qty"),
        VariationsLayout.Col.Approved => C.T("contract:variations.col.approved"),
        VariationsLayout.Col.Value => C.T("contract:variations.col.value"),
        VariationsLayout.Col.Status => C.T("contract:variations.col.status"),
        _ => C.T("contract:variations.col.decided"),
    };

    /// <summary>
    /// Builds the cell for one column of one variation; the default arm serves the decided-date
    /// column.
    /// </summary>
    private static FrameworkElement VariationCell(
        VariationsLayout.Col col, Variation v, bool statusUnderRef)
    {
        // Looks up the status look twice per chip, once for tone and once for icon.
        FrameworkElement StatusChip()
            => Ui.Chip(C.T($"contract:variations.status.{v.Status}"), Ui.StatusLook(v.Status).Tone, Ui.StatusLook(v.Status).Icon, true);

        // The kind chip is shown only when Kind is set and is not "over-limit".
        var showKind = v.Kind is not (null or "over-limit");
        // The Ref cell stacks the reference token, an optional chip row (kind, and a reverses chip
        // when Reverses is set) and, under statusUnderRef, the status chip; the chip row is null
        // when neither chip applies.
        return col switch
        {
            VariationsLayout.Col.Ref => Ui.Stack(4,
                Ui.Token(v.Ref, V5Style.Label, null, true),
                showKind || v.Reverses != null
                    ? Ui.Row(6,
                        showKind
                            ? Ui.Chip(C.T($"contract:crud.variation.kinds.{v.Kind}"), V5Tone.Neutral, null, true)
                            : null,
                        v.Reverses != null
                            ? Ui.Chip(C.T("contract:crud.variation.reverses"), V5Tone.Accent, "returnArrow", true)
                            : null)
                    : null,
                statusUnderRef ? StatusChip() : null),
            VariationsLayout.Col.Item => Ui.Token(v.ItemCode, V5Style.Body, null, false),
            VariationsLayout.Col.Reason => Ui.Text(C.T($"contract:raise.reasons.{v.Reason}"), V5Style.Body, "TalraraV5Ink2Brush", false, true),
            VariationsLayout.Col.Qty => SignedQty(VariationQty.Requested(v), v.UnitText),
            VariationsLayout.Col.Approved when VariationQty.Approved(v) is { } q => SignedQty(q, v.UnitText),
            VariationsLayout.Col.Approved => Ui.Text("—", V5Style.Num, "TalraraV5Ink3Brush", false, true),
            VariationsLayout.Col.Value => VariationMoney(v.Value, m => Ui.Money(m, V5Style.Num, null, true, 0, "د.ع", true)),
            VariationsLayout.Col.Status => StatusChip(),
            _ when v.DecidedOn is { } dec => Ui.Day(dec, V5Style.Caption, null),
            _ => Ui.Text("—", V5Style.Caption, "TalraraV5Ink3Brush", false, true),
        };
    }

    /// The signed figure tells addition from omission.
    private static StackPanel SignedQty(decimal signed, string unit, V5Style style = V5Style.Num, bool strong = false)
        => Ui.Qty(signed, unit, style, signed < 0 ? "TalraraV5DangerBrush" : null,
            strong, VariationQty.Plus(signed), 3);

    /// Money the viewer cannot read becomes a quiet lock line.
    private static FrameworkElement VariationMoney(decimal? value, Func<decimal, FrameworkElement> show)
    {
        // A null value stands for money withheld from this viewer; a lock glyph and a line naming
        // who may read it replace the figure, and `show` is never called.
        if (value is not { } money)
            return Ui.Row(4, Ui.Glyph("lock", 14, "TalraraV5Ink2Brush"),
                Ui.Text("يقرأها " + C.T("contract:variations.withheldWho"),
                    V5Style.Meta, "TalraraV5Ink2Brush", false, true));
        // `show` lets each caller pick style, decimals and sign, for example OpenCounter negates
        // the amount before display.
        return show(money);
    }

    // -------------------------------------------------------------- detail

    private FrameworkElement Detail(Variation v, string? sheetRef)
    {
        // Maps the approval chain onto spine steps: "rejected" is shown as "returned" and any
        // state other than done, current or rejected becomes "future".
        var spineSteps = new List<SpineStep>();
        spineSteps.AddRange(v.Chain.Select(c =>
        {
            var role = c.Role;
            var status = c.State switch
            {
                "done" => "done",
                "current" => "current",
                "rejected" => "returned",
                _ => "future",
            };
            return new SpineStep(role, status, c.Name);
        }));
        var spine = V5Parts.Spine(spineSteps);
        // The detail chip uses the same status lookup as the table chip but passes false as the
        // last argument.
        var status = Ui.Chip(C.T($"contract:variations.status.{v.Status}"), Ui.StatusLook(v.Status).Tone, Ui.StatusLook(v.Status).Icon, false);

        // The title prefixes the reference with a fixed label; self-approved variations add a chip
        // beside the status, and the breadcrumb links back to the plain list.
        var head = Header(
            $"{C.T("contract:variations.new")} {v.Ref}",
            v.SelfApproved ? Ui.Row(8, status, CostPlusArea.SelfApprovedChip()) : status,
            spine, null,
            Crumbs(
                (C.T("contract:variations.title"), () => Ctx.Navigate(new V5Route(Dest.Variations, P, null, null, null, null, false, null, null, null))),
                (v.Ref, null)));

        // Ledger order is value, requested quantity, then approved quantity when present, then
        // rate.
        var rates = new List<LedgerItem>
        {
            new(C.T("contract:detail.value"),
                VariationMoney(v.Value, m => Ui.Money(m, V5Style.Display, null, true, 0, "د.ع", true)), null, null, true),
            new(C.T("contract:detail.qty"), SignedQty(VariationQty.Requested(v), v.UnitText, V5Style.Lead), null, null, false),
        };
        // The approved quantity row exists only when VariationQty.Approved returns a value, so
        // undecided variations show just the requested figure.
        if (VariationQty.Approved(v) is { } approved)
            rates.Add(new(C.T("contract:detail.approvedQty"), SignedQty(approved, v.UnitText, V5Style.Lead), null, null, false));
        // Rate uses VariationMoney too, so a withheld rate shows the lock line like a withheld
        // value.
        rates.Add(new(C.T("contract:detail.rate"),
            VariationMoney(v.Rate, m => Ui.Money(m, V5Style.Lead, null, false, 2, "د.ع", false)), null, null, false));

        var ledger = V5Parts.Ledger(rates, null);

        var main = new StackPanel { Spacing = 24 };
        // DetailEntry returns null without V6 or when no action or lock applies; the entry strip
        // then disappears.
        if (DetailEntry(v) is { } entry)
            main.Children.Add(entry);
        // Justification section: reason always, order date and merge reference only when set (an
        // empty reference is skipped), then the justification text.
        main.Children.Add(V5Parts.Section(C.T("contract:detail.justification"),
            Ui.Stack(8,
                Ui.Row(6, Ui.Text(C.T("shell:r6.field.variation.reason"), V5Style.Meta, "TalraraV5Ink2Brush", false, true),
                    Ui.Text(C.T($"contract:raise.reasons.{v.Reason}"), V5Style.Meta, "TalraraV5InkBrush", true, true)),
                v.OrderedOn is { } orderedOn
                    ? Ui.Row(6, Ui.Text(C.T("shell:r12.vo.orderedOn"), V5Style.Meta, "TalraraV5Ink2Brush", false, true),
                        Ui.Day(orderedOn, V5Style.Meta, null))
                    : null,
                v.GroupRef is { Length: > 0 } groupRef
                    ? Ui.Row(6, Ui.Text(C.T("shell:r12.vo.groupRef"), V5Style.Meta, "TalraraV5Ink2Brush", false, true),
                        Ui.Prose(groupRef, V5Style.Meta, "TalraraV5InkBrush", false))
                    : null,
                Ui.Prose(v.Justification, V5Style.Body, null, false)),
            null, null, null));
        // Only a pending, non-archived variation gets the decide controls; otherwise a decision
        // section appears when DecidedBy is set, and nothing when it is not.
        if (v.Status == "pending" && v.ArchivedAt == null)
            main.Children.Add(Decide(v));
        else if (v.DecidedBy != null)
            main.Children.Add(V5Parts.Section(C.T("contract:detail.decision"),
                Ui.Stack(6, Meta($"{C.T("contract:detail.decisionBy")} {v.DecidedBy}", v.DecidedOn),
                    v.DecisionNote is { } n ? Ui.Prose(n, V5Style.Body, null, false) : null),
                null, null, null));

        // The source box always links to the BOQ item, navigating to the BOQ filtered by this item
        // code.
        var sourceRows = new List<UIElement?>
        {
            Ui.Text(C.T("contract:detail.source"), V5Style.Meta, "TalraraV5Ink2Brush", true, true),
            V5Parts.ListRow("boq", Ui.Row(6, Ui.Text(C.T("contract:detail.item"), V5Style.Label, null, false, true),
                    Ui.Token(v.ItemCode, V5Style.Label, null, true)), null, null, null, null,
                () => Ctx.Navigate(new V5Route(Dest.Boq, P, null, null, v.ItemCode, null, false, null, null, null))),
        };
        // A sheet link is added only for a non-empty FromSheet; it shows the resolved sheet Ref
        // when Detail received one, otherwise the raw id, and navigates to the measure page for
        // that sheet.
        if (v.FromSheet is { Length: > 0 }) sourceRows.Add(V5Parts.ListRow("measure",
            Ui.Row(6, Ui.Text(C.T("contract:detail.fromSheet"), V5Style.Label, null, false, true),
                Ui.Token(sheetRef is { Length: > 0 } ? sheetRef : v.FromSheet, V5Style.Label, null, true)),
            null, null, null, null,
            () => Ctx.Navigate(new V5Route(Dest.Measure, P, v.FromSheet, null, null, null, false, null, null, null))));
        var source = Ui.Box(Ui.Stack(12, sourceRows.ToArray()),
            "TalraraV5PanelBrush", "TalraraV5LineBrush", TokensV5.Radius.Card, new Thickness(16), 1);
        // Top alignment keeps the source box at its own height instead of stretching to the main
        // column beside it.
        source.VerticalAlignment = VerticalAlignment.Top;

        // Field layout stacks the sections; otherwise the main column takes the remaining width
        // and the source box is fixed at 320.
        return Ui.Stack(28,
            head,
            ledger,
            Ui.Field
                ? Ui.Stack(24, main, source)
                : Ui.Columns(32, [1, 0], main, Sized(source, 320)));
    }

    /// <summary>
    /// Sets the width on the element passed in and returns that same element, so it can be used
    /// inline.
    /// </summary>
    private static FrameworkElement Sized(FrameworkElement e, double w)
    {
        e.Width = w;
        return e;
    }

    /// <summary>
    /// Builds the approve/reject section; the quantity box starts at the requested signed quantity,
    /// so approving unchanged grants the full request.
    /// </summary>
    private FrameworkElement Decide(Variation v)
    {
        var qty = V5Dialogs.Number(C.T("contract:detail.decide.approvedQty"), (double)v.Qty, 3);
        qty.Description = C.T("contract:detail.decide.approvedHint");
        var note = new TextBox
        {
            Header = C.T("contract:detail.decide.note"),
            PlaceholderText = C.T("contract:detail.decide.noteHint"),
            AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 80,
        };
        // Send is started without awaiting so the click handler returns at once; its errors
        // surface only through the toast path.
        var approve = Ui.Button(C.T("contract:detail.decide.approve"), V5ButtonKind.Primary, "check", () => _ = Send("approve"), false);
        var reject = Ui.Button(C.T("contract:detail.decide.reject"), V5ButtonKind.Danger, "xCircle", () => _ = Send("reject"), false);
        void Gate()
        {
            // A note must pass InboxModel.ReasonOk and the app must be online for either button to
            // enable.
            var okNote = InboxModel.ReasonOk(note.Text) && Ctx.Online;
            // The approved quantity must share the request's sign and not exceed it in size.
            // Example: request -5 accepts -5 through 0 and refuses 2 or -6; request 0 accepts only
            // 0.
            var okQty = !double.IsNaN(qty.Value) && (v.Qty >= 0
                ? qty.Value >= 0 && (decimal)qty.Value <= v.Qty
                : qty.Value <= 0 && (decimal)qty.Value >= v.Qty);
            approve.IsEnabled = okNote && okQty;
            // Rejecting ignores the quantity, so an out-of-range number blocks approve but not
            // reject.
            reject.IsEnabled = okNote;
        }
        async Task Send(string outcome)
        {
            // The quantity is sent only with "approve"; a rejection carries null, and the note is
            // trimmed.
            var r = await Ctx.V5Client.DecideVariationAsync(v.Id, new VariationDecision(outcome, note.Text.Trim(),
                outcome == "approve" ? (decimal?)qty.Value : null)).ConfigureAwait(true);
            // Ok shows the done message in the safe tone; Denied and every other outcome show in
            // the danger tone.
            Ctx.Toast(r is WriteOutcome<Variation>.Ok ? C.T("contract:detail.decide.done")
                : r is WriteOutcome<Variation>.Denied ? C.T("contract:detail.decide.denied") : V5Context.WriteFailure(r),
                r is WriteOutcome<Variation>.Ok ? V5Tone.Safe : V5Tone.Danger, null, null);
            // Refresh runs whatever the outcome, so the page reloads after failures as well.
            Ctx.Refresh();
        }
        note.TextChanged += (_, _) => Gate();
        qty.ValueChanged += (_, _) => Gate();
        // Running Gate once before display leaves both buttons disabled until a valid note is
        // typed.
        Gate();
        return V5Parts.Section(C.T("contract:detail.decide.title"),
            Ui.Stack(14, Ui.Columns(16, [1, 2], qty, note), Ui.Row(8, reject, approve)), null, null, null);
    }

    // -------------------------------------------------- create / amend / withdraw

    private string Noun => C.T("contract:crud.variation.noun");

    /// <summary>
    /// Registers the add entry through OfferAdd with an action that seeds the raise form from the
    /// route (kind "new-item" only when the filter says so, item code from Route.Code); the visible
    /// button opens the form unseeded.
    /// </summary>
    private Button AddButton(IReadOnlyList<BoqLine> boq)
    {
        OfferAdd(AddKinds.KeyOf(AddKind.Variation), () => OpenRaise(boq,
            Route.Filter == "new-item" ? "new-item" : null, Route.Code));
        return Crud.Add(Ctx, Noun, () => OpenRaise(boq), null, null);
    }

    /// Folds the row's applicable verbs into its trailing menu.
    private V5Row WithEntry(V5Row row, Variation v)
    {
        // Without a V6 client rows get no menu or shortcuts; a missing Allowed falls back to
        // Allowed.Unknown.
        if (Ctx.V6Client is not { } v6) return row;
        var a = v.Allowed ?? Allowed.Unknown;
        // The row's own name goes into the menu's accessible label.
        var name = C.T("contract:crud.variation.row", ("ref", v.Ref));
        // Archived rows offer only restore, gated by a.Restore.
        if (_bin)
            return row with
            {
                Menu = Crud.Menu(Ctx, new[] { new CrudAction(Crud.W("archive.restore"), () => Crud.RestoreAsync<Variation>(Ctx, name, () => v6.RestoreVariationAsync(v.Id)), a.Restore, false) }),
                MenuLabel = Crud.W("row.menu") + " — " + name,
            };
        // Open is always present; edit and withdraw follow unless VariationVerbs hides them, and a
        // disabled gate still lists them.
        var actions = new List<CrudAction>
        {
            new(Crud.W("row.open"), () => Ctx.Navigate(new V5Route(Dest.Variations, P, null, null, null, v.Id, false, null, null, null)), null, false),
        };
        if (!VariationVerbs.Hidden(a.Edit))
            actions.Add(new CrudAction(Crud.W("row.edit"), () => OpenAmend(v), a.Edit, false));
        if (!VariationVerbs.Hidden(a.Archive))
            actions.Add(new CrudAction(C.T("contract:crud.variation.withdraw"), () => WithdrawAsync(v), a.Archive, false));
        // The counter action appears, after a separator, only when a correction kind is allowed
        // and CounterOrder does not hide it for this variation.
        if (a.Correct.Kind != null && !CounterOrder.Hidden(v))
        {
            actions.Add(CrudAction.Separator);
            actions.Add(new CrudAction(C.T("contract:crud.variation.counterTitle"), () => OpenCounter(v), a.Correct.AsGate, false));
        }
        // The row's direct edit and delete shortcuts exist only when the matching gate is Ok,
        // unlike the menu entries, which may show disabled.
        return row with
        {
            Menu = Crud.Menu(Ctx, actions),
            OnEdit = a.Edit.Ok ? () => OpenAmend(v) : null,
            OnDelete = a.Archive.Ok ? () => WithdrawAsync(v) : null,
            MenuLabel = Crud.W("row.menu") + " — " + name,
            EditLabel = Crud.W("row.edit") + " — " + name,
        };
    }

    /// Withdrawing archives the variation; restore brings it back.
    private Task WithdrawAsync(Variation v) =>
        Crud.ArchiveAsync(Ctx, C.T("contract:crud.variation.row", ("ref", v.Ref)),
            () => Ctx.V6Client!.WithdrawVariationAsync(v.Id),
            () => Ctx.V6Client!.RestoreVariationAsync(v.Id));

    /// <summary>
    /// Labels come from the field: namespace while the table and detail read reason labels from
    /// contract:raise.reasons.
    /// </summary>
    private ComboBox ReasonBox(string? selected)
        => Crud.Choice(C.T("contract:crud.variation.reason"),
            [.. Reasons.Select(rr => (rr, C.T($"field:variation.reasons.{rr}")))], selected);

    /// <summary>
    /// Starts the async form without awaiting, so callers can use it as a plain Action.
    /// </summary>
    private void OpenRaise(IReadOnlyList<BoqLine> boq, string? kind0 = null, string? code0 = null)
        => _ = OpenRaiseAsync(boq, kind0, code0);

    private async Task OpenRaiseAsync(IReadOnlyList<BoqLine> boq, string? kind0, string? code0)
    {
        // Units are loaded first because the unit picker, the field checks and the new-item
        // payload all use them.
        var units = await UnitPicker.UnitsAsync(Ctx).ConfigureAwait(true);
        // The kind picker starts at the seeded kind, or "addition" when none is given.
        var kind = Crud.Choice(C.T("contract:crud.variation.kind"),
            [.. VariationKinds.Raisable.Select(k => (k, C.T($"contract:crud.variation.kinds.{k}")))], kind0 ?? "addition");
        var code = Crud.Text(C.T("contract:crud.variation.item"), code0, false, C.T("contract:crud.variation.itemHint"));
        var qty = Crud.Number(C.T("contract:crud.variation.qtyAddition"), null, null);
        var rate = Crud.Number(C.T("contract:crud.variation.newRate") + " د.ع", null, null);
        var desc = Crud.Text(C.T("contract:crud.variation.newDesc"), null, true, C.T("shell:entry.auto.named"));
        var unit = UnitPicker.Make(C.T("contract:crud.variation.newUnit"), units, null);
        unit.Description = C.T("shell:entry.auto.unit");
        var itemRate = Crud.Number(C.T("contract:crud.variation.newItemRate") + " د.ع", null, C.T("shell:entry.auto.noRate"));
        var reason = ReasonBox(null);
        var why = Crud.Text(C.T("contract:crud.variation.justification"), null, true, C.T("contract:crud.variation.justificationHint"));
        why.Description = C.T("shell:entry.auto.optional");
        var notes = new StackPanel { Spacing = 6 };
        var form = new FormSlots();
        // The preview box reads the same FormSlots and is refreshed by Preview whenever a driving
        // field changes.
        var preview = new VariationPreviewBox(Ctx, P, form);

        // Optional order fields: a merge reference and the date the
        // instruction was given.
        var groupRef = Crud.Text(C.T("shell:r12.vo.groupRef"), null, false, C.T("shell:r12.vo.groupRefHint"));
        // The order date is bound to the "orderedOn" error key, so a server-side problem on that
        // field can be shown there; it is not a form slot.
        var orderedOn = FieldErrors.Bind(
            Crud.Date(C.T("shell:r12.vo.orderedOn"), null, Ctx.Today), "orderedOn");
        orderedOn.Description = C.T("shell:r12.vo.orderedOnHint");

        // Extra lines are (code, quantity) box pairs; the same tuple is the key for removal and
        // for the `raised` set.
        var extra = new List<(TextBox Code, TextBox Qty)>();
        var extraHost = new StackPanel { Spacing = 8 };
        // Each click adds a row with code, quantity and a remove button, then moves focus into the
        // new code box.
        var addLine = Ui.Button(C.T("shell:r12.vo.addLine"), V5ButtonKind.Ghost, "plus",
            () =>
        {
            var c2 = Crud.Text(C.T("contract:crud.variation.item"), null, false, C.T("contract:crud.variation.itemHint"));
            var q2 = Crud.Number(C.T("contract:crud.variation.qtyAddition"), null, null);
            var pair = (c2, q2);
            extra.Add(pair);
            var rowEl = new Grid { ColumnSpacing = 10 };
            rowEl.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            rowEl.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            rowEl.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // Removing drops the pair from `extra` and its grid from the host, so Create never
            // sees it again.
            var remove = Ui.IconButton("close", C.T("shell:r12.vo.removeLine"), () =>
            {
                extra.Remove(pair);
                extraHost.Children.Remove(rowEl);
            }, null, 36);
            remove.VerticalAlignment = VerticalAlignment.Bottom;
            Grid.SetColumn(q2, 1);
            Grid.SetColumn(remove, 2);
            rowEl.Children.Add(c2);
            rowEl.Children.Add(q2);
            rowEl.Children.Add(remove);
            extraHost.Children.Add(rowEl);
            c2.Focus(FocusState.Programmatic);
        }, true);

        // An empty selection reads as "addition", matching the picker's default.
        string Kind() => Crud.Key(kind) ?? "addition";

        EntryChecks.VariationInput Read() => new
        (
            Kind(), code.Text, qty.Text, rate.Text, desc.Text, unit.Text, itemRate.Text, why.Text
        );

        // Each slot's check rebuilds the full input and runs every variation check, then keeps
        // only the problem for its own field.
        Func<FieldProblem?> Mine(string field)
            => () => EntryChecks.Variation(Read(), boq, units).FirstOrDefault(p => p.Field == field);

        var qtySlot = new FieldSlot(qty, "qty", Mine("qty"));
        var rateSlot = new FieldSlot(rate, "newRate", Mine("newRate"));
        var descSlot = new FieldSlot(desc, "newItem.desc", Mine("newItem.desc"));
        var unitSlot = new FieldSlot(unit, "newItem.unit", Mine("newItem.unit"));
        var itemRateSlot = new FieldSlot(itemRate, "newItem.rate", Mine("newItem.rate"));

        // Fits the form to the kind: quantity header by kind, quantity hidden for "rate", rate
        // shown only for "rate", new-item fields only for "new-item".
        void Reshape()
        {
            var kk = Kind();
            qty.Header = C.T(kk switch
            {
                "omission" => "contract:crud.variation.qtyOmission",
                "new-item" => "contract:crud.variation.qtyNew",
                _ => "contract:crud.variation.qtyAddition",
            });
            qtySlot.Visibility = kk == "rate" ? Visibility.Collapsed : Visibility.Visible;
            rateSlot.Visibility = kk == "rate" ? Visibility.Visible : Visibility.Collapsed;
            // Extra lines exist only on addition/omission.
            var multi = kk is "addition" or "omission";
            addLine.Visibility = multi ? Visibility.Visible : Visibility.Collapsed;
            extraHost.Visibility = multi ? Visibility.Visible : Visibility.Collapsed;
            // The declared new-item fields belong to new-item alone.
            foreach (var sl in new[] { descSlot, unitSlot, itemRateSlot })
                sl.Visibility = kk == "new-item" ? Visibility.Visible : Visibility.Collapsed;
        }

        // The preview gets the BOQ line whose code equals the trimmed input, or null, plus whether
        // the input is previewable at all.
        void Preview()
        {
            var input = Read();
            preview.Update(input, boq.FirstOrDefault(l => l.Code == input.Code.Trim()), EntryChecks.Previewable(input, boq, units));
        }
        // Changing kind reshapes before previewing, so the preview sees the right field set.
        kind.SelectionChanged += (_, _) => { Reshape(); Preview(); };
        code.TextChanged += (_, _) => Preview();
        qty.TextChanged += (_, _) => Preview();
        rate.TextChanged += (_, _) => Preview();
        itemRate.TextChanged += (_, _) => Preview();

        // The open-BOQ button appears only when the project has no BOQ lines; merge reference and
        // order date sit outside the form slots, so ValidateAll does not cover them.
        var body = Ui.Stack(6,
            form.Add(new FieldSlot(kind, "kind", null)),
            form.Add(new FieldSlot(code, "itemCode", Mine("itemCode"))),
            form.Add(qtySlot),
            form.Add(rateSlot),
            form.Add(descSlot),
            Ui.Columns(12, [1, 1], form.Add(unitSlot), form.Add(itemRateSlot)),
            preview.View,
            boq.Count == 0
                ? Ui.Button(C.T("shell:entry.variation.openBoq"), V5ButtonKind.Ghost, "boq",
                    () => Ctx.Navigate(new V5Route(Dest.Boq, P, null, null, null, null, false, null, null, null)), true)
                : null,
            extraHost,
            addLine,
            Ui.Columns(12, [1, 1], groupRef, orderedOn),
            form.Add(new FieldSlot(reason, "reason", null)),
            form.Add(new FieldSlot(why, "justification", null)),
            notes);

        // Both live across submit attempts: after a partial failure, a retry does not re-raise the
        // first variation nor any line already raised.
        var firstMade = false;
        var raised = new HashSet<(TextBox Code, TextBox Qty)>();

        // Validates, raises the first variation and then each extra line; the bool result goes
        // back to the edit panel.
        async Task<bool> Create()
        {
            notes.Children.Clear();
            if (!form.ValidateAll()) return false;
            var kk = Kind();
            var itemCode = code.Text.Trim();
            var multi = kk is "addition" or "omission";
            // The extra lines are parsed first so a malformed line lands
            // on the notes before anything is sent.
            var lines = new List<(string Code, decimal Qty, (TextBox Code, TextBox Qty) Line)>();
            // Extra lines count only for addition or omission; raised lines and fully blank rows
            // are skipped.
            foreach (var l in multi ? extra : [])
            {
                if (raised.Contains(l)) continue;
                var xc = l.Code.Text.Trim();
                if (xc.Length == 0 && l.Qty.Text.Trim().Length == 0) continue;
                // A line needs a code present in the BOQ and a quantity that passes
                // EntryBounds.Qty; the first bad line adds a note and stops before any call is
                // made.
                if (boq.Any(x => x.Code == xc) && EntryBounds.Qty(l.Qty.Text, true, true).Value is { } xq)
                {
                    lines.Add((xc, xq, l));
                    continue;
                }
                notes.Children.Add(Crud.Note(V5Tone.Danger, C.T("shell:r12.vo.lineInvalid",
                    ("code", xc.Length > 0 ? xc : "—"))));
                return false;
            }
            // Quantity is dropped for "rate", the new rate kept only for "rate", and the new-item
            // payload built only for "new-item".
            var fields = new VariationRaise(kk, itemCode,
                Crud.Key(reason) ?? Reasons[0],
                why.Text.Trim(),
                kk == "rate" ? null : EntryBounds.Qty(qty.Text, true, false).Value,
                kk == "rate" ? EntryBounds.Rate(rate.Text, true, true).Value : null,
                kk == "new-item" ? EntryChecks.NewItem(Read(), units) : null)
            {
                OrderedOn = orderedOn.Date,
            };
            // A whitespace-only merge reference reads as absent.
            { var g = groupRef.Text.Trim(); fields = fields with { GroupRef = g.Length > 0 ? g : null }; }
            // On a retry after the first variation was created, it is not sent again and `made`
            // stays null.
            var made = firstMade ? null : await Ctx.V6Client!.RaiseVariationAsync(P, fields).ConfigureAwait(true);
            // Each extra line is raised as its own variation after the first.
            if (firstMade || lines.Count > 0 && made is WriteOutcome<Variation>.Ok or WriteOutcome<Variation>.Queued)
            {
                firstMade = true;
                // The count includes the first variation when it is raised in this submit. For
                // example, a first variation plus three lines with one failure reports 3.
                var n = made == null ? 0 : 1;
                foreach (var (c2, q2, l2) in lines)
                {
                    var next = await Ctx.V6Client!.RaiseVariationAsync(P,
                        fields with { ItemCode = c2, Qty = q2, NewRate = null, NewItem = null }).ConfigureAwait(true);
                    if (next is WriteOutcome<Variation>.Ok or WriteOutcome<Variation>.Queued) { n++; raised.Add(l2); }
                    else notes.Children.Add(Crud.Note(V5Tone.Danger, c2 + " — " + V5Context.WriteFailure(next)));
                }
                // The toast and refresh happen even when some lines failed; failures stay listed
                // in the notes.
                Ctx.Toast(C.T("shell:r12.vo.raisedMany", ("n", n.ToString(CultureInfo.InvariantCulture))), V5Tone.Safe, null, null);
                Ctx.Refresh();
                // Returns true only when no line failed, so a partial failure keeps the panel open
                // for a retry.
                return notes.Children.Count == 0;
            }
            // Single-variation path: the open button is offered only on Ok, since a queued outcome
            // has no variation value here.
            var ok = made as WriteOutcome<Variation>.Ok;
            (string, Action)? openMade = ok == null ? null
                : (Crud.W("row.open"), () =>
                    Ctx.Navigate(new V5Route(Dest.Variations, P, null, null, null, ok.Value.Id, false, null, null, null)));
            return form.Saved(Ctx, made,
                ok != null ? C.T("contract:crud.variation.submitted", ("ref", ok.Value.Ref)) : null,
                openMade);
        }

        // Runs both once so the initial kind's field set and preview are correct before the panel
        // opens.
        Reshape();
        Preview();
        // The form counts as dirty when quantity or justification has text or the code differs
        // from its seed; focus starts on quantity when a code was seeded, otherwise on the code.
        OpenPanel(new EditPanel(C.T("contract:crud.variation.raiseTitle"), body,
            Create, C.T("contract:crud.variation.raiseDesc"),
            C.T("contract:crud.variation.submit"),
            () => qty.Text.Length + why.Text.Length > 0
                || code.Text != (code0 ?? string.Empty),
            (code0 != null && code0.Length > 0) ? qty : code));
    }

    private void OpenAmend(Variation v)
    {
        // Amends quantity or rate, reason and justification; quantity is edited as a magnitude.
        var isRate = v.Kind == "rate";
        var qty = Crud.Number(C.T("contract:detail.qty"), Math.Abs(v.Qty), null);
        var rate = Crud.Number(C.T("contract:crud.variation.newRate") + " د.ع", v.NewRate, null);
        var reason = ReasonBox(v.Reason);
        var why = Crud.Text(C.T("contract:crud.variation.justification"), v.Justification, true, null);
        var notes = new StackPanel { Spacing = 6 };
        var form = new FormSlots();
        // Kinds that are null or "over-limit" cannot change quantity: the box is disabled and its
        // check passes.
        var qtyOpen = v.Kind is not (null or "over-limit");
        qty.IsEnabled = qtyOpen;
        var qtySlot = new FieldSlot(qty, "qty", () =>
        {
            if (!qtyOpen || isRate) return null;
            var check = EntryBounds.Qty(qty.Text, true, true);
            // Missing and non-positive quantities share one message; other rules use the key from
            // EntryBounds.
            if (!check.Ok) return new FieldProblem("qty", check.Rule is EntryBounds.Rule.Required or EntryBounds.Rule.QtyPositive ? "contract:crud.variation.qtyPositive" : EntryBounds.Key(check.Rule), check.Max, null);
            return null;
        })
        {
            Visibility = isRate ? Visibility.Collapsed : Visibility.Visible,
        };
        var rateSlot = new FieldSlot(rate, "newRate", () =>
        {
            if (!isRate) return null;
            var check = EntryBounds.Rate(rate.Text, true, true);
            // Likewise a missing or non-positive rate maps to one message, other rules to their
            // own keys.
            if (!check.Ok) return new FieldProblem("newRate", check.Rule is EntryBounds.Rule.Required or EntryBounds.Rule.RatePositive ? "contract:crud.variation.newRateBad" : EntryBounds.Key(check.Rule), check.Max, null);
            return null;
        })
        {
            Visibility = isRate ? Visibility.Visible : Visibility.Collapsed,
        };
        why.Description = C.T("shell:entry.auto.optional");
        var body = Ui.Stack(6, form.Add(qtySlot), form.Add(rateSlot), form.Add(new FieldSlot(reason, "reason", null)),
            form.Add(new FieldSlot(why, "justification", null)), notes);
        OpenPanel(new EditPanel($"{C.T("contract:crud.variation.amendTitle")} {v.Ref}", body, async () =>
        {
            notes.Children.Clear();
            if (!form.ValidateAll()) return false;
            var q = !qtyOpen || isRate ? null : EntryBounds.Qty(qty.Text, true, false).Value;
            var r = isRate ? EntryBounds.Rate(rate.Text, true, true).Value : null;
            // The patch carries only changed values and null for the rest; a blank justification
            // is sent as null, so it cannot clear the stored text.
            var made = await Ctx.V6Client!.AmendVariationAsync(v.Id,
                new VariationPatch(
                    q is { } x && x != Math.Abs(v.Qty) ? x : null,
                    r is { } y && y != v.NewRate ? y : null,
                    Crud.Key(reason) is { } k && k != v.Reason ? k : null,
                    why.Text.Trim() is { Length: > 0 } w && w != v.Justification ? w : null)).ConfigureAwait(true);
            return form.Saved(Ctx, made, C.T("contract:crud.variation.saved"), null);
        }, C.T("contract:crud.variation.amendDesc"), Crud.W("edit.save"),
            () => why.Text != v.Justification
                || Crud.Dec(qty) != Math.Abs(v.Qty)
                || isRate && Crud.Dec(rate) != v.NewRate
                || Crud.Key(reason) != v.Reason,
            null));
    }

    /// Raises the reversing counterpart of a variation; its quantity and
    /// value are locked to the original's, negated.
    private void OpenCounter(Variation v)
    {
        // The reason defaults to the original's; quantity and value are display-only here.
        var reason = ReasonBox(v.Reason);
        var why = Crud.Text(C.T("contract:crud.variation.justification"), null, true, C.T("contract:crud.variation.justificationHint"));
        why.Description = C.T("shell:entry.auto.optional");
        var notes = new StackPanel { Spacing = 6 };
        var head = Ui.Stack(4,
            Ui.Row(6, Ui.Text(C.T("contract:crud.variation.reverses"), V5Style.Meta, "TalraraV5Ink2Brush", false, true),
                Ui.Token(v.Ref, V5Style.Label, null, true)),
            Ui.Row(6,
                SignedQty(-(VariationQty.Approved(v) ?? VariationQty.Requested(v)), v.Unit),
                Ui.Text("·", V5Style.Caption, "TalraraV5Ink3Brush", false, true),
                VariationMoney(v.Value, m => Ui.Money(-m, V5Style.Num, null, false, 0, "د.ع", true))));
        var framed = Ui.Box(head,
            "TalraraV5SunkenBrush", null, TokensV5.Radius.Control, new Thickness(12), 1);
        OpenPanel(new EditPanel(C.T("contract:crud.variation.counterTitle"),
            Ui.Stack(14, framed, reason, why, notes),
            async () =>
            {
                notes.Children.Clear();
                // An empty reason selection sends the original's reason; the justification is
                // trimmed.
                var made = await Ctx.V6Client!.CounterVariationAsync(v.Id, Crud.Key(reason) ?? v.Reason, why.Text.Trim()).ConfigureAwait(true);
                // The success message names the new counter variation's reference, read from the
                // Ok outcome.
                return Crud.Saved(Ctx, made, made is WriteOutcome<Variation>.Ok ok ? C.T("contract:crud.variation.countered", ("ref", ok.Value.Ref)) : null, null);
            }, C.T("contract:crud.variation.counterDesc"),
            C.T("contract:crud.variation.counterSubmit"),
            () => why.Text.Length > 0,
            null));
    }

    /// <summary>
    /// Picks the entry strip for the detail page, checking in order: no V6, withdrawn, reversed,
    /// counter hidden, counter allowed, then plain edit and withdraw.
    /// </summary>
    private FrameworkElement? DetailEntry(Variation v)
    {
        if (Ctx.V6Client == null) return null;
        var a = v.Allowed ?? Allowed.Unknown;
        // A withdrawn row has exactly one lifecycle move — put it back.
        if (v.ArchivedAt != null) return V5Parts.Banner(V5Tone.Neutral, C.T("contract:crud.variation.withdrawnNotice"), null, null,
            new FrameworkElement[]
            {
                Ui.Button(Crud.W("archive.restore"), V5ButtonKind.Primary, "undo",
                    () => Crud.RestoreAsync<Variation>(Ctx, v.Ref, () => Ctx.V6Client!.RestoreVariationAsync(v.Id)), false),
            }, "undo", null);
        // Once another variation reverses this one, the strip names it and offers no action.
        var reversedBy = CounterOrder.ReversedBy(v);
        if (reversedBy != null)
            return Crud.LockStrip(C.T("contract:crud.variation.lockedReason"), C.T("shell:r7w1.variation.reversedBy", ("ref", reversedBy)), null, null, null);
        // A correction kind exists but CounterOrder hides the counter, so the lock strip explains
        // the edit gate with no counter button.
        if (a.Correct.Kind != null && CounterOrder.Hidden(v))
            return Crud.LockStrip(C.T("contract:crud.variation.lockedReason"), Crud.Why(a.Edit), null, null, null);
        // Locked variations are corrected by raising a counter, offered from the lock strip and
        // gated by a.Correct.
        if (a.Correct.Kind != null)
            return Crud.LockStrip(C.T("contract:crud.variation.lockedReason"), Crud.Why(a.Edit), a.Correct,
                () => OpenCounter(v), C.T("contract:crud.variation.counterTitle"));
        // Returns null when neither edit nor withdraw is allowed, so the section is left out.
        if (!a.Edit.Ok && !a.Archive.Ok) return null;
        return Ui.Row(8, a.Edit.Ok ? Ui.Button(Crud.W("row.edit"), V5ButtonKind.Secondary, "edit", () => OpenAmend(v), false) : null,
            a.Archive.Ok ? Ui.Button(C.T("contract:crud.variation.withdraw"), V5ButtonKind.Danger, null, () => WithdrawAsync(v), false) : null);
    }
}
