namespace Talrara.App.Data;

#region Report

/// <summary>One editable row on the report form — FIELDS 01..05.</summary>
public sealed record ReportField(string Label, string Value, bool Required);

/// <summary>
/// One block as the block-library hands it down. `Kind` is the
/// generic comparison key.
/// </summary>
public sealed record ReportBlockDto(string Id, string Kind, string Name, bool On, bool Live);

/// <summary>
/// The report's source data, pre-joined for the UI.
/// </summary>
public sealed record Report(
    string ProjectId,
    DateTimeOffset Day,
    string PreparedBy,
    IReadOnlyList<ReportBlockDto> Blocks,
    IReadOnlyList<ReportField> Fields,
    IReadOnlyList<string> Templates,
    Lock? Lock = null,
    Breach? Breach = null);

#endregion

#region Org

/// <summary>
/// One member of the seated org — the org page's ROSTER rows and
/// its ASSIGN form.
///
/// `Role` is the backend's role string. `Allowed` is what this user
/// may do to this row and to the form. `Projects` is per-project
/// assignment. `ArchivedAt` is null for a seated member and carries
/// the archive date otherwise.
/// </summary>
public sealed record Person(
    string Id,
    string Name,
    string Role,
    bool HasSeat,
    IReadOnlyList<string> Projects)
{
    /// <summary>
    /// Null when nothing was supplied for this row; code reading it has to handle a missing value
    /// as well as a present one.
    /// </summary>
    public Allowed? Allowed { get; init; }

    /// <summary>
    /// A null value means the member is seated, and a date means archived, so setting this is what
    /// moves a row between the two states. HasSeat is a separate flag and is not derived from it.
    /// </summary>
    public DateTimeOffset? ArchivedAt { get; init; }

    /// <summary>
    /// Nullable, so false and absent are different answers; don't collapse a null into false.
    /// </summary>
    public bool? ChainEligible { get; init; }
}

/// <summary>
/// The org page's data, pre-joined: seat count against the cap,
/// the people, and a flat approval chain (id + delegate).
/// </summary>
public sealed record Org(
    string Name,
    IReadOnlyList<Person> People,
    int SeatsUsed,
    int SeatsTotal,
    IReadOnlyList<(string Id, string Delegate)> ApprovalChain,
    Lock? Lock = null,
    Breach? Breach = null);

#endregion
