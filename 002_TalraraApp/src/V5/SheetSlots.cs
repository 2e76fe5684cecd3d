namespace Talrara.App.V5;

/// <summary>B11a's per-line arithmetic, in one place — so the outline editor (<c>SheetOutlinePage</c>) takes its slot
/// layout and its slotted value from here rather than reading <see cref="Data.SheetLine" /> directly.</summary>
public static class SheetSlots
{
    /// <summary>The slots one formula is computed from, in display order: each slot names the line value it reads and
    /// the wording key of its label. A formula not listed here gets all four dimensions.</summary>
    public static IReadOnlyList<Slot> Of(string formula) => formula switch
    {
        "area" => [new("n", "field:sheet.n"), new("L", "field:sheet.L"), new("W", "field:sheet.W")],
        "length" => [new("n", "field:sheet.n"), new("L", "field:sheet.L")],
        "formwork" => [new("n", "field:sheet.n"), new("L", "field:sheet.L"), new("H", "field:sheet.H")],
        // a rebar line's length and width are the bar's length and diameter
        "rebar" => [new("n", "shell:r12.slots.n"), new("L", "shell:r12.slots.barL"), new("W", "shell:r12.slots.barD")],
        "endarea" => [new("n", "field:sheet.n"), new("L", "field:sheet.L"), new("W", "shell:r12.slots.a1"), new("H", "shell:r12.slots.a2")],
        "count" => [new("n", "shell:r12.slots.n")],
        "percent" => [new("n", "shell:r12.slots.n"), new("L", "shell:r12.slots.pct")],
        _ => [new("n", "field:sheet.n"), new("L", "field:sheet.L"), new("W", "field:sheet.W"), new("H", "field:sheet.H")],
    };

    /// <summary>One slot's reading from a line: n, L and W by name; any other slot reads H.</summary>
    public static decimal? Value(Data.SheetLine line, string slot)
    {
        ArgumentNullException.ThrowIfNull(line);
        return slot switch { "n" => (decimal)line.N, "L" => line.L, "W" => line.W, _ => line.H };
    }

    /// <summary>How many decimals a slot displays: a count is a whole number, as is a rebar line's diameter; every
    /// other slot keeps two.</summary>
    public static int Decimals(string formula, string slot) => slot switch { "n" => 0, _ when formula == "rebar" && slot == "W" => 0, _ => 2 };

    /// <summary>The card label a formula's surface names it by: its field key if the wording has one, else the
    /// shell key.</summary>
    public static string LabelKey(string formula, Func<string, bool> has)
    {
        ArgumentNullException.ThrowIfNull(has);
        return has("field:formulas." + formula) ? "field:formulas." + formula : "shell:r12.formulas." + formula;
    }

    /// <summary>One field of a slot board: the line value it reads and the wording key of its label.</summary>
    public sealed record Slot(string Key, string Label);
}
