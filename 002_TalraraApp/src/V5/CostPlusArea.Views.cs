/*
 * Backs the import, expense-lines and add-expense views of CostPlusArea with small holder classes
 * whose fields are wired up by the view builders and whose methods serve as event handlers.
 * ImportView redraws the import rows and keeps the commit button and its banner in step with the
 * session's selection; RowToggle writes per-row keep/drop choices into that selection and calls
 * back into the sync. LinesView builds filter chips and the cells of one cost line. AddForm
 * derives the amount from quantity and unit price, reapplies fee and payment defaults when kind or
 * category changes, and runs a debounced server duplicate probe.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Talrara.App.Data;
using Talrara.Design.V5;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App.V5;

public sealed partial class CostPlusArea
{

    // --------------------------------------------------------------------- import

    private sealed class ImportView
    {
        /// <summary>
        /// All fields use null! and are assigned by the builder, so every handler assumes they are
        /// set before the view is shown.
        /// </summary>
        public CostPlusArea area = null!;
        public CostImportSession s = null!;
        public Button commit = null!;
        public ContentControl rowsHost = null!;
        public ContentControl blockedHost = null!;

        internal void BackToExpenses() {
            area.Go("expenses");
        }

        internal void Import() {
            area.StartImportAsync();
        }

        /// <summary>
        /// The paper checkbox toggles whether area._p is in PaperReceipts.
        /// </summary>
        internal void OnPaperChecked(object sender, RoutedEventArgs e) {
            PaperReceipts.Add(area._p);
        }

        internal void OnPaperUnchecked(object sender, RoutedEventArgs e) {
            PaperReceipts.Remove(area._p);
        }

        internal void OnCommit(object sender, RoutedEventArgs e) {
            area.CommitAsync(s, commit);
        }

        /// <summary>
        /// RowsTable gets Sync for row toggles and Render itself for changes that need a full
        /// rebuild. Sync runs right after because the new table does not touch the commit button or
        /// banner. toTop scrolls with ratio 0, putting the rows' top edge at the top of the
        /// viewport without animation.
        /// </summary>
        internal void Render(bool toTop) {
            rowsHost.Content = RowsTable(s, Sync, Render);
            Sync();
            if (toTop) {
                rowsHost.StartBringIntoView(new BringIntoViewOptions { VerticalAlignmentRatio = 0, AnimationDesired = false });
            }
        }

        internal void Sync() {
            // The kept count drives both the pluralised label and the automation name. For
            // example, kept = 3 picks LinesCategory(3) and replaces "{n}" with "3" using invariant
            // digits.
            int kept = s.Selection.KeptCount;
            commit.Content = Ui.Row(8, new UIElement[] {
                Ui.Glyph("check", 18, "TalraraV5ActionOnBrush"),
                Ui.Text(I("commitVerb"), V5Style.LabelMd, "TalraraV5ActionOnBrush", true, false),
                Count(I("lines." + LinesCategory(kept)), kept, V5Style.LabelMd, "TalraraV5ActionOnBrush"),
            });
            // Commit is enabled only when the selection can commit, no commit is in flight, the
            // session is not forgotten and the context is online.
            commit.IsEnabled = s.Selection.CanCommit && !s.Committing && !s.Forgotten && area._ctx.Online;
            AutomationProperties.SetName(commit, I("commitVerb") + " " + I("lines." + LinesCategory(kept)).Replace("{n}", kept.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal));
            int blocked = s.Selection.BlockedKept;
            FrameworkElement? note;
            // Blocked rows take priority over the empty-selection note. Dropping them rebuilds
            // with Render(false), so the rows change without scrolling back to the top.
            if (blocked > 0) {
                note = V5Parts.Banner(V5Tone.Bad, I("blockedTitle"), I("blockedText"), null,
                    [Ui.Button(I("dropBlocked"), V5ButtonKind.Secondary, "close", () => {
                        s.Selection.DropBlocked();
                        Render(false);
                    }, true)],
                    "warnCircle", null);
            } else if (s.Selection.KeptCount == 0) {
                note = Ui.Why(V5Tone.Quiet, I("nothingKept"));
            } else {
                // A null note clears any banner left from an earlier sync.
                note = null;
            }
            blockedHost.Content = note;
        }

        internal void ImportAgain() {
            area.StartImportAsync();
        }

        internal void Reread() {
            area.RereadAsync(s);
        }
    }

    /// <summary>
    /// focus holds a row number compared with CostImportRow.Row. focusCell is scrolled to 30% down
    /// the viewport, animated, when its handler fires.
    /// </summary>
    private sealed class RowsTableState
    {
        public int focus;
        public CostImportSession s = null!;
        public Action sync = null!;
        public FrameworkElement focusCell = null!;

        internal bool IsFocused(CostImportRow r) {
            return r.Row == focus;
        }

        internal void BringFocusIntoView(object sender, RoutedEventArgs e) {
            focusCell.StartBringIntoView(new BringIntoViewOptions { VerticalAlignmentRatio = 0.3, AnimationDesired = true });
        }
    }

    /// <summary>
    /// Each toggle captures one row number. Both handlers update the selection and call only the
    /// sync callback, which refreshes the count, button and banner without rebuilding the table.
    /// </summary>
    private sealed class RowToggle
    {
        public int rowNo;
        public RowsTableState table = null!;

        internal void OnKept(object sender, RoutedEventArgs e) {
            table.s.Selection.Set(rowNo, true);
            table.sync();
        }

        internal void OnDropped(object sender, RoutedEventArgs e) {
            table.s.Selection.Set(rowNo, false);
            table.sync();
        }
    }

    // --------------------------------------------------------------------- lines

    private sealed class LinesView
    {
        public CostPlusArea area = null!;
        public StackPanel chips = null!;
        public IReadOnlyList<CostLine> lines = null!;

        internal void OpenCapture() {
            area.OpenCaptureAsync();
        }

        internal void OpenCaptureAgain() {
            area.OpenCaptureAsync();
        }

        /// <summary>
        /// Adds one chip per call without clearing chips, so the caller adds each filter once. A
        /// null key is on when the route has no filter. Clicking navigates to the expenses tab with
        /// that filter.
        /// </summary>
        internal void Set(string? key, string label) {
            bool on = key == area.Route.Filter || (key == null && area.Route.Filter == null);
            chips.Children.Add(new ToggleButton(label, on, _ => area._ctx.Navigate(new V5Route(Dest.Cost, area._p, Filter: key, Tab: "expenses"))).Element);
        }

        /// <summary>
        /// Turning archived on replaces any other filter, and turning it off clears the filter
        /// entirely.
        /// </summary>
        internal void ShowArchived(bool on) {
            area._ctx.Navigate(new V5Route(Dest.Cost, area._p, Filter: on ? "archived" : null, Tab: "expenses"));
        }

        internal V5Row LineRow(CostLine l) {
            // The seven cells run in column order: number, date with kind, description block,
            // phase, amount, fee mark and status.
            FrameworkElement[] cells = new FrameworkElement[7];
            cells[0] = Ui.Figure((decimal)l.No, 0, V5Style.LabelMd, null, true, false, true);
            cells[1] = Ui.Stack(2, new UIElement[] {
                Ui.Day(l.OccurredOn, V5Style.Body, null),
                Ui.Text(C.T("shell:r4.cost.kinds." + CostPlusModel.KindOf(l)), V5Style.BodySm, "TalraraV5Ink2Brush", false, true),
            });
            // The corrected line is found only within the lines list this view holds. If it is
            // absent, no "corrects" slot appears.
            CostLine? corrected = l.CorrectsLineId is { } c ? lines.FirstOrDefault(x => x.Id == c) : null;
            FrameworkElement? corrects = corrected is null
                ? null
                : Slot(R("corrects"), "n", Ui.Figure((decimal)corrected.No, 0, V5Style.BodySm, null, false, false, true));
            // Null entries in this stack and in Meta stand for parts that do not apply to the
            // line. The archive reason shows only on struck lines.
            cells[2] = Ui.Stack(2, new UIElement[] {
                Ui.Prose(l.Description, V5Style.Body, CostPlusRowModel.Struck(l) ? "TalraraV5Ink3Brush" : "TalraraV5InkBrush", false),
                Meta(new object?[] { l.CategoryLabel, l.Supplier, corrects, CostPlusRowModel.Struck(l) ? l.ArchivedReason : null }),
                CostPlusRowModel.IsDuplicate(l) ? DuplicateBadge() : null,
                CostPlusRowModel.DuplicateWarning(l) is { } warning ? Ui.Why(V5Tone.Warn, warning) : null,
                Waiting(l),
            });
            cells[3] = Ui.Prose(CostPlusRowModel.PhaseOf(l) ?? R("phaseNone"), V5Style.Body, "TalraraV5Ink2Brush", false);
            // Colour priority: struck or non-reimbursable lines are dimmed first. Otherwise a
            // negative amount gets the ok brush; for example, Iqd = -50000 on an active
            // reimbursable line shows green.
            cells[4] = Ui.Money(l.Iqd, V5Style.Amount,
                CostPlusRowModel.Struck(l) || l.NonReimbursable ? "TalraraV5Ink3Brush" : (l.Iqd < 0 ? "TalraraV5OkBrush" : null),
                !CostPlusRowModel.Struck(l), 0, "د.ع", false);
            // Only the "✓" fee mark gets full ink; any other mark is dimmed.
            cells[5] = Ui.Text(CostPlusRowModel.FeeMark(l), V5Style.Body, CostPlusRowModel.FeeMark(l) == "✓" ? "TalraraV5InkBrush" : "TalraraV5Ink3Brush", false, true);
            cells[6] = LineStatus(l);
            // Any RowTone string other than "warn" or "info" leaves the row untoned.
            V5Tone? tone = CostPlusRowModel.RowTone(l) switch
            {
                "warn" => V5Tone.Warn,
                "info" => V5Tone.Info,
                _ => null,
            };
            return new V5Row(cells, () => area.DetailAsync(l), tone, null, false, Crud.Menu(area._ctx, area.LineActions(l)), null, null, Crud.W("row.menu"), null);
        }

        internal void OpenIpc() {
            area._ctx.Navigate(new V5Route(Dest.Ipc, area._p, Tab: "expenses"));
        }
    }

    // --------------------------------------------------------------------- add

    private sealed partial class AddForm
    {
        public StackPanel lineTotal = null!;
        public TextBox qtyBox = null!;
        public TextBox unitPrice = null!;
        public TextBox amount = null!;
        public TextBlock photoName = null!;
        public (byte[], string, string)? photo;
        public Button pick = null!;
        public ComboBox kind = null!;
        public IReadOnlyList<CostCategory> categories = null!;
        public ComboBox category = null!;
        public CheckBox fee = null!;
        public CostPlusContract contract = null!;
        public TextBlock feeHint = null!;
        public ComboBox payment = null!;
        public ComboBox creditReason = null!;
        public StackPanel kindHint = null!;
        public DuplicateProbeState probe = null!;
        public TextBox supplier = null!;
        public TextBox invoice = null!;
        public IsoDatePicker day = null!;
        public CostPlusArea area = null!;
        public StackPanel duplicate = null!;
        public StackPanel notes = null!;
        public TextBox note = null!;
        public CheckBox paper = null!;
        public ComboBox phase = null!;
        public TextBox description = null!;
        public CostBudget budget = null!;
        public TextBox unitBox = null!;
        public ComboBox order = null!;

        /// <summary>
        /// A total is shown and written into the amount box only when quantity and unit price are
        /// both positive. Otherwise the box keeps what was typed. The product is rounded to whole
        /// units, half away from zero: 2.5 × 1001 = 2502.5 becomes 2503.
        /// </summary>
        internal void UpdateTotal() {
            lineTotal.Children.Clear();
            if (Crud.Dec(qtyBox) is { } qty && qty > 0 && Crud.Dec(unitPrice) is { } price && price > 0) {
                decimal total = decimal.Round(qty * price, 0, MidpointRounding.AwayFromZero);
                amount.Text = EntryNumbers.Group(total);
                lineTotal.Children.Add(Ui.Row(6, new UIElement[] {
                    Ui.Text(C.T("shell:r12.cost.lineTotal"), V5Style.BodySm, "TalraraV5Ink2Brush", false, true),
                    Ui.Money(total, V5Style.BodySm, null, true, 0, "د.ع", false),
                }));
            }
        }

        internal void OnQtyChanged(object sender, TextChangedEventArgs e) {
            UpdateTotal();
        }

        internal void OnUnitPriceChanged(object sender, TextChangedEventArgs e) {
            UpdateTotal();
        }

        internal CostKind SelectedKind() {
            return CostPlusModel.Kind(Crud.Key(kind));
        }

        internal CostCategory? SelectedCategory() {
            return categories.FirstOrDefault(x => x.Id == Crud.Key(category));
        }

        /// <summary>
        /// kindChanged is true only from the kind combo, so a category the user picked by hand is
        /// not replaced by the kind's default.
        /// </summary>
        internal void SyncKind(bool kindChanged) {
            CostKind k = SelectedKind();
            if (kindChanged && CostPlusModel.CategoryFor(k, categories) is { } def) {
                // FindIndex returns -1 when no item's Tag matches the default id, and Math.Max
                // turns that into the first item.
                category.SelectedIndex = Math.Max(0, category.Items.Cast<ComboBoxItem>().ToList().FindIndex(i => (string)i.Tag == def.Id));
            }
            CostCategory? c = SelectedCategory();
            bool overridable = CostPlusModel.FeeOverridable(c);
            // The fee box is reset to the default on every sync, so a manual fee choice is lost
            // when kind or category changes.
            fee.IsChecked = CostPlusModel.FeeDefault(c, contract);
            fee.IsEnabled = overridable;
            feeHint.Text = overridable ? R("feeOverride") : R("feeFromCategory");
            // Payment is hidden when either the kind or the chosen category is owner-direct. The
            // credit reason shows only for credit kinds.
            payment.Visibility = k.IsOwnerDirect || c?.OwnerDirect == true ? Visibility.Collapsed : Visibility.Visible;
            creditReason.Visibility = k.IsCredit ? Visibility.Visible : Visibility.Collapsed;
            kindHint.Children.Clear();
            if (k.IsCredit || k.IsOwnerDirect) {
                kindHint.Children.Add(Ui.Why(V5Tone.Info, C.T("shell:r4.cost.kindHints." + k.Key)));
            }
        }

        internal void OnKindChanged(object sender, SelectionChangedEventArgs e) {
            SyncKind(true);
        }

        internal void OnCategoryChanged(object sender, SelectionChangedEventArgs e) {
            SyncKind(false);
        }

        /// <summary>
        /// Each call takes a token from probe.Begin and returns after the debounce or the server
        /// reply if a newer call has superseded it. That way only the latest probe touches the UI.
        /// </summary>
        internal async Task ProbeDuplicateAsync() {
            int mine = probe.Begin();
            await Task.Delay(CostDuplicate.Debounce).ConfigureAwait(true);
            if (!probe.IsCurrent(mine)) {
                return;
            }
            // A missing date falls back to the context's today.
            CpDuplicateCheck? check = CostDuplicate.Check(supplier.Text, invoice.Text, day.Date ?? area._ctx.Today, Crud.Dec(amount), SelectedKind().IsCredit, null);
            if (check != probe.Asked) {
                duplicate.Children.Clear();
            }
            // When no probe is needed, Asked is forgotten if there is nothing to check or the app
            // is offline, so the same check is asked again later.
            if (!CostDuplicate.ShouldProbe(area._ctx.Online, check, probe.Asked)) {
                probe.Asked = check is null || !area._ctx.Online ? null : probe.Asked;
                return;
            }
            // Asked is recorded before the await, so ShouldProbe can compare a later check against
            // the one already sent.
            probe.Asked = check;
            ReadOutcome<CpDuplicateProbe> outcome = await area._cp.CheckCostLineDuplicateAsync(area._p, check).ConfigureAwait(true);
            if (!probe.IsCurrent(mine)) {
                return;
            }
            duplicate.Children.Clear();
            if (CostDuplicate.Warning(outcome) is { } warning) {
                duplicate.Children.Add(Ui.Why(V5Tone.Warn, warning));
            } else if (outcome is not ReadOutcome<CpDuplicateProbe>.Ok) {
                probe.Asked = null;
            }
        }

        /// <summary>
        /// Runs on every supplier or invoice keystroke. It calls probe.Edited and removes any shown
        /// warning, while the probe itself runs only when either field loses focus.
        /// </summary>
        internal void ClearDuplicate() {
            probe.Edited();
            duplicate.Children.Clear();
        }

        internal void OnSupplierChanged(object sender, TextChangedEventArgs e) {
            ClearDuplicate();
        }

        internal void OnInvoiceChanged(object sender, TextChangedEventArgs e) {
            ClearDuplicate();
        }

        internal void OnSupplierLostFocus(object sender, RoutedEventArgs e) {
            ProbeDuplicateAsync();
        }

        internal void OnInvoiceLostFocus(object sender, RoutedEventArgs e) {
            ProbeDuplicateAsync();
        }

        /// <summary>
        /// True when either the description or the amount box holds text.
        /// </summary>
        internal bool Describable() => description.Text.Length > 0 || amount.Text.Length > 0;
    }
}
