namespace Talrara.App.V5;

/// <summary>The cost-plus sums the tiles draw from.</summary>
public static class CostPlusCalc
{
    /// <summary>The period's fee against the fee's movement to date (this fee to date less the
    /// previous one); zero when they agree.</summary>
    public static decimal OursDrift(decimal feeToDate, decimal prevFeeToDate, decimal periodFee)
        => periodFee - (feeToDate - prevFeeToDate);

    /// <summary>How far the actual passed the budget amount (zero when within it), and that excess
    /// as a percentage of the amount — null when nothing is over or the amount is zero.</summary>
    public static (decimal Cap, decimal? Overrun) BudgetOverrun(decimal actual, decimal amount)
    {
        decimal excess = Math.Max(0m, actual - amount);
        return (excess, excess > 0 && amount > 0 ? Math.Round(excess / amount * 100m, 1, MidpointRounding.AwayFromZero) : null);
    }
}
