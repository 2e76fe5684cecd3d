using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>Where the daily sheet goes when an idle draft's first line is saved.</summary>
/// <remarks>
/// A created record lands on its own new id; a blocked save stays with the draft, and a queued one
/// has no id yet for any page to find, so it lands on the project's sheets.
/// </remarks>
public static class SheetSaveRoute
{
    /// <summary>The destination after one save, or null for any other outcome.</summary>
    public static V5Route? AfterFirstLine(string projectId, Sheet draft, WriteOutcome<Sheet>? o)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // A null outcome or any other outcome type gives null, so the caller keeps the page as it
        // is.
        return o switch
        {
            WriteOutcome<Sheet>.Ok w => new V5Route(Dest.Measure, projectId, w.Value.Id, null, null, null, false, null, null, null),
            WriteOutcome<Sheet>.Blocked => new V5Route(Dest.Measure, projectId, draft.Id, null, null, null, false, null, null, null),
            WriteOutcome<Sheet>.Queued => new V5Route(Dest.Measure, projectId, null, null, null, null, false, null, null, null),
            _ => null,
        };
    }
}
