using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using Windows.Foundation;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Talrara.App.Data;
using Talrara.App.Pages;
using Windows.Graphics;
using Talrara.App.Services;
using Talrara.App.V5;
using Talrara.Design;

namespace Talrara.App;

public static class AppHost
{
    public const string ApiUrlSetting = "TALRARA_API_URL";

    // Mock is the build-time default, not a runtime flag. A runtime-flag default
    // is the exact configuration in which a TestFlight build shows fixture
    // tenders to a real contractor. The shell reaches Live data only after a
    // person has signed in.
    public const bool UseMockByDefault = true;

    /// <summary>
    /// Headless state choice: <c>--screen boq --state empty</c>. ScreenState.Empty is
    /// how each surface is asserted on an empty tenant without a schema primitive.
    ///
    /// <c>--width</c> pins the content width: the composed flow's step rail appears
    /// at ≥900px and a headless golden needs a deterministic pixel width, which
    /// maximized size does not guarantee. Mock mode is the default; <c>--live</c> selects
    /// Live data. <c>--flow</c> starts the in-app flow.
    /// </summary>
    public static LaunchOptions Parse(IReadOnlyList<string> args)
    {
        string screenId = "shell";
        var variant = ScreenStateId.Ready;
        double? width = null;
        string? flowId = null;
        // headlessLive stays false unless --live or --mock is given, so callers can tell an
        // explicit data choice from the build default. When both flags appear, the later one wins.
        bool mock = UseMockByDefault, headlessLive = false;
        DesignMode? design = null;
        string? route = null, theme = null, role = null; double? height = null;
        string? project = null;
        // A null args list skips the loop and returns all defaults.
        for (int i = 0; args is not null && i < args.Count; i++)
        {
            var arg = args[i];
            // On the last argument next is null, so every value-taking flag there matches no case
            // and is ignored.
            string? next = i + 1 < args.Count ? args[i + 1] : null;
            switch (arg)
            {
                case "--screen" when next is not null:
                    // An unknown screen id keeps the previous value but still consumes the
                    // argument.
                    screenId = StateManifests.All.ContainsKey(next) ? next : screenId; i++; break;
                case "--state" when next is not null:
                    variant = StateManifests.ParseState(next); i++; break;
                // If the number fails to parse, the case does not match and i is not advanced. The
                // bad value is then read as an argument of its own.
                case "--width" when next is not null && double.TryParse(
                    next, NumberStyles.Float, CultureInfo.InvariantCulture, out var w):
                    width = w; i++; break;
                case "--flow" when next is not null:
                    // Unlike --screen, an unknown flow id clears any earlier --flow to null.
                    flowId = FlowDefs.All.ContainsKey(next) ? next : null; i++; break;
                case "--design" when next is not null:
                    design = DesignPreference.ParseMode(next); i++; break;
                case "--route" when next is not null:
                    route = next; i++; break;
                case "--theme" when next is not null:
                    theme = next; i++; break;
                case "--role" when next is not null:
                    role = next; i++; break;
                case "--height" when next is not null
                    && double.TryParse(next, NumberStyles.Float, CultureInfo.InvariantCulture, out var h):
                    height = h; i++; break;
                case "--frame" when next is not null:
                    // Lowercasing lets "1280X800" split like "1280x800". A malformed frame leaves
                    // WindowHost.Frame untouched but still consumes the argument.
                    var parts = next.ToLowerInvariant().Split('x');
                    if (parts.Length == 2
                        && double.TryParse(parts[0], CultureInfo.InvariantCulture, out var fw)
                        && double.TryParse(parts[1], CultureInfo.InvariantCulture, out var fh))
                        WindowHost.Frame = new Windows.Foundation.Size(fw, fh);
                    i++; break;
                case "--rail" when next is not null:
                    // test/golden drift: the shell's rail default is state (closed),
                    // the canonical captures were taken with it open;
                    // An explicit launch knob, not a hidden heuristic.
                    RailOverride = next.Equals("open", StringComparison.OrdinalIgnoreCase);
                    i++; break;
                case "--live":
                    mock = false; headlessLive = true; break;
                case "--mock":
                    mock = true; headlessLive = true; break;
                case "--project" when next is not null:
                    project = next; i++; break;

            }
        }
        // The argument order must match the LaunchOptions constructor position by position.
        return new LaunchOptions(screenId, variant, width, flowId, mock, design, route,
            theme, role, height, project, headlessLive);
    }

    /// <summary>Launch-only rail override set by --rail; last parse in this process wins.</summary>
    public static bool? RailOverride { get; private set; }

    /// <summary>
    /// Deploy is operator-triggered, not agent-run: production stays the default.
    /// Staging is one env var away for an operator.
    /// </summary>
    public static Uri ApiBaseAddress
        => Uri.TryCreate(
            Environment.GetEnvironmentVariable(ApiUrlSetting), UriKind.Absolute, out var env)
                ? (env.AbsoluteUri.EndsWith('/') ? env : new Uri(env.AbsoluteUri + "/"))
                : ProductionApi;

