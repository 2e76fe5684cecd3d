using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Talrara.App.V5;

/// <summary>
/// The palette's whole reasoning, as pure functions. Every surprise the operator
/// can meet is decided here and nowhere else — the UI only paints what this
/// decided, and the tests only have to prove what this says.
/// </summary>
public static class PaletteSearch
{
    // The normal forms. Arabic prices arrive in a dozen spellings of the same
    // word: alef with madda or hamza or wasla, ى for ي at the end, ة for ه,
    // kashida stretches, tatweel, and the harakat the operator never types.
    // What the operator typed and what the file holds must compare as equal,
    // or a "does not include" that is really a spelling mismatch looks honest.
    private static readonly Regex Tashkeel = new(@"[\u064B-\u065F\u0670\u06D6-\u06ED]", RegexOptions.CultureInvariant);
    private static readonly Regex Spaces = new(@"\s+", RegexOptions.CultureInvariant);
    private static readonly Regex WordSplit = new(@"[\s،,;:()«»""'/\\|·]+", RegexOptions.CultureInvariant);

    /// <summary>
    /// NFKC first, so full-width digits and ligatures fold to their plain
    /// form before anything else looks at them; then the arabic spelling
    /// rules; then lower-case and space collapse. What comes out is what
    /// matching compares.
    /// </summary>
    public static string Normalize(string? s)
    {
        if (string.IsNullOrEmpty(s)) return string.Empty;
        var t = Tashkeel.Replace(s.Normalize(NormalizationForm.FormKC), string.Empty);
        var b = new StringBuilder(t.Length);
        foreach (var c in t)
        {
            switch (c)
            {
                case 'أ' or 'إ' or 'آ' or 'ٱ' or 'ا': b.Append('ا'); break;
                case 'ى' or 'ي' or 'ئ' or 'ی': b.Append('ي'); break;
                // ta marbuta and alef maqsura fold one way only, so both query and file must pass
                // through here before they are compared.
                case 'ة': b.Append('ه'); break;   // مكتبة ~ مكتبه
                case 'ؤ': b.Append('و'); break;
                case 'ک': b.Append('ك'); break;
                // Arabic-Indic digits sit in one contiguous block, so subtracting the block's zero
                // maps them onto ASCII; for example ٣ becomes 3. The Persian range below works the
                // same way.
                case '٠' or '١' or '٢' or '٣' or '٤' or '٥' or '٦' or '٧' or '٨' or '٩': b.Append((char)(c - '٠' + '0')); break;
                case '۰': case '۱': case '۲': case '۳': case '۴': case '۵': case '۶': case '۷': case '۸': case '۹':
                    b.Append((char)(c - '۰' + '0')); break;
                case '٫': b.Append('.'); break;   // arabic decimal separator
                // Tatweel and the Arabic thousands separator are dropped rather than turned into
                // spaces, so a stretched word still reads as one word.
                case 'ـ' or '٬': continue;   // tatweel: drawn length, not a letter; thousands separator
                default: b.Append(c); break;
            }
        }
        // Lower-casing comes after the letter folding and uses the invariant culture, so the
        // result does not depend on the machine's locale.
        return Spaces.Replace(b.ToString().ToLowerInvariant(), " ").Trim();
    }

    /// <summary>
    /// The whole arabic word after the article stripping. "المقاول" = after
    /// stripping "مقاول", so a query of "مقاول" still lands — stripping is an
    /// addition to the pool, never a replacement.
    /// </summary>
    public static IReadOnlyList<string> Words(string normalized)
    {
        var list = new List<string>();
        foreach (var part in WordSplit.Split(normalized))
        {
            if (part.Length == 0) continue;
            list.Add(part);
            // The stripped form is added after the whole word, never in its place. The length
            // check keeps short words like "الا" whole, so what is left is never shorter than two
            // letters.
            if (part.Length > 3 && part.StartsWith("ال", StringComparison.Ordinal)) list.Add(part[2..]);
        }
        return list;
    }

    // ——— The query shape ———

