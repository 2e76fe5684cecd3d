using System.Globalization;

namespace Talrara.App.V5;

/// <summary>Storeys as words: "ground plus four plus roof".</summary>
/// <remarks>
/// A count of typical floors rides as a figure beside its Arabic count word, so a runner can set
/// the number apart. m² shares here so the one line beside it is whole.
/// </remarks>
public static class StoreyWords
{
    /// <summary>Every storey word and figure, in order, each joined by a quiet plus.</summary>
    public static IReadOnlyList<(string Text, int? Number)> Segments(
        bool ground, int typical, bool roof)
    {
        // Parts alternate word and "+" separator; a Number entry carries an empty Text so Line can
        // drop it or print the figure.
        List<(string Text, int? Number)> parts = [];
        void Plus()
        {
            // A separator only joins two storeys, so a first part never has a leading "+".
            if (parts.Count > 0) parts.Add(("+", null));
        }

        if (ground) parts.Add(("أرضي", null));
        if (typical > 0)
        {
            Plus();
            switch (typical)
            {
                case 1: parts.Add(("طابق واحد", null)); break;
                case 2: parts.Add(("طابقان", null)); break;
                default:
                    // The figure rides as Number with empty Text, letting the runner style it
                    // apart from the count word.
                    parts.Add((string.Empty, typical));
                    // Only the last two digits choose the word: 3 to 10 take "طوابق", so 5 and 105
                    // match, while 11 and 13 both take "طابقاً".
                    int ten = typical % 100;
                    parts.Add((ten >= 3 && ten <= 10 ? "طوابق" : "طابقاً", null));
                    break;
            }
        }
        if (roof)
        {
            Plus();
            parts.Add(("سطح", null));
        }
        return parts;
    }

    /// <summary>
    /// The same storeys as one line of text, for places a <see cref="Segments"/> runner
    /// can't be.
    /// </summary>
    public static string Line(bool ground, int typical, bool roof) =>
        string.Join(" ", Segments(ground, typical, roof)
            .Select(s => s.Number is { } n ? n.ToString(CultureInfo.InvariantCulture) : s.Text)
            .Where(s => s.Length > 0));

    /// <summary>Decimals for m²; whole area shows whole.</summary>
    public static int AreaDecimals(decimal m2)
    {
        if (m2 == decimal.Truncate(m2)) return 0;
        // One decimal when a tenth is exact: 12.5 gives 1, 12.25 gives 2, 120 gives 0.
        if (m2 * 10 == decimal.Truncate(m2 * 10)) return 1;
        return 2;
    }

    /// <summary>An area's figure in thousand groups, whole when whole, else up to two decimals.</summary>
    public static string Area(decimal m2) => m2.ToString(m2 == decimal.Truncate(m2) ? "#,0" : "#,0.##",
        CultureInfo.InvariantCulture);
}
