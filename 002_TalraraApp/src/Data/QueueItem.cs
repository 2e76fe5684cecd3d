namespace Talrara.App.Data;

/// <summary>A change this computer made that the server has not yet heard.</summary>
/// <param name="DiscardLoses">What is lost if it's thrown away now — plain words for the person.</param>
public sealed record QueueItem(
    string Id, string Kind, string Label, string Detail, DateTimeOffset At,
    string State, int Attempts, IReadOnlyList<string> DiscardLoses)
{
    /// <summary>Held on this computer rather than visible to anyone else.</summary>
    public bool Local { get; init; }
    /// <summary>State written by an older build.</summary>
    public const string OlderBuild = "legacy";

    /// <summary>
    /// Exact, case-sensitive match on State, so a state spelled any other way, or with different
    /// casing, does not count as coming from an older build.
    /// </summary>
    public bool FromOlderBuild => State == OlderBuild;

    /// <summary>The operation's own identity, assigned when it was composed.</summary>
    public string ClientOpId { get; init; } = null!;

    /// <summary>Whether the person marked the item done; <c>null</c> when not recorded.</summary>
    public bool? Final { get; init; }

    /// <summary>
    /// Nullable and never set by the constructor, so it stays null unless an initializer supplies
    /// it.
    /// </summary>
    public string? HeldKind { get; init; }
}
