/*
 * AppHost.Parse turns command-line arguments into a LaunchOptions record. These tests pin its
 * defaults, the field each flag fills, how unknown or malformed values are handled, and the rule
 * that the later of --live and --mock wins. Parse also writes static state, WindowHost.Frame and
 * AppHost.RailOverride. The frame test restores the frame afterwards; the rail test overwrites the
 * override twice and leaves it behind.
 */
using Talrara.App;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.Shell;

public class AppHostParseTests
{
    [Fact]
    public void NoArguments_GiveTheDefaults()
    {
        var o = AppHost.Parse([]);
        // Record equality compares every positional field, so any default that changes fails here.
        // The mock default comes from AppHost.UseMockByDefault.
        Assert.Equal(new LaunchOptions("shell", ScreenStateId.Ready, null, null, AppHost.UseMockByDefault,
            null, null, null, null, null, null, false), o);
    }

    [Fact]
    public void EachValueFlag_LandsInItsField()
    {
        // The role keeps the case it was given, and the width parses as a fractional number.
        var o = AppHost.Parse(["--screen", "boq", "--state", "empty", "--width", "900.5", "--height", "700",
            "--flow", "f2", "--design", "classic", "--route", "/p/x/boq?tab=lines", "--theme", "field",
            "--role", "Pm", "--project", "nahrain"]);
        Assert.Equal("boq", o.ScreenId);
        Assert.Equal(ScreenStateId.Empty, o.State);
        Assert.Equal(900.5, o.Width);
        Assert.Equal(700, o.Height);
        Assert.Equal("f2", o.FlowId);
        Assert.Equal(DesignMode.Classic, o.Design);
        Assert.Equal("/p/x/boq?tab=lines", o.Route);
        Assert.Equal("field", o.Theme);
        Assert.Equal("Pm", o.Role);
        Assert.Equal("nahrain", o.ProjectId);
        // ModeExplicit stays false because neither --live nor --mock appears.
        Assert.False(o.ModeExplicit);
    }

    [Fact]
    public void UnknownScreen_KeepsThePreviousOne_AndIsConsumed()
    {
        // The unknown screen still consumes its value, so --live is read as a flag and the earlier
        // screen stays.
        var o = AppHost.Parse(["--screen", "boq", "--screen", "nowhere", "--live"]);
        Assert.Equal("boq", o.ScreenId);
        Assert.True(o.ModeExplicit);
        Assert.False(o.UseMock);
    }

    [Fact]
    public void UnknownFlow_ClearsAnEarlierFlow()
    {
        // Unlike the screen, an unknown flow resets to null instead of keeping f3.
        Assert.Null(AppHost.Parse(["--flow", "f3", "--flow", "f9"]).FlowId);
    }

    [Fact]
    public void UnknownState_IsReady()
    {
        Assert.Equal(ScreenStateId.Ready, AppHost.Parse(["--state", "broken"]).State);
    }

    [Fact]
    public void BadNumber_IsNotConsumed_SoTheNextFlagStillCounts()
    {
        // Neither bad value is consumed, so --mock after --height still counts; both sizes stay
        // null.
        var o = AppHost.Parse(["--width", "wide", "--height", "--mock"]);
        Assert.Null(o.Width);
        Assert.Null(o.Height);
        Assert.True(o.ModeExplicit);
        Assert.True(o.UseMock);
    }

    [Theory]
    [InlineData(new[] { "--live", "--mock" }, true)]
    [InlineData(new[] { "--mock", "--live" }, false)]
    [InlineData(new[] { "--live" }, false)]
    public void LaterOfLiveAndMock_Wins(string[] args, bool mock)
    {
        var o = AppHost.Parse(args);
        Assert.True(o.ModeExplicit);
        Assert.Equal(mock, o.UseMock);
    }

    [Fact]
    public void Frame_SetsTheDesignCanvas_AndAMalformedOneLeavesIt()
    {
        // Frame is static; the finally block restores it so other tests see the original canvas.
        var before = WindowHost.Frame;
        try
        {
            // An upper-case X separator is accepted.
            AppHost.Parse(["--frame", "1280X800"]);
            Assert.Equal(new Windows.Foundation.Size(1280, 800), WindowHost.Frame);
            // A malformed frame leaves the previous 1280×800 and does not stop later flags from
            // parsing.
            var o = AppHost.Parse(["--frame", "1280by800", "--screen", "ipc"]);
            Assert.Equal(new Windows.Foundation.Size(1280, 800), WindowHost.Frame);
            Assert.Equal("ipc", o.ScreenId);
        }
        finally
        {
            WindowHost.Frame = before;
        }
    }

    [Fact]
    public void Rail_IsARunOnlyOverride()
    {
        // The word open sets the override true and closed sets it false.
        AppHost.Parse(["--rail", "open"]);
        Assert.True(AppHost.RailOverride);
        AppHost.Parse(["--rail", "closed"]);
        Assert.False(AppHost.RailOverride);
    }
}
