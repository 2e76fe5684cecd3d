/*
 * Three modal dialogs for the cost-plus area: capturing a cost line, preparing the final handover
 * inventory, and choosing the day a statement runs to. Each one builds its controls and then loops
 * on ShowCallbackAsync. The close handle ends the loop, and the other buttons are matched through
 * TakeActionHandle. The primary action disables its button while its async work runs and leaves
 * only when that work reports success, so validation notes stay on screen. In the capture dialog,
 * an AddForm object holds the controls and the event rules. Its Emit step validates the input,
 * uploads an optional photo, builds a draft through CostPlusModel.Capture and saves it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;
using Windows.Storage.Pickers;

namespace Talrara.App.V5;

public sealed partial class CostPlusArea
{
    /// <summary>
    /// The capture sheet: a category, one optional vendor, amount, day and note for the daily
    /// path, with the proper invoice (quantity × unit rate, payment state, variation, receipt)
    /// beneath on the same path.
    /// </summary>
    private async Task CaptureAsync(IReadOnlyList<CostCategory> categories, CostPlusContract? contract)
    {
        var dlg = WizardDialogV5.Create(_ctx, T("capture.title"));
        var notes = new StackPanel { Spacing = TokensV5.Space.XS };

        // The kind box lists each kind by its label, keyed by the kind; the category box lists the
        // unarchived categories, keyed by id, and follows the kind's default.
        var kind = Crud.Choice(T("capture.kind"), [.. CostPlusModel.Kinds.Select(k => (k.Key, k.Label))]);
        // Archived categories are left out of the choice, so a saved line can only take a live
        // category.
        var category = Crud.Choice(T("capture.pick"), [.. categories.Where(c => !c.ArchivedAt.HasValue).Select(c => (c.Id, c.Label))]);

        var supplier = Crud.Text(T("capture.supplier"), null, false, null);
        var amount = Crud.Number(T("capture.amount"), null, null);
        var day    = Crud.Date(T("capture.day"), _ctx.Today);
        var description = Crud.Text(T("capture.description"), null, false, null);
        var note   = Crud.Text(T("capture.note"), null, false, null);
        var invoice = Crud.Text(T("capture.invoice"), null, false, null);
        // The budget is read once before the form is built, because it supplies the phase choices
        // and, later, the node that NodeOf resolves for the chosen phase.
        var budget = V5Page.Ok(await _cp.CostBudgetAsync(_p).ConfigureAwait(true));
        // The leading "" entry stands for no phase; Crud.Key then yields an empty key, which Emit
        // turns into a null engagement.
        var phase  = Crud.Choice(T("capture.phase"), [("", "—"), .. CostPlusRowModel.Phases(budget)]);
        var fee = new CheckBox { Content = T("capture.fee") };
        ToolTipService.SetToolTip(fee, T("capture.feeTip"));
        // Payment starts at "cash"; the keys are also used to look up each label under
        // capture.payments.
        var payment = Crud.Choice(T("capture.payment"), [.. new[] { "cash", "transfer" }.Select(k => (k, T("capture.payments." + k)))], "cash");
        var creditReason = Crud.Choice(T("capture.creditReason"), [("", "—"), ("discount", R("kinds.credit"))], "");

        var paper   = new CheckBox { Content = T("capture.onPaper") };
        var photoName = Crud.Label("");
        var qtyBox    = Crud.Number(T("capture.qty"), null, null);
        var unitBox   = Crud.Text(T("capture.unit"), null, false, null);
        var unitPrice = Crud.Number(T("capture.unitPrice"), null, null);
        // Variations are fetched only when R12 is present; otherwise the list is empty and the
        // variation box offers only the dash.
        var orders  = R12 is { } r12 ? V5Page.List(await r12.CpVariationsAsync(_p).ConfigureAwait(true)) : [];
        var order   = Crud.Choice(T("capture.variation"), [("", "—"), .. orders.Select(v => (v.Id, "#" + No(v.No) + " " + v.Title))]);
        var pick = new Button { Content = T("capture.photo") };

        // The form's rules: the kind's category and fee defaults, payment and credit reason shown
        // only where they apply, quantity × unit price into the amount, and the duplicate probe.
        var f = new AddForm
        {
            area = this, categories = categories, contract = contract!, budget = budget!, probe = new DuplicateProbeState(),
            kind = kind, category = category, fee = fee, feeHint = Crud.Label(""), payment = payment, creditReason = creditReason,
            kindHint = new StackPanel { Spacing = TokensV5.Space.XS }, lineTotal = new StackPanel(), duplicate = new StackPanel(),
            supplier = supplier, invoice = invoice, day = day, amount = amount, qtyBox = qtyBox, unitPrice = unitPrice, unitBox = unitBox,
            description = description, note = note, notes = notes, paper = paper, phase = phase, order = order,
            photoName = photoName, pick = pick,
        };
        // The handlers are attached after f holds every control, because they read and write
        // through f; Pick also stores the chosen photo in f.photo, which Emit later reads.
        kind.SelectionChanged += f.OnKindChanged;
        category.SelectionChanged += f.OnCategoryChanged;
        qtyBox.TextChanged += f.OnQtyChanged;
        unitPrice.TextChanged += f.OnUnitPriceChanged;
        supplier.TextChanged += f.OnSupplierChanged;
        invoice.TextChanged += f.OnInvoiceChanged;
        supplier.LostFocus += f.OnSupplierLostFocus;
        invoice.LostFocus += f.OnInvoiceLostFocus;
        // Applies the kind rules once for the initial selection, since no SelectionChanged event
        // has fired yet.
        f.SyncKind(true);
        // Reads the selection on each call, so Emit always works with the kind shown at the moment
        // it runs.
        CostKind Kind() => f.SelectedKind();

        async Task<bool> Emit()
        {
            // Notes from the previous press are cleared, so problems do not pile up across
            // attempts.
            notes.Children.Clear();
            // Category falls back in order: the chosen category, then the one matching the chosen
            // kind, then the first unarchived category by Seq. It is null only when no category
            // fits at all, which the checks below reject.
            var c = f.SelectedCategory() ?? CostPlusModel.CategoryFor(Kind(), categories)
                ?? categories.Where(x => !x.ArchivedAt.HasValue).OrderBy(x => x.Seq).FirstOrDefault();
            var amt = Crud.Dec(amount);
            var probs = new List<string>();
            if (c is null) probs.Add(T("capture.pickCategory"));
            // An empty, unparsable, zero or negative amount is rejected; for example "0" or "abc"
            // adds the amountPositive note.
            if (amt is null || amt <= 0) probs.Add(T("capture.amountPositive"));
            // When the category requires a note, the trimmed note needs at least five characters;
            // "abcd" fails and "abcde" passes.
            if (c is { NoteRequired: true } && note.Text.Trim().Length < 5) probs.Add(T("capture.noteRequired"));
            // All problems are shown together, and returning false keeps the dialog open for
            // correction.
            if (probs.Count > 0) { foreach (var p in probs) notes.Children.Add(Crud.Note(V5Tone.Danger, p)); return false; }
            // This is a warning only and the save goes on. For example, with a threshold of 500000
            // and an amount of 600000, no photo, not on paper and a non-credit kind, the note
            // appears.
            if (contract?.ReceiptRequiredAbove is { } th && amt > th
                && f.photo is null && paper.IsChecked != true && !Kind().IsCredit)
                notes.Children.Add(Crud.Note(V5Tone.Warning, T("capture.receiptRequired")));

            // A receipt file travels as an attachment, recorded with a real evidence ref — never faked into the note.
            IReadOnlyList<string>? refs = null;
            if (f.photo is { } ph)
            {
                // The upload happens before the save, so a failed upload returns false and no line
                // is written without its receipt.
                var up = await _cp.UploadAttachmentAsync(_p, ph.Item1, ph.Item2, ph.Item3, "photo")
                    .ConfigureAwait(true);
                if (up is not WriteOutcome<AttachmentDto>.Ok au)
                { notes.Children.Add(Crud.Note(V5Tone.Danger, $"{T("capture.photoFailed")} — {Crud.Failure(up)}")); return false; }
                refs = [au.Value.Id];
            }

            var engagement = Crud.Key(phase) is { Length: > 0 } key ? key : null;
            // c is non-null here because a null category added a problem and returned above. The
            // day falls back to today, and a blank description falls back through EntryDefaults.Or
            // to the category label.
            var draft = CostPlusModel.Capture(Kind(), c!, day.Date ?? _ctx.Today,
                EntryDefaults.Or(description.Text, c!.Label), amt!.Value, supplier.Text, invoice.Text,
                CostPlusRowModel.NodeOf(budget, engagement), fee.IsChecked == true, contract,
                Crud.Key(payment), refs, Crud.Key(creditReason), engagement);
            // Free text travels on the row's note.
            if (note.Text.Trim() is { Length: > 0 } extra)
                draft = draft with { Note = draft.Note is { Length: > 0 } n ? $"{n} · {extra}" : extra };
            // Quantity and unit price replace the draft's only when both are positive and the kind
            // is not a credit. For example, qty 3 and price 2500 set Qty 3 and UnitPrice 2500, and
            // a blank unit box keeps the draft's unit.
            var q = Crud.Dec(qtyBox);
            if ((q ?? 0) > 0 && Crud.Dec(unitPrice) is { } up2 && up2 > 0 && !Kind().IsCredit)
                draft = draft with { Qty = q!.Value, UnitPrice = up2,
                    Unit = unitBox.Text.Trim() is { Length: > 0 } u ? u : draft.Unit };
            // The receipt note is set only when the paper box is checked and no photo was picked;
            // a dash variation becomes null.
            draft = draft with { CpVariationId = Crud.Key(order) is { Length: > 0 } v ? v : null,
                ReceiptNote = paper.IsChecked == true && f.photo is null ? T("capture.receiptNote") : null };

            var w = await _cp.SaveCostLineAsync(_p, draft).ConfigureAwait(true);
            // An Ok outcome reports the saved line's number, and any other outcome is reported as
            // queued.
            var msg = w is WriteOutcome<CostLine>.Ok sv ? T("capture.saved").Replace("{n}", No(sv.Value.No), StringComparison.Ordinal) : T("capture.queued");
            // A duplicate is saved and warned, never blocked. The toast itself is the notice.
            if (w is WriteOutcome<CostLine>.Ok kept && CostPlusRowModel.DuplicateWarning(kept.Value) is { } dup)
            {
                // This path does not go through Done. It shows the combined toast, refreshes the
                // view, starts the project reload without waiting for it, and closes the dialog.
                _ctx.Toast(msg + " — " + dup, V5Tone.Warning, null, null);
                _ctx.Refresh();
                _ = _ctx.ReloadProjectsAsync(true);
                return true;
            }
            // Done reports the outcome, and its result decides whether the dialog closes.
            return Done(w, msg);
        }
        // Declared async void because it is a Click handler; it runs apart from the dialog loop.
        async void Pick(object? s, RoutedEventArgs e)
        {
            var p = new FileOpenPicker { ViewMode = PickerViewMode.Thumbnail };
            foreach (var f in new[] { ".jpg", ".jpeg", ".png", ".webp", ".heic" }) p.FileTypeFilter.Add(f);
            // A desktop WinUI picker must be tied to a window handle before it can open.
            WinRT.Interop.InitializeWithWindow.Initialize(p, GetActiveWindow());
            var file = await p.PickSingleFileAsync();
            // Cancelling the picker leaves any earlier photo in place.
            if (file is null) return;
            var b = await File.ReadAllBytesAsync(file.Path).ConfigureAwait(true);
            // The limit is 6 × 1024 × 1024 = 6,291,456 bytes; a larger file is refused, and the
            // earlier f.photo is kept.
            if (b.Length > 6 * 1024 * 1024) { photoName.Text = R("photoTooBig"); return; }
            // The tuple order (bytes, name, content type) matches the arguments that Emit passes
            // to UploadAttachmentAsync; a missing content type falls back to image/jpeg.
            f.photo = (b, file.Name, string.IsNullOrEmpty(file.ContentType) ? "image/jpeg" : file.ContentType);
            photoName.Text = R("photoPicked").Replace("{name}", file.Name, StringComparison.Ordinal);
            pick.Content = T("capture.photoChange");
        }
        pick.Click += Pick;

        var form = new StackPanel { Spacing = TokensV5.Space.SM };
        form.Children.Add(Kv(T("capture.kind"), kind));
        form.Children.Add(f.kindHint);
        form.Children.Add(Kv(T("capture.pick"), category));
        form.Children.Add(Kv(T("capture.supplier"), supplier));
        form.Children.Add(Kv(T("capture.amount"), amount));
        form.Children.Add(Kv(T("capture.day"), day));
        form.Children.Add(Kv(T("capture.description"), description));
        form.Children.Add(Kv(T("capture.note"), note));
        form.Children.Add(Kv(T("capture.invoice"), invoice));
        form.Children.Add(f.duplicate);
        form.Children.Add(Kv(T("capture.phase"), phase));
        form.Children.Add(Kv(T("capture.fee"), fee));
        form.Children.Add(f.feeHint);
        form.Children.Add(payment);
        form.Children.Add(creditReason);
        form.Children.Add(Kv(T("capture.qty"), qtyBox));
        form.Children.Add(Kv(T("capture.unit"), unitBox));
        form.Children.Add(Kv(T("capture.unitPrice"), unitPrice));
        form.Children.Add(f.lineTotal);
        form.Children.Add(Kv(T("capture.variation"), order));
        form.Children.Add(Kv(T("capture.onPaper"), paper));
        var photoRow = new StackPanel { Spacing = TokensV5.Space.XS };
        photoRow.Children.Add(pick); photoRow.Children.Add(photoName);
        form.Children.Add(Kv(T("capture.photo"), photoRow));
        form.Children.Add(notes);
        dlg.Body = form;
        // The click handler does nothing, because the loop below acts on the returned handle
        // instead.
        var emit = dlg.Button(V5Slot.Primary, T("capture.emit"), (_, __) => { });
        dlg.AddButton(emit);

        while (true)
        {
            var pressed = await dlg.ShowCallbackAsync(T("capture.title"), T("capture.close")).ConfigureAwait(true);
            if (pressed == dlg.ClosedHandle()) return;
            // Any handle other than close or emit just shows the dialog again.
            if (dlg.TakeActionHandle(pressed) != emit) continue;
            // The button is disabled while Emit runs so that a second press cannot save twice, and
            // finally re-enables it even if Emit throws.
            emit.IsEnabled = false;
            try
            {
                // The dialog hides only on success; on failure the loop shows it again with the
                // notes in place.
                if (await Emit().ConfigureAwait(true)) { dlg.Hide(); return; }
            }
            finally { emit.IsEnabled = true; }
        }
    }

    /// <summary>Prepare the final handover inventory: one row per item, with quantity, unit and
    /// estimated value; blank rows are skipped.</summary>
    private async Task PrepareCpFinalAsync(IReadOnlyList<CpHandoverItem> existing)
    {
        var dlg = WizardDialogV5.Create(_ctx, T("final.prepare"));
        // Each tuple keeps one row's boxes in the same order as its children in host, so Prepare
        // can read them back.
        var rows = new List<(TextBox Desc, TextBox Qty, TextBox Unit, TextBox Value)>();
        var host = new StackPanel { Spacing = TokensV5.Space.SM };
        var notes = new StackPanel { Spacing = TokensV5.Space.XS };
        // Fills the row from item when one is given; null gives a blank row.
        void AddRow(CpHandoverItem? item)
        {
            var desc = Crud.Text(C.T("shell:r12.cpfinal.item"), item?.Description, false, null);
            var qty = Crud.Number(T("capture.qty"), item?.Qty, null);
            var unit = Crud.Text(T("capture.unit"), item?.Unit, false, null);
            var value = Crud.Number(C.T("shell:r12.cpfinal.value") + " د.ع", item?.EstimatedValue, null);
            rows.Add((desc, qty, unit, value));
            // The column weights 2:1:1:1 give the description twice the width of each number box,
            // with 8 spacing.
            host.Children.Add(Ui.Columns(8, new double[] { 2, 1, 1, 1 }, desc, qty, unit, value));
        }
        foreach (var item in existing)
            AddRow(item);
        // One blank row always follows the existing items, ready for a new entry.
        AddRow(null);

        async Task<bool> Prepare()
        {
            notes.Children.Clear();
            // Rows with a blank description are dropped. A blank unit becomes null, and an
            // unparsable quantity or value is passed as whatever Crud.Dec returns.
            IReadOnlyList<CpHandoverItem> items = [.. rows
                .Where(r => r.Desc.Text.Trim().Length > 0)
                .Select(r => new CpHandoverItem(r.Desc.Text.Trim(), Crud.Dec(r.Qty),
                    r.Unit.Text.Trim() is { Length: > 0 } u ? u : null, Crud.Dec(r.Value)))];
            var outcome = await R12.PrepareCpFinalAccountAsync(_p, items).ConfigureAwait(true);
            return Done(outcome, T("final.prepared"));
        }

        dlg.Body = new StackPanel { Spacing = TokensV5.Space.SM,
            Children = { Crud.Label(T("final.help")), host, notes } };
        // The add callback appends a row directly; the loop then only needs to show the dialog
        // again.
        var add = dlg.Button(V5Slot.Primary, T("final.addLine"), (_, __) => AddRow(null));
        var prep = dlg.Button(V5Slot.Primary, T("final.prepare"), (_, __) => { });
        dlg.AddButton(add); dlg.AddButton(prep);
        while (true)
        {
            var pressed = await dlg.ShowCallbackAsync(T("final.prepare"), T("shell.action.cancel")).ConfigureAwait(true);
            if (pressed == dlg.ClosedHandle()) break;
            // Add has already run inside its callback, so the loop shows the dialog again without
            // preparing.
            if (dlg.TakeActionHandle(pressed) == add) continue;
            prep.IsEnabled = false;
            try
            {
                // The loop ends on success or on close; a failed Prepare shows the dialog again.
                if (await Prepare().ConfigureAwait(true)) break;
            }
            finally { prep.IsEnabled = true; }
        }
    }

    /// <summary>A statement up to a chosen day, with the draft plan previewed as the day moves.</summary>
    private async Task<DateTimeOffset?> StatementWindowAsync()
    {
        var dlg = WizardDialogV5.Create(_ctx, T("statements.emit"));
        var preview = new StackPanel { Spacing = TokensV5.Space.SM };

        // Fetches the dashboard as of the given day and shows its statement draft as a preview.
        async Task Preview(DateTimeOffset to)
        {
            // Without an R12 client there is nothing to preview, and the area stays empty.
            if (_cp is not IR12DataClient r12) return;
            // Only an Ok outcome that carries a StatementDraft gives a plan; any other outcome
            // counts as no plan.
            var plan = await r12.CostDashboardToAsync(_p, to).ConfigureAwait(true)
                is ReadOutcome<CostPlusDashboard>.Ok { Value.StatementDraft: { } sd } ? sd : null;
            // The old preview is cleared only after the fetch, so it stays visible while the new
            // one loads; no plan leaves the area empty.
            preview.Children.Clear();
            if (plan is null) return;
            preview.Children.Add(Ui.Box(Ui.Stack(6,
                    Ui.Prose(plan.Text, V5Style.Body, "TalraraV5InkBrush", false),
                    Ui.Row(16,
                        StatementPlanView.ShowsCount(plan)
                            ? Slot(T("statements.lines"), "count", Ui.Figure(plan.LineCount, 0, V5Style.Label, null, true, false, true))
                            : null,
                        Ui.Row(6,
                            Ui.Text(T("statements.payable"), V5Style.Label, "TalraraV5Ink2Brush", false, true),
                            Ui.Money(plan.PayableCost, V5Style.Label, null, true, 0, "د.ع", false)))),
                "TalraraV5SunkenBrush", null, TokensV5.Radius.Control, new Thickness(12), 1));
        }

        var until = new IsoDatePicker { Date = _ctx.Today };
        // Each day change starts a preview without waiting for it; a cleared date (null) changes
        // nothing.
        until.DateChanged += (picker, e) =>
        {
            if (e.NewDate is { } date) _ = Preview(date);
        };
        dlg.Body = new StackPanel { Spacing = TokensV5.Space.SM,
            Children = { Crud.Label(T("statements.hint")), until, preview } };
        var emit = dlg.Button(V5Slot.Primary, T("statements.emit"), (_, __) => { });
        dlg.AddButton(emit);
        // Shows the preview for today at once, since DateChanged has not fired yet.
        _ = Preview(_ctx.Today);

        while (true)
        {
            var pressed = await dlg.ShowCallbackAsync(T("statements.emit"), T("shell.action.cancel")).ConfigureAwait(true);
            if (pressed == dlg.ClosedHandle()) return null;
            // Emit returns the picker's current day, and closing returns null, so the caller can
            // tell a cancel from a choice.
            if (dlg.TakeActionHandle(pressed) == emit) return until.Date;
        }
    }
}
