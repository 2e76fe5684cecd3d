using System;
using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.Calc;

public class ComputeWbsTests
{
    private static WbsNode Leaf(string id, decimal? value, int? repeat = null) =>
        new() { Id = id, Name = id, Type = "list", Value = value, Repeat = repeat };

    // Root (no repeat) holds a leaf of 1,000 × 3 and a group repeated twice whose leaves are
    // 250.5 and a leaf with no value.
    private static readonly WbsNode Root = new()
    {
        Id = "root", Name = "root", Type = "phase", Value = 2000m,
        Children =
        [
            Leaf("l1", 1000m, 3),
            new WbsNode { Id = "g", Name = "g", Type = "block", Repeat = 2, Children = [Leaf("l2", 250.5m), Leaf("l3", null)] },
        ],
    };

    [Fact]
    public void RollsChildrenUpTimesTheirRepeats()
    {
        // l1 = 3,000; g = (250.5 + 0) × 2 = 501; root = 3,501 — over its own 2,000 and not clipped.
        var r = Compute.RollUp(Root);
        Assert.Equal(3501m, r.Total);
        Assert.Null(r.View.UnitValue);
        Assert.Equal(0, r.View.Repeat);
        var l1 = r.View.Children[0];
        Assert.Equal((1000m, 3, 3000m), (l1.UnitValue, l1.Repeat, l1.Rolled));
        var g = r.View.Children[1];
        Assert.Equal((2, 501m), (g.Repeat, g.Rolled));
        Assert.Equal(0m, g.Children[1].Rolled);
    }

    [Fact]
    public void RootsRollUpTogether()
    {
        // 3,501 + 99.5 (repeat 0 reads as 1) = 3,600.5.
        Assert.Equal(3600.5m, Compute.RollUpRootsRolled([Root, Leaf("x", 99.5m, 0)]));
        Assert.Equal(0m, Compute.RollUpRootsRolled([]));
    }

    [Fact]
    public void ANegativeRepeatIsRejected()
    {
        var ex = Assert.Throws<ArgumentOutOfRangeException>(() => Compute.RollUp(Leaf("bad", 10m, -1)));
        Assert.Contains(Instance.ErrBadMultiplier, ex.Message);
    }
}
