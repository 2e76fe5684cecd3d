namespace Talrara.App.V5;

/// <summary>How palette rows show their own words, so two of a kind cannot read alike.</summary>
public static class PaletteText
{
    /// <summary>
    /// The description beside a work item's mark—null when the mark cell already says everything.
    /// </summary>
    /// <remarks>
    /// A cost line is matched on its work item's own code, its mark; describing it with that same
    /// code read several rows as one row's twin. A description is offered only where it says
    /// something the mark doesn't—a real title, never a restatement of the code.
    /// </remarks>
    public static string? TitleBeside(PaletteItem item)
    {
        ArgumentNullException.ThrowIfNull(item);
        // A null code reads as empty, and an empty mark never suppresses the title.
        string mark = item.Code ?? string.Empty;
        // Trimmed ordinal equality means a title differing only in case still shows beside the
        // mark.
        return mark.Length > 0 && string.Equals(mark.Trim(), item.Title.Trim(), StringComparison.Ordinal)
            ? null
            : item.Title;
    }
}
