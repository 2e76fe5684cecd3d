/*
 * Immutable records for a daily log and its pours, compared by value, with the log holding its
 * pours, deliveries, work, equipment and manpower as read-only lists.
 */
namespace Talrara.App.Data;

/// <summary>
/// Only Element, Grade and Volume are required; an omitted measurement or note stays null, which is
/// distinct from zero.
/// </summary>
public sealed record DailyPour(
    string Element,
    string Grade,
    decimal Volume,
    int? SlumpMm = null,
    int? Cubes = null,
    int? CoverMm = null,
    string? Note = null);

/// <summary>
/// TotalHeadcount is stored, not computed from Manpower, and Issued is separate from IssuedAt, so
/// nothing here keeps either pair in step.
/// </summary>
public sealed record DailyLog(
    string Id,
    string ProjectId,
    DateTimeOffset Day,
    string Weather,
    string TempC,
    string Wind,
    IReadOnlyList<DailyManpower> Manpower,
    IReadOnlyList<DailyEquipment> Equipment,
    IReadOnlyList<DailyWork> Work,
    string Notes,
    int TotalHeadcount,
    string PreparedBy,
    DateTimeOffset? IssuedAt,
    bool Issued,
    int Version,
    bool MayEdit,
    bool MayIssue,
    IReadOnlyList<DailyDelivery> Deliveries,
    IReadOnlyList<DailyPour> Pours);