    // 1.2   3.1.4    an item number, dotted
    private static readonly Regex ItemNo = new(@"^(\d+(?:\.\d+)+)$", RegexOptions.CultureInvariant);
    // ذ 5   ذ-5   ذ-2026-5
    private static readonly Regex SheetNo = new(@"^ذ\s*-?\s*(?:\d{4}\s*-\s*)?(\d+)$", RegexOptions.CultureInvariant);
    // م 3   م3   مستخلص 3   مستخلص رقم 3
    private static readonly Regex IpcNo = new(@"^(?:م|مستخلص)\s*(?:رقم\s*)?(\d+)$", RegexOptions.CultureInvariant);
    // 009   0345   345   — a leading zero, or three digits, is read as a sheet number.
    private static readonly Regex LeadingZero = new(@"^(0\d+|\d{3})$", RegexOptions.CultureInvariant);
    // A bare number: a sheet or IPC number, when that is where the operator is.
    private static readonly Regex Bare = new(@"^(\d+)$", RegexOptions.CultureInvariant);

    /// <summary>
    /// Reads what was typed: the scope prefix, the numbers read, the text
    /// normalized.
    /// </summary>
    public static PaletteQuery Parse(string raw, PaletteGroup? context = null)
    {
        var s = (raw ?? string.Empty).TrimStart();
        IReadOnlyList<PaletteGroup>? scope = null;
        if (s.Length > 0) scope = s[0] switch
        {
            '@' => new[] { PaletteGroup.Projects },
            '#' => new[] { PaletteGroup.Items, PaletteGroup.Sheets, PaletteGroup.Ipcs, PaletteGroup.Prices },
            '>' => new[] { PaletteGroup.Actions },
            '?' or '؟' => new[] { PaletteGroup.Help },
            _ => null,
        };
        // The prefix character is removed only when it named a scope, so text such as "!" stays
        // part of the query.
        if (scope is not null) s = s[1..];
        var key = Normalize(s);

        // Order matters here. A dotted item number is tried first, then the explicit sheet and IPC
        // forms. A leading-zero or three-digit number is claimed as a sheet before the bare-number
        // rule can give it to the current context.
        var m = ItemNo.Match(key);
        if (m.Success) return new PaletteQuery(key, scope, PaletteGroup.Items, m.Groups[1].Value);

        m = SheetNo.Match(key);
        if (m.Success) return new PaletteQuery(key, scope, PaletteGroup.Sheets, Int(m.Groups[1].Value));

        m = IpcNo.Match(key);
        if (m.Success) return new PaletteQuery(key, scope, PaletteGroup.Ipcs, Int(m.Groups[1].Value));

        m = LeadingZero.Match(key);
        if (m.Success) return new PaletteQuery(key, scope, PaletteGroup.Sheets, Int(m.Groups[1].Value));

        m = Bare.Match(key);
        // A bare number of one or two digits is read as a number only inside a sheet or IPC
        // context. Anywhere else it stays plain text.
        if (m.Success && context is PaletteGroup.Sheets or PaletteGroup.Ipcs)
            return new PaletteQuery(key, scope, context, Int(m.Groups[1].Value));

        return new PaletteQuery(key, scope, null, null);
    }

    /// <summary>
    /// The digits are parsed and printed back, which strips leading zeros: "0005" becomes "5". If
    /// they overflow int, the digits are kept as typed, so a long number still compares as text.
    /// </summary>
    private static string Int(string digits) => int.TryParse(digits, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n)
        ? n.ToString(CultureInfo.InvariantCulture) : digits;

    // ——— Matching ———

