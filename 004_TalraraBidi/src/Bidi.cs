using System.Globalization;
using System.Text.RegularExpressions;

namespace Talrara.Bidi;

/// <summary>
/// A span of an Arabic UI string. <paramref name="Isolate"/> means the span is a numeral phrase
/// (a number with units, tolerances, signs) that Arabic prose embeds; otherwise it is prose.
/// </summary>
public sealed record ProseRun(string Text, bool Isolate);

/// <summary>
/// Isolation, chainage and WinUI formatting for Arabic prose around numeral phrases.
/// </summary>
public static class BidiText
{
    /// <summary>Left-to-right isolate.</summary>
    public const string LRI = "\u2066";

    /// <summary>Terminates an LRI/RLI/FSI isolate.</summary>
    public const string PDI = "\u2069";
    /// <summary>Minus sign (U+2212).</summary>
    public const string MINUS = "\u2212";

    /// <summary>
    /// A number is ASCII digits with inner . , : or / separators, so "1.5", "12:30" and "5/2/50"
    /// each count as one; a trailing separator is never taken. With ECMAScript set, \d is 0-9 only,
    /// so Arabic-Indic digits never start a phrase.
    /// </summary>
    private const string NumGroup = @"\d+(?:[.,:/]\d+)*";
    /// <summary>
    /// Used in the lookbehinds, so a number glued to a Latin letter or digit, as in "A12", is not
    /// matched from its middle.
    /// </summary>
    private const string LatinOrDigit = @"[A-Za-z\u00C0-\u02FF\u0370-\u03FF\d]";

    /// <summary>Left-to-right embedding.</summary>
    public const string LRE = "\u202A";

    /// <summary>Right-to-left embedding.</summary>
    public const string RLE = "\u202B";

    /// <summary>Terminates an LRE/RLE embedding.</summary>
    public const string PDF = "\u202C";

    /// <summary>Left-to-right mark.</summary>
    public const string LRM = "\u200E";

    /// <summary>Right-to-left mark.</summary>
    public const string RLM = "\u200F";

    /// <summary>Numeral phrases: numbers joined by signs, numbers with an inch mark, @-numbers and signed numbers.</summary>
    private static readonly Regex Hazard = new(
        @$"((?<!{LatinOrDigit}){NumGroup}(?:\s?[+\-\u2212@~^\u00D7]\s?{NumGroup})+[""\u2033]?" +
        @$"|(?<!{LatinOrDigit}){NumGroup}\s?[""\u2033]" +
        @$"|(?<!{LatinOrDigit})@{NumGroup}" +
        @$"|(?:^|(?<=[\s(]))[+\-\u2212]{NumGroup})",
        RegexOptions.ECMAScript | RegexOptions.CultureInvariant);

    // Strong right-to-left characters: Hebrew, Arabic and their presentation forms.
    private static readonly Regex StrongRtl = new(
        @"[\u0590-\u08FF\uFB1D-\uFDFF\uFE70-\uFEFF]",
        RegexOptions.CultureInvariant);

    /// <summary>
    /// Split an Arabic UI string into alternating prose / numeral-phrase runs.
    /// </summary>
    /// <returns>Alternating prose / numeral-phrase runs; never empty.</returns>
    public static IReadOnlyList<ProseRun> SplitProse(string? text)
    {
        var s = text ?? string.Empty;
        var runs = new List<ProseRun>();
        var cursor = 0;
        // Matches come left to right without overlap, so m.Index is never below cursor.
        foreach (Match m in Hazard.Matches(s))
        {
            // Adjacent matches add no empty prose run between them.
            if (m.Index > cursor) runs.Add(new ProseRun(s.Substring(cursor, m.Index - cursor), false));
            runs.Add(new ProseRun(m.Value, true));
            cursor = m.Index + m.Length;
        }
        if (cursor < s.Length) runs.Add(new ProseRun(s.Substring(cursor), false));
        // Only empty input reaches the fallback, which gives a single empty prose run.
        return runs.Count > 0 ? runs : new[] { new ProseRun(s, false) };
    }

