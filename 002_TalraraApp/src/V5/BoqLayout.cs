namespace Talrara.App.V5;

/// <summary>
/// The BoQ register's columns by the width the table gets: every column when there is room, the
/// tape and the variation dropped first, then the unit and the rate. One tier is one list instance,
/// so a resize that stays inside its tier is told apart from one that crosses by reference alone.
/// </summary>
public static class BoqLayout
{
    public enum Col { Code, Desc, Unit, Contract, Variation, Effective, Executed, Tape, Rate, Amount }

    /// <summary>One column: which, its width, and its star share when it takes the room left (0: fixed).</summary>
    public sealed record Spec(Col Col, double Width, double Star = 0);

    /// <summary>The widths the tiers start at, table width less the row actions.</summary>
    public const double Wide = 1100, Medium = 820;

    private static readonly Dictionary<(int Tier, double Actions), IReadOnlyList<Spec>> Tiers = [];

    /// <summary>The columns for a table of <paramref name="width"/> whose rows carry
    /// <paramref name="actions"/> of action buttons.</summary>
    public static IReadOnlyList<Spec> For(double width, double actions)
    {
        double room = width - actions;
        int tier = room >= Wide ? 2 : room >= Medium ? 1 : 0;
        lock (Tiers)
        {
            if (!Tiers.TryGetValue((tier, actions), out var specs))
                Tiers[(tier, actions)] = specs = Build(tier);
            return specs;
        }
    }

    private static IReadOnlyList<Spec> Build(int tier) => tier switch
    {
        2 =>
        [
            new(Col.Code, 72), new(Col.Desc, 220, 1), new(Col.Unit, 64), new(Col.Contract, 96), new(Col.Variation, 96),
            new(Col.Effective, 104), new(Col.Executed, 104), new(Col.Tape, 96), new(Col.Rate, 104), new(Col.Amount, 128),
        ],
        1 =>
        [
            new(Col.Code, 64), new(Col.Desc, 180, 1), new(Col.Unit, 56), new(Col.Contract, 92),
            new(Col.Effective, 100), new(Col.Executed, 100), new(Col.Rate, 96), new(Col.Amount, 120),
        ],
        _ =>
        [
            new(Col.Code, 56), new(Col.Desc, 140, 1), new(Col.Effective, 92), new(Col.Executed, 92), new(Col.Amount, 112),
        ],
    };
}
