using Talrara.App.Data;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.V5;

/// <summary>Today's project blocks over the demo project: the reads TodayPage makes, through the HomeModel parts
/// it builds its rows on.</summary>
public class TodayTests
{
    static MockDataClient Mock()
    {
        string assets = Path.Combine(AppContext.BaseDirectory, "Assets");
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); !File.Exists(Path.Combine(assets, "golden.json")) && dir is not null; dir = dir.Parent)
            assets = Path.Combine(dir.FullName, "002_TalraraApp", "Assets");
        return new MockDataClient(GoldenData.Load(Path.Combine(assets, "golden.json")), DemoFixtures.Load(Path.Combine(assets, "demo-fixtures.json")));
    }

    [Fact]
    public async Task DemoProjectsOpenSheetsShowOnceUnderTheLinesTodayBringsForward()
    {
        var mock = Mock();
        const string p = "nahrain";
        var lines = ((ReadOutcome<IReadOnlyList<BoqLine>>.Ok)await mock.BoqAsync(p)).Value;
        var near = HomeModel.NearEffective(lines);
        Assert.NotEmpty(near);
        // The page reads each brought-forward line's sheets; lines can share a sheet, and a sheet shows once.
        var sheets = new List<Sheet>();
        foreach (var code in near.Concat(HomeModel.TopByAmount(lines, 3)).Select(l => l.Code).Distinct())
            sheets.AddRange(((ReadOutcome<IReadOnlyList<Sheet>>.Ok)await mock.SheetsAsync(p, code)).Value);
        var open = HomeModel.OpenSheets(sheets);
        Assert.NotEmpty(open);
        Assert.Equal(open.Count, open.Select(s => s.Id).Distinct().Count());
    }
}
