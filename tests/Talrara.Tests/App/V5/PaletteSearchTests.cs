using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.V5;

public class PaletteSearchTests
{
    [Fact]
    public void ParseReadsScopeAndNumbers()
    {
        var q = PaletteSearch.Parse("#1.20");
        Assert.Contains(PaletteGroup.Items, q.Scope);
        Assert.Equal((PaletteGroup?)PaletteGroup.Items, q.NumberGroup);
        Assert.Equal("1.20", q.NumberKey);
        // A bare short number is a number only inside a sheet or IPC context.
        Assert.Null(PaletteSearch.Parse("7").NumberGroup);
        Assert.Equal("7", PaletteSearch.Parse("7", PaletteGroup.Ipcs).NumberKey);
    }

    [Fact]
    public void RankPutsExactNumbersAndWordStartsFirstAndKeepsScope()
    {
        PaletteItem[] items =
        [
            new("a", PaletteGroup.Items, "لوح جبس", Code: "2.1", NumberKey: "2.1"),
            new("b", PaletteGroup.Items, "جبس بورد مقاوم", Code: "2.2", NumberKey: "2.2"),
            new("c", PaletteGroup.Projects, "مشروع الجبس"),
            new("d", PaletteGroup.Items, "خرسانة", Code: "1.1", NumberKey: "1.1"),
        ];
        var byWords = PaletteSearch.Rank(items, PaletteSearch.Parse("جبس لوح"));
        Assert.Equal("a", byWords.Single().Items.First().Id);

        var scoped = PaletteSearch.Rank(items, PaletteSearch.Parse("@جبس"));
        Assert.Equal(PaletteGroup.Projects, Assert.Single(scoped).Group);

        var exact = PaletteSearch.Rank(items, PaletteSearch.Parse("2.2"));
        Assert.Equal("b", exact.First().Items.First().Id);
    }

    [Fact]
    public void TierIsZeroWhenNothingMatches()
        => Assert.Equal(0, PaletteSearch.Tier(new PaletteItem("x", PaletteGroup.Help, "مساعدة"), PaletteSearch.Parse("خرسانة")));
}