    /// <summary>
    /// One client for data-plane calls. Version constant matches the manifest
    /// identity ("0"); the three headers here are the live client's provenance
    /// contract — if these are wrong, audit rows lie about who wrote money.
    /// </summary>
    public static HttpClient Http(string deviceId, ISessionRenewal? session = null)
    {
        // Handler chain from outside in: AccessHandler, then SessionHandler when a session is
        // given, then SocketsHttpHandler.
        HttpMessageHandler inner = new SocketsHttpHandler();
        if (session is not null) inner = new SessionHandler(session, inner);
        var http = new HttpClient(new AccessHandler(inner))
        {
            BaseAddress = ApiBaseAddress,
            Timeout = TimeSpan.FromSeconds(30),
        };
        http.DefaultRequestHeaders.AcceptLanguage.ParseAdd("ar-IQ");
        http.DefaultRequestHeaders.Add("X-Talrara-Device", deviceId);
        // Ask identity for the full problem document: {error:{code,message}} is
        // the contract's 4xx vocabulary and has no human-readable slot of its
        // own. problem.detail says which field and why — the difference between
        // "محفظة غير صالحة" on a first Set Rate and a first-try save. Opt-in:
        // absent means the terse status-code title, unchanged for every caller
        // that doesn't know about this header.
        http.DefaultRequestHeaders.Add("X-Talrara-Problems", "field");
        var version = typeof(AppHost).Assembly.GetName().Version?.ToString(3) ?? "0";
        http.DefaultRequestHeaders.UserAgent.ParseAdd($"Talrara-Windows/{version}");
        // Added without validation, so the value is sent exactly as formatted, e.g.
        // "windows/2.3.1".
        http.DefaultRequestHeaders.TryAddWithoutValidation(
            "X-Talrara-Client", $"windows/{version}");
        return http;
    }

    /// <summary>
    /// Reachable only on the in-app Live path, behind a non-null
    /// <see cref="AuthSession"/> — which cannot be constructed anonymously.
    /// </summary>
    public static IDataClient CreateLive(AuthSession session, string deviceId)
    {
        // Throws before any Outbox or HttpClient is created.
        ArgumentNullException.ThrowIfNull(session);
        // /devices/register is deliberately absent from the Live surface. The
        // identity API currently CREATES a device on any caller-supplied id.
        // A client that never registers has no limiter key until the server
        // gets one, and nothing to learn from the 201-vs-409 distinction the
        // server exposes.
        var client = new LiveDataClient(
            Http(deviceId, session), new Outbox(Outbox.DefaultPath), session.AccessTokenAsync)
        {
            Account = () => OutboxAccount.FromAccessToken(session.Current()?.AccessToken),
        };
        // Replay starts before the client is returned, so the caller gets a client that is already
        // replaying every 20 seconds.
        client.StartReplay(TimeSpan.FromSeconds(20));
        return client;
    }

    /// <summary>Mock data. Air-gapped machines get an offline floor; the default run uses it.</summary>
    public static IDataClient CreateMock()
    {
        string goldenPath = Path.Combine(AppContext.BaseDirectory, "Assets", "golden.json");
        string fixturesPath = Path.Combine(AppContext.BaseDirectory, "Assets", "demo-fixtures.json");
        // A bundled golden.json takes priority. Without it, data comes from GoldenData.FromRepo.
        var data = File.Exists(goldenPath)
            ? GoldenData.Load(goldenPath)
            : GoldenData.FromRepo(start: null);
        // Fixtures are optional. MockDataClient receives null when the file is absent.
        var fixtures = File.Exists(fixturesPath) ? DemoFixtures.Load(fixturesPath) : null;
        return new MockDataClient(data, fixtures);
    }

    /// <summary>
    /// One place ScreenId becomes a Type. Every surface is searchable — nav
    /// placement is an explicit open decision, not a parity constraint.
    /// </summary>
    public static Type PageFor(string screenId) => screenId switch
    {
        "shell" => typeof(ShellScreen),
        "dashboard" => typeof(DashboardScreen),
        "projects" => typeof(ProjectsScreen),
        "boq" => typeof(BoqScreen),
        "ipc" => typeof(IpcScreen),
        "prices" => typeof(PricesScreen),
        "mix" => typeof(MixScreen),
        "admin" => typeof(AdminScreen),
        "settings" => typeof(SettingsScreen),
        "measure" => typeof(MeasureScreen),
        "rate" => typeof(RateScreen),
        "makebuy" => typeof(MakeBuyScreen),
        "journal" => typeof(JournalScreen),
        _ => throw new KeyNotFoundException(
            $"'{screenId}' is not one of the thirteen ScreenIds (docs/RULINGS.md R10)."),
    };

    /// <summary>One icon per ScreenId — a place with no icon is a place nobody taps.</summary>
    public static string GlyphFor(string screenId) => screenId switch
    {
        "shell" => "building",
        "dashboard" => "trend",
        "projects" => "tree",
        "boq" => "sheet",
        "ipc" => "workbook",
        "prices" => "layers",
        "mix" => "calculator",
        "admin" => "users",
        "settings" => "settings",
        "measure" => "ruler",
        "rate" => "calculator",
        "makebuy" => "trend",
        "journal" => "doc",
        _ => "info",
    };

    /// <summary>
    /// Used whenever TALRARA_API_URL is unset or not an absolute URI. It already ends in '/'.
    /// </summary>
    public static Uri ProductionApi { get; } = new("https://api.costing-service.example/v1/");

    /// <summary>
    /// The bottom-nav slots — five, the Android/iOS shape.
    /// </summary>
    public static IReadOnlyList<NavItem> BottomDestinations { get; } = new[]
    {
        new NavItem("dashboard", "اللوحة", "trend", null, Tone.Info),
        new NavItem("measure", "الذرعات", "ruler", null, Tone.Info),
        new NavItem("boq", "الكشف", "sheet", null, Tone.Info),
        new NavItem("ipc", "المستخلصات", "workbook", null, Tone.Info),
        new NavItem("journal", "السجل", "doc", null, Tone.Info),
    };
}
