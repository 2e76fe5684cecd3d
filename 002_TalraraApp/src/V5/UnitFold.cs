namespace Talrara.App.V5;

/// <summary>Folding a unit name for a name search. Pure string work on purpose — an ordinal comparison matches
/// nothing unless both sides are folded the same way first.</summary>
public static class UnitFold
{
    /// <summary>The folded form: compatibility-composed, with Arabic-Indic and extended-Arabic-Indic digits and the
    /// superscript two and three read as ASCII digits, whitespace, tatweel and the bidi marks taken out, and lower-cased.</summary>
    public static string Fold(string s)
    {
        var sb = new System.Text.StringBuilder((s ?? "").Length);
        var n = (s ?? "").Normalize(System.Text.NormalizationForm.FormKC);
        foreach (var raw in n)
        {
            var c = raw is >= '\u0660' and <= '\u0669'
                ? (char)('0' + (raw - '\u0660'))
                : raw is >= '\u06F0' and <= '\u06F9'
                    ? (char)('0' + (raw - '\u06F0'))
                    : raw is '²' ? '2' : raw is '³' ? '3' : raw;
            if (!char.IsWhiteSpace(c) && c != '\u0640' && c != '\u200E' && c != '\u200F')
            {
                sb.Append(char.ToLowerInvariant(c));
            }
        }
        return sb.ToString();
    }

    /// <summary>Whether the folded candidate holds the folded query; an empty query holds every candidate.</summary>
    public static bool Matches(string candidate, string query)
    {
        var folded = Fold(query);
        return folded.Length == 0 || Fold(candidate).Contains(folded, StringComparison.Ordinal);
    }

    /// <summary>Collapses adjacent repeats in a display label whose parts are joined by a dash; parts compare
    /// trimmed, and the first of a run is kept.</summary>
    public static string Dedupe(string label)
    {
        ArgumentNullException.ThrowIfNull(label);
        const string sep = " — ";
        var parts = label.Split(sep);
        var kept = new List<string>();
        foreach (var part in parts)
        {
            if (kept.Count == 0 || !string.Equals(kept[^1].Trim(), part.Trim(), StringComparison.Ordinal))
            {
                kept.Add(part);
            }
        }
        return string.Join(sep, kept);
    }
}
