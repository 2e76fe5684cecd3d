namespace Talrara.App.Data;

/// <summary>A site-journal entry to record.</summary>
public sealed record JournalDraft(string ProjectId, string Kind, string Text, string? Label = null)
{
    /// <summary>
    /// Null leaves the entry's time unset here rather than stamping one.
    /// </summary>
    public DateTimeOffset? At { get; init; }
}
