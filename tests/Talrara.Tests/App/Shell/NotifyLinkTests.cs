/*
 * NotifyToast.Parse turns a notify link into a route, an event kind plus a NavTarget, and returns
 * null for links that name no screen. NotifyToast.Link builds such a link from an event, so the
 * two round-trip. NotifyService.KindOf maps an event kind to the kind of work it raises.
 */
using Talrara.App.Data;
using Talrara.App.Services.Notify;
using Xunit;

namespace Talrara.Tests.App.Shell;

public class NotifyLinkTests
{
    [Fact]
    public void NotifierLink_ParsesToItsTargetAndKind()
    {
        // The shape the notifier writes (JaltaVia.NotifyLink.ForEvent).
        var route = NotifyToast.Parse("talrara://notify?kind=ipc-submitted&screen=ipc&projectId=nahrain&no=7&statementId=s%2F1");
        Assert.NotNull(route);
        Assert.Equal("ipc-submitted", route.Value.Id);
        Assert.Equal("ipc", route.Value.Target.Screen);
        Assert.Equal("nahrain", route.Value.Target.ProjectId);
        Assert.Equal(7, route.Value.Target.No);
        // Query values are percent-decoded, so %2F becomes a slash.
        Assert.Equal("s/1", route.Value.Target.StatementId);
        // A submitted certificate maps to the certify kind.
        Assert.Equal("ipc-certify", NotifyService.KindOf(route.Value.Id));
    }

    [Theory]
    [InlineData("talrara://home")]
    [InlineData("talrara://notify?kind=test")]
    [InlineData("https://notify?screen=ipc")]
    [InlineData("not a link")]
    [InlineData(null)]
    public void LinksThatNameNoPlace_RouteNowhere(string? link)
    {
        // The rows are: a wrong host, a notify link with no screen, a wrong scheme, text that is
        // no URI, and null.
        Assert.Null(NotifyToast.Parse(link));
    }

    [Fact]
    public void AnEventsOwnLink_RoundTrips()
    {
        var e = new NotifyEvent("e1", 4, "variation-raised", "nahrain", "VO-3",
            new NavTarget("variation", VariationId: "v 3"), DateTimeOffset.UnixEpoch, true);
        var route = NotifyToast.Parse(NotifyToast.Link(e));
        // The space in the id survives encoding, and the event's own project id fills the target's
        // ProjectId, which the event's target left empty.
        Assert.Equal(new NavTarget("variation", "nahrain", VariationId: "v 3"), route!.Value.Target);
        Assert.Equal("variation-raised", route.Value.Id);
    }
}
