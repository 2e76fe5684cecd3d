using Talrara.App.Data;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.V5;

public class V5RouteTests
{
    [Theory]
    [InlineData("/p/p1/ipc/3/review", Dest.Ipc)]
    [InlineData("/p/p1/final", Dest.Closeout)]
    [InlineData("/p/p1/rates/1.2", Dest.Rates)]
    [InlineData("/p/p1/measure/s9", Dest.Measure)]
    [InlineData("/p/p1/variations/v4", Dest.Variations)]
    [InlineData("/p/p1/boq?line=2.1", Dest.Boq)]
    [InlineData("/settings/members", Dest.Members)]
    public void PathAndParseRoundTrip(string path, Dest dest)
    {
        var route = V5Route.Parse(path, "p1");
        Assert.Equal(dest, route.Dest);
        Assert.Equal(path, route.Path);
    }

    [Fact]
    public void ParseReadsQueryAndDropsProjectForUnscopedDestinations()
    {
        var boq = V5Route.Parse("p/p1/boq?tab=bin&f=over&add=line", "p1");
        Assert.Equal(("bin", "over", "line"), (boq.Tab, boq.Filter, boq.Add));
        Assert.Null(V5Route.Parse("/inbox", "p1").ProjectId);
        Assert.Equal(Dest.Today, V5Route.Parse("/nowhere", "p1").Dest);
        // Ipc's segment must be a number; anything else is the register.
        Assert.Null(V5Route.Parse("/p/p1/ipc/x", "p1").No);
    }

    [Theory]
    [InlineData("ipc", "ipc-certify", Dest.Ipc, true)]
    [InlineData("ipc", "ipc-payment", Dest.Payments, false)]
    [InlineData("ipc", "ipc-returned", Dest.Ipc, false)]
    [InlineData("final", "any", Dest.Closeout, false)]
    [InlineData("unheard", "any", Dest.Sync, false)]
    public void FromTargetLandsOnTheExactScreen(string screen, string kind, Dest dest, bool review)
    {
        var route = V5Route.FromTarget(new NavTarget(screen, No: 4), kind, "p2");
        Assert.Equal(dest, route.Dest);
        Assert.Equal(review, route.Review);
    }

    [Fact]
    public void ForProjectRestartsScopedDestinationsOnly()
    {
        var deep = new V5Route(Dest.Ipc, "p1", No: 3);
        Assert.Equal(new V5Route(Dest.Ipc, "p2"), deep.ForProject("p2"));
        var settings = new V5Route(Dest.Settings, Tab: "billing");
        Assert.Same(settings, settings.ForProject("p2"));
    }
}
