namespace Talrara.App.V5;

/// <summary>A project's contract sum, and what the card may say about it.</summary>
public static class ProjectWords
{
    /// <summary>
    /// The sum the card shows—the Bill of Quantities' total once one is imported, else the typed sum—and,
    /// when the two differ, the typed sum beside it.
    /// </summary>
    /// <param name="typed">the sum the owner entered.</param>
    /// <param name="boqValue">the Bill of Quantities' own total, or null before one is imported.</param>
    public static (decimal Shown, decimal? Boq) ContractValue(decimal typed, decimal? boqValue) =>
        boqValue is not { } boq ? (typed, null) : (boq, boq == typed ? null : typed);

    /// <summary>A closed project: the server stamped when it closed.</summary>
    public static bool Closed(Data.ProjectSummary p)
    {
        ArgumentNullException.ThrowIfNull(p);
        return p.ClosedAt is not null;
    }
}
