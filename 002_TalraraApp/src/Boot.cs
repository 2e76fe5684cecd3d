using Talrara.App.Services;
using Talrara.App.V5;

namespace Talrara.App;

/// <summary>Where a window starts.</summary>
public enum BootPath { SignIn, Mock, Live, BidiSample }

/// <summary>
/// The boot decision, apart from the window it drives: an explicit launch mode beats the remembered
/// one; mock starts the demo data (or the bidi sample when asked for); live needs a stored session;
/// anything else, a first run included, is sign-in.
/// </summary>
public static class Boot
{
    /// <summary>"mock", "live", or the remembered mode (null after a sign-out or on a first run).</summary>
    public static string? Mode(LaunchOptions options, DevicePrefs prefs)
    {
        ArgumentNullException.ThrowIfNull(options);
        ArgumentNullException.ThrowIfNull(prefs);
        return options.ModeExplicit ? (options.UseMock ? "mock" : "live") : prefs.Mode;
    }

    public static BootPath Decide(LaunchOptions options, DevicePrefs prefs, bool signedIn, Func<bool, bool> bidiSampleRequested)
    {
        ArgumentNullException.ThrowIfNull(bidiSampleRequested);
        var mode = Mode(options, prefs);
        if (mode == "mock" && bidiSampleRequested(options.ModeExplicit && options.UseMock)) return BootPath.BidiSample;
        if (mode == "mock") return BootPath.Mock;
        // A remembered "live" without a stored session still goes to sign-in.
        if (mode == "live" && signedIn) return BootPath.Live;
        return BootPath.SignIn;
    }

    /// <summary>The copy key sign-in explains an ended session with: a stale session says so, any
    /// other end is the plain expiry.</summary>
    public static string ExpiredNoticeKey(SessionEnd end)
        => end == SessionEnd.Stale ? "shell:r13.session.staleEnded" : "shell:auth.expired";
}
