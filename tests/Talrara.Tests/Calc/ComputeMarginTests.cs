/*
 * Checks margin as certified value less cost, its percentage over the certified value rounded to
 * two places, and the bid margin that overhead and profit compound into.
 */
using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.Calc;

public class ComputeMarginTests
{
    [Fact]
    public void MarginIsCertifiedLessCostOverCertified()
    {
        // 1,000,000 − 850,000 = 150,000, i.e. 15 % of the certified value.
        Assert.Equal(150000m, Compute.MarginValue(1000000m, 850000m));
        Assert.Equal(15m, Compute.MarginPct(1000000m, 850000m));
        // 100 / 300 = 33.333… → 33.33; a loss is negative: −200 / 1,000 = −20.
        Assert.Equal(33.33m, Compute.MarginPct(300m, 200m));
        Assert.Equal(-20m, Compute.MarginPct(1000m, 1200m));
    }

    [Fact]
    public void NothingCertifiedGivesNoMarginPercent()
    {
        // Nothing certified gives 0 instead of dividing by zero.
        Assert.Equal(0m, Compute.MarginPct(0m, 5000m));
    }

    [Fact]
    public void BidMarginCompoundsOverheadAndProfitOnThePrice()
    {
        // Price = 1.08 × 1.12 = 1.2096 of cost; margin = 0.2096 / 1.2096 = 17.328… → 17.33 %.
        Assert.Equal(17.33m, Compute.BidMarginPct(8m, 12m));
        // With no overhead or profit the price equals cost, so the margin is 0.
        Assert.Equal(0m, Compute.BidMarginPct(0m, 0m));
    }
}
