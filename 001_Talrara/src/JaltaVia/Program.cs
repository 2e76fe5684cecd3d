/*
 * Runs a single-instance background notifier with a tray host. With flags, it instead signals a
 * running copy to quit, or shows two sample toasts as a self-test. Main loads the embedded string
 * catalogue, registers the toast identity and then takes a named mutex, so a second launch exits
 * at once. The notifier loop runs on the thread pool while the host's message loop blocks the main
 * thread. Named quit and wake events, network changes and host resumes feed into the host or
 * service, and once the host loop returns the notifier loop is cancelled and given up to three
 * seconds to end.
 */
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Text.Json;
using Talrara.App.Services;
using Talrara.App.Services.Notify;
using Talrara.App.V5;

namespace JaltaVia;

internal static class Program
{
    /// <summary>
    /// A per-user file under local application data; NotifyCursor receives this path.
    /// </summary>
    private static string CursorPath { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "Talrara",
        "notifier.json");

    [STAThread]
    private static int Main(string[] args)
    {
        // Checked before catalogue loading and toast registration, so quitting needs neither
        // embedded resources nor the registry.
        if (args.Contains("--quit"))
        {
            return Quit();
        }
        var baseDir = AppContext.BaseDirectory;
        // Throws InvalidOperationException when a resource is missing, which ends the process
        // before any mutex is taken.
        var copy = Catalogue.Load();
        var t = new Words(copy.T);
        // Set BEFORE creating any window or notifier. Windows registers the toast
        // under a `SOFTWARE\Classes\AppUserModelId\{AUMID}` key that inherits
        // `DisplayName` and `IconUri` — but only if that key exists before the
        // first toast is shown. Without it, toasts still appear (the Setting is
        // Enabled) yet show an empty app name and a blank icon.
        Native.SetCurrentProcessExplicitAppUserModelID("Talrara.Windows");
        Toasts.EnsureAumid(t("shell:brand.name"), IconPath(baseDir));
        // Runs after the AUMID setup so its toasts carry the brand, but before the mutex, so it
        // also works while a notifier instance is running.
        if (args.Contains("--selftest-toast"))
        {
            return SelfTest(t, args);
        }
        // The Local\ prefix scopes the mutex to the session; when another process already holds
        // the name, first is false and this launch exits with 0.
        using var single = new Mutex(initiallyOwned: true, @"Local\JaltaVia", out var first);
        if (!first)
        {
            return 0;
        }
        // Auto-reset named events let another process, such as a --quit launch, signal this
        // instance; each Set releases one waiter.
        using var quit = new EventWaitHandle(false, EventResetMode.AutoReset, @"Local\JaltaVia.Quit");
        using var wake = new EventWaitHandle(false, EventResetMode.AutoReset, @"Local\JaltaVia.Wake");
        var secrets = new DpapiSecretStore();
        var tokenPath = secrets.PathFor("notify-token");
        string Version()
            => typeof(Program).Assembly.GetName().Version?.ToString(3) ?? "0";
        // The token-time delegate returns the token file's last write time, or null when the file
        // is absent.
        using var service = new NotifierService(
            secrets,
            () => File.Exists(tokenPath) ? File.GetLastWriteTimeUtc(tokenPath) : null,
            new NotifyCursor(CursorPath),
            t,
            plan => Toasts.Show(plan, t("notify:open")),
            "JaltaVia/" + Version());
        // The tray text delegate is evaluated on each call, so it reflects the current Connected
        // state; --no-tray turns the tray off.
        using var host = new HostWindow(
            Label(),
            () => (t("shell:notifier.trayOpen"), LiveLabel(), t("shell:notifier.trayStop")),
            Enabled: !args.Contains("--no-tray"));
        service.StateChanged += _ => host.SetTip(Label());
        host.Open += () => OpenApp(baseDir);
        host.Stopping += host.Close;
        host.Resumed += service.Nudge;
        NetworkChange.NetworkAvailabilityChanged += (_, e) =>
        {
            if (e.IsAvailable)
            {
                service.Nudge();
            }
        };
        NetworkChange.NetworkAddressChanged += (_, _) => service.Nudge();
        // The quit wait runs once, since executeOnlyOnce is true; the wake wait stays registered
        // and fires on every signal.
        var quitter = ThreadPool.RegisterWaitForSingleObject(quit, (_, _) => host.Close(), null, Timeout.Infinite, true);
        var waker = ThreadPool.RegisterWaitForSingleObject(wake, (_, _) => service.Wake(), null, Timeout.Infinite, false);
        using var cts = new CancellationTokenSource();
        var loop = Task.Run(() => service.RunAsync(cts.Token));
        // Blocks until the host closes, through Stopping or the quit event.
        host.Run();
        cts.Cancel();
        try
        {
            // Waits at most three seconds; a faulted or cancelled loop throws AggregateException,
            // which is ignored so shutdown still unregisters the waits.
            loop.Wait(TimeSpan.FromSeconds(3));
        }
        catch (AggregateException)
        {
        }
        quitter.Unregister(null);
        waker.Unregister(null);
        return 0;

        // For example brand + " · " + the live or offline word.
        string Label()
            => t("shell:brand.name") + " · " + LiveLabel();

        string LiveLabel()
            => t(service.Connected ? "notify:live" : "notify:offline");
    }

