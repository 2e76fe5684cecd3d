/*
 * Tests pin the static view-model helpers of the V5 app: home task ranking, certificate spines,
 * banner order, cost-plus drift and import filtering, term validation, approval chains, BOQ column
 * tiers, contract values, sync rows and unit wording. Each test builds plain records, calls one
 * helper and checks its result, so no state is shared and the order in which tests run does not
 * matter.
 */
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
        // The expected order is not by count, since sheet-approve with 3 leads ipc-approve with 5.
        // The result follows the PM role's task order, leaves out export-failed and sync-refused,
        // and stops at four entries.
        var lead = HomeModel.LeadingCounts(RoleKind.Pm, counts);
        Assert.Equal(["sheet-approve", "ipc-approve", "variation-decide", "ipc-certify"], lead.Select(c => c.Kind));
    }

    [Fact]
    public void NextIpcIsTheHighestOpenCertificate()
    {
        var day = new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.Zero);
        // Paid and certified certificates are passed over, so only number 2 is picked; without it
        // nothing qualifies and NextIpc returns null.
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
        // Rejected marks the second spine step Returned, paid leaves every step Done, and for
        // approved the step whose Status is approved is the Current one.
        Assert.Equal(MoneyModel.StepState.Returned, MoneyModel.SpineOf("rejected")[1].State);
        Assert.All(MoneyModel.SpineOf("paid"), s => Assert.Equal(MoneyModel.StepState.Done, s.State));
        var approved = MoneyModel.SpineOf("approved");
        Assert.Equal(MoneyModel.StepState.Current, approved.Single(s => s.Status == "approved").State);
        // AsDeduction flips the sign, so 5 becomes -5.
        Assert.Equal(-5m, MoneyModel.AsDeduction(5m));
    }
}

public class LifecycleModelTests
{
    [Fact]
    public void BannersFollowTheWebsOrderAndTrialHidesRenewal()
    {
        var now = new DateTimeOffset(2026, 3, 1, 9, 0, 0, TimeSpan.Zero);
        // Every optional notice is set on one record, so both the order and the suppression rules
        // can be read from it.
        var id = new IdentityInfo("p1", "سارة", "مالك", "t1")
        {
            Maintenance = new MaintenanceInfo(true, "صيانة"),
            Mfa = new MfaAdvisoryInfo(true, false, false, now.AddDays(5), "فعّل التحقق"),
            Trial = new TrialInfo(now.AddDays(3), 2),
            Renewal = new RenewalInfo(now.AddDays(10), 10),
        };
        // An active trial hides the renewal notice even though Renewal is set.
        Assert.Equal([BannerId.Maintenance, BannerId.Mfa, BannerId.Trial], LifecycleModel.BannerOrder(id, false, null, now));
        // This call both clears Trial and passes true; Maintenance then drops out and Renewal
        // follows MFA.
        Assert.Equal([BannerId.Mfa, BannerId.Renewal], LifecycleModel.BannerOrder(id with { Trial = null }, true, null, now));
        Assert.False(LifecycleModel.RenewAction(false, " أحمد ").CanRenew);
        // The owner name comes back with its surrounding spaces trimmed.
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
        // Drift is the period fee minus the rise in fee to date: 200 - (1200 - 1000) = 0, and 150
        // - 200 = -50.
        var t = new CostStatementTotals(0, 0, 0, 0, 0, 0, feeToDate, prev, period, 0, 0, 0, 0, 0, 0, 0);
        Assert.Equal(drift, CostPlusModel.Drift(t));
    }

    [Fact]
    public void ImportRowsThatLandAreNeitherBlockedNorImported()
    {
        var clean = new CostImportRow(1, "cost", 5000);
        var imported = clean with { ImportedLineNo = 7 };
        var blocked = clean with { Issues = [new CostImportIssue("noDate", true, "x")] };
        // Only the row with no blocking issue and no ImportedLineNo lands, and the row that has a
        // line number reads with the Imported tone.
        Assert.Equal([clean], new[] { clean, imported, blocked }.Where(CostPlusImportModel.Lands));
        Assert.Equal(CostImportTone.Imported, CostPlusImportModel.Tone(imported));
    }
}

public class ProjectMoneyModelTests
{
    [Theory]
    [InlineData("5", "", ProjectMoneyModel.Problem.None, "")]
    [InlineData("5", "1000", ProjectMoneyModel.Problem.LimitOneOf, "retentionLimitAmount")]
    [InlineData("150", "", ProjectMoneyModel.Problem.PctRange, "retentionLimitPct")]
    public void RetentionLimitTakesOneFieldWithinItsBar(string pct, string amount, ProjectMoneyModel.Problem problem, string field)
    {
        // Both fields filled gives LimitOneOf on the amount field, and 150 percent gives PctRange
        // on the percentage field; the field is only checked when the row names one.
        var (p, f) = ProjectMoneyModel.LimitProblem(pct, amount);
        Assert.Equal(problem, p);
        if (field.Length > 0) Assert.Equal(field, f);
    }

