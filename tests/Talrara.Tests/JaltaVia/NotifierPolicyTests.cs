/*
 * Checks NotifierPolicy, which turns one event JSON element into a ToastPlan or null against a
 * fixed clock and a small catalogue built the way the app builds one. It also checks
 * NotifierPolicy.Xml, which renders a plan as toast XML. The title and body lines start with a
 * right-to-left mark, and inserted values are wrapped in direction marks so times and numbers keep
 * their order. Stale events and events that are not alerts give null.
 */
extern alias JaltaVia;

using System.Text.Json;
using JaltaVia::JaltaVia;
using JaltaVia::Talrara.App.Services.Notify;
using JaltaVia::Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.JaltaVia;

public class NotifierPolicyTests
{
    /// <summary>
    /// U+200F is the right-to-left mark that the title, body and attribution lines start with.
    /// </summary>
    private const string Rlm = "\u200F";
    /// <summary>
    /// A fixed clock passed to Plan, so the age and expiry checks do not depend on when the test
    /// runs.
    /// </summary>
    private static readonly DateTimeOffset Now = new(2026, 12, 13, 10, 0, 0, TimeSpan.Zero);

    // The catalogue as JaltaVia builds it: areas parsed into V5Copy, read through its T.
    private static readonly Words T = new(V5Copy.Parse(
    [
        ("shell", """
            {"brand":{"name":"تلرارا"},
             "weather":{"attribution":"met.no","fallback":"طقس","onsetTitle":"مطر","onsetTitleThunder":"مطر ورعد",
                        "onsetBody":"{place} {time}","onsetBodyCount":"{place} {time} {projects}",
                        "pinPlace":"الموقع","places":{"baghdad":"بغداد"},"projects":{"two":"مشروعان"}}}
            """),
        ("notify", """{"kinds":{"ipc-certified":"صُدّق المستخلص"},"refs":{"ipc":"مستخلص"}}"""),
    ]).T);

    /// <summary>
    /// Plan gets the root element only while the JsonDocument is alive, since the document is
    /// disposed on return.
    /// </summary>
    private static ToastPlan? Plan(string json)
    {
        using var doc = JsonDocument.Parse(json);
        return NotifierPolicy.Plan(doc.RootElement, Now, T);
    }

    [Fact]
    public void RainOnsetBecomesAMarkedWeatherToastThatExpiresWithItsTarget()
    {
        // thunder selects onsetTitleThunder and a count selects onsetBodyCount, whose {projects}
        // is filled from projects.two for a count of 2; the place key is looked up under places.
        var plan = Plan("""
            {"id":"w-1","seq":3,"kind":"weather-rain","alert":true,"at":"2026-12-13T09:59:00Z","projectId":"p1",
             "target":{"type":"onset","place":"baghdad","onsetAt":"2026-12-13T11:00:00Z",
                       "validUntil":"2026-12-13T12:00:00Z","count":2,"thunder":true}}
            """);

        Assert.NotNull(plan);
        Assert.Equal("w-1", plan.Tag);
        Assert.Equal("weather", plan.Group);
        Assert.Equal(Rlm + "مطر ورعد", plan.Words.Title);
        // 11:00 UTC is 14:00 in Baghdad, shown as an isolated run.
        Assert.Equal(Rlm + "بغداد \u200F\u202A14:00\u202C\u200F مشروعان", plan.Words.Body);
        Assert.Equal(Rlm + "met.no", plan.Words.Attribution);
        // Expires comes from validUntil, not from onsetAt.
        Assert.Equal(new DateTimeOffset(2026, 12, 13, 12, 0, 0, TimeSpan.Zero), plan.Expires);
        // The launch URI carries the kind, the screen (project for weather) and the project id.
        Assert.Equal("talrara://notify?kind=weather-rain&screen=project&projectId=p1", plan.Launch);
    }

    [Fact]
    public void IpcEventBecomesANotifyToastLinkingToItsTarget()
    {
        var plan = Plan("""
            {"id":"e-9","seq":9,"kind":"ipc-certified","ref":"7","alert":true,"at":"2026-12-13T08:00:00Z","projectId":"p1",
             "target":{"screen":"ipc","no":7}}
            """);

        Assert.NotNull(plan);
        Assert.Equal("notify", plan.Group);
        Assert.Equal(Rlm + "صُدّق المستخلص", plan.Words.Title);
        // The body is the refs.ipc label followed by the ref value in direction marks.
        Assert.Equal(Rlm + "مستخلص \u200F\u202A7\u202C\u200F", plan.Words.Body);
        Assert.Null(plan.Words.Attribution);
        Assert.Null(plan.Expires);
        // Target fields become query parameters after kind, with projectId last.
        Assert.Equal("talrara://notify?kind=ipc-certified&screen=ipc&no=7&projectId=p1", plan.Launch);

        // The XML escapes & in both the launch and the action arguments, and no attribution
        // element appears when the plan has none.
        var xml = NotifierPolicy.Xml(plan, "فتح");
        Assert.Contains("launch=\"talrara://notify?kind=ipc-certified&amp;screen=ipc&amp;no=7&amp;projectId=p1\"", xml);
        Assert.Contains("<action content=\"فتح\" arguments=\"talrara://notify?kind=ipc-certified&amp;screen=ipc", xml);
        Assert.DoesNotContain("placement=\"attribution\"", xml);
    }

    /// <summary>
    /// Against the 10:00 clock, the first row expired an hour earlier, the second is 24 h 1 min
    /// old, and the third is fresh but no alert, so freshness alone does not get an event shown.
    /// </summary>
    [Theory]
    // A rain warning past its validUntil.
    [InlineData("""{"kind":"weather-rain","alert":true,"target":{"type":"onset","onsetAt":"2026-12-13T08:00:00Z","validUntil":"2026-12-13T09:00:00Z"}}""")]
    // Any other kind more than 24 hours old.
    [InlineData("""{"kind":"ipc-certified","alert":true,"at":"2026-12-12T09:59:00Z"}""")]
    // Not an alert.
    [InlineData("""{"kind":"ipc-certified","alert":false,"at":"2026-12-13T09:59:00Z"}""")]
    public void EventsThatAreStaleOrNotAlertsAreNotShown(string json)
    {
        Assert.Null(Plan(json));
    }
}