    /// <summary>
    /// Wrap every numeral phrase in LRI…PDI (left-to-right isolate).
    /// </summary>
    /// <returns>The input with numeral phrases isolated; an empty string for null.</returns>
    public static string IsolateString(string? text)
        => Hazard.Replace(text ?? string.Empty, m => LRI + m.Value + PDI);

    /// <summary>Whether the text carries a numeral phrase that needs isolating.</summary>
    /// <returns>True when the text contains at least one numeral phrase; false for null/empty.</returns>
    public static bool HasHazard(string? text) => Hazard.IsMatch(text ?? string.Empty);

    /// <summary>
    /// Whether <paramref name="token"/> can be isolated as a whole. <c>false</c> when it carries
    /// strong-RTL text (Hebrew/Arabic); isolate the numeral part only.
    /// </summary>
    /// <returns>True when no strong-RTL character is present.</returns>
    public static bool Isolatable(string? token) => !StrongRtl.IsMatch(token ?? string.Empty);

    /// <summary>Throws if <paramref name="token"/> is not <see cref="Isolatable"/>.</summary>
    public static void AssertIsolatable(string? token, string where)
    {
        if (!Isolatable(token))
            throw new ArgumentException(
                $"[talrara/bidi] \"{token}\" carries strong-RTL text and must not be isolated whole " +
                $"({where}). Isolate the numeral part only and leave the Arabic outside it.",
                nameof(token));
    }

    /// <summary>Metres to a fixed 3-digit chainage (1500.4 -> "1+500", 12.04 -> "0+012").</summary>
    public static string Chainage(decimal metres)
    {
        // Round to whole metres before splitting, so 999.6 becomes 1000 and reads "1+000", not
        // "0+1000".
        var total = decimal.Round(metres, 0, MidpointRounding.AwayFromZero);
        // Floor keeps m in 0..999 for negative input too: -12 gives km -1 and m 988, so "-1+988".
        var km = decimal.Floor(total / 1000m);
        var m = total - km * 1000m;
        // Pads m to three digits: 5 -> "005", 12 -> "012", 500 -> "500".
        var pad = m < 10 ? "00" : m < 100 ? "0" : string.Empty;
        return km.ToString("0", CultureInfo.InvariantCulture) + "+" + pad + m.ToString("0", CultureInfo.InvariantCulture);
    }

    // ───────────────────────────── user-entered text ─────────────────────────────

    private static bool CpLatin(int c) =>
        c is (>= 0x41 and <= 0x5A) or (>= 0x61 and <= 0x7A)
          or (>= 0xC0 and <= 0xD6) or (>= 0xD8 and <= 0xF6)
          or (>= 0xF8 and <= 0x02FF) or (>= 0x0370 and <= 0x03FF);
    /// <summary>
    /// ASCII only. Arabic-Indic digits lie inside the CpRtl range, so they count as right-to-left
    /// text and never as digits.
    /// </summary>
    private static bool CpDigit(int c) => c is >= 0x30 and <= 0x39;
    private static bool CpStart(int c) => CpLatin(c) || CpDigit(c);

    /// <summary>Latin, digits, combining marks and superscript 2/3/1 (m²) glue into one word.</summary>
    private static bool CpWord(int c) => CpStart(c) || c is 0xB2 or 0xB3 or 0xB9 or (>= 0x0300 and <= 0x036F);

    /// <summary>
    /// Keep these ranges in step with StrongRtl.
    /// </summary>
    private static bool CpRtl(int c) =>
        c is (>= 0x0590 and <= 0x08FF) or (>= 0xFB1D and <= 0xFDFF) or (>= 0xFE70 and <= 0xFEFF);

    /// <summary>Space, no-break space and narrow no-break space.</summary>
    private static bool CpGap(int c) => c is 0x20 or 0x00A0 or 0x202F;

