namespace Talrara.App.V5;

/// <summary>
/// One refusal placed under an entry: the entry's slot, the copy key that words it, the limit the
/// words name (if any) and the text as typed (if the words quote it).
/// </summary>
public sealed record FieldProblem(string Field, string Key, decimal? Max = null, string? Provided = null)
{
    /// <summary>The typed unit the «{unit}» slot of the words quotes; the only text a problem quotes.</summary>
    public string? Unit => Provided;
}
