namespace Talrara.Generated.Model;

/// <summary>
/// Whether there is nothing at all or the filter applied to nothing.
/// </summary>
public enum EmptyReason
{
    /// <summary>
    /// Two reasons numbered from 1; zero is neither empty reason.
    /// </summary>
    NoRecords = 1,
    NoMatch = 2,
}
