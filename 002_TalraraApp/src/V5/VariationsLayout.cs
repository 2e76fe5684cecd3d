using ColumnsFit = Talrara.Design.V5.V5Parts.Columns;

namespace Talrara.App.V5;

/// <summary>The Variations table's columns and the narrowing order they give up in.</summary>
/// <remarks>
/// <see cref="Tiers"/> runs from the widest column set to the narrowest, and
/// <see cref="For"/> picks the first one whose <see cref="MinWidth"/> fits.
/// </remarks>
public static class VariationsLayout
{
    /// <summary>The Value column's width.</summary>
    public const double ValueWidth = 160;

    /// <summary>
    /// These values name columns only; order on screen comes from each tier's list.
    /// </summary>
    public enum Col { Ref, Item, Reason, Qty, Approved, Value, Status, Decided }

    /// <param name="Col">Which column's content this width fits.</param>
    /// <param name="Width"><c>0</c> takes a share of whatever the fixed columns leave.</param>
    /// <param name="Star">The variable weight a starred column takes from what is left.</param>
    public readonly record struct Spec(Col Col, double Width, double Star = 0);

    /// <summary>
    /// Widest first: the full set with the decided date, then without it, then
    /// without Approved, and last only reference, quantity and value.
    /// </summary>
    public static IReadOnlyList<IReadOnlyList<Spec>> Tiers { get; } =
    [
        [new(Col.Ref, 150), new(Col.Item, 80), new(Col.Reason, 0, 2), new(Col.Qty, 140), new(Col.Approved, 140), new(Col.Value, ValueWidth), new(Col.Status, 140), new(Col.Decided, 110)],
        [new(Col.Ref, 140), new(Col.Item, 72), new(Col.Reason, 0, 1), new(Col.Qty, 124), new(Col.Approved, 124), new(Col.Value, ValueWidth), new(Col.Status, 128)],
        [new(Col.Ref, 140), new(Col.Item, 72), new(Col.Reason, 0, 1), new(Col.Qty, 124), new(Col.Value, ValueWidth), new(Col.Status, 128)],
        [new(Col.Ref, 0, 1.2), new(Col.Qty, 124), new(Col.Value, ValueWidth)],
    ];

    /// <summary>
    /// The width a tier needs: its fixed columns, the star weight of its
    /// variable columns, and the actions.
    /// </summary>
    public static double MinWidth(IReadOnlyList<Spec> tier, double actions)
    {
        // Fixed columns count by width; a column with zero width contributes only its star weight.
        ArgumentNullException.ThrowIfNull(tier);
        // For example, the narrowest tier passes fixed widths 124 and 160 with star weight 1.2.
        return ColumnsFit.TableMin(
            tier.Where(c => c.Width > 0).Select(c => c.Width),
            tier.Sum(c => c.Width > 0 ? 0 : c.Star),
            actions);
    }

    /// <summary>The widest tier that fits; the narrowest when nothing fits.</summary>
    /// <remarks>An unmeasured width (zero, negative or NaN) gets the widest tier.</remarks>
    public static IReadOnlyList<Spec> For(double available, double actions) =>
        double.IsNaN(available) || available <= 0
            ? Tiers[0]
            : Tiers.FirstOrDefault(t => MinWidth(t, actions) <= available) ?? Tiers[^1];

    /// <summary>Whether the tier has no Status column of its own, so status shows under the reference.</summary>
    public static bool StatusUnderRef(IReadOnlyList<Spec> tier)
    {
        ArgumentNullException.ThrowIfNull(tier);
        // Only the narrowest tier lacks Status.
        return !tier.Any(c => c.Col == Col.Status);
    }
}
