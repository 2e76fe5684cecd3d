using Talrara.App.Data;
using Talrara.Design.V5;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App.V5;

/// <summary>Add, edit, archive and restore on the BOQ page, and the row menu that carries them.
/// The description falls back to the code, and the unit price may stay blank.</summary>
public sealed partial class BoqPage
{
	private string Noun => Loc.T("contract:crud.boq.noun");
	private string RowName(BoqLine l) => Loc.T("contract:crud.boq.row", ("code", l.Code));

	// A baseline lock on any line closes adding and offers the variation path instead; a role
	// refusal passes on as it stands.
	private static Gate? AddGate(IReadOnlyList<BoqLine> lines)
	{
		// Any line locked by the baseline closes adding for the whole page, whatever other lines
		// allow.
		if (lines.FirstOrDefault(l => l.Allowed?.Edit is { } g && g.Reason == "baseline")?.Allowed != null)
			return new Gate(false, "baseline", Loc.T("contract:crud.boq.addLocked"), null);
		// Otherwise the first role refusal is passed on as it stands; null leaves adding open.
		return lines.FirstOrDefault(l => l.Allowed?.Edit is { } g && !g.Ok && g.Reason == "role")?.Allowed!.Edit;
	}

	private Button AddButton(IReadOnlyList<BoqLine> lines)
	{
		Gate? g = AddGate(lines);
		OfferAdd(AddKinds.KeyOf(AddKind.Boq), () =>
		{
			// The baseline lock sends the add shortcut to a new variation item; an open gate opens
			// the form; any other refusal only toasts.
			if (g != null && !g.Ok && g.Reason == "baseline") { AsVariation(null); return; }
			if (g == null || g.Ok) { OpenAdd(); return; }
			Ctx.Toast(Crud.Refusal(g), V5Tone.Info, null, null);
		});
		return Crud.Add(Ctx, Noun, OpenAdd, g,
			g != null && g.Reason == "baseline" ? (Loc.T("contract:crud.boq.addAsVariation"), new Action(() => AsVariation(null))) : null);
	}

	/// <summary>
	/// The variation add's own route, which opens the raise form: without a code on a new-item
	/// filter, with a code on that line.
	/// </summary>
	private void AsVariation(string? code) =>
		Ctx.Navigate(AddKinds.RouteOf(AddKind.Variation, P) with { Code = code, Filter = code == null ? "new-item" : null });

	// The row's menu and its edit/delete entries, gated by the line's own allowed actions.
	private V5Row WithEntry(V5Row row, BoqLine l)
	{
		if (Ctx.V6Client == null) return row;
		Allowed a = l.Allowed ?? Allowed.Unknown;
		// In the bin the only entry is restore, gated by the line's restore grant.
		if (_bin)
			return row with { Menu = Crud.Menu(Ctx, [new CrudAction(Crud.W("archive.restore"), () => _ = RestoreAsync(l), a.Restore)]), MenuLabel = Crud.W("row.menu") + " — " + RowName(l) };
		string start = Loc.T("pricing:rate.edit.start");
		CrudAction[] items =
		{
			new(Crud.W("row.open"), () => Ctx.Navigate(new V5Route(Dest.Boq, P, Code: l.Code))),
			new(Crud.W("row.edit"), () => OpenEdit(l), a.Edit),
			new(Loc.T("contract:crud.boq.rate"), () => Ctx.Navigate(new V5Route(Dest.Rates, P, Code: l.Code))),
			new(start, () => Ctx.Navigate(new V5Route(Dest.Rates, P, Code: l.Code, Tab: AnalysisKey))),
			new(Loc.T("contract:crud.boq.variation"), () => AsVariation(l.Code)),
			CrudAction.Separator,
			new(Crud.W("row.archive"), () => _ = ArchiveAsync(l), a.Archive, Danger: true)
		};
		var menu = Crud.Menu(Ctx, items);
		// A line that already has a rate analysis enters it rather than starting one.
		menu.Opening += async (_, _) =>
		{
			// The entry is found by its label text, so the label set here must match the one given
			// to the menu item.
			var entry = menu.Items.OfType<MenuFlyoutItem>().FirstOrDefault(i => i.Text == start);
			// Any outcome other than a successful read leaves the start label in place.
			if (entry != null && await Ctx.Client.RateAnalysisAsync(P, l.Code) is ReadOutcome<RateAnalysis>.Ok)
				entry.Text = Loc.T("pricing:rate.edit.enter");
		};
		return row with { Menu = menu, OnEdit = a.Edit.Ok ? () => OpenEdit(l) : null, OnDelete = a.Archive.Ok ? () => _ = ArchiveAsync(l) : null, MenuLabel = Crud.W("row.menu") + " — " + RowName(l), EditLabel = Crud.W("row.edit") + " — " + RowName(l) };
	}

