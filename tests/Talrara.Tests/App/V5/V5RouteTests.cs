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

    /// <summary>The BoQ's "add as variation" rides the variation add's route: it asks the variations
    /// page's own add verb, which opens the raise form.</summary>
    [Fact]
    public void AddAsVariationAsksTheRaiseForm()
    {
        var route = AddKinds.RouteOf(AddKind.Variation, "p1") with { Filter = "new-item" };
        Assert.Equal(Dest.Variations, route.Dest);
        Assert.Equal(AddKinds.KeyOf(AddKinds.Contextual(route)!.Value), route.Add);
    }

    /// <summary>"Add line" from the list, a new sheet on an item and the add card's line all open the
    /// sheet on its line entry; a plain sheet route does not.</summary>
    [Fact]
    public void CaptureRoutesOpenTheLineEntry()
    {
        var sheet = new V5Route(Dest.Measure, "p1", "s1");
        Assert.True(SheetStart.Captures(sheet with { Tab = "capture" }));
        Assert.True(SheetStart.Captures(SheetStart.NewOn("p1", "2.1")));
        Assert.True(SheetStart.Captures(AddKinds.RouteOf(AddKind.Line, "p1", sheet)));
        Assert.False(SheetStart.Captures(sheet));
    }

    /// <summary>Closeout's duties link opens the chain section, where the duty rule lives.</summary>
    [Fact]
    public void DutiesTabOpensTheChainSection()
    {
        Assert.Equal("chain", BillingModel.Canonical(V5Route.Parse("/settings?tab=duties", "p1").Tab));
        Assert.Equal("profile", BillingModel.Canonical(V5Route.Parse("/settings?tab=nosuch", "p1").Tab));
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
