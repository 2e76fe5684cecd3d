/*
 * Four enums with fixed integer values, so each member's number stays the same if the members are
 * reordered.
 */
namespace Talrara.App.Data;

public enum AccessMode
{
    Full = 0,
    Grace = 1,
    ReadOnly = 2,
    Suspended = 3,
}

public enum ConflictKeep
{
    Mine = 0,
    Theirs = 1,
}

public enum EmptyReason
{
    NoRecords = 0,
    Filtered = 1,
    NotStarted = 2,
}

public enum ErrorKind
{
    /// <summary>
    /// Zero, so an unset ErrorKind defaults to Unspecified.
    /// </summary>
    Unspecified = 0,
    Field = 1,
    Refused = 2,
    Conflict = 3,
    Network = 4,
    Server = 5,
    Version = 6,
    Session = 7,
    NotFound = 8,
}
