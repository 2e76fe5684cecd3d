/*
 * Formats nullable decimals for display. Null becomes an em dash. Otherwise the magnitude is
 * rounded half away from zero, written in invariant culture with optional grouping and fixed
 * fraction digits, then given a true minus sign or an optional plus. Eastern Arabic digits are
 * swapped in last.
 */
using System;
using System.Globalization;
using System.Text;

namespace Talrara.Calc;

public static class NumberFormat
{
    public const string Minus = "−";
    public const string EmDash = "—";

    private static readonly string[] Eastern =
        ["٠", "١", "٢", "٣", "٤", "٥", "٦", "٧", "٨", "٩"];

    public static string FormatNumber(decimal? value, int decimals = 0,
        bool group = true, bool showPlus = false,
        Numerals numerals = Numerals.Western)
    {
        if (value is not { } v) return EmDash;
        decimal a = Math.Round(Math.Abs(v), decimals, MidpointRounding.AwayFromZero);
        // A value that rounds to zero drops its sign, so −0.4 at 0 decimals prints "0", not "−0".
        bool neg = v < 0m && a != 0m;
        string body = a.ToString(
            (group ? "#,##0" : "0") + FractionPattern(decimals),
            CultureInfo.InvariantCulture);
        string s = neg ? Minus + body
            : showPlus ? "+" + body : body;
        return numerals == Numerals.Eastern ? ToEastern(s) : s;
    }

    public static string FormatNumber(string? token) =>
        string.IsNullOrEmpty(token) ? EmDash : token;

    /// <summary>
    /// Two decimals yield ".00", giving "#,##0.00".
    /// </summary>
    private static string FractionPattern(int decimals) =>
        decimals > 0 ? "." + new string('0', decimals) : string.Empty;

    public static string ToEastern(string s)
    {
        var sb = new StringBuilder(s.Length);
        // Only digits and separators change; signs and the em dash pass through unchanged.
        foreach (char c in s)
            sb.Append(c switch
            {
                >= '0' and <= '9' => Eastern[c - '0'],
                ',' => "٬",   // U+066C
                '.' => "٫",   // U+066B
                _ => c.ToString()
            });
        return sb.ToString();
    }
}
