/*
 * Builds the measurement sheet screen and the panel for adding a line to it. BuildAsync either
 * reads the sheet named by the route or, for the new id, finds the BoQ line whose code matches the
 * route and makes a local draft; the draft flag then disables the formula box and leaves out the
 * archive buttons. Each row shows the formula's slot values and the line's quantity. OpenLine
 * checks the slot boxes, computes the quantity with LineQty and saves the whole line list; a
 * draft's first saved line navigates on, any other save refreshes the page.
 */
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// One measurement sheet: its lines by the formula's slots, a new line, the formula, and a line's
/// archive or restore. A new sheet (<see cref="SheetStart.NewId"/>) starts as a draft on the
/// route's BoQ line and becomes a sheet with its first saved line.
/// </summary>
public sealed class V5SheetPage(V5Context ctx) : V5Page(ctx)
{
    /// <summary>
    /// The formula choices; a sheet whose formula is not among them opens with nothing selected.
    /// </summary>
    private static readonly string[] Formulas = ["volume", "area", "length", "formwork", "rebar", "endarea", "count", "percent"];

    /// <summary>Whether the capture route's line entry has opened on this page.</summary>
    private bool _captured;

    protected override async Task<FrameworkElement> BuildAsync()
    {
        // A route without a sheet id is treated as a new sheet.
        string id = Route.SheetId ?? SheetStart.NewId;
        Sheet sheet;
        if (SheetStart.IsNew(id))
        {
            var boq = List(await Ctx.Client.BoqAsync(P).ConfigureAwait(true));
            // With no BoQ line matching the route's code there is nothing to draft from, so the
            // page shows only a prompt to pick an item.
            if (boq.FirstOrDefault(l => l.Code == Route.Code) is not { } line)
                return TodayPage.Stack(Header(C.T("field:sheet.title")), new TextBlock { Text = C.T("field:sheet.pickItem") });
            sheet = SheetStart.Draft(P, line, Ctx.Now);
        }
        else
        {
            var read = await Ctx.Client.SheetAsync(id).ConfigureAwait(true);
            if (Ok(read) is not { } got) return TodayPage.Stack(Header(C.T("field:sheet.title")), StateOf(read));
            sheet = got;
        }
        // True both for a sheet the server marks as a draft and for a new one built locally.
        bool draft = SheetStart.IsDraft(sheet) || SheetStart.IsNew(id);

        var head = Header(sheet.ItemCode + " — " + sheet.ItemDesc, Meta(sheet.Ref, sheet.MeasuredOn),
            Status(sheet.Status),
            crumbs: Crumbs((C.T("field:measure.title"), () => Ctx.Navigate(new V5Route(Dest.Measure, P))), (sheet.Ref, null)));

        // SelectedItem is set here, before the handler below is attached, so opening the page
        // sends no formula change.
        var formula = new ComboBox { Header = C.T("field:sheet.formula"), ItemsSource = Formulas, SelectedItem = Formulas.Contains(sheet.Formula) ? sheet.Formula : null, IsEnabled = !draft };
        formula.SelectionChanged += async (_, _) =>
        {
            // A cleared selection or the sheet's current formula sends nothing.
            if (formula.SelectedItem is not string f || f == sheet.Formula) return;
            var set = await Ctx.V5Client.SetSheetFormulaAsync(sheet.Id, f).ConfigureAwait(true);
            if (set is WriteOutcome<Sheet>.Ok) Ctx.Refresh();
            else Ctx.Toast(V5Context.WriteFailure(set), V5Tone.Danger);
        };

        // The formula decides which slots show; a slot with no value on a line is skipped for that
        // line.
        var slots = SheetSlots.Of(sheet.Formula);
        var table = new StackPanel { Spacing = 4 };
        foreach (var l in sheet.Lines)
        {
            // Archived lines stay in the list, drawn at half opacity.
            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 16, Opacity = l.ArchivedAt is null ? 1 : 0.5 };
            row.Children.Add(new TextBlock { Text = l.Desc, MinWidth = 200 });
            foreach (var s in slots)
                if (SheetSlots.Value(l, s.Key) is { } v)
                    row.Children.Add(new TextBlock { Text = SlotHead(sheet.Formula, s.Key) + " " + v.ToString("N" + SheetSlots.Decimals(sheet.Formula, s.Key), CultureInfo.InvariantCulture) });
            // A deduction is marked only by a leading minus in the text; the quantity itself is
            // shown as stored.
            row.Children.Add(new TextBlock { Text = (l.Deduction ? "−" : string.Empty) + EntryNumbers.Group(l.Qty), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            // Archive and restore are offered only on a saved sheet and only when a V6 client is
            // present.
            if (!draft && Ctx.V6Client is { } v6)
            {
                bool archived = l.ArchivedAt is not null;
                var toggle = new Button { Content = archived ? C.T("shell:crud.restore.verb") : C.T("shell:crud.archive.verb") };
                var lineId = l.Id;
                toggle.Click += async (_, _) =>
                {
                    // The verb follows the archived state read when the row was built, matching
                    // the button's label.
                    var done = archived ? await v6.RestoreSheetLineAsync(sheet.Id, lineId).ConfigureAwait(true)
                        : await v6.ArchiveSheetLineAsync(sheet.Id, lineId).ConfigureAwait(true);
                    if (done is WriteOutcome<Sheet>.Ok) Ctx.Refresh();
                    else Ctx.Toast(V5Context.WriteFailure(done), V5Tone.Danger);
                };
                row.Children.Add(toggle);
            }
            table.Children.Add(row);
        }
        table.Children.Add(new TextBlock { Text = C.T("field:sheet.total") + " " + EntryNumbers.Group(sheet.Total) + " " + sheet.Unit, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });

        var add = new Button { Content = C.T("field:sheet.addLine") };
        add.Click += (_, _) => OpenLine(sheet, draft);
        // The same line entry is also offered under the sheet add kind.
        OfferAdd(AddKinds.KeyOf(AddKind.Sheet), () => OpenLine(sheet, draft));
        // A route on the capture tab opens the line entry once, as the page opens.
        if (SheetStart.Captures(Route) && !_captured)
        {
            // The flag is set before queuing and lives on the page, so a later rebuild of this
            // page does not open the entry a second time.
            _captured = true;
            // Queued so the panel opens after the page is built; with no dispatcher queue nothing
            // opens, though the flag is already set.
            DispatcherQueue?.TryEnqueue(() => OpenLine(sheet, draft));
        }
        return TodayPage.Stack(head, formula, table, add);
    }

    private void OpenLine(Sheet sheet, bool draft)
    {
        var desc = new TextBox { Header = C.T("field:sheet.desc") };
        // Each slot box is bound to its slot key so FieldErrors.Place can mark that box.
        var boxes = SheetSlots.Of(sheet.Formula).Select(s => (s.Key, Box: FieldErrors.Bind(new TextBox { Header = SlotHead(sheet.Formula, s.Key), InputScope = null }, s.Key))).ToList();
        var deduction = new CheckBox { Content = C.T("field:sheet.deduction") };
        var body = new StackPanel { Spacing = 8 };
        body.Children.Add(desc);
        foreach (var (_, box) in boxes) body.Children.Add(box);
        body.Children.Add(deduction);
        OpenPanel(new EditPanel(C.T("field:sheet.addLine"), body, async () =>
        {
            // Only a blank slot counts as 1; text that isn't a number, or is 0 or less, is marked on its box.
            foreach (var (key, box) in boxes)
                if (EntryBounds.Qty(box.Text, false, true).Rule is var rule and (EntryBounds.Rule.NotNumber or EntryBounds.Rule.QtyNegative or EntryBounds.Rule.QtyPositive))
                { FieldErrors.Place(body, key, C.T(EntryBounds.Key(rule))); return false; }
            // A slot the formula does not have reads as null.
            decimal? Read(string key) => boxes.FirstOrDefault(b => b.Key == key).Box is { } b ? EntryNumbers.Parse(b.Text) : null;
            // The count falls back to 1 when there is no "n" box or its text is not accepted
            // within 1 to 1,000,000.
            int n = EntryBounds.Count(boxes.FirstOrDefault(b => b.Key == "n").Box?.Text, 1, 1_000_000) ?? 1;
            decimal? l = Read("L"), w = Read("W"), h = Read("H");
            decimal qty = Talrara.Calc.LineQty.Of(sheet.Formula, n, l, w, h);
            // The line id is "l-" followed by the first eight hex digits of a new GUID.
            var line = new SheetLine("l-" + Guid.NewGuid().ToString("N")[..8], desc.Text.Trim(), n, l, w, h, qty, deduction.IsChecked == true);
            // The full line list, old lines plus the new one, is sent; a draft is saved under the
            // new id so the server creates the sheet.
            var saved = await Ctx.Client.SaveSheetAsync(new SheetDraft(draft ? SheetStart.NewId : sheet.Id, [.. sheet.Lines, line], Guid.NewGuid().ToString()) { Of = sheet }).ConfigureAwait(true);
            // When SheetSaveRoute gives no route, a draft falls through to the checks below.
            if (draft && SheetSaveRoute.AfterFirstLine(P, sheet, saved) is { } next) { Ctx.Navigate(next); return true; }
            // A queued save counts as done, like a confirmed one.
            if (saved is WriteOutcome<Sheet>.Ok or WriteOutcome<Sheet>.Queued) { Ctx.Refresh(); return true; }
            // The failure goes to a field error first and becomes a toast only when it cannot be
            // placed; returning false, as on a slot error, reports the save as not done.
            if (!Ctx.PlaceFieldError(string.Empty, V5Context.WriteFailure(saved))) Ctx.Toast(V5Context.WriteFailure(saved), V5Tone.Danger);
            return false;
        }, Focus: desc));
    }

    /// <summary>A slot's heading on a sheet of this formula: the slot's own label word.</summary>
    public static string SlotHead(string formula, string slot)
        => SheetSlots.Of(formula).FirstOrDefault(s => s.Key == slot) is { } s ? C.T(s.Label) : slot;
}
