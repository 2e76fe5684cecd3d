using System.Globalization;
using System.Text.Json;

namespace Talrara.App.V5;

/// <summary>
/// The Arabic copy V5's screens are written in — the committed <c>Strings/v5/*.ar.json</c>, one file
/// per area. Held as parsed <c>JsonElement</c> trees, not flattened into a dictionary, so a list the
/// copy owns (the six income reasons, the refusal reasons, the philosophy steps) stays a list and
/// reads in its authored order rather than whatever order a flattened map enumerates in.
/// </summary>
public sealed class V5Copy
{
    /// <summary>
    /// Load looks only for these names, so a copy file for an area not listed here is never read.
    /// </summary>
    public static IReadOnlyList<string> Areas { get; } =
    [
        "common", "home", "field", "contract", "money", "pricing", "notify", "closeout",
        "account", "org", "costplus", "billing", "lifecycle", "notices", "shell", "settings", "dirty",
    ];

    /// <summary>The copy <see cref="C"/> reads from — nothing loaded until the shell sets it.</summary>
    public static V5Copy Current { get; set; } = Empty();

    /// <summary>
    /// Area names are matched ordinally, so "Home" and "home" are different areas.
    /// </summary>
    private readonly Dictionary<string, JsonElement> _areas = new(StringComparer.Ordinal);

    /// <summary>
    /// A private constructor means every instance comes from Empty, Load, Parse or FromBase.
    /// </summary>
    private V5Copy() { }

    /// <summary>Nothing loaded — every key missing. The unit tests build a view over this.</summary>
    public static V5Copy Empty() => new();

    /// <summary>
    /// The deployed view: the first directory in <paramref name="dirs"/> that holds a given area's
    /// JSON wins, one area at a time, so an app can override a single area and leave the rest from
    /// the web copy. Consuming the web copy verbatim is what keeps «تأكيدات» gone and
    /// «التقرير النقدي اليومي» right without either being retyped.
    /// </summary>
    public static V5Copy Load(params string[] dirs)
    {
        ArgumentNullException.ThrowIfNull(dirs);
        V5Copy copy = new();
        foreach (string area in Areas)
            foreach (string dir in dirs)
            {
                // Each area's file name is "<area>.ar.json", looked up in each directory in turn.
                string file = System.IO.Path.Combine(dir, area + ".ar.json");
                if (!System.IO.File.Exists(file)) continue;
                using JsonDocument doc = JsonDocument.Parse(System.IO.File.ReadAllText(file));
                // Cloning lets the element outlive the JsonDocument, which is disposed at the end
                // of this block.
                copy._areas[area] = doc.RootElement.Clone();
                // The loop stops at the first directory that holds the area, which is how earlier
                // directories take priority.
                break;
            }
        return copy;
    }

    /// <summary>The same load over copy already in memory — one <c>(area, JSON)</c> pair per area, so
    /// the real Arabic strings reach a test without a file path resolving at test time.</summary>
    public static V5Copy Parse(IEnumerable<(string Area, string Json)> areas)
    {
        ArgumentNullException.ThrowIfNull(areas);
        V5Copy copy = new();
        foreach ((string area, string json) in areas)
        {
            using JsonDocument doc = JsonDocument.Parse(json);
            // A repeated area name replaces the earlier one, so the last pair given wins, unlike
            // Load.
            copy._areas[area] = doc.RootElement.Clone();
        }
        return copy;
    }