    /// <summary>Characters that join two words into one phrase (1:2, 12-07, 5/2/50).</summary>
    private static bool CpJoiner(int c) =>
        c is '#' or '&' or '\'' or '+' or ',' or '-' or '.' or '/' or ':' or '@' or '^' or '_' or '~'
          or '\u00B0' or '\u00D7' or '\u2019' or '\u2212' or '\u2013';

    /// <summary>Operators that join two numbers across a space (12 - 7).</summary>
    private static bool CpNumJoiner(int c) =>
        c is '+' or '-' or '@' or '^' or '~' or '\u00D7' or '\u2013' or '\u2212';

    /// <summary>Signs that may lead a number.</summary>
    private static bool CpSign(int c) => c is '+' or '-' or '@' or '\u2212';
    private static bool CpTrail(int c) => c is '%' or '\u2030' or '"' or '\u2033' or '\u00B0';

    /// <summary>End of the word starting at <paramref name="j"/>; sets <paramref name="latin"/> when it holds a Latin letter.</summary>
    private static int WordEnd(int[] cps, int j, ref bool latin)
    {
        while (j < cps.Length && CpWord(cps[j]))
        {
            if (CpLatin(cps[j])) latin = true;
            j++;
        }
        return j;
    }

    /// <summary>
    /// End of the numeral phrase starting at <paramref name="i"/>: words joined by up to three joiners,
    /// numbers joined by an operator, and further words after a space once the phrase holds Latin
    /// or the next word is Latin, then one trailing unit mark (60%). <paramref name="signed"/> skips a leading sign.
    /// </summary>
    private static int PhraseEnd(int[] cps, int i, bool signed)
    {
        var n = cps.Length;
        var latin = false;
        // Callers pass a position holding a word start, or a sign followed by a digit, so j > i
        // and cps[j - 1] below is in range.
        var j = WordEnd(cps, signed ? i + 1 : i, ref latin);

        for (; ; )
        {
            var k = j;
            while (k < n && k - j < 3 && CpJoiner(cps[k])) k++;
            if (k > j && k < n && CpStart(cps[k]))
            {
                j = WordEnd(cps, k, ref latin); // 12-07, 25E-D05
                continue;
            }
            // An operator across a space joins only digit to digit ("12 - 7"), with at most one
            // gap on each side.
            if (CpDigit(cps[j - 1]))
            {
                k = j;
                if (k < n && CpGap(cps[k])) k++;
                if (k < n && CpNumJoiner(cps[k]))
                {
                    k++;
                    if (k < n && CpGap(cps[k])) k++;
                    if (k < n && CpDigit(cps[k])) { j = WordEnd(cps, k, ref latin); continue; } // 12 - 7
                }
            }
            k = j;
            while (k < n && CpGap(cps[k])) k++;
            // A word after a space joins only when it or the phrase so far holds Latin, so "Hall
            // A" and "50 m²" stay whole, while "12 34" splits in two. Trailing gaps are never
            // absorbed.
            if (k <= j || k >= n || !CpStart(cps[k]) || (!latin && !CpLatin(cps[k]))) break;
            j = WordEnd(cps, k, ref latin); // Hall A, 50 m²
        }
        // At most one unit mark, and only straight after a digit: "60%", "12″".
        if (j < n && CpDigit(cps[j - 1]) && CpTrail(cps[j])) j++;
        return j;
    }

