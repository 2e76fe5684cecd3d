using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.Calc;

public class NumberFormatTests
{
    [Theory]
    // 1234567.5 at 0 dp rounds away from zero to 1,234,568.
    [InlineData("1234567.5", 0, true, false, "1,234,568")]
    // Negatives print U+2212, not ASCII '-'.
    [InlineData("-1234.5", 2, true, false, "−1,234.50")]
    // -0.4 rounds to 0 and must not print "−0".
    [InlineData("-0.4", 0, true, false, "0")]
    [InlineData("0", 0, true, true, "+0")]
    [InlineData("1234", 0, false, false, "1234")]
    public void FormatsWesternNumerals(string value, int decimals, bool group, bool plus, string expected)
    {
        decimal v = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        Assert.Equal(expected, NumberFormat.FormatNumber(v, decimals, group, plus));
    }

    [Fact]
    public void FormatsEasternNumeralsWithArabicSeparators()
    {
        // Digits map to U+0660…, the group comma to U+066C and the decimal point to U+066B; the
        // minus sign passes through.
        Assert.Equal("١٬٢٣٤٫٥٠", NumberFormat.FormatNumber(1234.5m, 2, numerals: Numerals.Eastern));
        Assert.Equal("−٧", NumberFormat.FormatNumber(-7m, numerals: Numerals.Eastern));
    }

    [Fact]
    public void MissingValueIsAnEmDash()
    {
        Assert.Equal("—", NumberFormat.FormatNumber((decimal?)null));
        Assert.Equal("—", NumberFormat.FormatNumber((string?)null));
        Assert.Equal("1+500", NumberFormat.FormatNumber("1+500"));
    }
}
