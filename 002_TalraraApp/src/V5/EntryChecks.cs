using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>Pure validators + mappers for the create forms — the field layer of <c>AddBoqForm</c>,
/// <c>AddWbsForm</c> and <c>VariationForm</c>: every <c>Err(...)</c> gate and SubmitAsync's mapper, WinUI-free. Reads
/// only <see cref="EntryBounds"/> and <see cref="UnitCatalogue"/>.</summary>
public static class EntryChecks
{
    private static FieldProblem? Bound(string field, EntryBounds.Check c, string? requiredKey = null)
        => c.Ok ? null : new FieldProblem(field, c.Rule == EntryBounds.Rule.Required && requiredKey is not null ? requiredKey : EntryBounds.Key(c.Rule), c.Max);

    /// <summary>BOQ row fields as typed (code/qty/rate are the shell's Latin inputs); <c>Code</c> is not checked — every caller computes it server-side.</summary>
    public sealed record BoqInput(string Code, string Desc, string Unit, string Qty, string Rate);

    /// <summary><c>AddBoqForm.Validate</c>: <c>descOnly</c> returns []; a blank unit passes, an unknown one is reported; then the qty/rate bounds, and the line check last.</summary>
    public static IReadOnlyList<FieldProblem> Boq(BoqInput input, IReadOnlyList<UnitEntry> units, bool descOnly = false)
    {
        ArgumentNullException.ThrowIfNull(input);
        ArgumentNullException.ThrowIfNull(units);
        var problems = new List<FieldProblem>();
        if (descOnly) return problems;
        var unitProblem = UnitProblem("unitLabel", input.Unit, units, required: false);
        if (unitProblem is not null) problems.Add(unitProblem);
        EntryBounds.Check qty = EntryBounds.Qty(input.Qty), rate = EntryBounds.Rate(input.Rate);
        problems.AddRange(new[] { Bound("contract", qty), Bound("rate", rate) }.OfType<FieldProblem>());
        if (qty.Value is { } q && rate.Value is { } r)
        {
            var line = EntryBounds.Line(q, r);
            if (line != EntryBounds.Rule.Ok) problems.Add(new FieldProblem("rate", EntryBounds.Key(line), EntryBounds.MaxOf(line)));
        }
        return problems;
    }

    /// <summary><c>AddBoqForm.SubmitAsync</c>: desc → code, unit via <see cref="UnitOr"/> ('مقطوعية' fallback), unparseable → 0.</summary>
    public static BoqLineDraft BoqDraft(BoqInput input, IReadOnlyList<UnitEntry> units)
    {
        ArgumentNullException.ThrowIfNull(input);
        ArgumentNullException.ThrowIfNull(units);
        var code = input.Code.Trim();
        return new BoqLineDraft(code, EntryDefaults.BoqDescOr(input.Desc, code), UnitOr(input.Unit, units), EntryBounds.Qty(input.Qty).Value.GetValueOrDefault(), EntryBounds.Rate(input.Rate).Value.GetValueOrDefault());
    }

    /// <summary>SubmitAsync's unit mapper: the catalogue's engineering label, if it matched; else the catalogue's 'مقطوعية' label; else 'مقطوعية' itself.</summary>
    public static string UnitOr(string typed, IReadOnlyList<UnitEntry> units)
    {
        ArgumentNullException.ThrowIfNull(units);
        return (UnitCatalogue.Match(units, typed)?.Unit ?? UnitCatalogue.Match(units, EntryDefaults.LumpUnit)?.Unit) ?? EntryDefaults.LumpUnit;
    }

    /// <summary>The shared inline unit rule (the BOQ unit input and the VO newItem unit): blank is 'required' only when <paramref name="required"/>, an unmatched label is 'unknown'. <c>field</c> is the problem's slot — <c>'unitLabel'</c> / <c>'newItem.unit'</c>.</summary>
    public static FieldProblem? UnitProblem(string field, string typed, IReadOnlyList<UnitEntry> units, bool required = true)
    {
        ArgumentNullException.ThrowIfNull(units);
        if (typed.Trim().Length == 0) return required ? new FieldProblem(field, "shell:entry.unit.required") : null;
        return UnitCatalogue.Match(units, typed) is not null ? null : new FieldProblem(field, "shell:entry.unit.unknown", Provided: typed.Trim());
    }

    /// <summary>WBS row fields as typed. <c>name</c> is not checked (any string is a WBS name).</summary>
    public sealed record WbsInput(string Name, string Repeat, string UnitValue, string Area);

    /// <summary><c>AddWbsForm.Validate</c>: a typed-but-invalid repeat is reported with its maximum; then the unitValue and area bounds.</summary>
    public static IReadOnlyList<FieldProblem> Wbs(WbsInput input)
    {
        ArgumentNullException.ThrowIfNull(input);
        var problems = new List<FieldProblem>();
        if (input.Repeat.Trim().Length > 0 && EntryBounds.Count(input.Repeat, 1, 10000) is null)
            problems.Add(new FieldProblem("repeat", "shell:entry.wbs.repeat", 10000m));
        problems.AddRange(new[] { Bound("unitValue", EntryBounds.Amount(input.UnitValue)), Bound("area", EntryBounds.Qty(input.Area)) }.OfType<FieldProblem>());
        return problems;
    }

    /// <summary><c>AddWbsForm.SubmitAsync</c>'s name: trimmed, empty when blank.</summary>
    public static string WbsName(string typed) => EntryDefaults.Or(typed, "");

    /// <summary><c>AddWbsForm.SubmitAsync</c>'s repeat: the parsed count (1–10000), null when it doesn't parse.</summary>
    public static int? WbsRepeat(string typed) => EntryBounds.Count(typed, 1, 10000);