    /// <summary>
    /// Split user-entered text into alternating prose / numeral-phrase runs. Text without
    /// right-to-left characters is one phrase when it holds Latin, otherwise it is split as UI text.
    /// </summary>
    public static IReadOnlyList<ProseRun> SplitUserText(string? text)
    {
        var s = text ?? string.Empty;
        var cps = new List<int>(s.Length);
        // One offset per code point plus a final s.Length, so o[e] holds for e == n and a
        // surrogate pair is never split. A lone surrogate counts as its own code point.
        var offs = new List<int>(s.Length + 1);
        for (var p = 0; p < s.Length;)
        {
            offs.Add(p);
            if (char.IsHighSurrogate(s[p]) && p + 1 < s.Length && char.IsLowSurrogate(s[p + 1]))
            {
                cps.Add(char.ConvertToUtf32(s[p], s[p + 1]));
                p += 2;
            }
            else { cps.Add(s[p]); p++; }
        }
        offs.Add(s.Length);
        var c = cps.ToArray();
        var o = offs.ToArray();
        var n = c.Length;

        var rtl = false;
        var lat = false;
        foreach (var cp in c)
        {
            if (CpRtl(cp)) rtl = true;
            else if (CpLatin(cp)) lat = true;
        }
        // With no right-to-left character, Latin text is one phrase as a whole. Text without
        // Latin, including empty text, falls back to the regex split.
        if (!rtl) return lat ? new[] { new ProseRun(s, true) } : SplitProse(s); // self-contained: one phrase

        var runs = new List<ProseRun>();
        var pos = 0;
        for (var i = 0; i < n;)
        {
            var cp = c[i];
            // A sign leads a number only when a digit follows, and only at the start, after a gap
            // or after "(". Elsewhere "-" and "+" are joiners.
            var signed = CpSign(cp) && i + 1 < n && CpDigit(c[i + 1]) && (i == 0 || CpGap(c[i - 1]) || c[i - 1] == '(');
            // Right-to-left letters and stray punctuation never start a phrase; they stay in the
            // prose.
            if (!signed && !CpStart(cp)) { i++; continue; }
            var e = PhraseEnd(c, i, signed);
            if (i > pos) runs.Add(new ProseRun(s[o[pos]..o[i]], false));
            runs.Add(new ProseRun(s[o[i]..o[e]], true));
            pos = e;
            i = e;
        }
        if (pos < n) runs.Add(new ProseRun(s[o[pos]..], false));
        return runs.Count > 0 ? runs : new[] { new ProseRun(s, false) };
    }

    /// <summary>
    /// Wrap every numeral phrase in user-entered text in one LRI…PDI, so no separator inside
    /// a phrase swaps sides under the surrounding Arabic.
    /// </summary>
    /// <returns>The input with numeral phrases isolated; an empty string for null.</returns>
    public static string IsolateUserText(string? text)
    {
        var sb = new System.Text.StringBuilder((text?.Length ?? 0) + 8);
        foreach (var r in SplitUserText(text))
            sb.Append(r.Isolate ? LRI + r.Text + PDI : r.Text);
        return sb.ToString();
    }

    /// <summary>Whether <paramref name="c"/> is an isolate control (LRI U+2066, RLI U+2067, FSI U+2068, PDI U+2069).</summary>
    public static bool IsIsolateControl(char c) => c is >= (char)0x2066 and <= (char)0x2069;

    /// <summary>Whether <paramref name="text"/> carries any isolate control.</summary>
    public static bool HasIsolateControl(string? text) => text is not null && text.AsSpan().IndexOfAnyInRange((char)0x2066, (char)0x2069) >= 0;

    /// <summary>Whether <paramref name="text"/> carries any strong right-to-left character.</summary>
    public static bool HasStrongRtl(string? text) => text is not null && StrongRtl.IsMatch(text);

    /// <summary>
    /// Wrap one token in LRE…PDF for a WinUI <c>TextBlock</c>, which honours no isolate control.
    /// </summary>
    public static string WinUiLtr(string? token) => LRE + StripIsolates(token) + PDF;

    /// <summary>Wrap a token for WinUI inside right-to-left text: RLM, LRE, the token, PDF, RLM.</summary>
    public static string WinUiEmbed(string? token) => RLM + LRE + StripIsolates(token) + PDF + RLM;

