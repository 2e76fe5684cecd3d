namespace Talrara.App.Data;

/// <summary>One attachment that contributed figures to a cost line.</summary>
/// <remarks>
/// <c>AttachmentId</c> is the file the figures came out of. <c>Paper</c>
/// marks a line the reader saw only as a rendered page, a scan, not text.
/// </remarks>
public sealed record CostLineReceipt(
    string Id,
    string Kind,
    string AttachmentId,
    string Note,
    DateTimeOffset AttachedAt,
    string AttachedBy)
{
    /// <summary>
    /// Not part of the positional constructor, so it is false unless set in an initializer; false
    /// means the figures were not marked as read from a rendered page.
    /// </summary>
    public bool Paper { get; init; }
}

/// <summary>
/// One suspicion about a cost line.
/// </summary>
public sealed record CostLineFlag(
    string Kind,
    string Severity,
    string Text);
