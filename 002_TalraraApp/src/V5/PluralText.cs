// PluralText — Arabic word fragments around a number.
//
// Arabic separates a noun from a digit (bare dual/plural), so a word→template
// table can't hold "11 شهراً". ArabicPlural gives the template with a
// placeholder ("{n} شهراً"); here that template is split around the number so it
// renders RTL text + an LTR figure + RTL text. No paragraph direction wrapper
// is used; the number is its own run.

using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.Design.V5;

namespace Talrara.App.V5;

public static class PluralText
{
    /// <summary>A word and its count: the count as an LTR figure surrounded correctly.</summary>
    public static StackPanel Of(string word, long n, V5Style style = V5Style.Body, string? ink = null, string? figureInk = null)
    {
        var (head, hasTail, tail) = ArabicPlural.Split(ArabicPlural.Words(word, n));
        // Word runs fall back to this brush, and the figure falls back to the word ink unless its
        // own ink is given.
        var inkKey = ink ?? "TalraraV5Ink2Brush";
        var row = Ui.Row(4);
        row.VerticalAlignment = VerticalAlignment.Center;
        // Empty fragments are skipped, so a template that begins or ends with the number leaves no
        // blank run.
        if (head.Length > 0) row.Children.Add(Ui.Text(head, style, inkKey));
        // The figure is added only when Split reports a placeholder, so a template without "{n}"
        // shows its text alone and no number run appears.
        if (hasTail) row.Children.Add(Ui.Figure(n, 0, NumFor(style), figureInk ?? inkKey));
        if (tail.Length > 0) row.Children.Add(Ui.Text(tail, style, inkKey));
        // Screen readers get one flat phrase with the count substituted as invariant ASCII digits,
        // because the separate runs would otherwise be read in pieces.
        AutomationProperties.SetName(row, ArabicPlural.Words(word, n).Replace("{n}", n.ToString(System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal));
        return row;
    }

    // A decorative accent has no figure style of its own; use a plain one instead.
    private static V5Style NumFor(V5Style style) => style == V5Style.Accent ? V5Style.Label : style;
}
