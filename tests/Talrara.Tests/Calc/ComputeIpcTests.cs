/*
 * Checks the interim payment certificate arithmetic. One layer takes retention, advance recovery
 * and tax as rounded percentages of the work value. A rollup computes the layer to date and the
 * layer before the chosen certificate, and takes the current layer as their difference. Only paid
 * or certified certificates count toward certified value.
 */
using System;
using System.Collections.Generic;
using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.Calc;

public class ComputeIpcTests
{
    // Retention 5 %, advance recovery 10 %, tax 3 %.
    private static readonly IpcRules Rules = new(5m, 10m, 3m);

    /// <summary>
    /// Each entry holds a certificate number, a work value and a status.
    /// </summary>
    private static readonly List<IpcCertificate> History =
    [
        new(1, 1000000m, "paid"),
        new(2, 2000010m, "certified"),
        new(3, 500000m, "submitted"),
        new(4, 70000m, "returned"),
    ];

    [Fact]
    public void LayerTakesRetentionAdvanceAndTaxOffTheWork()
    {
        // 1,000,010: retention 50,000.5 → 50,001; advance 100,001; tax 30,000.3 → 30,000;
        // net 1,000,010 − 50,001 − 100,001 − 30,000 = 820,008.
        Assert.Equal(new IpcLayerResult(1000010m, 50001m, 100001m, 30000m, 820008m),
            Compute.IpcLayer(1000010m, Rules));
    }

    [Fact]
    public void RollupIsToDateLessPrevious()
    {
        // Cum covers certificates 1 and 2 only, giving 1,000,000 + 2,000,010 = 3,000,010;
        // certificates 3 and 4 are ignored.
        var r = Compute.ComputeIpcRollup(History, 2, Rules);
        // prev = layer(1,000,000) = 50,000 / 100,000 / 30,000, net 820,000.
        Assert.Equal(new IpcLayerResult(1000000m, 50000m, 100000m, 30000m, 820000m), r.Prev);
        // cum = layer(3,000,010): retention 150,000.5 → 150,001; advance 300,001;
        // tax 90,000.3 → 90,000; net 2,460,008.
        Assert.Equal(new IpcLayerResult(3000010m, 150001m, 300001m, 90000m, 2460008m), r.Cum);
        // cur = cum − prev.
        Assert.Equal(new IpcLayerResult(2000010m, 100001m, 200001m, 60000m, 1640008m), r.Cur);
    }

    [Fact]
    public void FirstCertificateHasNothingBefore()
    {
        var r = Compute.ComputeIpcRollup(History, 1, Rules);
        Assert.Equal(new IpcLayerResult(0m, 0m, 0m, 0m, 0m), r.Prev);
        // With nothing before it, the current layer equals the to-date layer.
        Assert.Equal(r.Cum, r.Cur);
    }

    [Fact]
    public void ANumberNotInTheHistoryThrows()
    {
        Assert.Throws<ArgumentOutOfRangeException>(() => Compute.ComputeIpcRollup(History, 9, Rules));
        // A number missing from the history, or an empty history, throws rather than returning
        // zeros.
        Assert.Throws<ArgumentOutOfRangeException>(() => Compute.ComputeIpcRollup([], 1, Rules));
    }

    [Fact]
    public void CertifiedValueCountsCertifiedAndPaidOnly()
    {
        // 1,000,000 (paid) + 2,000,010 (certified); submitted and returned are left out.
        Assert.Equal(3000010m, Compute.CertifiedValue(History));
        Assert.Equal(0m, Compute.CertifiedValue([]));
    }

    [Fact]
    public void OutstandingIsNetToDateLessCollected()
    {
        // A net to date of 2,460,008 less 2,000,000 collected leaves 460,008.
        Assert.Equal(460008m, Compute.Outstanding(2460008m, 2000000m));
        // Collected beyond the net shows as a negative balance, not clipped.
        Assert.Equal(-5m, Compute.Outstanding(100m, 105m));
    }
}
