/*
 * Immutable record of one cost statement's period, status, amounts, line count and timestamps.
 */
namespace Talrara.App.Data;

public sealed record CostStatementSummary(
    string  Id,
    int     No,
    DateTimeOffset PeriodFrom,
    DateTimeOffset PeriodTo,
    string  Status,
    decimal PayableCost,
    decimal PeriodFee,
    decimal TotalDue,
    int     LineCount,
    DateTimeOffset? SubmittedAt,
    DateTimeOffset? ApprovedAt,
    bool    Locked)
{
    /// <summary>
    /// Left null unless set in an object initializer.
    /// </summary>
    public string StatusText { get; init; }
}