    private static int Quit()
    {
        if (!NotifierLink.SignalQuit())
        {
            return 0;
        }
        // Polls 50 times at 100 ms, about five seconds; returns 0 when nothing was signalled or
        // the instance stopped, and 1 when it is still running.
        for (var i = 0; i < 50; i++)
        {
            if (!NotifierLink.IsRunning())
            {
                return 0;
            }
            Thread.Sleep(100);
        }
        return 1;
    }

    private static void OpenApp(string baseDir)
    {
        var exe = Path.Combine(baseDir, "Talrara.App.exe");
        if (!File.Exists(exe))
        {
            return;
        }
        try
        {
            using var child = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(
                exe, "talrara://home")
            { UseShellExecute = false, WorkingDirectory = baseDir });
        }
        catch (System.ComponentModel.Win32Exception)
        {
        }
        catch (InvalidOperationException)
        {
        }
    }

    private static string? IconPath(string baseDir)
    {
        var path = Path.Combine(baseDir, "Assets", "Square44x44Logo.png");
        // A null path makes EnsureAumid skip setting the icon.
        return File.Exists(path) ? path : null;
    }

    private static int SelfTest(Words t, string[] args)
    {
        var now = DateTimeOffset.UtcNow;
        // Builds two sample payloads with round-trip "O" timestamps taken from the same now value.
        var weather = "{\"id\":\"selftest-weather\",\"seq\":1,\"kind\":\"weather-rain\",\"ref\":\"baghdad\",\"alert\":true,\"at\":\""
            + now.ToString("O", CultureInfo.InvariantCulture)
            + "\",\"target\":{\"type\":\"onset\",\"source\":\"met.no\",\"place\":\"baghdad\",\"pin\":false,\"onsetAt\":\""
            + now.AddHours(1).ToString("O", CultureInfo.InvariantCulture)
            + "\",\"validUntil\":\""
            + now.AddHours(1).ToString("O", CultureInfo.InvariantCulture)
            + "\",\"count\":2,\"thunder\":true}}";
        var ipc = "{\"id\":\"selftest-ipc\",\"seq\":2,\"kind\":\"ipc-certified\",\"ref\":\"7\",\"alert\":true,\"at\":\""
            + now.ToString("O", CultureInfo.InvariantCulture)
            + "\",\"projectId\":\"p-selftest\",\"target\":{\"screen\":\"ipc\",\"projectId\":\"p-selftest\",\"no\":7}}";
        var wanted = 0;
        foreach (var json in new[] { weather, ipc })
        {
            using var doc = JsonDocument.Parse(json);
            var plan = NotifierPolicy.Plan(doc.RootElement, now, t);
            // Counts only payloads the policy planned and the shell accepted.
            if (plan is not null && Toasts.Show(plan, t("notify:open")))
            {
                wanted++;
            }
        }
        // A toast reaches the Action Centre history only a moment after Show
        // returns, so wait before asking how many are there.
        Thread.Sleep(1500);
        var (setting, inCentre) = Toasts.Probe();
        var verdict = "shown=" + wanted + " setting=" + setting + " inCentre=" + inCentre;
        try
        {
            // The verdict goes to a temp file and stdout; an IOException skips both.
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "jaltavia-selftest.txt"), verdict);
            Console.Out.WriteLine(verdict);
        }
        catch (IOException)
        {
        }
        if (args.Contains("--clear"))
        {
            Toasts.ClearSelfTest();
        }
        // Returns 0 only when both toasts were shown and at least two are in the Centre; a Probe
        // error reports -1 and fails the test.
        return wanted == 2 && inCentre >= 2 ? 0 : 2;
    }
}

internal static class Catalogue
{
    public static V5Copy Load()
    {
        var asm = typeof(Catalogue).Assembly;
        // Passes the three embedded catalogues to V5Copy.Parse under the names notify, closeout
        // and shell.
        return V5Copy.Parse(
        [
            ("notify", Read("notify.ar.json")),
            ("closeout", Read("closeout.ar.json")),
            ("shell", Read("shell.ar.json")),
        ]);

        string Read(string name)
        {
            using var stream = asm.GetManifestResourceStream(name)
                ?? throw new InvalidOperationException("missing resource " + name);
            using var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }
    }
}