    [Fact]
    public void ADurationPastADayCountIsARangeProblemNotACrash()
    {
        var typed = new ProjectMoneyModel.TermsInput("", "", "", "", "", "", "99999999999", "", "", "", "", "", "", "", false);
        // The eleven-digit duration becomes null in the draft rather than throwing, so Changed
        // sees no change from default terms, while DurationProblem still reports DurationRange.
        Assert.Null(ProjectMoneyModel.Draft(typed, new ProjectTerms()).DurationDays);
        Assert.False(ProjectMoneyModel.Changed(typed, new ProjectTerms()));
        Assert.Equal(ProjectMoneyModel.Problem.DurationRange, ProjectMoneyModel.DurationProblem(typed.Duration));
    }
}

public class ChainModelTests
{
    /// <summary>
    /// Index 0 names measure and index 1 check; an index past the steps, or a path without the
    /// exact steps prefix, gives two nulls.
    /// </summary>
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
        // Switching u1 on twice leaves a single seat, and false as the last argument removes it. A
        // step with all three lists empty counts as following the office.
        var on = ChainModel.Toggle(ChainModel.Toggle(step, "u1", true, true), "u1", true, true);
        Assert.Equal(["u1"], on.UserIds);
        Assert.Empty(ChainModel.Toggle(on, "u1", true, false).UserIds);
        Assert.True(ChainModel.FollowsOffice([step]));
    }
}

public class BoqLayoutTests
{
    [Fact]
    public void ATierIsOneInstanceAndNarrowTablesDropColumns()
    {
        var wide = BoqLayout.For(1400, 84);
        // Widths 1400 and 1300 share a tier and get the same list instance.
        Assert.Same(wide, BoqLayout.For(1300, 84));
        Assert.Contains(wide, s => s.Col == BoqLayout.Col.Tape);
        var narrow = BoqLayout.For(600, 84);
        Assert.NotSame(wide, narrow);
        // The 600 tier drops Tape, Variation and Rate and keeps exactly one star-sized column.
        Assert.DoesNotContain(narrow, s => s.Col is BoqLayout.Col.Tape or BoqLayout.Col.Variation or BoqLayout.Col.Rate);
        Assert.Equal(1, narrow.Count(s => s.Star > 0));
    }
}

public class ContractValuesTests
{
    [Fact]
    public void EnteredValueShowsWithItsGapOnceTheBoqHoldsValue()
    {
        var day = new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.Zero);
        // The gap is the entered value minus the BOQ value, 1000 - 900 = 100, unless an explicit
        // ValueGap such as 50 is set.
        var totals = new BoqTotals(900, 0, 900, 0, day) { EnteredValue = 1000 };
        Assert.True(ContractValues.ShowsEntered(totals));
        Assert.Equal(100m, ContractValues.Gap(totals));
        Assert.Equal(50m, ContractValues.Gap(totals with { ValueGap = 50 }));
        var project = new ProjectSummary("p1", "مدرسة", "C-1", null, null, "active", 1000, "مدير مشروع", 0);
        // The typed 1000 shows until a BoqValue of 900 exists; then the BOQ figure is shown and
        // the typed one counts as entered.
        Assert.Equal(1000m, ContractValues.Shown(project));
        Assert.Equal(900m, ContractValues.Shown(project with { BoqValue = 900 }));
        Assert.True(ContractValues.TypedIsEntered(project with { BoqValue = 900 }));
    }
}

public class StatusCountsTests
{
    [Fact]
    public void ZeroCountsAreNoLine()
    {
        var sync = new SyncSummary("online", 2, 0, 0, 1, 0, null, null, true, null);
        // Only the non-zero counts, 2 and 1, make rows, keyed pending and conflict.
        Assert.Equal(["shell:status.pending", "shell:status.conflict"], StatusCounts.Rows(sync).Select(r => r.Key));
    }
}

public class UnitWordsTests
{
    [Fact]
    public void CertificateLinesTakeTheBoqsUnitWordingAndTypedUnitsTheirBase()
    {
        var line = new IpcLine("1.1", "خرسانة", "م³", 0, 1, 1, 10, 10);
        var boq = new BoqLine("1.1", "خرسانة", "م³", 1, 0, 1, 0, 10, 10) { UnitLabel = "م3 مسلح" };
        // Lines match by code, and the certificate line takes the BOQ line's UnitLabel unless it
        // carries its own; Base maps a typed unit to its base wording.
        Assert.Equal("م3 مسلح", UnitWords.Relabel([line], [boq])[0].UnitText);
        Assert.Equal("يدوي", UnitWords.Relabel([line with { UnitLabel = "يدوي" }], [boq])[0].UnitText);
        Assert.Equal("م³", UnitWords.Base("m3"));
        Assert.Equal("عدد", UnitWords.Base("مقطوعية"));
    }
}