    /// <summary>
    /// Tiers, highest first:
    ///     3  an exact number, or the whole code
    ///     2  every typed word is the start of some indexed word
    ///     1  every typed character appears in order inside the haystack
    ///        (queries of two characters or more only)
    ///     0  not here
    /// </summary>
    public static int Tier(PaletteItem item, PaletteQuery q)
    {
        ArgumentNullException.ThrowIfNull(item);
        ArgumentNullException.ThrowIfNull(q);

        if (q.NumberGroup is { } numberGroup && numberGroup == item.Group)
        {
            var key = item.NumberKey;
            if (key is not null)
            {
                // Item numbers compare exactly, because "1.20" and "1.2" are different items.
                // Sheet and IPC keys are compared after leading zeros are stripped.
                var same = numberGroup == PaletteGroup.Items
                    ? string.Equals(key, q.NumberKey, StringComparison.Ordinal)
                    : Int(key) == q.NumberKey;   // sheet "5" finds "0005"
                if (same) return 3;
            }
        }
        // When the query is only a number that did not match this item, every item passes at tier
        // 1. Rank then keeps only those in the query's scope.
        if (q.Text.Length == 0) return 1;   // numbers only: the group is listed as-is
        if (item.Code is { } code && Normalize(code) == q.Text) return 3;

        var hay = Normalize(string.Join(" ", item.Title, item.Context, item.Code, item.Keywords));
        var words = Words(hay);
        // Each typed word must be the start of some indexed word, the stripped forms included.
        // Order is not checked: "جبس لوح" finds "لوح جبس".
        if (q.Text.Split(' ', StringSplitOptions.RemoveEmptyEntries).All(t => words.Any(w => w.StartsWith(t, StringComparison.Ordinal)))) return 2;

        // Spaces are removed from both sides, so the subsequence can run across word boundaries. A
        // single character is too weak a signal, hence the two-character floor.
        var needle = q.Text.Replace(" ", string.Empty, StringComparison.Ordinal);
        var crowded = hay.Replace(" ", string.Empty, StringComparison.Ordinal);
        if (needle.Length >= 2 && IsSubsequence(needle, crowded)) return 1;

        return 0;
    }

    private static bool IsSubsequence(string needle, string hay)
    {
        var i = 0;
        foreach (var c in hay) if (i < needle.Length && needle[i] == c) i++;
        return i == needle.Length;
    }

    /// <summary>
    /// Every group that has members, best first, at most what the drawer can
    /// use.
    /// </summary>
    public static IReadOnlyList<(PaletteGroup Group, IReadOnlyList<PaletteItem> Items)> Rank(IReadOnlyList<PaletteItem> items, PaletteQuery q)
    {
        ArgumentNullException.ThrowIfNull(items);
        ArgumentNullException.ThrowIfNull(q);

        // A scoped query has the whole drawer to itself, so it shows up to 50 per group. Otherwise
        // it shows 6 per group with an empty query and 5 with text.
        var perGroup = q.Scope is not null ? 50 : q.Text.Length == 0 ? 6 : 5;

        // Order within a group: tier, then recency (only when there is a real
        // query to say "of these, yours"), then the order the caller gave.
        var hits = items.Select((item, index) => (item, index, tier: Tier(item, q)))
            .Where(x => x.tier > 0 && (q.Scope is null || q.Scope.Contains(x.item.Group)))
            .Select(x => (x.item, x.index, x.tier, yours: x.item.Recency is not null && (x.tier >= 2 || q.Text.Length == 0)))
            .OrderByDescending(x => x.yours).ThenByDescending(x => x.yours ? x.item.Recency!.Value : 0)
            .ThenByDescending(x => x.tier).ThenByDescending(x => x.item.Recency ?? -1).ThenBy(x => x.index)
            .ToList();

        // Groups in the order their best member ranked, ties by group.
        var groups = new List<(PaletteGroup, IReadOnlyList<PaletteItem>)>();
        // A group's place is the rank of its best member, taken before the per-group cut. Take is
        // applied after ordering, so each group keeps its highest-ranked items.
        groups.AddRange(hits.Select((x, rank) => (x.item, rank)).GroupBy(x => x.item.Group).OrderBy(g => g.Min(x => x.rank)).ThenBy(g => g.Key)
            .Select(g => (g.Key, (IReadOnlyList<PaletteItem>)g.Select(x => x.item).Take(perGroup).ToList().AsReadOnly()))
        );
        return groups.AsReadOnly();
    }
}
