using System;
using System.Globalization;
using System.Text;

namespace Talrara.App.V5;

/// <summary>
/// Reading an amount as it was typed into a field, and putting an exact
/// decimal back on the screen grouped in thousands.
///
/// Amounts stay exact: a <see cref="decimal"/>, formatted with its own
/// shortest digits, never a <see cref="double"/>.
/// </summary>
public static class EntryNumbers
{
    /// <summary>
    /// What a hand meant: Eastern-Arabic digits read as the Latin ones they
    /// mean, the Arabic decimal separator as a point, the minus sign as '-',
    /// and the grouping, space and direction marks a field carries skipped.
    /// <c>null</c> on an empty line or on anything that is not a number.
    /// </summary>
    public static decimal? Parse(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }
        var kept = new StringBuilder(text.Length);
        // Trimming first keeps a stray leading or trailing character out of the kept text, so what
        // reaches the parse starts with the sign or the first digit.
        foreach (var c in text.Trim())
        {
            // Each character is mapped before the skip test, so a character that maps to a kept
            // Latin one is kept, and only the listed marks and separators are dropped.
            var d = c switch
            {
                >= '\u0660' and <= '\u0669' => (char)('0' + (c - '\u0660')),
                >= '\u06F0' and <= '\u06F9' => (char)('0' + (c - '\u06F0')),
                '\u066B' => '.',
                '\u2212' => '-',
                _ => c,
            };
            // Commas are dropped as grouping wherever they stand, so "1,2,3" reads as 123. Only
            // the point, which may be a mapped Arabic decimal separator, survives as a separator.
            if (d is not (' ' or ',' or '\u200E' or '\u200F' or '\u2066' or '\u2069'
                or '\u066C' or '\u00A0' or '\u202F'))
            {
                kept.Append(d);
            }
        }
        // Only a leading sign and one decimal point are allowed. No exponent, no thousands
        // separator and no currency mark pass, so "1e3" gives null.
        return decimal.TryParse(kept.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var n) ? n : null;
    }

    /// <summary>
    /// A typed amount grouped for the screen, or <c>null</c> when it does not
    /// read as a number.
    /// </summary>
    public static string? Group(string? text)
    {
        return Parse(text) is { } n ? Group(n) : null;
    }

    /// <summary>
    /// A quantity on a screen: the whole part grouped in thousands with commas,
    /// the fraction kept with its own shortest digits.
    /// </summary>
    public static string Group(decimal d)
    {
        // Up to 28 optional fraction digits, so the decimal's trailing zeros are dropped: 1234.50m
        // gives "1234.5", and 2.000m gives "2".
        var raw = d.ToString("0.############################", CultureInfo.InvariantCulture);
        var dot = raw.IndexOf('.', StringComparison.Ordinal);
        var whole = dot < 0 ? raw : raw[..dot];
        var frac = dot < 0 ? string.Empty : raw[dot..];
        // The sign is split off before grouping, so no comma lands right after the minus sign, as
        // in "-,123,456".
        var neg = whole.StartsWith('-');
        var a = neg ? whole[1..] : whole;
        var sb = new StringBuilder(a.Length + a.Length / 3);
        for (int i = 0; i < a.Length; i++)
        {
            // A comma goes before every digit whose remaining count is a multiple of three, so
            // "1234567" becomes "1,234,567". A three-digit whole part gets none.
            if (i > 0 && (a.Length - i) % 3 == 0)
            {
                sb.Append(',');
            }
            sb.Append(a[i]);
        }
        return (neg ? "-" : string.Empty) + sb + frac;
    }
}
