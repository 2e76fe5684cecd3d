namespace Talrara.App.Data;

/// <summary>Roll-up over every project — the cross-project portfolio header.</summary>
public sealed record PortfolioTotals(
    int Projects,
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
    decimal MarginPct,
    DateTimeOffset? NextPaymentDue)
{
    /// <summary>Sum of raw spend across every CostPlus project. Null when none.</summary>
    public decimal? CostPlusSpent { get; init; }

    /// <summary>Sum of fee earned across every CostPlus project. Null when none.</summary>
    public decimal? CostPlusFee { get; init; }
}
