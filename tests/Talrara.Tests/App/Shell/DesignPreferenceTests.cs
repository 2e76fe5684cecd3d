/*
 * DesignPreference.Resolve picks a DesignMode from the launch argument, then an environment value,
 * then the saved design if it was actually picked, and otherwise V6. InternalFrom decides the
 * internal switch from a debug flag, a forced flag or an environment word. ForSeam maps Classic to
 * V6 when running live.
 */
using Talrara.App;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.Shell;

public class DesignPreferenceTests
{
    [Theory]
    [InlineData("classic", "v5", DesignMode.V5, true, DesignMode.Classic)]   // the launch word first
    [InlineData(null, " V5 ", DesignMode.Classic, true, DesignMode.V5)]       // then the env var
    [InlineData(null, "نعم", DesignMode.Classic, true, DesignMode.Classic)]    // an unknown env word falls through to the pick
    [InlineData(null, null, DesignMode.V5, true, DesignMode.V5)]              // a pick that was made
    [InlineData(null, null, DesignMode.Classic, false, DesignMode.V6)]        // a default never picked
    [InlineData("الكلاسيكي", null, DesignMode.V6, false, DesignMode.Classic)] // the Arabic label parses
    [InlineData("v6b", null, DesignMode.V5, true, DesignMode.V6)]             // an old alias still lands
    public void Resolve_ArgsThenEnvThenSavedPickThenV6(string? design, string? env, DesignMode saved, bool picked, DesignMode expected)
    {
        // The design word goes through Parse, so its aliases and Arabic label are covered too.
        var fromArgs = design is null ? null : AppHost.Parse(["--design", design]).Design;
        // When DesignPicked is false the saved mode is ignored, even if it is Classic.
        Assert.Equal(expected, DesignPreference.Resolve(fromArgs, env, new DevicePrefs(saved, DesignPicked: picked)));
    }

    [Theory]
    [InlineData(true, null, false, true)]
    [InlineData(false, null, true, true)]
    [InlineData(false, "1", false, true)]
    [InlineData(false, " ON ", false, true)]
    [InlineData(false, "true", false, true)]
    [InlineData(false, "0", false, false)]
    [InlineData(false, "yes", false, false)]
    [InlineData(false, null, false, false)]
    public void InternalFrom_DebugOrForcedOrEnvSwitch(bool debug, string? env, bool forced, bool expected)
    {
        // True when debug or forced is set, or when the trimmed environment word is 1, on or true
        // in any case; 0, yes and null give false.
        Assert.Equal(expected, DesignPreference.InternalFrom(debug, env, forced));
    }

    [Fact]
    public void LiveClassic_RendersAsV6()
    {
        // Live Classic renders as V6, while mock keeps Classic.
        Assert.Equal(DesignMode.V6, DesignPreference.ForSeam(DesignMode.Classic, live: true));
        Assert.Equal(DesignMode.Classic, DesignPreference.ForSeam(DesignMode.Classic, live: false));
    }
}
