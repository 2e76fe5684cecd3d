/*
 * Holds the catalogue of quantity formulas. Each Formula pairs a key with a label, an expression
 * string, the dimension columns it reads and a unit. Headers gives a caption for each column code,
 * and For resolves a key to its formula. The expression strings are display text only; nothing
 * here evaluates them.
 */
namespace Talrara.Design;

/// <summary>واحد التصميم لسطر تفصيل: دستور حساب + أعمدة الإدخال.</summary>
public sealed record Formula(string Key, string Label, string Expr,
    IReadOnlyList<string> Cols, string Unit);

/// <summary>
/// All holds seven formulas, and every column code they list has a caption in Headers.
/// </summary>
public static class Formulas
{
    /// <summary>التسميات القياسية للأعمدة.</summary>
    public static IReadOnlyDictionary<string, string> Headers { get; } = new Dictionary<string, string>(StringComparer.Ordinal)
    {
        ["n"]  = "عدد",
        ["L"]  = "طول",
        ["W"]  = "عرض",
        ["H"]  = "ارتفاع",
        ["D"]  = "قطر",
        ["A1"] = "مقطع1",
        ["A2"] = "مقطع2",
    };

    /// <summary>دساتير الأعمال الأساسية لهذه النسخة.</summary>
    public static IReadOnlyList<Formula> All { get; } =
    [
        new("volume",   "العدد × الطول × العرض × الارتفاع", "n · L · W · H",                  ["n", "L", "W", "H"], "م³"),
        new("area",     "العدد × الطول × العرض",            "n · L · W",                      ["n", "L", "W"],      "م²"),
        new("length",   "العدد × الطول",                    "n · L",                          ["n", "L"],           "م.ط"),
        new("column",   "عمود دائري",                       "n · π/4 · D² · H",               ["n", "D", "H"],      "م³"),
        new("rebar",    "وزن حديد التسليح",                 "n · L · D²/162",                 ["n", "L", "D"],      "كغم"),
        new("endarea",  "متوسط المقاطع (حفريات)",           "L · (A₁+A₂)/2",                  ["L", "A1", "A2"],    "م³"),
        new("formwork", "مساحة تماس القالب",                "n · Σ sides",                    ["n", "L", "H"],      "م²"),
    ];

    /// <summary>
    /// Matches keys exactly and case-sensitively. An unknown or null key falls back to All[0], the
    /// volume formula, instead of returning null; for example, For("Area") yields volume.
    /// </summary>
    public static Formula For(string key) =>
        All.FirstOrDefault(f => f.Key == key) ?? All[0];
}