    /// <summary>VariationForm's field input: <c>kind</c> is <c>new-item</c>/<c>omission</c>/<c>rate</c> (site-increase's reason, not a VO kind); qty/rate ride as typed.</summary>
    public sealed record VariationInput(string Kind, string Code, string Qty, string NewRate, string NewDesc, string NewUnit, string NewItemRate, string Justification);

    /// <summary>VariationForm's validators: item shape first, then the kind's quantity/rate bounds with the effective/rate checks last; new-item branch: NewDesc/justification skip checks, the item's unit by <see cref="UnitProblem(string, string, IReadOnlyList{UnitEntry}, bool)"/> not required, then the line rate bounds.</summary>
    public static IReadOnlyList<FieldProblem> Variation(VariationInput input, IReadOnlyList<BoqLine> boq, IReadOnlyList<UnitEntry> units)
    {
        ArgumentNullException.ThrowIfNull(input);
        ArgumentNullException.ThrowIfNull(boq);
        ArgumentNullException.ThrowIfNull(units);
        var problems = new List<FieldProblem>();
        var code = input.Code.Trim();
        var line = boq.FirstOrDefault(l => l.Code == code);
        var isNew = input.Kind == "new-item"; var isRate = input.Kind == "rate";
        if (code.Length == 0) problems.Add(new FieldProblem("itemCode", "contract:crud.variation.itemRequired", null));
        else if (!isNew && line is null) problems.Add(new FieldProblem("itemCode", boq.Count == 0 ? "shell:entry.variation.boqEmpty" : "contract:crud.variation.itemUnknown"));
        else if (isNew && line is not null) problems.Add(new FieldProblem("itemCode", "contract:crud.variation.itemExists"));
        if (!isRate)
        {
            var qty = EntryBounds.Qty(input.Qty, true, true);
            if (!qty.Ok) problems.Add(new FieldProblem("qty", qty.Rule is EntryBounds.Rule.Required or EntryBounds.Rule.QtyPositive ? "contract:crud.variation.qtyPositive" : EntryBounds.Key(qty.Rule), qty.Max));
            else if (input.Kind == "omission" && line is not null && qty.Value > line.Effective)
                problems.Add(new FieldProblem("qty", "contract:crud.variation.qtyOverEffective"));
        }
        else
        {
            var rate = EntryBounds.Rate(input.NewRate, true, true);
            if (!rate.Ok) problems.Add(new FieldProblem("newRate", rate.Rule is EntryBounds.Rule.Required or EntryBounds.Rule.RatePositive ? "contract:crud.variation.newRateBad" : EntryBounds.Key(rate.Rule), rate.Max));
            else if (line is not null && rate.Value == line.Rate) problems.Add(new FieldProblem("newRate", "contract:crud.variation.newRateBad"));
        }
        if (isNew)
        {
            var unitProblem = UnitProblem("newItem.unit", input.NewUnit, units, required: false);
            if (unitProblem is not null) problems.Add(unitProblem);
            var rate = EntryBounds.Rate(input.NewItemRate, false, false);
            var rateProblem = Bound("newItem.rate", rate);
            if (rateProblem is not null) problems.Add(rateProblem);
            else if (EntryBounds.Qty(input.Qty, true, true).Value is { } q) { var lineRule = EntryBounds.Line(q, rate.Value.GetValueOrDefault()); if (lineRule != EntryBounds.Rule.Ok) problems.Add(new FieldProblem("newItem.rate", EntryBounds.Key(lineRule), EntryBounds.MaxOf(lineRule))); }
        }
        return problems;
    }

    /// <summary>VariationForm's newItem mapper: the trimmed desc with the code as fallback, unit via <see cref="UnitOr"/>, the parsed rate (unparseable → 0) — the caller ships it only when the kind is <c>new-item</c>.</summary>
    public static VariationNewItem NewItem(VariationInput input, IReadOnlyList<UnitEntry> units)
    {
        ArgumentNullException.ThrowIfNull(input);
        ArgumentNullException.ThrowIfNull(units);
        return new VariationNewItem(EntryDefaults.BoqDescOr(input.NewDesc, input.Code), UnitOr(input.NewUnit, units), EntryBounds.Rate(input.NewItemRate, false, false).Value.GetValueOrDefault());
    }

    /// <summary>VariationForm's preview gate: no problem on the four item-shape slots (itemCode/qty/newRate/newItem.rate), i.e. qty/rate/declared-item parse, mark the button enabled.</summary>
    public static bool Previewable(VariationInput input, IReadOnlyList<BoqLine> boq, IReadOnlyList<UnitEntry> units)
        => !Variation(input, boq, units).Any(p => p.Field is "itemCode" or "qty" or "newRate" or "newItem.rate");

    /// <summary>A problem's slot against a named slot: exact, <c>'unit'</c>↔<c>'unitLabel'</c>, <c>'item'</c>/<c>'code'</c>↔<c>'itemCode'</c>, <c>'newItem.unitLabel'</c>/<c>'newItem'</c>↔<c>'newItem.unit'</c>, <c>'newItem'</c>↔<c>'newItem.rate'</c>, or <c>'qty'</c>↔<c>'contract'</c>; a null or empty field matches nothing.</summary>
    public static bool Same(string slot, string? field)
        => field is { Length: > 0 } f && (f == slot || (slot == "unitLabel" && f == "unit") || (slot == "itemCode" && (f == "item" || f == "code")) || (slot == "newItem.unit" && (f == "newItem.unitLabel" || f == "newItem")) || (slot == "newItem.rate" && f == "newItem") || (slot == "contract" && f == "qty"));
}
