using Talrara.App.Data;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.V5;

public class BillingModelTests
{
    [Theory]
    [InlineData("https://talrara.example/problems/project-allowance-reached", "project-allowance-reached")]
    [InlineData("project-allowance-reached", "project-allowance-reached")]
    [InlineData("  ", null)]
    public void ProblemSlugIsTheTypesLastSegment(string type, string? slug) => Assert.Equal(slug, BillingModel.ProblemSlug(type));

    [Fact]
    public void AllowanceRefusalIsKnownByItsSlug()
    {
        Assert.True(BillingModel.IsRefusal(new ReadError("t", "x", false) { Ref = "project-allowance-reached" }));
        Assert.False(BillingModel.IsRefusal(new ReadError("t", "x", false) { Ref = "other" }));
        Assert.True(BillingModel.IsHeldForAllowance("project-allowance-reached"));
    }

    [Fact]
    public void OfficeSectionsShowOnlyToAdminsAndBillingUnlessRefused()
    {
        static IEnumerable<string> Keys(SettingsAccess a, string cur) => BillingModel.VisibleGroups(a, cur).SelectMany(g => g.Sections).Select(s => s.Key);
        Assert.DoesNotContain("members", Keys(new SettingsAccess(false, false), "profile"));
        Assert.DoesNotContain("billing", Keys(new SettingsAccess(false, false), "profile"));
        Assert.Contains("members", Keys(new SettingsAccess(true, null), "profile"));
        Assert.Contains("billing", Keys(new SettingsAccess(false, null), "profile"));
        // The section on screen stays listed.
        Assert.Contains("members", Keys(new SettingsAccess(false, false), "members"));
        Assert.Equal("profile", BillingModel.Canonical("nowhere"));
        Assert.Equal("chain", BillingModel.Canonical("Chain"));
    }

    [Fact]
    public void AllowanceFillAndRefusal()
    {
        var full = new ProjectAllowanceInfo(3, 3, 3, 0, 0, 0, 0, false, false);
        var open = new ProjectAllowanceInfo(1, 4, 4, 0, 0, 0, 0, false, false);
        var unlimited = new ProjectAllowanceInfo(9, null, 0, 0, 0, 0, 0, true, false);
        Assert.True(BillingModel.RefusesCreate(full));
        Assert.False(BillingModel.RefusesCreate(open));
        Assert.Equal(0.25, BillingModel.Fill(open));
        Assert.Null(BillingModel.Fill(unlimited));
    }

    [Theory]
    [InlineData(null, true)]
    [InlineData("member", false)]
    public async Task TheDemoOwnerIsKnownByTheCopysOwnWords(string? flags, bool admin)
    {
        // The copy as the app loads it: beside the binaries, else the repo's.
        string dir = Path.Combine(AppContext.BaseDirectory, "Strings", "v5");
        for (var up = new DirectoryInfo(AppContext.BaseDirectory); !File.Exists(Path.Combine(dir, "billing.ar.json")) && up is not null; up = up.Parent)
            dir = Path.Combine(up.FullName, "002_TalraraApp", "Strings", "v5");
        var copy = V5Copy.Load(dir);
        var me = (await new MockLifecycleClient(flags ?? string.Empty).MeAsync()).Value;
        Assert.Equal(admin, BillingModel.AccessOf(me, null, copy.T("billing:roles.owner"), copy.T("billing:roles.admin")).OfficeAdmin);
        Assert.Equal(admin, LifecycleModel.IsOwnerWord(me!.Role, copy.T("notices:ownerWord")));
    }
}
