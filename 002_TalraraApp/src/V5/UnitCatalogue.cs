using System.Globalization;
using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The unit dictionary, ported from v4 <c>app.js normUnit / matchUnit / sortUnits</c> — matching a
/// paragraph's verb against the buyer's unit list, and ordering that list for the autocomplete. Pure
/// (no I/O), so the Arabic normalisation rules — which decide whether the office is billed against an
/// account that exists — are verified once here instead of living unread in a XAML-adjacent class.
/// </summary>
public static class UnitCatalogue
{
    /// <summary>The group ranking — volume, area, length, mass, count, time, lump, power. Centralised
    /// so it cannot drift across screens the way it did in v4 (six of seven ranked, power missing).</summary>
    public static IReadOnlyList<string> Groups { get; } =
    ["volume", "area", "length", "mass", "count", "time", "lump", "power"];

    /// <summary>The offline floor — <c>UNIT_DEFAULTS</c>, used when this buyer's account has never been
    /// read. Bundled so the office still sees volume, area, length and power units, and a full group.</summary>
    public static IReadOnlyList<UnitEntry> Fallback { get; } =
    [
        new("م³", "م³", "volume", ["م3", "م٣", "متر مكعب", "m3", "cum", "cbm"]),
        new("م²", "م²", "area", ["م2", "م٢", "متر مربع", "m2", "sqm"]),
        new("م.ط", "م.ط", "length", ["م ط", "مط", "متر طولي", "متر", "lm", "rm", "m"]),
        new("كغم", "كغم", "mass", ["كغ", "كجم", "كيلو", "كيلوغرام", "kg"]),
        new("طن", "طن", "mass", ["طن متري", "t", "ton", "tonne"]),
        new("عدد", "عدد", "count", ["قطعة", "نقطة", "حبة", "وحدة", "no", "nr", "pcs", "each"]),
        new("يوم", "يوم", "time", ["أيام", "ايام", "day", "days"]),
        new("ساعة", "ساعة", "time", ["ساعه", "ساعات", "hr", "hour"]),
        new("لتر", "لتر", "volume", ["ليتر", "l", "litre", "liter"]),
        new("مقطوعية", "عدد", "lump", ["مقطوعيه", "مقطوع", "مقطوعة", "ls", "lump sum"]),
        new("كيس", "كغم", "mass", ["أكياس", "اكياس", "bag"]),
        new("ألف طابوقة", "عدد", "count", ["الف طابوقة", "1000 طابوقة", "ألف طابوق"]),
        new("شهر", "عدد", "time", ["أشهر", "اشهر", "month"]),
        new("مجموعة", "عدد", "count", ["مجموعه", "طقم", "set"]),
        new("ك.ف.أ", "عدد", "power", ["ك.ف.ا", "كفأ", "كيلو فولت أمبير", "kva"]),
    ];

    /// <summary>The unit with this exact normalised name or alias, else one whose punctuation-stripped
    /// form matches — v4's <c>matchUnit</c>: «م3» finds «م³», «م ³» too, while the flattening prevents
    /// a short typed alias from selecting the first arbitrary «contains» match.</summary>
    public static UnitEntry? Match(IReadOnlyList<UnitEntry> units, string? typed)
    {
        ArgumentNullException.ThrowIfNull(units);
        string key = Key(typed);
        if (key.Length == 0) return null;
        string flat = Flat(key);
        // The exact pass runs over the whole list first, so a unit that only matches when
        // flattened never beats a later unit that matches exactly.
        return units.FirstOrDefault(u => Key(u.Unit) == key || u.Aliases.Any(a => Key(a) == key))
            ?? units.FirstOrDefault(u => Flat(Key(u.Unit)) == flat || u.Aliases.Any(a => Flat(Key(a)) == flat));
    }

