using System.IO;

namespace Talrara.App.Services.Notify;

/// <summary>
/// The whole of the link to the notifier process.
/// </summary>
public static class NotifierLink
{
    /// <summary>
    /// Has Talrara any reason to think the notifier is open - it says only that, and proves nothing,
    /// because a process whose mutex outlived it blocks the next start as surely as a live one would.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public static bool IsRunning()
    {
        try
        {
            // Only whether the mutex exists is asked; the handle is let go at once and nothing is
            // waited on or owned.
            if (System.Threading.Mutex.TryOpenExisting("Local\\JaltaVia", out var m)) { m.Dispose(); return true; }
        }
        catch (UnauthorizedAccessException)
        {
            // A mutex someone else owns still exists, and we could not say so by opening it.
            return true;
        }

        // No mutex of that name means no notifier, as far as this check can tell.
        return false;
    }

    /// <summary>Asks it to go - true when there was something to tell.</summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public static bool SignalQuit() => Signal("Local\\JaltaVia.Quit");

    /// <summary>
    /// Sets the notifier's mint event - true when there was something to tell.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public static bool RequestMint() => Signal("Local\\JaltaVia.Mint");

    /// <summary>Tells it a new key was written, so it stops waiting out its token watch.</summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public static bool SignalWake() => Signal("Local\\JaltaVia.Wake");

    /// <summary>The per-user Run entry that starts the notifier at sign-in.</summary>
    public const string StartupKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

    /// <summary>The entry's name, under <see cref="StartupKey"/> and under Windows' own approval list.</summary>
    public const string StartupValue = "JaltaVia";

    /// <summary>
    /// Whether the notifier starts at sign-in: NotInstalled without a Run entry, BlockedByWindows
    /// when the user or a policy switched the entry off in Windows' startup settings, else On.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public static NotifierStartup Startup()
    {
        using var run = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StartupKey);
        if (run?.GetValue(StartupValue) is not string { Length: > 0 })
            return NotifierStartup.NotInstalled;
        // Windows keeps its switch beside the entry; an odd first byte means switched off.
        using var approved = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
            @"Software\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\Run");
        return approved?.GetValue(StartupValue) is byte[] { Length: > 0 } state && (state[0] & 1) != 0
            ? NotifierStartup.BlockedByWindows
            : NotifierStartup.On;
    }

    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    private static bool Signal(string name)
    {
        try
        {
            // The handle is disposed on leaving the block, whether Set succeeds or not.
            if (System.Threading.EventWaitHandle.TryOpenExisting(name, out var e)) { using var _ = e; return e.Set(); }
        }
        catch (Exception x) when (x is UnauthorizedAccessException or IOException)
        {
            // Nobody is listening.
        }

        return false;
    }
}
