/*
 * Checks the bill-of-quantities and measurement-sheet arithmetic. A line's effective quantity is
 * contract plus variation, and money rounds to whole amounts with a half going up. Totals add each
 * line's already-rounded values, and a sheet nets deductions while leaving pending lines out. The
 * LineQty tests check how formula keys and units choose a quantity formula.
 */
using System.Collections.Generic;
using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.Calc;

public class ComputeBoqSheetTests
{
    /// <summary>
    /// The positional fields, as the totals comment uses them, are item, contract quantity,
    /// variation, executed quantity and rate.
    /// </summary>
    private static readonly BoqLine A = new("1.1", 100m, 20m, 50m, 12500.5m);
    /// <summary>
    /// B's negative variation checks that a reduction lowers the effective quantity and yields a
    /// negative variation amount.
    /// </summary>
    private static readonly BoqLine B = new("2.1", 10.5m, -0.5m, 3m, 1000.25m);

    [Fact]
    public void LineEffectiveQuantityAndAmount()
    {
        // A: effective 100 + 20 = 120; amount 120 × 12,500.5 = 1,500,060.
        Assert.Equal(120m, Compute.Effective(A));
        Assert.Equal(1500060m, Compute.Amount(A));
        // B: effective 10.5 − 0.5 = 10; amount 10 × 1,000.25 = 10,002.5 → 10,003 (half goes up).
        Assert.Equal(10m, Compute.Effective(B));
        Assert.Equal(10003m, Compute.Amount(B));
    }

    [Fact]
    public void TotalsSumEachLinesRoundedValues()
    {
        // contract:  1,250,050 + 10.5 × 1,000.25 = 10,502.625 → 10,503        = 1,260,553
        // variation:   250,010 + −0.5 × 1,000.25 = −500.125 → −500             =   249,510
        // effective: 1,500,060 + 10,003                                        = 1,510,063
        // executed:    625,025 + 3 × 1,000.25 = 3,000.75 → 3,001               =   628,026
        var t = Compute.Totals([A, B]);
        Assert.Equal(new BoqTotals(1260553m, 249510m, 1510063m, 628026m), t);
        // An empty bill totals zero in every column.
        Assert.Equal(new BoqTotals(0m, 0m, 0m, 0m), Compute.Totals([]));
    }

    [Fact]
    public void SheetNetsDeductionsAndLeavesPendingLinesOut()
    {
        var lines = new List<SheetLine>
        {
            new(12.5m),
            new(3.25m, Deduction: true),
            new(4m, Pending: true),
            new(0.0005m),
        };
        // total = 12.5 − 3.25 + 0.0005 = 9.2505 → 9.251 (the pending 4 is out; half goes up);
        // cumulative = 40 + 9.251 = 49.251; value = 9.251 × 500 = 4,625.5 → 4,626.
        Assert.Equal(9.251m, Compute.SheetTotal(lines));
        // The previous cumulative of 40 is added to this sheet's rounded total.
        Assert.Equal(49.251m, Compute.SheetCumulative(40m, lines));
        Assert.Equal(4626m, Compute.SheetValue(lines, 500m));
    }

    [Fact]
    public void ASheetWithNothingMeasuredIsZero()
    {
        var pendingOnly = new List<SheetLine> { new(7m, Pending: true) };
        Assert.Equal(0m, Compute.SheetTotal(pendingOnly));
        Assert.Equal(0m, Compute.SheetValue([], 500m));
        // With no lines the cumulative stays at the previous 40.
        Assert.Equal(40m, Compute.SheetCumulative(40m, []));
    }
}

public class LineQtyTests
{
    [Fact]
    public void NewerKeysFallBackToTheLegacyDefault()
    {
        Assert.Equal("endarea", LineQty.LegacyFormula("endarea"));
        // A key the legacy set knows, such as "endarea", passes through unchanged, while "count"
        // falls back to "volume".
        Assert.Equal("volume", LineQty.LegacyFormula("count"));
    }

    [Fact]
    public void UnitPicksTheStartingFormula()
    {
        Assert.Equal("area", LineQty.DefaultFormula("م²"));
        Assert.Equal("count", LineQty.DefaultFormula("عدد"));
        Assert.Equal("volume", LineQty.DefaultFormula(""));
    }
}
