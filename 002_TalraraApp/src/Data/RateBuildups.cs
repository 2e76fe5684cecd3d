namespace Talrara.App.Data;

/// <summary>An entered mix sized through the mix-design library — the route to a yellow concrete rate.</summary>
/// <remarks>
/// Carries the grade, exposure and strength class of the mix, whether it is compliant, the build-up lines
/// it produced, the prices still missing, and the mix method when one is known.
/// </remarks>
public sealed record RateMixLines(
    string Grade, string Exposure, string StrengthClass, bool Compliant,
    IReadOnlyList<BuildupLine> Lines,
    IReadOnlyList<string> MissingPrices,
    string? Method = null);

/// <summary>One stage of a sheet's approval chain: what step each person took, and when.</summary>
public sealed record SheetStage(string Step, string? By, DateTimeOffset? At)
{
    /// <summary>The status a sheet holds once this step has happened — or <see langword="null"/> for a step this client doesn't model.</summary>
    public string? Status => Step switch
    {
        "submit" or "measure" or "measured" => "measured",
        "check" or "checked" => "checked",
        "approve" or "approved" => "approved",
        "create" or "created" or "draft" => "draft",
        _ => null,
    };
}
