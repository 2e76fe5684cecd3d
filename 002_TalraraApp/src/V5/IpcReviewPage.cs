/*
 * Shows one payment certificate for review and collects a per-line decision before it is sent back
 * or certified. BuildAsync loads the certificate, renames its units from the BOQ, attaches the
 * stored draft for that project and number, and lays out three panes: the line list, the evidence
 * for the active line, and the decision panel. Clicks, dialogs and keys change only `_draft` and
 * `_active`, then call `Ctx.Refresh`. Sending returns or certifying writes to the server and
 * clears the draft only when the write succeeds. The static draft dictionary is shared by every
 * instance of the page.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using static Talrara.Design.V5.Ui;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;

namespace Talrara.App.V5;

// The certificate review: lines are returned with reasons or the certificate is certified; either act is recorded by the
// server, which gates it (MoneyModel.Reviewable). Line decisions are held as a draft while reviewing.
public sealed class IpcReviewPage : V5Page
{
    // Drafts are kept per project and certificate, so they survive leaving the page.
    private static readonly Dictionary<string, ReviewDraft> Drafts = new(StringComparer.Ordinal);

    /// <summary>
    /// Set on each successful load and read by MarkOk and HandleKey. It stays null until a
    /// certificate has loaded.
    /// </summary>
    private IpcDetail? _ipc;
    /// <summary>
    /// Index into the certificate's lines for the line whose evidence is shown. It starts at 0, and
    /// a pinned route or the keys move it.
    /// </summary>
    private int _active;

    // The decisions for the current certificate.
    private ReviewDraft _draft = new();

    /// <summary>
    /// Only passes the context to the base page; all loading happens in BuildAsync.
    /// </summary>
    public IpcReviewPage(V5Context ctx) : base(ctx) { }

    protected override async Task<FrameworkElement> BuildAsync()
    {
        // A route without a number is read as certificate 0.
        int no = Route.No.GetValueOrDefault();
        ReadOutcome<IpcDetail> outcome = await Ctx.Client.IpcAsync(P, no).ConfigureAwait(true);
        // A failed read shows only the header and the read state, with no reload action. `_ipc`
        // keeps whatever it held before.
        if (outcome is not ReadOutcome<IpcDetail>.Ok okIpc)
        {
            return Ui.Stack(24, Header(C.T("money:review.title"), reload: null), StateOf(outcome));
        }

        // The lines get their unit words from the BOQ.
        IpcDetail ipc = okIpc.Value with { };
        // The BOQ read is made once per build, and its outcome goes through List before the unit
        // words are relabelled.
        ReadOutcome<IReadOnlyList<BoqLine>> boq = await Ctx.Client.BoqAsync(P).ConfigureAwait(true);
        // Relabels from the original lines of the read, then swaps them into the copy with `with`,
        // so the value returned by the client is left as it was.
        ipc = ipc with { Lines = UnitWords.Relabel(okIpc.Value.Lines, List(boq)) };
        _ipc = ipc;

        // Project "P7" with certificate 3 gives the key "P7:3". The invariant culture keeps the
        // number's digits the same in every locale, so the same certificate always finds the same
        // draft.
        string key = P + ":" + no.ToString(System.Globalization.CultureInfo.InvariantCulture);
        if (!Drafts.TryGetValue(key, out ReviewDraft? draft))
        {
            // The new draft is stored before it is used, so toggles made on this visit are found
            // again on the next build or visit.
            Drafts[key] = draft = new ReviewDraft();
        }

        _draft = draft;
        // A route naming a line code lands on that line.
        if (Route.Code is { } pinned)
        {
            // Matches the first line with that code. If no line matches, `_active` keeps its
            // earlier value, and EvidenceAsync guards against an index that is out of range.
            int at = ipc.Lines.ToList().FindIndex(l => l.Code == pinned);
            if (at >= 0)
            {
                _active = at;
            }
        }

        // Worked out once and passed to both the evidence and the decision panes, so their buttons
        // agree.
        bool reviewable = MoneyModel.Reviewable(ipc.Status);

        // The keyboard hint is left out in the field layout. The last crumb has no action because
        // it names this page.
        FrameworkElement head = Header(
            C.T("money:review.title") + " " + C.T("money:ipc.no") + " " + no.ToString(System.Globalization.CultureInfo.InvariantCulture),
            Status(ipc.Status), Row(12, Period(ipc.From, ipc.To, V5Style.Footnote),
            Ui.Field ? null : Ui.Text(C.T("money:review.keys"), V5Style.Micro, "TalraraV5Ink3Brush")),
            crumbs: Crumbs(
                (C.T("money:crumb.ipcs"), () => Ctx.Navigate(new V5Route(Dest.Ipc, P))),
                (C.T("money:ipc.short") + " " + no.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: no))),
                (C.T("money:crumb.review"), null)));

        List<UIElement> children = new();
        children.Add(head);
        // A lock takes precedence: a locked certificate shows only the lock notice, never the
        // read-only banner as well.
        if (ipc.Lock is { } lk)
        {
            children.Add(Locked(lk));
        }
        else if (!reviewable)
        {
            children.Add(V5Parts.Banner(V5Tone.Ice, C.T("money:review.readOnly")));
        }

        FrameworkElement lines = LinesPane(ipc);
        // Awaited because the evidence pane fetches the active line's measurement sheets from the
        // client.
        FrameworkElement evidence = await EvidenceAsync(ipc, reviewable).ConfigureAwait(true);
        FrameworkElement decision = Decision(ipc, reviewable);
        // The field layout stacks the panes. Otherwise the column weights 0, 1, 0 give the
        // evidence all leftover width between the 290 and 300 wide side columns.
        FrameworkElement body = Ui.Field
            ? Ui.Stack(24, lines, evidence, decision)
            : Ui.Columns(24, new[] { 0d, 1d, 0d },
                Fixed(lines, 290), evidence, Fixed(decision, 300));
        children.Add(body);
        return Ui.Stack(24, children.ToArray());
    }

    // A fixed-width side column, aligned to the top.
    private static FrameworkElement Fixed(FrameworkElement e, double w) { e.Width = w; e.VerticalAlignment = VerticalAlignment.Top; return e; }

    // The certificate's lines: code, description, amount and the decision mark. The active line wears the action-quiet wash.
    private FrameworkElement LinesPane(IpcDetail ipc)
    {
        StackPanel stack = new() { Spacing = 2 };
        // Codes the server already returned. A null Rejections list counts as none.
        HashSet<string> returned = new((ipc.Rejections ?? Array.Empty<IpcRejection>()).Select(r => r.Code));
        for (int i = 0; i < ipc.Lines.Count; i++)
        {
            IpcLine l = ipc.Lines[i];
            // A per-iteration copy, so each row's click handler captures its own index rather than
            // the loop variable.
            int index = i;
            // true means checked, false means to be returned, null means undecided in the draft.
            bool? decision = _draft.DecisionOf(l.Code);
            FrameworkElement mark;
            // The draft's decision wins over the server's earlier return: a drafted return uses
            // the warning brush, a server return the faint ink. Undecided lines that were not
            // returned show an empty circle.
            if (decision is { } ok)
            {
                mark = ok ? Ui.Glyph("check", 16, "TalraraV5OkBrush") : Ui.Glyph("returnArrow", 16, "TalraraV5WarnBrush");
            }
            else if (returned.Contains(l.Code))
            {
                mark = Ui.Glyph("returnArrow", 16, "TalraraV5Ink3Brush");
            }
            else
            {
                mark = Ui.Glyph("circle", 16, "TalraraV5LineStrongBrush");
            }

            Grid row = new()
            {
                ColumnSpacing = 8,
                Padding = new Thickness(10, 8, 10, 8),
                CornerRadius = new CornerRadius(TokensV5.Radius.Control),
            };
            // Code and mark size to their content, and the middle column takes the rest of the
            // row.
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            row.Children.Add(Token(l.Code, V5Style.Label));
            TextBlock desc = Ui.Prose(l.Desc, V5Style.Footnote, "TalraraV5Ink2Brush", false);
            // Holds the description to one line with an ellipsis, so long text never makes a row
            // taller.
            desc.TextWrapping = TextWrapping.NoWrap;
            desc.TextTrimming = TextTrimming.CharacterEllipsis;
            StackPanel middle = Ui.Stack(0, desc, Ui.Figure(l.Amount, 0, V5Style.Micro, "TalraraV5Ink2Brush"));
            Grid.SetColumn(middle, 1);
            row.Children.Add(middle);
            Grid.SetColumn(mark, 2);
            row.Children.Add(mark);

            if (index == _active)
            {
                row.Background = Ui.B("TalraraV5ActionQuietBrush");
            }

            // A drafted return also gets a 3-wide left border, so returns stand out while
            // scrolling.
            if (decision == false)
            {
                row.BorderBrush = Ui.B("TalraraV5WarnBrush");
                row.BorderThickness = new Thickness(3, 0, 0, 0);
            }

            // Clicking a row makes it active and refreshes. It does not record a decision.
            stack.Children.Add(Ui.Clickable(row, () => { _active = index; Ctx.Refresh(); }, l.Code));
        }

        // The list scrolls once it passes 560 in height, so a long certificate does not push the
        // other panes down.
        ScrollViewer scroll = new() { Content = stack, MaxHeight = 560 };
        return V5Parts.Section(C.T("money:review.lines"), scroll, ipc.Lines.Count);
    }

    // The evidence for the active line: its figures, the server's return note, the line's decision, then every measurement
    // sheet with its reference, status, author, date, cumulative quantity, the stored dimensions per row and the sheet total.
    private async Task<FrameworkElement> EvidenceAsync(IpcDetail ipc, bool reviewable)
    {
        // Covers a certificate with no lines, where `_active` 0 is already out of range, and a
        // stale index left over from an earlier certificate.
        if (_active < 0 || _active >= ipc.Lines.Count)
        {
            return Ui.Text(C.T("money:review.pickLine"), V5Style.Caption, "TalraraV5Ink2Brush");
        }

        IpcLine l = ipc.Lines[_active];
        StackPanel stack = new() { Spacing = 18 };
        stack.Children.Add(Ui.Row(10, Token(l.Code, V5Style.Title), Ui.Prose(l.Desc, V5Style.Body)));

        // The four figures: previous, current and cumulative quantity, and the amount with its rate.
        stack.Children.Add(V5Parts.Ledger(new[]
        {
            new LedgerItem(C.T("money:lines.prevQty"), Ui.Qty(l.PrevQty, l.UnitText, V5Style.Headline, "TalraraV5Ink2Brush", dp: 3)),
            new LedgerItem(C.T("money:lines.curQty"), Ui.Qty(l.CurQty, l.UnitText, V5Style.Headline, active: true, dp: 3)),
            new LedgerItem(C.T("money:lines.cumQty"), Ui.Qty(l.CumQty, l.UnitText, V5Style.Headline, dp: 3)),
            new LedgerItem(C.T("money:lines.amount"),
                Ui.Money(l.Amount, V5Style.Headline, active: true), Ui.Row(4,
                    Ui.Money(l.Rate, V5Style.Micro, "TalraraV5Ink2Brush", dp: 2),
                    Ui.Text("/ " + l.UnitText, V5Style.Micro, "TalraraV5Ink2Brush"))),
        }));

        // A line the server already returned shows the reason and who returned it.
        IpcRejection? mark = (ipc.Rejections ?? Array.Empty<IpcRejection>()).FirstOrDefault(r => r.Code == l.Code);
        if (mark is not null)
        {
            // The reason and the returner's name are joined with a dash in one banner line.
            stack.Children.Add(V5Parts.Banner(V5Tone.Warning, C.T("money:review.serverReturned"), mark.Reason + " — " + mark.By, null, null, "returnArrow"));
        }

        // The decision for this line, before the evidence.
        if (reviewable)
        {
            // A decided line shows its decision with an undo button. An undecided line offers
            // return or check instead. Nothing appears here when the certificate is not
            // reviewable.
            bool? decided = _draft.DecisionOf(l.Code);
            if (decided is { } okFlag)
            {
                stack.Children.Add(Ui.Row(12,
                    Ui.Why(okFlag ? V5Tone.Ok : V5Tone.Warning,
                        okFlag ? C.T("money:review.markedOk") : C.T("money:review.markedReturn")),
                    Ui.Button(C.T("money:review.lineUndo"), V5ButtonKind.Ghost, "undo", () => { _draft.Undo(l.Code); Ctx.Refresh(); }, true)));
            }
            else
            {
                stack.Children.Add(Ui.Row(8,
                    Ui.Button(C.T("money:review.lineReturn"), V5ButtonKind.Secondary, "returnArrow", () => ReturnAsync(l)),
                    Ui.Button(C.T("money:review.lineOk"), V5ButtonKind.Primary, "check", () => MarkOk(l.Code))));
            }
        }

        // The evidence: every sheet of the line, each with its header, its cumulative quantity against the effective
        // quantity, and its rows in a table whose footer carries the sheet's total.
        IReadOnlyList<Sheet> sheets = List(await Ctx.Client.SheetsAsync(P, l.Code).ConfigureAwait(true));
        // Sheets are listed in the order the client returns them. With none, only the empty notice
        // appears.
        StackPanel list = new() { Spacing = 16 };
        if (sheets.Count == 0)
        {
            list.Children.Add(Ui.Text(C.T("money:review.evidenceEmpty"), V5Style.Caption, "TalraraV5Ink2Brush"));
        }

        // The place line is added only when the sheet's node is non-empty. The cumulative quantity
        // turns to the danger brush whenever Breach is set. A deduction row of 2.5 shows as -2.5
        // and gets its chip. The footer has the label, an empty dimensions cell, and the sheet
        // total.
        foreach (Sheet sh in sheets)
        {
            // A deduction row carries its chip and a negative quantity.
            list.Children.Add(Ui.Stack(10,
                                Ui.Row(10,
                                    Ui.Token(sh.Ref, V5Style.Label),
                                    Status(sh.Status, true),
                                    Meta(C.T("money:review.measuredBy") + " " + sh.MeasuredBy, sh.MeasuredOn),
                                    sh.Node.Length > 0 ? Ui.Prose(C.T("shell:r12.sheet.place") + ": " + sh.Node, V5Style.Micro, "TalraraV5Ink2Brush") : null),
                                Ui.Row(6, Ui.Text(C.T("money:review.cumulativeAfter"), V5Style.Footnote, "TalraraV5Ink2Brush"),
                                    Ui.Qty(sh.Cumulative, sh.Unit, V5Style.Figure, sh.Breach is null ? null : "TalraraV5DangerBrush", active: true, dp: 3),
                                    Ui.Text(C.T("money:review.ofEffective"), V5Style.Footnote, "TalraraV5Ink2Brush"),
                                    Ui.Qty(sh.EffectiveQty, sh.Unit, V5Style.Figure, "TalraraV5Ink2Brush", dp: 3)),
                                V5Parts.Table(
                                    new[]
                                    {
                                        new V5Column(C.T("money:review.lineDesc"), 0, false, 2),
                                        new V5Column(C.T("money:review.dims"), 210, true),
                                        new V5Column(C.T("money:review.qty"), 110, true),
                                    },
                                    sh.Lines.Select(x => new V5Row(new[] { (FrameworkElement)Ui.Row(6, x.Deduction ? Ui.Chip(C.T("money:review.deduction"), V5Tone.Danger) : null, Ui.Prose(x.Desc, V5Style.Caption, null, false)), Dims(sh.Formula, x),
                                        Ui.Figure(x.Deduction ? -x.Qty : x.Qty, 3, V5Style.Figure, x.Deduction ? "TalraraV5Ink2Brush" : null, active: true) })).ToList(),
                                    new[] { (FrameworkElement)Ui.Text(C.T("money:review.sheetTotal"), V5Style.Label, null, true), null, Ui.Qty(sh.Total, sh.Unit, V5Style.Figure, active: true, dp: 3) })));
        }

        // The whole sheet list is wrapped in one section below the figures and decision controls.
        stack.Children.Add(V5Parts.Section(C.T("money:review.evidenceFor"), list));
        return stack;
    }

    // A sheet row's stored dimensions, each labelled by its slot in the sheet's formula; empty slots are skipped.
    private static FrameworkElement Dims(string formula, SheetLine x)
    {
        StackPanel stack = Ui.Row(8);
        // Goes through the formula's slots in order, so the dimensions read in the same order as
        // the formula.
        foreach (SheetSlots.Slot s in SheetSlots.Of(formula))
        {
            // A row with no stored value for a slot skips that slot instead of showing an empty
            // figure.
            if (SheetSlots.Value(x, s.Key) is not { } v)
            {
                continue;
            }

            // Each value is labelled with the sheet page's heading for the slot and drawn with
            // that slot's own number of decimals.
            stack.Children.Add(Ui.Row(3,
                Ui.Text(V5SheetPage.SlotHead(formula, s.Key), V5Style.Micro, "TalraraV5Ink2Brush"),
                Ui.Figure(v, SheetSlots.Decimals(formula, s.Key), V5Style.Figure, null, false, false, false)));
        }

        return stack;
    }

    // The decision panel: how many lines are checked, the returned lines with their reasons, and either the send-back
    // or the certify action.
    private FrameworkElement Decision(IpcDetail ipc, bool reviewable)
    {
        // Read once, and both the count and the choice between sending back and certifying come
        // from it.
        IReadOnlyList<string> returns = _draft.Returning;

        StackPanel panel = new() { Spacing = 14 };
        panel.Children.Add(Ui.Text(C.T("money:review.decision"), V5Style.Body));
        // Reads as checked-of-total, for example 5 of 12, using the draft's OK count against the
        // certificate's line count.
        panel.Children.Add(Ui.Row(6, Ui.Text(C.T("money:review.summaryChecked"), V5Style.Caption, "TalraraV5Ink2Brush"),
            Ui.Figure(_draft.OkCount, 0, V5Style.Label, active: true), Ui.Text(C.T("money:review.of"), V5Style.Caption, "TalraraV5Ink2Brush"),
            Ui.Figure(ipc.Lines.Count, 0, V5Style.Label)));
        // Any drafted return swaps certify for send-back, so a certificate with returned lines
        // cannot be certified from this panel.
        if (returns.Count > 0)
        {
            panel.Children.Add(Ui.Row(6, Ui.Text(C.T("money:review.summaryReturned"), V5Style.Caption, "TalraraV5WarnBrush"),
                Ui.Figure(returns.Count, 0, V5Style.Label, "TalraraV5WarnBrush", active: true)));
            // Each return is listed with its code and reason text as the draft holds them.
            foreach (IpcLineReturn ret in _draft.ReturnsOf())
            {
                panel.Children.Add(Ui.Row(6, Ui.Token(ret.Code, V5Style.Footnote), Ui.Prose(ret.Reason, V5Style.Footnote, "TalraraV5Ink2Brush")));
            }

            panel.Children.Add(Ui.Why(V5Tone.Warning, C.T("money:review.certifyBlocked")));
            Button send = Ui.Button(C.T("money:review.sendReturn"), V5ButtonKind.Primary, "returnArrow", () => SendAsync(ipc));
            // Sending also needs the context to be online. The certify button is gated only by
            // reviewability.
            send.IsEnabled = reviewable && Ctx.Online;
            send.HorizontalAlignment = HorizontalAlignment.Stretch;
            panel.Children.Add(send);
        }
        else
        {
            Button certify = Ui.Button(C.T("money:review.certify"), V5ButtonKind.Primary, "stamp", () => CertifyAsync(ipc));
            certify.IsEnabled = reviewable;
            certify.HorizontalAlignment = HorizontalAlignment.Stretch;
            panel.Children.Add(certify);
        }

        // Reminds the user that the draft is kept, which the static dictionary makes possible.
        panel.Children.Add(Ui.Text(C.T("money:review.draftKept"), V5Style.Micro, "TalraraV5Ink3Brush"));
        return Ui.Box(panel, "TalraraV5PanelBrush", "TalraraV5LineRaisedBrush", TokensV5.Radius.Card, new Thickness(18));
    }

    // Marks a line as checked by its code, moves on to the next line and offers undo; no confirmation dialog.
    private void MarkOk(string code)
    {
        // Records the decision first, so the refresh below already draws the check.
        _draft.MarkOk(code);
        // Moves to the next line unless the active one is the last. With 12 lines and index 11
        // active, it stays on 11.
        if (_ipc is { } ipc && _active < ipc.Lines.Count - 1)
        {
            _active++;
        }

        // The undo action captures the code, so it clears that line's decision even after the
        // active line has moved on.
        Ctx.Toast(C.T("money:review.markedOk"), V5Tone.Ok, C.T("money:review.undo"), () => { _draft.Undo(code); Ctx.Refresh(); });
        Ctx.Refresh();
    }

    // Asks for the reasons and a note; confirming is allowed only once they are valid. The line is then marked as
    // returned and undo is offered.
    private async Task ReturnAsync(IpcLine l)
    {
        // Each reason string becomes a checkbox, and the string is kept in the Tag so the
        // selection can be read back.
        IReadOnlyList<string> reasons = C.List("money:review.reasons");
        StackPanel chips = Ui.Stack(6);
        List<CheckBox> boxes = new();
        foreach (string r in reasons)
        {
            CheckBox c = new() { Content = Ui.Text(r, V5Style.Caption), Tag = r };
            boxes.Add(c);
            chips.Children.Add(c);
        }

        TextBox note = new() { Header = C.T("money:review.note"), PlaceholderText = C.T("money:review.notePlaceholder"), AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 72 };
        ContentDialog d = V5Dialogs.Make(Ctx, C.T("money:review.reasonTitle") + " — " + l.Code, Ui.Stack(12, chips, note));
        d.PrimaryButtonText = C.T("money:review.confirmReturn");
        d.CloseButtonText = C.T("money:review.cancel");
        d.DefaultButton = ContentDialogButton.Primary;
        // Starts disabled and is re-checked with ReviewDraft.ReturnValid on every check, uncheck
        // and note edit, so confirming needs the current choices to pass.
        d.IsPrimaryButtonEnabled = false;
        void revalidate(object a, RoutedEventArgs e) => d.IsPrimaryButtonEnabled = ReviewDraft.ReturnValid(boxes.Where(c => c.IsChecked == true).Select(c => (string)c.Tag).ToList(), note.Text);
        foreach (CheckBox c in boxes)
        {
            c.Checked += revalidate;
            c.Unchecked += revalidate;
        }

        note.TextChanged += (a, e) => revalidate(a, e);
        if (await d.ShowAsync() == ContentDialogResult.Primary)
        {
            // The selected reasons and note are read again at confirm time. Cancelling leaves the
            // draft untouched.
            _draft.MarkReturn(l.Code, boxes.Where(c => c.IsChecked == true).Select(c => (string)c.Tag).ToList(), note.Text);
            Ctx.Toast(C.T("money:review.markedReturn"), V5Tone.Warning, C.T("money:review.undo"), () => { _draft.Undo(l.Code); Ctx.Refresh(); });
            Ctx.Refresh();
        }
    }

    /// <summary>
    /// Sends every drafted return in one write after checking each reason, then clears the draft on
    /// success and refreshes in every case.
    /// </summary>
    private async Task SendAsync(IpcDetail ipc)
    {
        IReadOnlyList<IpcLineReturn> list = _draft.ReturnsOf();
        // A single failing reason stops the whole send before anything is written.
        if (list.Any(l => !InboxModel.ReasonOk(l.Reason)))
        {
            Ctx.Toast(C.T("money:review.needReason"), V5Tone.Warning, null, null);
            return;
        }

        // All drafted returns go in one call for this project and certificate number.
        WriteOutcome<IpcDetail> outcome = await Ctx.V5Client.ReturnIpcLinesAsync(P, ipc.No, list).ConfigureAwait(true);
        if (outcome is WriteOutcome<IpcDetail>.Ok)
        {
            // The draft is cleared only after a successful write. A failure keeps it and shows the
            // failure message.
            _draft.Clear();
            Ctx.Toast(C.T("money:review.returnSent"), V5Tone.Ok, null, null);
        }
        else
        {
            Ctx.Toast(V5Context.WriteFailure(outcome), V5Tone.Danger, null, null);
        }

        // Refreshes whatever the outcome, so the panes show the state after the write attempt.
        Ctx.Refresh();
    }

    // The certification runs through the certify dialog; on success the draft is cleared and the certificate opens.
    private async Task CertifyAsync(IpcDetail ipc)
    {
        // The dialog may give no result. Anything other than Ok leaves the draft and the page as
        // they were.
        WriteOutcome<IpcDetail>? result = await V5Dialogs.Certify(Ctx, P, ipc.No).ConfigureAwait(true);
        if (result is WriteOutcome<IpcDetail>.Ok)
        {
            _draft.Clear();
            Ctx.Toast(C.T("money:certify.done"), V5Tone.Ok, null, null);
            // On success the review closes by going to the certificate's own page.
            Ctx.Navigate(new V5Route(Dest.Ipc, P, No: ipc.No));
        }
    }

    /// <summary>
    /// Returns true when the key was used here and false to let it pass on.
    /// </summary>
    public override bool HandleKey(VirtualKey key, bool ctrl, bool shift)
    {
        // A certificate that is not loaded, or has no lines, handles no keys.
        if (_ipc is not { Lines.Count: > 0 } ipc)
        {
            return false;
        }

        bool open = MoneyModel.Reviewable(ipc.Status);
        // Ctrl+Enter submits while the certificate is reviewable, even from inside a text box. The
        // draft decides between certifying and sending back. The task is started without awaiting
        // and the key counts as handled at once.
        if (ctrl && key == VirtualKey.Enter && open)
        {
            if (_draft.DecisionIsCertify)
            {
                CertifyAsync(ipc);
            }
            else
            {
                SendAsync(ipc);
            }

            return true;
        }

        // Other Ctrl shortcuts, and letters typed into a text box such as the return note, pass
        // through untouched.
        if (ctrl || (XamlRoot is not null && FocusManager.GetFocusedElement(XamlRoot) is TextBox))
        {
            return false;
        }

        switch (key)
        {
            // J and K move the active line and stop at the last and the first line.
            case VirtualKey.J: _active = Math.Min(_active + 1, ipc.Lines.Count - 1); Ctx.Refresh(); return true;
            case VirtualKey.K: _active = Math.Max(_active - 1, 0); Ctx.Refresh(); return true;
            // A or X checks the active line only when the certificate is reviewable. Otherwise the
            // case fails its guard and falls to default.
            case VirtualKey.A or VirtualKey.X when open: MarkOk(ipc.Lines[_active].Code); return true;
            case VirtualKey.R when open: ReturnAsync(ipc.Lines[_active]); return true;
            default: return false;
        }
    }
}
