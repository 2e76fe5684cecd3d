using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.App.V5;

/// <summary>
/// Device-local preferences — this machine's own choices, not the shared DB: the design
/// pick, display options, recent projects and dismissed notices.
/// </summary>
public sealed record DevicePrefs(
    DesignMode Design = DesignMode.V6,
    bool Field = false,
    string? Density = null,
    string? Role = null,
    IReadOnlyList<string>? Recent = null,
    bool DesignPicked = false,
    string? Mode = null,
    bool RailOpen = false,
    IReadOnlyList<string>? Dismissed = null,
    IReadOnlyDictionary<string, string>? LastNodes = null)
{
    /// <summary>
    /// Puts the key first WITHOUT mutating: a fresh list per call, deduped and capped at 20,
    /// keeps <see cref="DevicePrefs"/> value-shaped.
    /// </summary>
    public DevicePrefs WithDismissed(string key) => this with
    {
        Dismissed = new[] { key }.Concat((Dismissed ?? Array.Empty<string>()).Where(k => k != key))
            .Take(20).ToList(),
    };
}

/// <summary>
/// Design selection, its env override and the device prefs file it is saved in.
/// </summary>
public static class DesignPreference
{
    public const string EnvVar = "TALRARA_DESIGN";
    /// <summary>The environment switch that turns internal mode on.</summary>
    public const string InternalEnvVar = "TALRARA_INTERNAL";

    /// <summary>Parses a user word: the row's own Arabic label or a short English key.</summary>
    public static DesignMode? ParseMode(string? s) => s?.Trim().ToLowerInvariant() switch
    {
        // "v6a|v6b|v6c" are kept as inbound aliases, so an older saved prefs file still lands.
        "v6" or "v6a" or "v6b" or "v6c" or "new" or "الجديد" => DesignMode.V6,
        "v5" => DesignMode.V5,
        "v4" or "old" or "legacy" or "classic" or "الكلاسيكي" => DesignMode.Classic,
        _ => null,
    };

    /// <summary>
    /// What this launch renders: a command-line word, then the env var, then the saved pick
    /// when one was made, else <see cref="DesignMode.V6"/>.
    /// </summary>
    public static DesignMode Resolve(DesignMode? fromArgs, string? fromEnv, DevicePrefs saved)
    {
        ArgumentNullException.ThrowIfNull(saved);
        if (fromArgs is { } a) return a;
        if (ParseMode(fromEnv) is { } e) return e;
        return saved.DesignPicked ? saved.Design : DesignMode.V6;
    }

    /// <summary>
    /// The pick collapsed to what is actually showing: on live content the classic pick
    /// renders as V6; otherwise the pick stands.
    /// </summary>
    public static DesignMode ForSeam(DesignMode design, bool live)
        => live && design == DesignMode.Classic ? DesignMode.V6 : design;

    /// <summary>
    /// The internal-switch decision, pure so its rule is provable: a DEBUG build or a forced
    /// design is internal outright; otherwise the env switch turns it on with 1/true/on.
    /// </summary>
    public static bool InternalFrom(bool debugBuild, string? internalEnv, bool designForced)
        => debugBuild || designForced
           || internalEnv?.Trim().ToLowerInvariant() is "1" or "true" or "on";

    /// <summary>
    /// Whether the switch SHOWS: internal mode always; outside it, whenever the current
    /// design is not V6.
    /// </summary>
    public static bool SwitchVisible(bool @internal, DesignMode current)
        => @internal || current != DesignMode.V6;

    /// <summary>The same decision against the current <see cref="Internal"/> state.</summary>
    public static bool SwitchVisible(DesignMode current) => SwitchVisible(Internal, current);

    /// <summary>The short English key a design mode travels as.</summary>
    public static string Key(DesignMode mode) => mode switch
    {
        DesignMode.V5 => "v5",
        DesignMode.V6 => "v6",
        _ => "classic",
    };

    /// <summary>The switch's segmented options, in <see cref="All"/> order, with their labels.</summary>
    public static IReadOnlyList<(string Key, string Text)> Segments() =>
        All.Select(m => (Key(m), C.T($"shell:design.{Key(m)}"))).ToList();

    /// <summary>
    /// Loads the saved device prefs; a missing, unreadable or hand-broken file degrades to
    /// defaults.
    /// </summary>
    public static DevicePrefs Load(string? path = null)
    {
        try
        {
            var file = path ?? DefaultPath;
            if (!File.Exists(file)) return new DevicePrefs();
            return JsonSerializer.Deserialize<DevicePrefs>(File.ReadAllText(file), Json) ?? new DevicePrefs();
        }
        catch (Exception ex) when (ex is IOException or JsonException or UnauthorizedAccessException)
        {
            return new DevicePrefs();
        }
    }

    /// <summary>
    /// Writes the prefs file. Best-effort: a read-only or missing profile directory turns
    /// the write into a no-op, and the callers never had anywhere better to report that.
    /// </summary>
    public static void Save(DevicePrefs prefs, string? path = null)
    {
        ArgumentNullException.ThrowIfNull(prefs);
        try
        {
            var file = path ?? DefaultPath;
            var dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(file, JsonSerializer.Serialize(prefs, Json));
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
        }
    }

    /// <summary>
    /// Recents: front insertion, deduped, capped at 3.
    /// </summary>
    public static DevicePrefs WithRecent(DevicePrefs prefs, string projectId)
    {
        ArgumentNullException.ThrowIfNull(prefs);
        return prefs with
        {
            Recent = new[] { projectId }
                .Concat(prefs.Recent ?? Array.Empty<string>())
                .Distinct(StringComparer.Ordinal)
                .Take(3)
                .ToList(),
        };
    }

    private static readonly JsonSerializerOptions Json = new()
    {
        WriteIndented = true,
        Converters = { new JsonStringEnumConverter() },
    };

    /// <summary>The per-user prefs file under local application data.</summary>
    public static string DefaultPath { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "Talrara", "prefs.json");

    /// <summary>Whether this is a DEBUG build, fixed at compile time.</summary>
    public static bool DebugBuild { get; } =
#if DEBUG
        true;
#else
        false;
#endif

    /// <summary>
    /// Whether internal mode is on; starts as <see cref="DebugBuild"/> and may be set later.
    /// </summary>
    public static bool Internal { get; set; } = DebugBuild;

    /// <summary>Every design mode, in the switch's order.</summary>
    public static IReadOnlyList<DesignMode> All { get; } =
        new[] { DesignMode.V6, DesignMode.V5, DesignMode.Classic };
}
