using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.V5;

public class ArabicPluralTests
{
    [Theory]
    [InlineData(0, PluralCategory.Zero)]
    [InlineData(1, PluralCategory.One)]
    [InlineData(2, PluralCategory.Two)]
    [InlineData(3, PluralCategory.Few)]
    [InlineData(110, PluralCategory.Few)]
    [InlineData(11, PluralCategory.Many)]
    [InlineData(100, PluralCategory.Other)]
    [InlineData(-2, PluralCategory.Two)]
    public void CategoryFollowsCldr(long n, PluralCategory expected) => Assert.Equal(expected, ArabicPlural.Category(n));

    [Fact]
    public void FractionsAreOtherAndKeysNameTheCategory()
    {
        Assert.Equal(PluralCategory.Other, ArabicPlural.Category(2.5m));
        Assert.Equal("shell:r6.field.plural.wage.few", ArabicPlural.Key("wage", 5));
    }

    [Fact]
    public void PickFallsBackToOtherAndSplitFindsTheNumber()
    {
        var forms = new Dictionary<PluralCategory, string> { [PluralCategory.One] = "يوم واحد", [PluralCategory.Other] = "{n} يوم" };
        Assert.Equal("يوم واحد", ArabicPlural.Pick(1, forms));
        Assert.Equal("{n} يوم", ArabicPlural.Pick(7, forms));
        Assert.Equal(("", true, "يوم"), ArabicPlural.Split("{n} يوم"));
    }
}
