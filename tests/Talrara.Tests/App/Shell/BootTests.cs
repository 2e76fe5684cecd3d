/*
 * Boot.Decide chooses a BootPath from the launch flags, the mode remembered in DevicePrefs,
 * whether a session is signed in, and a sample callback. An explicit flag beats the remembered
 * mode; a live choice needs a session or goes to sign-in; no remembered mode means sign-in even
 * with a session. The callback is consulted only when the result would be Mock.
 */
using Talrara.App;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.Shell;

public class BootTests
{
    /// <summary>
    /// This sample never diverts, so mock choices stay Mock.
    /// </summary>
    private static readonly Func<bool, bool> NoSample = _ => false;

    private static LaunchOptions Args(params string[] args) => AppHost.Parse(args);

    [Theory]
    // explicit flag, whatever is remembered
    [InlineData(new[] { "--mock" }, "live", true, BootPath.Mock)]
    [InlineData(new[] { "--live" }, "mock", true, BootPath.Live)]
    [InlineData(new[] { "--live" }, "mock", false, BootPath.SignIn)]
    // remembered mode
    [InlineData(new string[0], "mock", false, BootPath.Mock)]
    [InlineData(new string[0], "live", true, BootPath.Live)]
    [InlineData(new string[0], "live", false, BootPath.SignIn)]
    // first run or after sign-out: sign-in, not mock, even with a stored session
    [InlineData(new string[0], null, true, BootPath.SignIn)]
    public void Decide_FollowsFlagThenMemoryThenSession(string[] args, string? remembered, bool signedIn, BootPath expected)
    {
        Assert.Equal(expected, Boot.Decide(Args(args), new DevicePrefs(Mode: remembered), signedIn, NoSample));
    }

    [Fact]
    public void BidiSample_IsAskedOnlyOnMock_AndToldWhetherMockWasExplicit()
    {
        var asked = new List<bool>();
        // Records the flag it is handed and diverts only when mock was explicit.
        bool Sample(bool explicitMock) { asked.Add(explicitMock); return explicitMock; }

        Assert.Equal(BootPath.BidiSample, Boot.Decide(Args("--mock"), new DevicePrefs(), false, Sample));
        Assert.Equal(BootPath.Mock, Boot.Decide(Args(), new DevicePrefs(Mode: "mock"), false, Sample));
        Assert.Equal(BootPath.Live, Boot.Decide(Args("--live"), new DevicePrefs(), true, Sample));
        // One call with true for --mock, one with false for the remembered mock, and no call on
        // the live path.
        Assert.Equal(new[] { true, false }, asked);
    }
}
