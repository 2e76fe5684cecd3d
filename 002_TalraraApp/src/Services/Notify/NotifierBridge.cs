using System.Diagnostics;
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json;
using Talrara.App.Data;

namespace Talrara.App.Services.Notify;

/// <summary>
/// The app's side of the link to the headless notifier (JaltaVia.exe beside the app): it keeps the
/// notifier's <c>notify-token</c> record in the shared DPAPI store, mints a new one when the notifier
/// asks (its <c>Local\JaltaVia.Mint</c> event), drops it at sign-out, and turns the notifier's start
/// at sign-in on and off.
/// </summary>
public static class NotifierBridge
{
    /// <summary>The secret the notifier reads its key from.</summary>
    public const string TokenKey = "notify-token";

    private const string MintEvent = @"Local\JaltaVia.Mint";

    /// <summary>A record closer than this to its expiry is minted again.</summary>
    private static readonly TimeSpan Renew = TimeSpan.FromHours(1);

    private static readonly SemaphoreSlim One = new(1, 1);

    /// <summary>The notifier's executable, installed beside the app.</summary>
    public static string ExePath => Path.Combine(AppContext.BaseDirectory, "JaltaVia.exe");

    public static bool Installed => File.Exists(ExePath);

    /// <summary>Where the talrara: link scheme is registered for the current user.</summary>
    private const string LinkKey = @"Software\Classes\talrara";

    /// <summary>The notifier's store: always DPAPI, whatever store the app itself uses.</summary>
    private static ISecretStore Store() => new DpapiSecretStore();

    /// <summary>The account is leaving this device: the notifier loses its key.</summary>
    public static void SignOut()
    {
        try { Store().Delete(TokenKey); }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or CryptographicException or PlatformNotSupportedException) { }
    }

    /// <summary>Makes sure the notifier holds a key for this account, device and api; mints one when
    /// it has none, another's, or one about to expire. <paramref name="say"/> is the window's voice
    /// for the notifier's replies; nothing is said while minting.</summary>
    public static async Task EnsureAsync(LiveDataClient live, Func<Action<string>?> say)
    {
        ArgumentNullException.ThrowIfNull(live);
        if (!Installed) return;
        try
        {
            var store = Store();
            var device = DeviceIdentity.Of(store);
            var api = AppHost.ApiBaseAddress.AbsoluteUri;
            var held = NotifyTokenRecord.FromJson(store.Read(TokenKey) ?? string.Empty);
            if (held is not null && held.DeviceId == device && held.Api == api
                && held.ExpiresAt - DateTimeOffset.UtcNow > Renew)
                return;
            // A failed mint is not an error to show: the notifier asks again when it needs a key.
            await MintAsync(live, store, device, api).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or CryptographicException or PlatformNotSupportedException) { }
    }

    /// <summary>Answers the notifier's requests for a new key until <paramref name="stop"/>.</summary>
    public static void ListenForMintRequests(LiveDataClient live, CancellationToken stop)
    {
        ArgumentNullException.ThrowIfNull(live);
        EventWaitHandle signal;
        try
        {
            signal = new EventWaitHandle(false, EventResetMode.AutoReset, MintEvent);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or WaitHandleCannotBeOpenedException or PlatformNotSupportedException)
        {
            return;
        }
        var wait = ThreadPool.RegisterWaitForSingleObject(signal, (_, _) =>
        {
            if (stop.IsCancellationRequested) return;
            _ = Task.Run(async () =>
            {
                try
                {
                    var store = Store();
                    await MintAsync(live, store, DeviceIdentity.Of(store), AppHost.ApiBaseAddress.AbsoluteUri).ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or CryptographicException) { }
            });
        }, null, Timeout.Infinite, executeOnlyOnce: false);
        stop.Register(() =>
        {
            wait.Unregister(null);
            signal.Dispose();
        });
    }

    /// <summary>Turns the notifier's start at sign-in on (and starts it now, with a key) or off (and
    /// asks the running one to go).</summary>
    public static async Task SetBackgroundAsync(bool on, LiveDataClient? live)
    {
        if (!OperatingSystem.IsWindows()) throw new PlatformNotSupportedException();
        using (var run = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(NotifierLink.StartupKey))
        {
            if (on) run.SetValue(NotifierLink.StartupValue, "\"" + ExePath + "\"");
            else run.DeleteValue(NotifierLink.StartupValue, throwOnMissingValue: false);
        }
        if (!on)
        {
            NotifierLink.SignalQuit();
            return;
        }
        // The notifier's toasts open talrara: links (activationType "protocol"): the scheme, for this
        // user, opens them in this app, which reads the link from its command line.
        using (var scheme = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(LinkKey))
        using (var command = scheme.CreateSubKey(@"shell\open\command"))
        {
            scheme.SetValue(string.Empty, "URL:Talrara");
            scheme.SetValue("URL Protocol", string.Empty);
            command.SetValue(string.Empty, "\"" + (Environment.ProcessPath ?? Path.Combine(AppContext.BaseDirectory, "Talrara.App.exe")) + "\" \"%1\"");
        }
        if (live is not null) await EnsureAsync(live, () => null).ConfigureAwait(false);
        if (Installed && !NotifierLink.IsRunning())
        {
            try
            {
                using var _ = Process.Start(new ProcessStartInfo(ExePath)
                { UseShellExecute = false, WorkingDirectory = AppContext.BaseDirectory });
            }
            catch (System.ComponentModel.Win32Exception) { }
        }
    }

    /// <summary>One mint at a time, written where the notifier reads it.</summary>
    private static async Task<bool> MintAsync(LiveDataClient live, ISecretStore store, string device, string api)
    {
        await One.WaitAsync().ConfigureAwait(false);
        try
        {
            if (await live.MintNotifyTokenAsync().ConfigureAwait(false) is not { } minted) return false;
            store.Write(TokenKey, JsonSerializer.Serialize(new Dictionary<string, string>
            {
                ["token"] = minted.Token,
                ["expiresAt"] = minted.ExpiresAt.UtcDateTime.ToString("O", CultureInfo.InvariantCulture),
                ["deviceId"] = device,
                ["api"] = api,
            }));
            NotifierLink.SignalWake();
            return true;
        }
        finally
        {
            One.Release();
        }
    }
}
