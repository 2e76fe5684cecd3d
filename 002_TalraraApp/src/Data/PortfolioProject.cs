namespace Talrara.App.Data;

/// <summary>
/// One project's rollup row for the cross-project portfolio.
/// All money is SAR.
/// </summary>
public sealed record PortfolioProject(
    string ProjectId,
    string Name,
    decimal ContractValue,
    decimal EffectiveValue,
    decimal ExecutedValue,
    decimal CertifiedValue,
    decimal Collected,
    decimal Outstanding,
    decimal Overdue,
    decimal RetentionHeld,
    decimal AdvanceRecovered,
    decimal ActualCost,
    decimal MarginValue,
    decimal MarginPct,      // 0–1
    decimal ProgressPct,    // 0–1 (executed ÷ effective)
    int     OverLimitLines,
    int?    OpenIpc,        // certified-not-paid; null when unknown
    DateTimeOffset? NextPaymentDue)
{
    /// <summary>
    /// Raw <c>Projects.ContractType</c> token. Null for legacy project rows.
    /// </summary>
    public string? ContractBasis { get; init; }

    /// <summary>
    /// Raw material spent — TM-workbook <c>SUMIF OH and cost</c>.
    /// Null when <see cref="ContractBasis"/> is not CostPlus.
    /// </summary>
    public decimal? CostPlusSpent { get; init; }

    /// <summary>
    /// Fee earned — marked-up value minus raw spend — TM-workbook
    /// <c>SUMIF OH FEES</c>. Null when not CostPlus.
    /// </summary>
    public decimal? CostPlusFee { get; init; }
}
