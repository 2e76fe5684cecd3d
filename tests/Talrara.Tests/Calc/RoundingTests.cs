using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.Calc;

public class RoundingTests
{
    [Fact]
    public void RoundsAwayFromZeroAtTheHalf()
    {
        Assert.Equal(3m, Rounding.RoundIqd(2.5m));
        Assert.Equal(-3m, Rounding.RoundIqd(-2.5m));
        Assert.Equal(1.235m, Rounding.RoundQty(1.2345m));
        Assert.Equal(1.24m, Rounding.RoundRate(1.235m));
    }
}
