/*
 * Immutable record of a statement's computed amounts (costs, base, fees, advances, float and
 * balance), all set through the constructor.
 */
namespace Talrara.App.Data;

/// <summary>
/// Join-base totals for one cost statement.
/// </summary>
public sealed record CostStatementTotals(
    decimal PayableCost,
    decimal OutsideBase, decimal Credits, decimal OwnerDirect,
    decimal BasePeriod, decimal BaseCumulative,
    decimal FeeToDate,   decimal PrevFeeToDate, decimal PeriodFee, decimal TotalDue,
    decimal AdvancesPeriod, decimal AdvancesToDate, decimal FloatAfter,
    decimal LiabilityToDate, decimal FundingToDate, decimal BalanceDue)
{
    /// <summary>
    /// Not derived from BalanceDue here, so whoever builds the record must set it to match.
    /// </summary>
    public bool DueToEngineer { get; init; }

    /// <summary>
    /// Null unless given in an initializer.
    /// </summary>
    public string DueToEngineerText { get; init; }
}
