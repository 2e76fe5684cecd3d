namespace Talrara.App.Data;

/// <summary>One of the conditions the Final-Account pre-check evaluates.</summary>
/// <param name="Key">Identifier of the check.</param>
/// <param name="State">Outcome of the check, such as "pass", "warn" or "fail".</param>
/// <param name="Count">Number of offending rows.</param>
/// <param name="Refs">Sample labels (account codes / names) the user can act on.</param>
/// <param name="Target">Where the host should navigate so the user can act on the result.</param>
public sealed record FinalAccountCheck(
    string Key,
    string State,
    int Count,
    IReadOnlyList<string> Refs,
    NavTarget Target);