    /// <summary>The runs of user-entered text dressed for WinUI; empty prose runs are dropped unless they are the only run.</summary>
    public static IReadOnlyList<WinUiRun> WinUiUserRuns(string? text)
    {
        // Strip first, so isolates already in the input are neither doubled nor seen by the
        // splitter.
        var flat = StripIsolates(text);
        // Chosen once for the whole text: with right-to-left text present, every phrase gets RLMs
        // around its embedding.
        var embed = HasStrongRtl(flat);
        var segs = SplitUserText(flat);
        var runs = new List<WinUiRun>(segs.Count);
        foreach (var seg in segs)
        {
            if (seg.Isolate)
                runs.Add(new WinUiRun(embed ? WinUiEmbed(seg.Text) : WinUiLtr(seg.Text), seg.Text, true));
            else if (seg.Text.Length > 0 || segs.Count == 1)
                runs.Add(new WinUiRun(seg.Text, seg.Text, false));
        }
        return runs;
    }

    /// <summary>The dressed texts of <see cref="WinUiUserRuns"/> joined into one string.</summary>
    public static string WinUiUserText(this string? text)
    {
        var runs = WinUiUserRuns(text);
        var sb = new System.Text.StringBuilder((text?.Length ?? 0) + runs.Count * 4);
        foreach (var r in runs) sb.Append(r.Text);
        return sb.ToString();
    }

    /// <summary>
    /// Rewrite isolate controls as embeddings (LRE/RLE…PDF) for WinUI, with an RLM around each
    /// when the text carries right-to-left characters. Text without isolate controls passes through unchanged.
    /// </summary>
    public static string ForWinUi(string? text)
    {
        if (text is null) return string.Empty;
        if (!HasIsolateControl(text)) return text;
        // Chosen once: each embedding gets RLMs only when the text holds right-to-left characters.
        var mark = HasStrongRtl(text) ? RLM : string.Empty;
        var sb = new System.Text.StringBuilder(text.Length + 8);
        // Counts open embeddings, so each PDI closes one that was opened and none is left open.
        var depth = 0;
        for (var i = 0; i < text.Length; i++)
        {
            var c = text[i];
            switch (c)
            {
                case '\u2066': sb.Append(mark).Append('\u202A'); depth++; break; // LRI -> LRE
                case '\u2067': sb.Append(mark).Append('\u202B'); depth++; break; // RLI -> RLE
                case '\u2068': sb.Append(mark).Append(FirstStrongIsRtl(text, i + 1) ? '\u202B' : '\u202A'); depth++; break; // FSI
                case '\u2069':
                    // A PDI with nothing open is dropped, so no stray PDF closes an embedding
                    // outside this text.
                    if (depth <= 0) break;
                    sb.Append('\u202C').Append(mark); depth--; break; // PDI -> PDF
                // LRE, RLE and PDF already in the text pass through and do not change depth.
                default: sb.Append(c); break;
            }
        }
        while (depth > 0) { sb.Append('\u202C').Append(mark); depth--; } // an isolate still open at the end of the text closes too
        return sb.ToString();
    }

    /// <summary>Every isolate control removed, nothing else.</summary>
    public static string StripIsolates(string? text)
    {
        if (text is null) return string.Empty;
        if (!HasIsolateControl(text)) return text;
        var sb = new System.Text.StringBuilder(text.Length);
        foreach (var c in text) if (!IsIsolateControl(c)) sb.Append(c);
        return sb.ToString();
    }

    /// <summary>Whether the first strong character from <paramref name="from"/>, outside nested isolates and before the closing PDI, is right-to-left.</summary>
    private static bool FirstStrongIsRtl(string text, int from)
    {
        var depth = 0;
        for (var i = from; i < text.Length; i++)
        {
            var c = text[i];
            if (c is '\u2066' or '\u2067' or '\u2068') depth++;
            else if (c == '\u2069') { if (depth == 0) return false; depth--; }
            else
            {
                // Tested before IsLetter because Arabic and Hebrew letters are letters too. Any
                // other letter counts as strong left-to-right, and digits are skipped.
                if (depth == 0 && StrongRtl.IsMatch(c.ToString())) return true;
                if (depth == 0 && char.IsLetter(c)) return false;
            }
        }
        return false;
    }
}
