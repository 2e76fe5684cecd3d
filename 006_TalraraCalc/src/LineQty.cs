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

    /// <summary>
    /// One sheet line's quantity by its sheet's formula, from the line's n, L, W and H slots (a
    /// rebar line's W is the bar's diameter, an end-area line's W and H are its two end areas); a
    /// blank dimension counts as 1, a blank end area as 0, and a key not named here measures
    /// volume. Rounded to the quantity's three places.
    /// </summary>
    public static decimal Of(string formula, int n, decimal? l, decimal? w, decimal? h)
    {
        decimal len = l ?? 1m, wid = w ?? 1m, hgt = h ?? 1m;
        return Rounding.RoundQty(formula switch
        {
            "area" => n * len * wid,
            "length" => n * len,
            "formwork" => n * len * hgt,
            "rebar" => n * len * wid * wid / 162m,
            "endarea" => n * len * ((w ?? 0m) + (h ?? 0m)) / 2m,
            "count" => n,
            "percent" => n * len,
            _ => n * len * wid * hgt,
        });
    }
}