    /// <summary>
    /// V5's share of the copy, for a build the services were composed without it — the shell tests
    /// build themselves, and without this every V5 sentence in them came back as its key, a failure
    /// that is loud but says nothing about what broke. Walks up from the binary looking for the repo's
    /// area copy, so neither a developer's checkout nor CI needs a configured path; <see cref="Load"/>
    /// reads one file at a time, so it keeps whatever the shell's own copy (or a bare <see cref="Empty"/>)
    /// already gave it. A build that carries no copy at all just gets nothing here — the rule for
    /// missing words is unchanged, only someone else now supplies the V5 ones.
    /// </summary>
    public static V5Copy FromBase(string baseDir)
    {
        // The directories beside the binary come first, so they override copy found further up the
        // tree.
        List<string> dirs = [System.IO.Path.Combine(baseDir, "Strings", "v5"),
            System.IO.Path.Combine(baseDir, "Strings")];
        // The walk goes up to the root and uses only the nearest ancestor that holds
        // apps/web/messages/v5.
        for (System.IO.DirectoryInfo? up = new(baseDir); up != null; up = up.Parent)
        {
            string v5 = System.IO.Path.Combine(up.FullName, "apps", "web", "messages", "v5");
            if (!System.IO.Directory.Exists(v5)) continue;
            dirs.Add(v5);
            // This directory is added even if it does not exist; Load skips missing files, so it
            // costs nothing.
            dirs.Add(System.IO.Path.Combine(up.FullName, "app-windows", "Talrara.App", "Strings"));
            break;
        }
        return Load([.. dirs]);
    }

    public bool HasArea(string area) => _areas.ContainsKey(area);

    /// <summary>
    /// Only a string leaf counts, so a key that names an object or a list gives false.
    /// </summary>
    public bool Has(string key) => Find(key) is { ValueKind: JsonValueKind.String };

    /// <summary>The word for <paramref name="key"/>, or the key itself when it is absent — a visibly
    /// wrong screen beats a blank one, and the key names what is missing. <c>{slot}</c> markers left
    /// unfilled stay visible for the same reason.</summary>
    public string T(string key, params (string Slot, string Value)[] slots)
    {
        // A JSON null or any value that is not a string falls back to the key, just like a missing
        // one.
        string text = Find(key) is { ValueKind: JsonValueKind.String } el ? el.GetString() ?? key : key;
        foreach ((string slot, string value) in slots ?? [])
            text = text.Replace("{" + slot + "}", value, StringComparison.Ordinal);
        return text;
    }

    /// <summary>
    /// An authored list, in authored order — the refusal reasons, the chips, the six income reasons.
    /// An absent key yields an empty list, the same rule <see cref="T"/> gives a missing word: a screen
    /// degrades rather than breaking.
    /// </summary>
    public IReadOnlyList<string> List(string key)
        => Find(key) is { ValueKind: JsonValueKind.Array } el
            ? [.. el.EnumerateArray().Select(x => x.GetString() ?? string.Empty)]
            : [];

    /// <summary>
    /// The JSON node a dotted key names — <c>Area:path.into.it</c>, path segments split on dots and
    /// numeric segments indexing arrays (<c>steps.0.label</c>). Walking the tree rather than the
    /// flattened leaves is what lets a whole list come back at once.
    /// </summary>
    private JsonElement? Find(string key)
    {
        int colon = key.IndexOf(':', StringComparison.Ordinal);
        // A key with no colon or an empty area, such as ":x", finds nothing.
        if (colon <= 0 || !_areas.TryGetValue(key[..colon], out JsonElement node)) return null;
        // An empty segment, as in "a:b..c", matches only a property actually named "", so it
        // normally misses.
        foreach (string seg in key[(colon + 1)..].Split('.'))
        {
            if (node.ValueKind == JsonValueKind.Object && node.TryGetProperty(seg, out JsonElement child))
                node = child;
            else if (node.ValueKind == JsonValueKind.Array
                && int.TryParse(seg, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)
                && i >= 0 && i < node.GetArrayLength())
                node = node[i];
            else return null;
        }
        return node;
    }
}

/// <summary>
/// The shorthand the V5 screens use — «<c>C.T("home:os.hours_sub", ("hours", breakdown.Text))</c>»
/// names no instance per call and writes the slot as a pair. Backed by <see cref="V5Copy.Current"/>,
/// which the shell sets once at startup and <c>App</c> fixes after the first shell, so the root
/// switch or Appearance or motion change keeps the loaded copy and the page that is already up does
/// not go blank.
/// </summary>
public static class C
{
    /// <summary>
    /// Reading Current on each call means a copy swapped in later reaches every screen without
    /// being passed around.
    /// </summary>
    public static string T(string key, params (string Slot, string Value)[] slots)
        => V5Copy.Current.T(key, slots);

    public static IReadOnlyList<string> List(string key) => V5Copy.Current.List(key);
}