    /// <summary>The catalogue filtered by a typed query and ordered for the autocomplete: an exact hit
    /// on the name first, then by group rank, then in stored order (<c>Enumerable.OrderBy</c> is
    /// stable, which is what keeps «stored order within a group»). An empty query returns them all in
    /// group order — what the picker shows on focus before anything is typed.</summary>
    public static IReadOnlyList<UnitEntry> Search(IReadOnlyList<UnitEntry> units, string? query)
    {
        ArgumentNullException.ThrowIfNull(units);
        string key = Key(query);
        string flat = Flat(key);
        // The query is matched both as typed and flattened, so "م.ط" and "مط" return the same
        // units.
        IEnumerable<UnitEntry> hits = key.Length == 0
            ? units
            : units.Where(u => Key(u.Unit).Contains(key, StringComparison.Ordinal)
                || u.Aliases.Any(a => Key(a).Contains(key, StringComparison.Ordinal))
                || Flat(Key(u.Unit)).Contains(flat, StringComparison.Ordinal)
                || u.Aliases.Any(a => Flat(Key(a)).Contains(flat, StringComparison.Ordinal)));
        return [.. hits
            .Select((u, i) => (u, i))
            .OrderBy(x => key.Length > 0 && Key(x.u.Unit) == key ? 0 : 1)
            .ThenBy(x => GroupRank(x.u.Group))
            .ThenBy(x => x.i)
            .Select(x => x.u)];
    }

    public static int GroupRank(string? group)
    {
        // A null group is looked up as an empty string, which no entry in Groups equals.
        int i = Groups.ToList().IndexOf(group ?? string.Empty);
        // An unknown group ranks after all known ones, with rank 8 for the eight groups, so it
        // sorts last rather than first.
        return i < 0 ? Groups.Count : i;
    }

    /// <summary>v4 <c>normUnit</c>: fold the Arabic/Persian digits in Arabic text, lower-case,
    /// then collapse whitespace to one space — which is idempotent and matches the server.</summary>
    public static string Key(string? s)
    {
        // Blank or whitespace-only input gives an empty key, and Match then returns null for it.
        if (string.IsNullOrWhiteSpace(s)) return string.Empty;
        System.Text.StringBuilder sb = new(s.Length);
        bool gap = false;
        foreach (char original in s.Trim())
        {
            char c = original;
            // Remove the Arabic tatweel and left/right marks that typically arrive with Arabic input.
            // Matching code must not treat these invisible characters as part of a word.
            if (c is '\u0640' or '\u200E' or '\u200F' or '\u061C' or '\u2066' or '\u2067' or '\u2068' or '\u2069')
                continue;
            // Arabic-Indic and extended digits fold to ASCII, so "م٣", "م۳" and "م3" give the same
            // key, "م3".
            if (c >= '\u0660' && c <= '\u0669') c = (char)('0' + (c - '\u0660'));       // ٠-٩
            else if (c >= '\u06F0' && c <= '\u06F9') c = (char)('0' + (c - '\u06F0'));  // ۰-۹
            else if (c == '\u00B2') c = '2'; else if (c == '\u00B3') c = '3';           // ² ³
            else if (char.IsWhiteSpace(c)) { gap = true; continue; }
            if (gap && sb.Length > 0) sb.Append(' ');
            gap = false;
            // Invariant lower-casing keeps "KG" and "kg" equal on any system culture.
            sb.Append(char.ToLower(c, CultureInfo.InvariantCulture));
        }
        // The input was trimmed, so a trailing gap never adds a space at the end of the key.
        string folded = sb.ToString();
        // Occasional sentence punctuation is not part of the unit. Remove one trailing full stop while
        // retaining «م.ط» and «ك.ف.أ», so the money-bearing match points at the same unit the office meant.
        return folded.EndsWith('.') ? (folded = folded[..^1]) : folded;
    }

    /// <summary>Letters/digits only — so «م 3» means «م3» and «م³», exactly as in v4.</summary>
    private static string Flat(string k) => k.Replace(" ", string.Empty, StringComparison.Ordinal)
        .Replace(".", string.Empty, StringComparison.Ordinal);
}
