using Talrara.App.Data;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.V5;

/// <summary>The V5 models over what the mock data client answers — the data the demo runs on.</summary>
public class MockModelsTests
{
    static T? Ok<T>(ReadOutcome<T> read) where T : class => read is ReadOutcome<T>.Ok ok ? ok.Value : null;

    static MockDataClient Mock()
    {
        // The app copies its Assets beside its binaries; from a bare build the repo's copy is used.
        string? assets = Path.Combine(AppContext.BaseDirectory, "Assets");
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); !File.Exists(Path.Combine(assets, "golden.json")) && dir is not null; dir = dir.Parent)
            assets = Path.Combine(dir.FullName, "002_TalraraApp", "Assets");
        return new MockDataClient(GoldenData.Load(Path.Combine(assets, "golden.json")), DemoFixtures.Load(Path.Combine(assets, "demo-fixtures.json")));
    }

    [Fact]
    public async Task TodayLeadsWithTheRolesFirstTasks()
    {
        var mock = Mock();
        var work = Ok(await mock.MyWorkAsync(mock.Role));
        Assert.NotNull(work);
        var kind = V5Nav.RoleKindOf(null);
        var lead = HomeModel.LeadingCounts(kind, work!.Counts);
        Assert.True(lead.Count <= 4 && lead.Count == Math.Min(4, work.Counts.Count));
        var ranks = lead.Select(c => HomeModel.Pos(HomeModel.First[kind], c.Kind)).Select(r => r < 0 ? 99 : r).ToList();
        Assert.Equal(ranks.OrderBy(r => r), ranks);
    }

    [Fact]
    public async Task InboxQueueReadsInSectionOrder()
    {
        var mock = Mock();
        var page = Ok(await mock.InboxAsync(null));
        Assert.NotNull(page);
        var ordered = InboxModel.Ordered(page!.Items);
        Assert.Equal(page.Items.Count, ordered.Count);
        var sections = ordered.Select(i => InboxModel.SectionOf(i.Kind)).ToList();
        Assert.Equal(sections.OrderBy(s => s), sections);
        if (InboxModel.FirstEntry(ordered) is { Actionable: true } first)
            Assert.Equal(InboxSection.Decide, InboxModel.SectionOf(first.Kind));
    }

    [Fact]
    public async Task MoneyLeadsWithTheNewestOpenCertificate()
    {
        var mock = Mock();
        var project = (Ok(await mock.ProjectsAsync()) ?? []).First();
        var ipcs = (Ok(await mock.IpcsAsync(project.Id)) ?? []);
        Assert.NotEmpty(ipcs);
        var current = MoneyModel.CurrentIpc(ipcs)!;
        var open = ipcs.Where(i => MoneyModel.IsOpen(i.Status)).ToList();
        Assert.Equal(open.Count > 0 ? open.Max(i => i.No) : ipcs.Max(i => i.No), current.No);
    }
}
