/*
 * Builds the inbox page: it reads up to ten pages of work items and CpWorkItem entries through the
 * V5 client, orders them with InboxModel, offers each numbered IPC to the command palette, and
 * lays out a sectioned list next to a preview pane, or above it in field mode. The selected
 * position lives in _selected. Select redraws the list and starts a preview load, and _previewGen
 * makes sure only the newest load attaches its content. Each preview ends in a decision bar that
 * either calls a write endpoint (sheet step, return, certify, retry export) and refreshes through
 * the context, or navigates away. HandleKey gives keyboard versions of moving, acting, returning
 * and opening.
 */
using System.Globalization;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;
using Windows.System;

namespace Talrara.App.V5;

/// <summary>
/// <see cref="Dest.Inbox"/> — الوارد. Step 11 fills in the ten kinds the Dart
/// inbox carries, but only the sheet paths have endpoints (the API route list is a hard limit).
/// Every other kind renders its kind, subject and a jump to the record — so nothing is
/// dropped, but no step that would need a route that doesn't exist is promised.
/// </summary>
public sealed class V5InboxPage : V5Page
{
    /// <summary>
    /// Stays null until BuildAsync reaches the non-empty branch; RenderList returns early while it
    /// is null.
    /// </summary>
    private StackPanel? _list;
    /// <summary>
    /// Positions in this ordered list are what _selected, each row's click callback and HandleKey
    /// refer to, so it must only be replaced together with _selected.
    /// </summary>
    private IReadOnlyList<WorkItem> _items = Array.Empty<WorkItem>();
    /// <summary>
    /// -1 means nothing is selected; RenderPreviewAsync shows the pick prompt for it or for any
    /// index outside _items.
    /// </summary>
    private int _selected = -1;
    /// <summary>
    /// One Grid kept for the life of the page; each preview render clears its children and later
    /// adds a fresh stack.
    /// </summary>
    private readonly Grid _preview = new();
    /// <summary>
    /// Generation counter for previews: each RenderPreviewAsync takes the next number, and after
    /// its awaits only the call still holding the current number attaches its content. A slow fetch
    /// for an earlier selection therefore cannot replace a later one.
    /// </summary>
    private int _previewGen;

    public V5InboxPage(V5Context ctx) : base(ctx) { }

