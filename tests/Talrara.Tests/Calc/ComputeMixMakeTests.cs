using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.Calc;

public class ComputeMixMakeTests
{
    private static readonly MixPrices Prices = new(120m, 25000m, 30000m);

    [Fact]
    public void MixCostsAndQuantitiesForTheVolume()
    {
        // per m³: 350 × 120 + 0.45 × 25,000 + 0.85 × 30,000 = 42,000 + 11,250 + 25,500 = 78,750;
        // 12.5 m³: 984,375; cement 4,375 kg, sand 5.625 m³, gravel 10.625 m³.
        // w/c 0.50 over the 0.45 limit by 0.05 / 0.45 = 11.11 %.
        var r = Compute.ComputeMix(new MixInput(350m, 0.45m, 0.85m, 175m, 0.5m, 0.45m, 12.5m, Prices));
        Assert.Equal(new MixResult(78750m, 984375m, 4375m, 5.625m, 10.625m, true, 11.11m), r);
    }

    [Theory]
    [InlineData(null)]   // no limit for this exposure
    [InlineData("0.5")]  // exactly at the limit is not over
    public void MixWithinOrWithoutALimitIsNotOver(string? maxWc)
    {
        decimal? max = maxWc is null ? null : decimal.Parse(maxWc, System.Globalization.CultureInfo.InvariantCulture);
        var r = Compute.ComputeMix(new MixInput(350m, 0.45m, 0.85m, 175m, 0.5m, max, 1m, Prices));
        Assert.False(r.OverWc);
        Assert.Equal(0m, r.OverWcPct);
    }

    [Fact]
    public void MixTotalIsRoundedOnceAtTheEnd()
    {
        // 78,750 × 0.01 = 787.5 → 788 (half goes up); zero volume costs nothing.
        Assert.Equal(788m, Compute.ComputeMix(new MixInput(350m, 0.45m, 0.85m, 175m, 0.5m, null, 0.01m, Prices)).TotalCost);
        var none = Compute.ComputeMix(new MixInput(350m, 0.45m, 0.85m, 175m, 0.5m, null, 0m, Prices));
        Assert.Equal(0m, none.TotalCost);
        Assert.Equal(78750m, none.CostPerM3);
    }

    private static MakeVsBuyInput Make(decimal volume, decimal external, decimal materials = 60000m) =>
        new(materials, 15000m, 5000m, 5m, 2000m, 1200000m, volume, external);

    [Fact]
    public void MakeVsBuyPerUnit()
    {
        // direct 60,000 + 15,000 + 5,000 = 80,000; waste 5 % of materials = 3,000;
        // rental 1,200,000 / 100 = 12,000; variable 80,000 + 3,000 + 2,000 = 85,000;
        // internal 97,000; saving 97,000 − 100,000 = −3,000 (making is cheaper);
        // break-even 1,200,000 / (100,000 − 85,000) = 80 m³;
        // waste tie (100,000 − 80,000 − 2,000) / 60,000 = 30 %.
        var r = Compute.ComputeMakeVsBuy(Make(100m, 100000m));
        Assert.Equal(new MakeVsBuyResult(80000m, 3000m, 12000m, 85000m, 97000m, -3000m, 80m, 30m), r);
    }

    [Fact]
    public void ZeroVolumeLeavesNoRentalPerUnit()
    {
        var r = Compute.ComputeMakeVsBuy(Make(0m, 100000m));
        Assert.Equal(0m, r.RentalPerUnit);
        Assert.Equal(85000m, r.Internal);
        Assert.Equal(80m, r.BreakEven);
    }

    [Fact]
    public void NoBreakEvenWhenTheVariableCostReachesTheQuote()
    {
        // external 85,000 = variable: no volume balances; tie (85,000 − 82,000) / 60,000 = 5 %.
        var r = Compute.ComputeMakeVsBuy(Make(100m, 85000m));
        Assert.Null(r.BreakEven);
        Assert.Equal(5m, r.WasteTiePct);
        // With no materials there is no waste to trade, so no tie percentage.
        Assert.Equal(0m, Compute.ComputeMakeVsBuy(Make(100m, 85000m, materials: 0m)).WasteTiePct);
    }
}
