namespace Talrara.App.V5;

/// <summary>The pure half of the project name/value fields.</summary>
public static class ProjectFields
{
    /// <summary>Reads a typed project value. Blank or zero reads as no value; a number that cannot be read or is
    /// negative is refused.</summary>
    public static bool TryTypedValue(string? text, out decimal? value)
    {
        // An empty field reads as no value, which is how a project created without one is. Anything that is not a
        // non-negative number is refused, and the button says why.
        if (string.IsNullOrWhiteSpace(text)) { value = null; return true; }
        if (EntryNumbers.Parse(text) is not { } number || number < 0) { value = null; return false; }
        value = number == 0 ? null : number;
        return true;
    }

    /// <summary>Which rule the create button broke, or <see cref="Problem.None"/>.</summary>
    public enum Problem
    {
        None,
        Value,
    }

    /// <summary>The draft a filled panel asks the server to create, or why it cannot be built. The name is read as
    /// <see cref="Name"/> reads it, the contract no is trimmed, and the value reads through
    /// <see cref="TryTypedValue"/>: a value it refuses is reported as <see cref="Problem.Value"/>.</summary>
    public static Data.ProjectDraft? Draft(string? name, string? contractNo, string? shape, string? valueText, out Problem problem)
    {
        if (!TryTypedValue(valueText, out var value)) { problem = Problem.Value; return null; }
        problem = Problem.None;
        return new Data.ProjectDraft(Name(name), contractNo?.Trim() ?? string.Empty, EntryDefaults.OrOmit(shape), value);
    }

    /// <summary>The name a panel keeps, read the way the create button reads it.</summary>
    public static string Name(string? typed) => EntryDefaults.Or(typed, "");

    /// <summary>The value of a correction, or null when it would change nothing. A blank value reads as zero.</summary>
    public static decimal? ValueChange(decimal? typed, decimal current) =>
        typed.GetValueOrDefault() == current ? null : typed.GetValueOrDefault();

    /// <summary>The value a project shows in its editor: none when it is zero.</summary>
    public static decimal? Shown(decimal current) => current == 0 ? null : current;

    /// <summary>The words to show when the server refused the contract no, or null when a different field failed.</summary>
    public static string? ContractNoRefusal<T>(Data.WriteOutcome<T> o) =>
        o is Data.WriteOutcome<T>.Error { Value.Field: "contractNo" } e ? e.Value.Words : null;
}