    protected override async Task<FrameworkElement> BuildAsync()
    {
        // Items from all pages read; ordering happens once after the loop.
        var all = new List<WorkItem>();
        // Deduplicated by Id as pages arrive; see the filter below.
        var cpItems = new List<CpWorkItem>();
        // A null cursor asks for the first page; each Ok page supplies the next one.
        string? cursor = null;
        var header = Header(C.T("home:inbox.title"), null, Ui.Stack(4,
            Ui.Text(C.T("home:inbox.subtitle"), V5Style.SmallName, "TalraraV5Ink2Brush"),
            Ui.Field ? null : Ui.Text(C.T("home:inbox.keys"), V5Style.Micro, "TalraraV5Ink3Brush")));
        // The inbox is read at most ten pages deep. A failed or refused first page shows its
        // state; otherwise the loop stops at the first read that is not Ok and keeps whatever
        // earlier pages returned, so a failed later page still shows a partial inbox.
        for (int page = 0; page < 10; page++)
        {
            ReadOutcome<InboxPage> read = await Ctx.V5Client.InboxAsync(cursor).ConfigureAwait(true);
            // Error and Denied are shown as the page state only on the first read; on later pages
            // the same outcomes just end the loop.
            if (page == 0 && read is ReadOutcome<InboxPage>.Error or ReadOutcome<InboxPage>.Denied)
                return Ui.Stack(24, header, StateOf(read));
            // Any other non-Ok outcome also ends the loop. If that happens on the first page,
            // _items stays empty and the page falls through to the empty state.
            if (read is not ReadOutcome<InboxPage>.Ok ok) break;
            all.AddRange(ok.Value.Items);
            // كل ما لا خط إجراء عليه يسلك مساره دون إضافة رقم لا معنى له فوق العمل.
            cpItems.AddRange(ok.Value.CpItems.Where(c => cpItems.All(x => x.Id != c.Id)));
            // A null NextCursor marks the last page; otherwise the loop stops after ten reads even
            // if more remain.
            cursor = ok.Value.NextCursor;
            if (cursor is null) break;
        }
        // The order chosen here also decides section grouping, because RenderList starts a new
        // divider whenever a row's section differs from the row before.
        _items = InboxModel.Ordered(all);
        var first = InboxModel.FirstEntry(_items);
        // The starting selection is found by Id, so it becomes -1 if FirstEntry returns null or an
        // item missing from _items.
        _selected = first is null ? -1 : IndexOf(first);
        // لوحة الأوامر تبحث في هذا الطابور قبل أن يفتحه صاحبه (الشرط الصادق في docs/v5/12-large-lists.md).
        foreach (WorkItem i in _items.Where(w => w.Target.No is not null))
        {
            // The Where filter above guarantees No is present here.
            int no = i.Target.No!.Value;
            // Each numbered item offers a palette entry keyed "ipc:" plus its number. The entry
            // navigates to that IPC in the item's own project, or in P when the item has no
            // ProjectId.
            Ctx.Offer(new PaletteItem(
                $"ipc:{no}",
                PaletteGroup.Ipcs,
                C.T("home:common.ipc") + " " + no,
                i.ProjectName,
                $"م{no}",
                no.ToString(CultureInfo.InvariantCulture),
                null,
                "ipc",
                null,
                null),
                () => Ctx.Navigate(new V5Route(Dest.Ipc, i.ProjectId ?? P, No: no)));
        }

        // May be null; the stacks below are given it as a child either way, and the empty state
        // uses it in place of the placeholder.
        var cpWork = TodayPage.CpWorkList(Ctx, cpItems);

        // With no work items the page shows the CpWorkList if there is one, otherwise the empty
        // placeholder, and no list or preview is built.
        if (_items.Count == 0) return Ui.Stack(24, header, cpWork ??
            V5Parts.Empty(C.T("home:inbox.empty"), C.T("home:inbox.emptyText"), null, null, "inbox"));

        _list = new StackPanel { Spacing = 2 };
        // The list is drawn and the first preview awaited before returning, so the page appears
        // with its initial selection already filled in.
        RenderList();
        await RenderPreviewAsync().ConfigureAwait(true);

        // Field layout stacks list, hairline and preview in one column instead of the two-column
        // grid.
        if (Ui.Field) return Ui.Stack(24, header, cpWork, _list, Ui.Hairline(), _preview);
        var grid = new Grid { ColumnSpacing = 0 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        // The preview column takes 0.85 of the list column's share but never less than 380 wide.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.85, GridUnitType.Star), MinWidth = 380 });
        // ColumnSpacing is 0, so this padding is the only gap between the list and the preview
        // panel.
        grid.Children.Add(new Border { Child = _list, Padding = new Thickness(0, 0, 24, 0) });
        var aside = Ui.Box(_preview, "TalraraV5PanelBrush", "TalraraV5LineBrush", TokensV5.Radius.Card, new Thickness(24));
        // Top alignment keeps the panel at its content height instead of stretching to the list's
        // height.
        aside.VerticalAlignment = VerticalAlignment.Top;
        Grid.SetColumn(aside, 1);
        grid.Children.Add(aside);
        return Ui.Stack(24, header, cpWork, grid);
    }

    /// <summary>
    /// Linear search by Id, not by reference; returns -1 when no item matches.
    /// </summary>
    private int IndexOf(WorkItem w)
    {
        for (int i = 0; i < _items.Count; i++) if (_items[i].Id == w.Id) return i;
        return -1;
    }

    private void RenderList()
    {
        if (_list is null) return;
        // The whole list is rebuilt on each call, which is how the active row highlight moves on
        // selection.
        _list.Children.Clear();
        InboxSection? shown = null;
        for (int i = 0; i < _items.Count; i++)
        {
            WorkItem w = _items[i];
            InboxSection section = InboxModel.SectionOf(w.Kind);
            // Example: sections [Decide, Decide, Returned] give a "decide 2" divider before row 0
            // and a "returned 1" divider before row 2.
            if (shown != section)                                  // فاصل قسم — تسمية + عداد (v5 §3.7)
            {
                shown = section;
                // The counter counts that section across the whole list, not just the contiguous
                // run that follows.
                int n = _items.Count(x => InboxModel.SectionOf(x.Kind) == section);
                // The label key is built from the lowercased enum name, so renaming an
                // InboxSection member changes the text key.
                var label = Ui.Text(C.T("shell:kit.inbox." + section.ToString().ToLowerInvariant()), V5Style.Ui,
                    "TalraraV5Ink2Brush", strong: true);
                var divider = Ui.Row(8, label, Ui.Box(Ui.Figure(n, 0, V5Style.Micro, "TalraraV5Ink2Brush",
                    muted: false), "TalraraV5SunkenBrush", radius: TokensV5.Radius.Pill,
                    pad: new Thickness(7, 0, 7, 0)));
                // The first divider gets no top margin; later ones get 18 to separate sections.
                divider.Margin = new Thickness(8, _list.Children.Count == 0 ? 0 : 18, 8, 6);
                _list.Children.Add(divider);
            }
            // The row's index is passed so its click selects this exact position in _items.
            _list.Children.Add(Row(w, i));
        }
    }

    private FrameworkElement Row(WorkItem w, int index)
    {
        bool active = index == _selected;
        // Failed exports and refused syncs use the danger tone, over-limit the warning tone, ready
        // exports the ok tone, and every other kind the secondary ink.
        string tone = w.Kind switch
        {
            "export-failed" or "sync-refused" => "TalraraV5DangerBrush",
            "over-limit" => "TalraraV5WarnBrush",
            "export-ready" => "TalraraV5OkBrush",
            _ => "TalraraV5Ink2Brush",
        };
        var grid = new Grid
        {
            ColumnSpacing = 12,
            Padding = new Thickness(10, 10, 12, 10),
            CornerRadius = new CornerRadius(TokensV5.Radius.Control),
        };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        // The active row swaps the glyph's ink and box brushes to set it apart.
        var glyph = Ui.Box(Ui.Glyph(InboxModel.IconOf(w.Kind), 18, active ? "TalraraV5ActionStrongBrush" : "TalraraV5Ink2Brush"),
            active ? "TalraraV5PanelBrush" : "TalraraV5SunkenBrush", radius: TokensV5.Radius.Control, borderThickness: 1);
        glyph.Width = 32;
        glyph.Height = 32;
        glyph.VerticalAlignment = VerticalAlignment.Top;
        grid.Children.Add(glyph);

        var stack = Ui.Stack(2,
            // رقم م١٢ اللاتيني المعزول لم يكن له نصٌّ كامل (الكيان الموحَّد) — صار من تحت IpcTitle.
            Title(w),
            Ui.Text(C.T("home:inbox.kinds." + w.Kind), V5Style.Ui, tone, strong: true),
            V5Page.Meta(w.ProjectName, InboxModel.SectionOf(w.Kind) == InboxSection.Returned ? w.Detail : null));
        Grid.SetColumn(stack, 1);
        grid.Children.Add(stack);

        var right = Ui.Stack(4, Ui.Day(w.At));
        right.HorizontalAlignment = HorizontalAlignment.Right;
        // Amount takes precedence over Qty; an item with neither shows only its day.
        if (w.Amount is { } amount) right.Children.Add(Ui.Money(amount, style: V5Style.SmallNameStrong, strong: true));
        else if (w.Qty is { } qty) right.Children.Add(Ui.Qty(qty, w.Unit, V5Style.SmallNameStrong, strong: true));
        Grid.SetColumn(right, 2);
        grid.Children.Add(right);

        // The active row gets the quiet action background in addition to the glyph change.
        if (active) grid.Background = Ui.B("TalraraV5ActionQuietBrush");
        // The row's kind label is passed as the third argument of Clickable.
        return Ui.Clickable(grid, () => Select(index), C.T("home:inbox.kinds." + w.Kind));
    }

    /// <summary>
    /// The row's title, by what the item is. An IPC request has always had <c>م &lt;n&gt;</c>
    /// (a <see cref="Ui.Token"/> keeps it Latin in an Arabic line); a sheet has none, so it
    /// names what it is.
    /// </summary>
    private static FrameworkElement Title(WorkItem w) => w.Target.Screen switch
    {
        "ipc" when w.Target.No is { } no => V5Page.IpcTitle(no, V5Style.Body),
        "sheet" => Ui.Row(6,
            Ui.Text(C.T("home:inbox.sheetTitle"), V5Style.Body, strong: true),
            Ui.Token(w.Ref, V5Style.Body, strong: true)),
        "boq" => Ui.Row(6,
            Ui.Text(C.T("home:common.item"), V5Style.Body, strong: true),
            Ui.Token(w.Ref, V5Style.Body, strong: true)),
        _ => Ui.Prose(w.Ref, V5Style.Body, "TalraraV5InkBrush", strong: true),
    };

    private void Select(int index)
    {
        // Set before redrawing so Row marks the new index as active.
        _selected = index;
        RenderList();
        // The preview load is not awaited; overlapping loads are settled by _previewGen.
        _ = RenderPreviewAsync();
    }

    /// <summary>The preview loads what the kind needs and shows it before commanding.</summary>
    private async Task RenderPreviewAsync()
    {
        // Incremented before the first await, so any earlier call still in flight sees a stale
        // number when it finishes.
        int gen = ++_previewGen;
        // Cleared immediately, so the pane stays empty while the selected kind's data loads.
        _preview.Children.Clear();
        if (_selected < 0 || _selected >= _items.Count)
        {
            _preview.Children.Add(Ui.Text(C.T("home:inbox.pick"), V5Style.SmallName, "TalraraV5Ink2Brush"));
            return;
        }
        WorkItem w = _items[_selected];
        var stack = new StackPanel { Spacing = 16 };
        // The waiting counter appears only when DaysWaiting is above zero.
        stack.Children.Add(Ui.Stack(4, V5Page.Meta(w.ProjectName, C.T("home:inbox.kinds." + w.Kind)),
            w.DaysWaiting > 0 ? V5Page.Slotted(C.T("home:inbox.waiting"), "days",
                Ui.Figure(w.DaysWaiting, 0, V5Style.Ui, "TalraraV5WarnBrush", true), "TalraraV5WarnBrush", V5Style.Ui) : null));

        // Stays false when the kind has no preview branch or its fetch gives nothing, and then the
        // generic view below is used.
        bool shown = false;
        switch (w.Target.Screen)
        {
            // An IPC is previewed only when the target carries a number; otherwise the generic
            // view is used.
            case "ipc" when w.Target.No is { } no:
            {
                // A null detail leaves shown false, so the IPC falls back to the generic view.
                var detail = V5Page.Ok(await Ctx.Client.IpcAsync(w.ProjectId ?? P, no).ConfigureAwait(true));
                if (detail is not null)
                {
                    stack.Children.Add(Ui.Row(12, V5Page.IpcTitle(no, V5Style.Title), V5Page.Status(detail.Status)));
                    stack.Children.Add(Ui.Row(8, Ui.Text(C.T("home:common.period"), V5Style.Ui, "TalraraV5Ink2Brush"),
                        V5Page.Period(detail.From, detail.To, V5Style.Ui)));
                    stack.Children.Add(V5Parts.Ledger(new[]
                    {
                        new LedgerItem(C.T("home:inbox.ipcNet"), Ui.Money(detail.Cur.Net, style: V5Style.Total, strong: true), null, null, true),
                        new LedgerItem(C.T("home:inbox.ipcWork"), Ui.Money(detail.Cur.Work, style: V5Style.Total), null, null),
                    }));
                    // Approval states map onto spine states: "rejected" becomes "returned" and any
                    // unknown state becomes "future".
                    stack.Children.Add(Ui.Stack(8, Ui.Text(C.T("home:inbox.ipcChain"), V5Style.Ui, "TalraraV5Ink2Brush", strong: true),
                        V5Parts.Spine(detail.Chain.Select(c => new SpineStep(c.Role,
                            c.State switch
                            {
                                "done" => "done",
                                "current" => "current",
                                "rejected" => "returned",
                                _ => "future",
                            }, c.Name)).ToArray())));
                    // The returned block, with its count and each rejection's code, reason, author
                    // and time, is added only when there is at least one rejection.
                    if (detail.Rejections is { Count: > 0 } rejections)
                        stack.Children.Add(Ui.Stack(6, new UIElement[]
                            {
                                Ui.Row(8, Ui.Text(C.T("home:inbox.ipcReturned"), V5Style.Ui, "TalraraV5WarnBrush", strong: true),
                                    Ui.Figure(rejections.Count, 0, V5Style.Ui, "TalraraV5WarnBrush", false)),
                            }.Concat(rejections.Select(r => (UIElement)Ui.Stack(2,
                                Ui.Lead(8, Ui.Token(r.Code, V5Style.Body, strong: true),
                                    Ui.Prose(r.Reason, V5Style.SmallName, "TalraraV5WarnBrush")),
                                V5Page.Meta(r.By, r.At)))).ToArray()));
                    shown = true;
                }
                break;
            }
            // Sheets are previewed only when the target carries a SheetId.
            case "sheet" when w.Target.SheetId is { } sid:
            {
                Sheet? sheet = V5Page.Ok(await Ctx.Client.SheetAsync(sid).ConfigureAwait(true));
                if (sheet is not null)
                {
                    stack.Children.Add(Ui.Row(12, Ui.Text(C.T("home:inbox.sheetTitle"), V5Style.Title, strong: true),
                        Ui.Token(sheet.Ref, V5Style.Title, strong: true), V5Page.Status(sheet.Status)));
                    stack.Children.Add(Ui.Row(8, Ui.Text(C.T("home:inbox.sheetItem"), V5Style.Ui, "TalraraV5Ink2Brush"),
                        Ui.Token(sheet.ItemCode, V5Style.Ui, strong: true), Ui.Prose(sheet.ItemDesc, V5Style.Ui, "TalraraV5Ink2Brush")));
                    // The value line is added only when the inbox item itself carries an Amount;
                    // the total quantity is always shown.
                    stack.Children.Add(V5Parts.Ledger(new[]
                    {
                        new LedgerItem(C.T("home:inbox.sheetTotal"), Ui.Qty(sheet.Total, sheet.Unit, V5Style.Total, strong: true), null, null, true),
                    }.Concat(w.Amount is not null
                        ? new[] { new LedgerItem(C.T("home:inbox.sheetValue"), Ui.Money(sheet.Value, style: V5Style.Total), null, null) }
                        : System.Array.Empty<LedgerItem>()).ToArray()));
                    stack.Children.Add(V5Page.Meta(sheet.MeasuredBy, sheet.MeasuredOn));
                    // A returned sheet shows its return reason as a warning.
                    if (sheet.Returned is { } r)
                        stack.Children.Add(Ui.Why(V5Tone.Warn, r.Reason));
                    // Any breach on the sheet shows the over-limit blocked message.
                    if (sheet.Breach is not null)
                        stack.Children.Add(Ui.Why(V5Tone.Danger, C.T("home:inbox.overBlocked")));
                    shown = true;
                }
                break;
            }
            case "variation":
            {
                // All of the project's variations are fetched and searched for the target's id; no
                // match falls back to the generic view.
                var all = await Ctx.Client.VariationsAsync(w.ProjectId ?? P).ConfigureAwait(true);
                Variation? v = V5Page.List(all).FirstOrDefault(x => x.Id == w.Target.VariationId);
                if (v is not null)
                {
                    stack.Children.Add(Ui.Row(12, Ui.Text(C.T("home:inbox.variationTitle"), V5Style.Title, strong: true),
                        Ui.Token(v.Ref, V5Style.Title, strong: true), V5Page.Status(v.Status)));
                    stack.Children.Add(V5Parts.Ledger(new[]
                    {
                        new LedgerItem(C.T("home:inbox.variationQty"), Ui.Qty(VariationQty.Requested(v), v.Unit, V5Style.Total,
                            strong: true, signed: VariationQty.Plus(VariationQty.Requested(v))), null, null, true),
                    }.Concat(w.Amount is not null ? new[]
                    {
                        new LedgerItem(C.T("home:inbox.variationValue"),
                            Ui.Money(v.Value, style: V5Style.Total, signed: VariationQty.Plus(v.Value.GetValueOrDefault())), null, null),
                    } : System.Array.Empty<LedgerItem>()).ToArray()));
                    stack.Children.Add(Ui.Stack(4, Ui.Text(C.T("home:inbox.variationWhy"), V5Style.Ui, "TalraraV5Ink2Brush", strong: true),
                        Ui.Prose(v.Justification, V5Style.SmallName)));
                    // Unlike the IPC chain, no state is mapped to "returned" here; anything other
                    // than done or current shows as future.
                    stack.Children.Add(V5Parts.Spine(v.Chain.Select(c => new SpineStep(c.Role,
                        c.State == "done" ? "done" : c.State == "current" ? "current" : "future", c.Name)).ToArray()));
                    shown = true;
                }
                break;
            }
        }

        // Generic view for kinds without a preview or whose fetch produced nothing: the reference,
        // the detail if any, and a message for the over-limit or export kinds.
        if (!shown)
        {
            stack.Children.Add(Ui.Prose(w.Ref, V5Style.TitleSmall, strong: true));
            if (w.Detail is { } detail) stack.Children.Add(Ui.Prose(detail, V5Style.SmallName, "TalraraV5Ink2Brush"));
            if (w.Kind == "over-limit")
                stack.Children.Add(V5Parts.Banner(V5Tone.Danger, C.T("home:inbox.overTitle"), C.T("home:inbox.overText")));
            else if (w.Kind == "export-failed")
                stack.Children.Add(Ui.Why(V5Tone.Danger, C.T("home:inbox.exportFailed")));
            else if (w.Kind == "export-ready")
                stack.Children.Add(Ui.Why(V5Tone.Ok, C.T("home:inbox.exportReady")));
        }

        stack.Children.Add(Ui.Hairline());
        // Every preview, generic or not, ends with the decision bar.
        stack.Children.Add(DecisionBar(w));
        // A newer render has started since this one began, so its content is dropped.
        if (gen != _previewGen) return;
        _preview.Children.Add(stack);
    }

    /// <summary>Steps and certify are the in-app decisions; everything else the entry jumps to.</summary>
    private FrameworkElement DecisionBar(WorkItem w)
    {
        var bar = new StackPanel
        {
            Orientation = Orientation.Horizontal, Spacing = 8,
            HorizontalAlignment = HorizontalAlignment.Right,
        };
        // ActionsOf decides which buttons appear; the open-record button is added after this loop
        // for every item.
        foreach (DecisionAction action in InboxModel.ActionsOf(w))
        {
            switch (action)
            {
                case DecisionAction.SheetReturn:
                    bar.Children.Add(Ui.Button(C.T("home:inbox.returnAction"), V5ButtonKind.Danger, "returnArrow",
                        () => _ = ReturnAsync(w)));
                    break;
                case DecisionAction.SheetStep:
                    // Falls back to "submit" when the kind has no sheet step; the same step names
                    // the button's text key.
                    string step = InboxModel.SheetStepOf(w.Kind) ?? "submit";
                    Button flip = Ui.Button(C.T("home:inbox." + step), V5ButtonKind.Primary, "check",
                        () => _ = StepAsync(w, step));
                    // The step button is disabled while offline.
                    flip.IsEnabled = Ctx.Online;
                    bar.Children.Add(flip);
                    break;
                case DecisionAction.Certify:
                    bar.Children.Add(Ui.Button(C.T("home:inbox.certify"), V5ButtonKind.Primary, "stamp",
                        () => _ = CertifyAsync(w)));
                    break;
                case DecisionAction.OpenPayments:
                    bar.Children.Add(Ui.Button(C.T("home:inbox.openPayments"), V5ButtonKind.Primary, "payments",
                        () => Ctx.Navigate(new V5Route(Dest.Payments, w.ProjectId ?? P))));
                    break;
                case DecisionAction.OpenBoq:
                    bar.Children.Add(Ui.Button(C.T("home:inbox.openBoq"), V5ButtonKind.Primary, "boq",
                        () => Ctx.Navigate(new V5Route(Dest.Boq, w.ProjectId ?? P, Code: w.Target.Code))));
                    break;
                case DecisionAction.RetryExport:
                    bar.Children.Add(Ui.Button(C.T("home:inbox.retryExport"), V5ButtonKind.Primary, "refresh",
                        async () =>
                        {
                            // A missing JobId is sent as an empty string; a non-Ok result shows
                            // the write failure text.
                            var r = await Ctx.Client.RetryExportAsync(w.Target.JobId ?? string.Empty).ConfigureAwait(true);
                            if (r is WriteOutcome<ExportJob>.Ok)
                                Ctx.Toast(C.T("pricing:reports.state.queued"), tone: V5Tone.Ok);
                            else Ctx.Toast(V5Context.WriteFailure(r), tone: V5Tone.Danger);
                        }));
                    break;
                case DecisionAction.Download:
                    bar.Children.Add(Ui.Button(C.T("home:inbox.download"), V5ButtonKind.Primary, "download",
                        () => Ctx.Navigate(new V5Route(Dest.Reports, w.ProjectId ?? P))));
                    break;
                case DecisionAction.Resolve:
                    bar.Children.Add(Ui.Button(C.T("home:inbox.resolve"), V5ButtonKind.Primary, "sync",
                        () => Ctx.Navigate(new V5Route(Dest.Sync))));
                    break;
                case DecisionAction.DecideVariation:
                    // The variations ledger's single-variation page is where the ledger decides.
                    bar.Children.Add(Ui.Button(C.T("contract:detail.decide.title"), V5ButtonKind.Primary, "variations",
                        () => Ctx.Navigate(new V5Route(Dest.Variations, w.ProjectId ?? P, VariationId: w.Target.VariationId))));
                    break;
            }
        }
        // Always present: navigates to the record that V5Route.FromTarget derives from the target
        // and kind, with P as fallback project.
        Button openRecord = Ui.Button(C.T("home:inbox.openRecord"), V5ButtonKind.Secondary, null,
            () => Ctx.Navigate(V5Route.FromTarget(w.Target, w.Kind, P)));
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.Children.Add(openRecord);
        Grid.SetColumn(bar, 1);
        row.Children.Add(bar);
        // The offline note appears only when offline and the kind has a sheet step, the one action
        // this bar disables offline.
        return Ctx.Online || InboxModel.SheetStepOf(w.Kind) is null
            ? row
            : Ui.Stack(8, Ui.Why(V5Tone.Offline, C.T("common:offlineWriteShort")), row);
    }

    private async Task StepAsync(WorkItem w, string step)
    {
        // Does nothing for targets without a SheetId.
        if (w.Target.SheetId is not { } sheet) return;
        // No reason is sent for a forward step; only returns carry one.
        var done = await Ctx.V5Client.TransitionSheetAsync(sheet, step, null).ConfigureAwait(true);
        switch (done)
        {
            case WriteOutcome<Sheet>.Ok:
                Ctx.Toast(C.T("home:inbox.sheetDone"), tone: V5Tone.Ok);
                Ctx.Refresh();
                break;
            // A Blocked outcome shows the over-limit message instead of the generic write failure.
            case WriteOutcome<Sheet>.Blocked:
                Ctx.Toast(C.T("home:inbox.overBlocked"), tone: V5Tone.Danger);
                break;
            default:
                Ctx.Toast(V5Context.WriteFailure(done), tone: V5Tone.Danger); break;
        }
    }

    private async Task ReturnAsync(WorkItem w)
    {
        if (w.Target.SheetId is not { } sid) return;
        // The reason dialog must finish first; a null result means it was cancelled and nothing is
        // sent.
        string? reason = await V5Dialogs.Reason(Ctx,
            C.T("home:inbox.returnTitle"), C.T("home:inbox.returnText"), C.T("home:inbox.returnReason"),
            C.T("home:inbox.returnShort"), C.T("home:inbox.returnSend"), C.T("home:inbox.cancel"), ReasonKind.Danger).ConfigureAwait(true);
        if (reason is null) return;
        var done = await Ctx.V5Client.TransitionSheetAsync(sid, "return", reason).ConfigureAwait(true);
        Ctx.Toast(done is WriteOutcome<Sheet>.Ok ? C.T("home:inbox.sheetReturned") : V5Context.WriteFailure(done),
            tone: done is WriteOutcome<Sheet>.Ok ? V5Tone.Ok : V5Tone.Danger);
        // Only a successful return refreshes the page; failures leave it as is after the toast.
        if (done is WriteOutcome<Sheet>.Ok) Ctx.Refresh();
    }

    /// <summary>A1 certify ceremony, filed under the row's own project.</summary>
    private async Task CertifyAsync(WorkItem w)
    {
        // Only items with an IPC number can be certified.
        if (w.Target.No is not { } no) return;
        WriteOutcome<IpcDetail> done = await V5Dialogs.Certify(Ctx, w.ProjectId ?? P, no).ConfigureAwait(true);
        // A Queued outcome is treated like Ok, with the same toast and refresh; any other outcome
        // shows nothing here.
        if (done is WriteOutcome<IpcDetail>.Ok or WriteOutcome<IpcDetail>.Queued)
        {
            Ctx.Toast(C.T("home:inbox.certified"), tone: V5Tone.Ok);
            Ctx.Refresh();
        }
    }

    public override bool HandleKey(VirtualKey key, bool ctrl, bool shift)
    {
        // Returning false leaves the key to other handlers: with Ctrl held, with an empty inbox,
        // or while a TextBox has focus.
        if (ctrl || _items.Count == 0 || FocusManager()) return false;
        switch (key)
        {
            case VirtualKey.Down: case VirtualKey.J when !ctrl:
                // J and Down move forward, K and Up move back; InboxModel.Move computes the new
                // index from the current one and the count.
                Select(InboxModel.Move(_selected, _items.Count, +1)); return true;
            case VirtualKey.Up: case VirtualKey.K:
                Select(InboxModel.Move(_selected, _items.Count, -1)); return true;
            case VirtualKey.A:
            {
                // A acts only on an actionable item in the Decide section. Certifying kinds
                // certify, kinds with a sheet step take it, and any other kind still consumes the
                // key without acting.
                if (_selected < 0 || InboxModel.SectionOf(_items[_selected].Kind) != InboxSection.Decide) return false;
                WorkItem w = _items[_selected];
                if (!w.Actionable) return false;
                if (InboxModel.Certifies(w.Kind)) _ = CertifyAsync(w);
                else if (InboxModel.SheetStepOf(w.Kind) is { } step) _ = StepAsync(w, step);
                return true;
            }
            case VirtualKey.R:
            {
                // R returns the selected item only when InboxModel says its kind is returnable.
                if (_selected < 0 || !InboxModel.Returnable(_items[_selected].Kind)) return false;
                _ = ReturnAsync(_items[_selected]);
                return true;
            }
            case VirtualKey.Enter:
            {
                if (_selected < 0) return false;
                // Enter opens the same record as the open-record button.
                Ctx.Navigate(V5Route.FromTarget(_items[_selected].Target, _items[_selected].Kind, P));
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when the focused element is a TextBox, so letter keys typed into a field are not taken
    /// as commands.
    /// </summary>
    private bool FocusManager() => XamlRoot is not null
        && Microsoft.UI.Xaml.Input.FocusManager.GetFocusedElement(XamlRoot) is Microsoft.UI.Xaml.Controls.TextBox;
}