	private Task ArchiveAsync(BoqLine l) => Crud.ArchiveAsync(Ctx, RowName(l), () => Ctx.V6Client!.ArchiveBoqLineAsync(P, l.Code), () => Ctx.V6Client!.RestoreBoqLineAsync(P, l.Code));
	private Task RestoreAsync(BoqLine l) => Crud.RestoreAsync(Ctx, RowName(l), () => Ctx.V6Client!.RestoreBoqLineAsync(P, l.Code));

	private void OpenAdd() => _ = OpenAddAsync();

	private async Task OpenAddAsync()
	{
		// Units come off the registry: one source for the picker here and in the edit drawer.
		IReadOnlyList<UnitEntry> units = await UnitPicker.UnitsAsync(Ctx);
		var code = Crud.Text(Loc.T("contract:boq.col.code"), null, hint: Loc.T("shell:entry.auto.numbered"));
		var desc = Crud.Text(Loc.T("contract:boq.col.desc"), null, multiline: true, hint: Loc.T("shell:entry.auto.named"));
		var unit = UnitPicker.Make(Loc.T("contract:boq.col.unit"), units, null);
		unit.Description = Loc.T("shell:entry.auto.unit");
		var qty = Crud.Number(Loc.T("contract:boq.col.contract"));
		var rate = Crud.Number(Loc.T("contract:boq.col.rate") + " د.ع", hint: Loc.T("shell:entry.auto.noRate"));
		var notes = new StackPanel { Spacing = 6 };
		// One field model, one problem list: what the panel withholds is what Save still asks for.
		var form = new FormSlots();
		// Made once so repeated locked saves reuse the same action.
		Action? offer = null; // made once, on the first lock
		async Task<bool> SaveAsync()
		{
			notes.Children.Clear();
			// Validation runs first, so no request goes out while a field still reports a problem.
			if (!form.ValidateAll()) return false;
			WriteOutcome<BoqLine> r = await Ctx.V5Client!.AddBoqLineAsync(P,
				EntryChecks.BoqDraft(new(code.Text, desc.Text, unit.Text, qty.Text, rate.Text), units));
			// A lock keeps the panel open with the variation path; each attempt clears the notes
			// first, so it appears only once.
			if (r is WriteOutcome<BoqLine>.Locked)
			{
				notes.Children.Add(Crud.Note(V5Tone.Warn, Loc.T("contract:crud.boq.addLocked")));
				notes.Children.Add(Ui.Button(Loc.T("contract:crud.boq.addAsVariation"), V5ButtonKind.Primary, "variations", offer ??= () => AsVariation(null)));
				return false; // the panel stays open — the path is the form's exit
			}
			return form.Saved(Ctx, r, Loc.T("contract:crud.boq.added"));
		}
		var body = Ui.Stack(6, form.Add(new FieldSlot(code, "code",
				() => EntryChecks.Boq(new(code.Text, desc.Text, unit.Text, qty.Text, rate.Text), units, false).FirstOrDefault(p => p.Field == "code"))),
			form.Add(new FieldSlot(desc, "desc", () => EntryChecks.Boq(new(code.Text, desc.Text, unit.Text, qty.Text, rate.Text), units, false).FirstOrDefault(p => p.Field == "desc"))),
			Ui.Columns(12, [1, 1], form.Add(new FieldSlot(unit, "unitLabel", () => EntryChecks.Boq(new(code.Text, desc.Text, unit.Text, qty.Text, rate.Text), units, false).FirstOrDefault(p => p.Field == "unitLabel"))), form.Add(new FieldSlot(qty, "contract", () => EntryChecks.Boq(new(code.Text, desc.Text, unit.Text, qty.Text, rate.Text), units, false).FirstOrDefault(p => p.Field == "contract")))),
			form.Add(new FieldSlot(rate, "rate", () => EntryChecks.Boq(new(code.Text, desc.Text, unit.Text, qty.Text, rate.Text), units, false).FirstOrDefault(p => p.Field == "rate"))),
			notes);
		// The panel counts as dirty as soon as any typed field has text; the unit picker alone
		// does not count.
		OpenPanel(new EditPanel(Crud.AddLabel(Noun), body, SaveAsync, Loc.T("contract:crud.boq.editDesc"), Crud.W("form.save"), () => code.Text.Length + desc.Text.Length + qty.Text.Length + rate.Text.Length > 0, Focus: code));
	}

	private void OpenEdit(BoqLine l) => _ = OpenEditAsync(l);

