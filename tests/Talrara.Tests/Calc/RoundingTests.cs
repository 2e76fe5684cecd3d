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

    // IQD to the whole dinar, quantities to 3 dp, rates to 2 dp; a half goes away from zero on
    // both sides (banker's rounding would give 0, -0.124 and 0.12).
    [Theory]
    [InlineData("iqd", "0.5", "1")]
    [InlineData("iqd", "-0.49", "0")]
    [InlineData("qty", "-0.1235", "-0.124")]
    [InlineData("qty", "2.0004", "2.000")]
    [InlineData("rate", "0.125", "0.13")]
    [InlineData("rate", "-0.125", "-0.13")]
    public void RoundsToEachRulesPlaces(string rule, string value, string expected)
    {
        decimal v = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        decimal got = rule switch
        {
            "iqd" => Rounding.RoundIqd(v),
            "qty" => Rounding.RoundQty(v),
            _ => Rounding.RoundRate(v),
        };
        Assert.Equal(decimal.Parse(expected, System.Globalization.CultureInfo.InvariantCulture), got);
    }
}
