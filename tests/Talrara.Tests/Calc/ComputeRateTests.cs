/*
 * Checks that a unit rate is built from material, labour and plant rows. Waste is taken on
 * materials, then overhead on the direct cost, then profit on that subtotal, each rounded to a
 * whole amount.
 */
using System.Collections.Generic;
using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.Calc;

public class ComputeRateTests
{
    /// <summary>
    /// The percentages are waste, overhead and profit, in that order.
    /// </summary>
    private static readonly RatePercents Pct = new(5m, 8m, 12m);

    [Fact]
    public void BuildsTheRateFromItsRowsWithWasteThenOverheadThenProfit()
    {
        // Each row is quantity, unit price, name and unit. A NoWaste row counts in the materials
        // total but not in the waste base.
        var materials = new List<RateRow>
        {
            new(0.35m, 120000m, "cement", "t"),          // 42,000
            new(0.45m, 25000m, "sand", "m3"),            // 11,250
            new(2m, 1500m, "admixture", "l", NoWaste: true), // 3,000, no waste
        };
        var labour = new List<RateRow> { new(1m, 15000m, "gang", "day") };   // 15,000
        var plant = new List<RateRow> { new(0.5m, 8000m, "mixer", "h") };    //  4,000

        var r = Compute.ComputeRate(materials, labour, plant, Pct);

        // materials 56,250; waste base 53,250 (the admixture is out); waste 5 % = 2,662.5 → 2,663
        // (the half goes up); direct = 56,250 + 2,663 + 15,000 + 4,000 = 77,913;
        // overhead 8 % = 6,233.04 → 6,233; before profit 84,146; profit 12 % = 10,097.52 → 10,098;
        // unit price 94,244; markup (1.08 × 1.12 − 1) = 20.96 %.
        Assert.Equal(56250m, r.MaterialsTotal);
        Assert.Equal(53250m, r.WasteBase);
        Assert.Equal(2663m, r.Waste);
        Assert.Equal(15000m, r.LabourTotal);
        Assert.Equal(4000m, r.PlantTotal);
        Assert.Equal(77913m, r.Direct);
        Assert.Equal(6233m, r.Overhead);
        Assert.Equal(84146m, r.BeforeProfit);
        Assert.Equal(10098m, r.Profit);
        Assert.Equal(94244m, r.UnitPrice);
        Assert.Equal(20.96m, r.MarkupPct);
    }

    [Fact]
    public void NoRowsGiveAZeroRateButTheMarkupStillCompounds()
    {
        // The same empty list serves for all three groups.
        var none = new List<RateRow>();
        var r = Compute.ComputeRate(none, none, none, Pct);
        Assert.Equal(0m, r.Direct);
        Assert.Equal(0m, r.UnitPrice);
        // Markup depends only on the overhead and profit percentages: 1.08 × 1.12 − 1 = 20.96 %.
        Assert.Equal(20.96m, r.MarkupPct);
    }
}