	// The number-side fields lock when the line's grant is partial; the description stays open.
	private async Task OpenEditAsync(BoqLine l)
	{
		Allowed a = l.Allowed ?? Allowed.Unknown;
		// A refused edit only toasts and opens nothing.
		if (!a.Edit.Ok) { Ctx.Toast(Crud.Refusal(a.Edit), V5Tone.Info, null, null); return; }
		bool descOnly = a.Edit.Partial;
		IReadOnlyList<UnitEntry> units = await UnitPicker.UnitsAsync(Ctx);
		var desc = Crud.Text(Loc.T("contract:boq.col.desc"), l.Desc, multiline: true, hint: Loc.T("shell:entry.auto.named"));
		var unit = UnitPicker.Make(Loc.T("contract:boq.col.unit"), units, l.UnitText);
		var qty = Crud.Number(Loc.T("contract:boq.col.contract"), l.Contract);
		var rate = Crud.Number(Loc.T("contract:boq.col.rate") + " د.ع", l.Rate, hint: Loc.T("shell:entry.auto.noRate"));
		var notes = new StackPanel { Spacing = 6 };
		((Control)unit).IsEnabled = !descOnly;
		foreach (TextBox t in new[] { qty, rate }) ((Control)t).IsEnabled = !descOnly;
		// The variation path, for when the amount really changes.
		var correct = descOnly && a.Correct.Kind != null ? Ui.Button(Loc.T("contract:crud.boq.correction"), V5ButtonKind.Secondary, "variations", () => AsVariation(l.Code)) : null;
		// One field model, one problem list: what the panel withholds is what Save still asks for.
		var form = new FormSlots();
		var body = Ui.Stack(6, descOnly ? Crud.Note(V5Tone.Info, Loc.T("contract:crud.boq.descOnly")) : null, form.Add(new FieldSlot(desc, "desc", () => EntryChecks.Boq(new(l.Code, desc.Text, unit.Text, qty.Text, rate.Text), units, descOnly).FirstOrDefault(p => p.Field == "desc"))),
			Ui.Columns(12, [1, 1], form.Add(new FieldSlot(unit, "unitLabel", () => EntryChecks.Boq(new(l.Code, desc.Text, unit.Text, qty.Text, rate.Text), units, descOnly).FirstOrDefault(p => p.Field == "unitLabel"))), form.Add(new FieldSlot(qty, "contract", () => EntryChecks.Boq(new(l.Code, desc.Text, unit.Text, qty.Text, rate.Text), units, descOnly).FirstOrDefault(p => p.Field == "contract")))),
			form.Add(new FieldSlot(rate, "rate", () => EntryChecks.Boq(new(l.Code, desc.Text, unit.Text, qty.Text, rate.Text), units, descOnly).FirstOrDefault(p => p.Field == "rate"))), correct, notes);
		bool Dirty() =>
			desc.Text != l.Desc || !descOnly && ((UnitPicker.Chosen(unit, units)?.Unit ?? unit.Text) != l.UnitText || Crud.Dec(qty) != l.Contract || Crud.Dec(rate) != l.Rate);
		async Task<bool> SaveAsync()
		{
			notes.Children.Clear();
			if (!form.ValidateAll()) return false;
			// An unchanged line sends nothing.
			if (!Dirty()) return true;
			// Parsing already passed validation, so a missing value here becomes zero rather than
			// null.
			decimal? newQty = descOnly ? null : EntryBounds.Qty(qty.Text).Value.GetValueOrDefault();
			decimal? newRate = descOnly ? null : EntryBounds.Rate(rate.Text).Value.GetValueOrDefault();
			// A unit typed but not found in the registry yields null and is left unchanged.
			string? newUnit = descOnly ? null : UnitPicker.Chosen(unit, units)?.Unit;
			// A blank description falls back to the line code.
			string newDesc = EntryDefaults.BoqDescOr(desc.Text, l.Code);
			// Only what changed goes out.
			WriteOutcome<BoqLine> r = await Ctx.V6Client!.UpdateBoqLineAsync(P, l.Code,
				new BoqLinePatch(newDesc != l.Desc ? newDesc : null, newUnit != null && newUnit != l.UnitText ? newUnit : null,
					newQty is { } q && q != l.Contract ? q : null, newRate is { } p && p != l.Rate ? p : null));
			return form.Saved(Ctx, r, Loc.T("contract:crud.boq.saved"));
		}
		OpenPanel(new EditPanel(Loc.T("contract:crud.boq.editTitle") + " " + l.Code, body, SaveAsync, descOnly ? null : Loc.T("contract:crud.boq.editDesc"), Crud.W("edit.save"), Dirty,
			Focus: desc));
	}
	private FrameworkElement? InspectorEntry(BoqLine l)
	{
		if (Ctx.V6Client == null || _bin) return null;
		Allowed a = l.Allowed ?? Allowed.Unknown;
		FrameworkElement edit = Ui.Button(Crud.W("row.edit"), a.Edit.Ok ? V5ButtonKind.Secondary : V5ButtonKind.Ghost, "edit", () => OpenEdit(l));
		// A partly editable line shows why, with the correction path.
		return Ui.Stack(10, Ui.Row(8, edit, a.Archive.Ok ? Ui.Button(Crud.W("row.archive"), V5ButtonKind.Danger, null, () => _ = ArchiveAsync(l)) : null),
			a.Edit.Partial ? Crud.LockStrip(Crud.Why(a.Edit), null, a.Correct, () => AsVariation(l.Code), Loc.T("contract:crud.boq.correction")) : null);
	}
}
