using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.V5;

/// <summary>Routing: every destination the rail can reach has its entry and a path that leads
/// back to it, which is what V5Pages.For switches on.</summary>
public class V5NavTests
{
    [Fact]
    public void EveryRoutedDestinationParsesBackToItself()
    {
        foreach (var dest in V5Nav.AllDestinations())
        {
            var entry = V5Nav.Destinations[dest];
            var route = new V5Route(dest, entry.Scoped ? "p1" : null);
            Assert.Equal(dest, V5Route.Parse(route.Path, "p1").Dest);
        }
    }

    [Fact]
    public void SectionsGiveTheirTabsAndLead()
    {
        Assert.Equal([Dest.Boq, Dest.Wbs, Dest.Variations], V5Nav.TabsFor(Dest.Wbs));
        Assert.Empty(V5Nav.TabsFor(Dest.Members));
        Assert.Equal(Dest.Settings, V5Nav.EntryFor(Dest.Members));
        Assert.Equal(Dest.Ipc, V5Nav.EntryFor(Dest.Closeout));
    }

    [Theory]
    [InlineData("مهندس موقع", RoleKind.Site)]
    [InlineData("مدير المشروع", RoleKind.Pm)]
    [InlineData("مدير المؤسسة", RoleKind.Admin)]
    [InlineData("المهندس المقيم", RoleKind.Resident)]
    [InlineData("", RoleKind.Pm)]
    public void SeatTextMapsToRole(string seat, RoleKind kind) => Assert.Equal(kind, V5Nav.RoleKindOf(seat));

    [Fact]
    public void SlotsAreDestinationsExceptCaptureAndMore()
    {
        Assert.Equal(Dest.Ipc, V5Nav.SlotDest("ipc"));
        Assert.Null(V5Nav.SlotDest(V5Nav.Capture));
        Assert.Null(V5Nav.SlotDest(V5Nav.More));
    }
}
