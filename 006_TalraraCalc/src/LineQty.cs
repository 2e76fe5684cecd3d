using System;

namespace Talrara.Calc;

/// <summary>
/// Sheet quantity formulas by key. The API's legacy <c>formula</c> field takes only the first seven
/// keys; a newer key (count, percent) rides in <c>formulaKey</c> beside a legacy value.
/// </summary>
public static class LineQty
{
    private static readonly string[] Legacy = ["volume", "area", "length", "column", "rebar", "endarea", "formwork"];

    /// <summary>The key itself where the legacy field knows it, else the "volume" default.</summary>
    public static string LegacyFormula(string formula) =>
        Array.IndexOf(Legacy, formula) >= 0 ? formula : "volume";

    /// <summary>The formula a new sheet starts with for its unit; a unit not named here measures volume.</summary>
    public static string DefaultFormula(string unit) => unit.Trim() switch
    {
        "م²" or "م2" => "area",
        "م.ط" or "م" => "length",
        "طن" or "كغم" => "rebar",
        "عدد" => "count",
        "%" => "percent",
        _ => "volume",
    };
}
