using System.ComponentModel;
using System.IO;
using System.Security;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;
using Talrara.App.Services.Notify;
using Microsoft.Win32;

namespace JaltaVia;

internal static class Toasts
{
    /// <summary>Registers `Talrara.Windows` as a toast app with its display name and
    /// icon before any window or notifier runs.
    ///
    /// A toast is attributed to its app through
    /// <c>SOFTWARE\Classes\AppUserModelId\&lt;id&gt;</c>, and the app name / icon are
    /// read from that key at show time. Values already present are kept. It must
    /// run before the first `ToastNotificationManager.CreateToastNotifier` call,
    /// which is why Program.cs calls it immediately after
    /// `SetCurrentProcessExplicitAppUserModelID`.
    ///
    /// Best-effort: an unwritable key only loses the brand, and must never stop
    /// the Notifier or the self-test.</summary>
    public static void EnsureAumid(string display, string? icon)
    {
        try
        {
            using var key = Registry.CurrentUser.CreateSubKey(@"Software\Classes\AppUserModelId\Talrara.Windows");
            // Only empty or absent values are written, so a name or icon set by an installer or an
            // earlier run is never overwritten.
            if ((key.GetValue("DisplayName") as string) is not { Length: > 0 })
            {
                key.SetValue("DisplayName", display, RegistryValueKind.String);
            }
            // The icon path is stored only when the file still exists, so the key never points at
            // a missing image.
            if ((key.GetValue("IconUri") as string) is not { Length: > 0 }
                && icon is not null && File.Exists(icon))
            {
                key.SetValue("IconUri", icon, RegistryValueKind.String);
            }
        }
        catch (Exception exception) when (exception is UnauthorizedAccessException or IOException or SecurityException)
        {
        }
    }

    public static void ClearSelfTest()
    {
        try
        {
            // The tags and groups here must match those the self-test plans produce, or Remove
            // clears nothing; failures are ignored.
            ToastNotificationManager.History.Remove("selftest-weather", "weather", "Talrara.Windows");
            ToastNotificationManager.History.Remove("selftest-ipc", "notify", "Talrara.Windows");
        }
        catch (Exception)
        {
        }
    }

    /// <summary>Diagnostic only: the system's toast setting for the AUMID, and
    /// how many of our toasts are in the Action Centre history. This is what the
    /// self-test reports.</summary>
    public static (string Setting, int InCentre) Probe()
    {
        try
        {
            var setting = ToastNotificationManager.CreateToastNotifier("Talrara.Windows").Setting;
            var inCentre = ToastNotificationManager.History.GetHistory("Talrara.Windows").Count;
            return (setting.ToString(), inCentre);
        }
        catch (Exception probe)
        {
            // On failure the count is -1, so the self-test's check of at least two in the Centre
            // fails.
            return ("error " + probe.GetType().Name + " 0x" + probe.HResult.ToString("X8", System.Globalization.CultureInfo.InvariantCulture), -1);
        }
    }

    /// <returns><c>true</c> when the shell accepted the toast.</returns>
    public static bool Show(ToastPlan plan, string open)
    {
        try
        {
            var document = new XmlDocument();
            document.LoadXml(NotifierPolicy.Xml(plan, open));
            var toast = new ToastNotification(document)
            {
                // Windows replaces an existing toast with the same Tag+Group, so
                // the single Centre entry is updated rather than stacking.
                Tag = plan.Tag,
                Group = plan.Group,
            };
            // Without an expiry from the plan, the toast keeps the system's default lifetime.
            if (plan.Expires is { } expires)
            {
                toast.ExpirationTime = expires;
            }
            ToastNotificationManager.CreateToastNotifier("Talrara.Windows").Show(toast);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
