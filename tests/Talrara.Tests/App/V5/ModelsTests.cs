using Talrara.App.Data;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.V5;

public class HomeModelTests
{
    [Fact]
    public void LeadingCountsPutTheRolesFirstTasksFirstAndKeepFour()
    {
        WorkCount[] counts =
        [
            new("export-failed", 1), new("sheet-approve", 3), new("ipc-certify", 2),
            new("sync-refused", 1), new("variation-decide", 4), new("ipc-approve", 5),
        ];
        var lead = HomeModel.LeadingCounts(RoleKind.Pm, counts);
        Assert.Equal(["sheet-approve", "ipc-approve", "variation-decide", "ipc-certify"], lead.Select(c => c.Kind));
    }

    [Fact]
    public void NextIpcIsTheHighestOpenCertificate()
    {
        var day = new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.Zero);
        IpcSummary[] ipcs = [new(1, day, day, 10, "paid"), new(2, day, day, 10, "submitted"), new(3, day, day, 10, "certified")];
        Assert.Equal(2, HomeModel.NextIpc(ipcs)?.No);
        Assert.Null(HomeModel.NextIpc([ipcs[0], ipcs[2]]));
    }
}

public class MoneyModelTests
{
    [Fact]
    public void SpineShowsWhereACertificateStands()
    {
        Assert.Equal(MoneyModel.StepState.Returned, MoneyModel.SpineOf("rejected")[1].State);
        Assert.All(MoneyModel.SpineOf("paid"), s => Assert.Equal(MoneyModel.StepState.Done, s.State));
        var approved = MoneyModel.SpineOf("approved");
        Assert.Equal(MoneyModel.StepState.Current, approved.Single(s => s.Status == "approved").State);
        Assert.Equal(-5m, MoneyModel.AsDeduction(5m));
    }
}

public class LifecycleModelTests
{
    [Fact]
    public void BannersFollowTheWebsOrderAndTrialHidesRenewal()
    {
        var now = new DateTimeOffset(2026, 3, 1, 9, 0, 0, TimeSpan.Zero);
        var id = new IdentityInfo("p1", "سارة", "مالك", "t1")
        {
            Maintenance = new MaintenanceInfo(true, "صيانة"),
            Mfa = new MfaAdvisoryInfo(true, false, false, now.AddDays(5), "فعّل التحقق"),
            Trial = new TrialInfo(now.AddDays(3), 2),
            Renewal = new RenewalInfo(now.AddDays(10), 10),
        };
        Assert.Equal([BannerId.Maintenance, BannerId.Mfa, BannerId.Trial], LifecycleModel.BannerOrder(id, false, null, now));
        Assert.Equal([BannerId.Mfa, BannerId.Renewal], LifecycleModel.BannerOrder(id with { Trial = null }, true, null, now));
        Assert.False(LifecycleModel.RenewAction(false, " أحمد ").CanRenew);
        Assert.Equal("أحمد", LifecycleModel.RenewAction(false, " أحمد ").OwnerName);
    }
}

public class CostPlusModelTests
{
    [Theory]
    [InlineData(1200, 1000, 200, 0)]
    [InlineData(1200, 1000, 150, -50)]
    public void DriftIsThePeriodFeeAgainstTheFeesMovement(decimal feeToDate, decimal prev, decimal period, decimal drift)
    {
        var t = new CostStatementTotals(0, 0, 0, 0, 0, 0, feeToDate, prev, period, 0, 0, 0, 0, 0, 0, 0);
        Assert.Equal(drift, CostPlusModel.Drift(t));
    }

    [Fact]
    public void ImportRowsThatLandAreNeitherBlockedNorImported()
    {
        var clean = new CostImportRow(1, "cost", 5000);
        var imported = clean with { ImportedLineNo = 7 };
        var blocked = clean with { Issues = [new CostImportIssue("noDate", true, "x")] };
        Assert.Equal([clean], new[] { clean, imported, blocked }.Where(CostPlusImportModel.Lands));
        Assert.Equal(CostImportTone.Imported, CostPlusImportModel.Tone(imported));
    }
}

public class R6MoneyModelTests
{
    [Theory]
    [InlineData("5", "", R6MoneyModel.Problem.None, "")]
    [InlineData("5", "1000", R6MoneyModel.Problem.LimitOneOf, "retentionLimitAmount")]
    [InlineData("150", "", R6MoneyModel.Problem.PctRange, "retentionLimitPct")]
    public void RetentionLimitTakesOneFieldWithinItsBar(string pct, string amount, R6MoneyModel.Problem problem, string field)
    {
        var (p, f) = R6MoneyModel.LimitProblem(pct, amount);
        Assert.Equal(problem, p);
        if (field.Length > 0) Assert.Equal(field, f);
    }
}

public class ChainModelTests
{
    [Theory]
    [InlineData("steps.1.roles", "check", "roles")]
    [InlineData("steps.0", "measure", null)]
    [InlineData("steps.9", null, null)]
    [InlineData("xsteps.0", null, null)]
    public void RefusalSpotNamesTheStep(string field, string? step, string? slot)
        => Assert.Equal((step, slot), ChainModel.RefusalSpot(field));

    [Fact]
    public void ToggleSeatsOnceAndRemoves()
    {
        var step = new ProjectChainStep("check", [], [], []);
        var on = ChainModel.Toggle(ChainModel.Toggle(step, "u1", true, true), "u1", true, true);
        Assert.Equal(["u1"], on.UserIds);
        Assert.Empty(ChainModel.Toggle(on, "u1", true, false).UserIds);
        Assert.True(ChainModel.FollowsOffice([step]));
    }
}
