using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

namespace Talrara.Tests.Copy;

/// <summary>
/// The shipped Arabic copy (002_TalraraApp/Strings/v5/&lt;area&gt;.ar.json) against the keys the code
/// reads: every "area:key" literal in 001_Talrara/src and 002_TalraraApp/src must resolve, and every
/// {slot} a caller fills must stand in its string. Keys resolve through the app's own V5Copy when the
/// app build carries it, else through the same walk V5Copy.Find does (area before the colon, one
/// object level per dot segment, numeric segments index arrays).
/// </summary>
public class CopyBundleTests
{
    private static readonly string[] Areas =
    [
        "common", "home", "field", "contract", "money", "pricing", "notify", "closeout",
        "account", "org", "costplus", "billing", "lifecycle", "notices", "shell", "settings", "dirty",
    ];

    [Fact]
    public void EveryLiteralKeyInTheSourcesResolves()
    {
        ICopy copy = LoadCopy();
        List<Use> uses = Scan();
        Assert.True(uses.Count > 1000, $"the source scan found only {uses.Count} keys");

        var missing = uses
            .Where(u => u.IsList ? copy.List(u.Key).Count == 0 : !copy.Has(u.Key))
            .Select(u => $"{u.Key} ({u.At})")
            .Distinct()
            .ToList();
        Assert.True(missing.Count == 0, "keys with no string in the copy:\n" + string.Join("\n", missing));
    }

    [Fact]
    public void EveryFilledPlaceholderStandsInItsString()
    {
        ICopy copy = LoadCopy();
        var filled = Scan().Where(u => u.Slots.Count > 0).ToList();
        Assert.True(filled.Count > 30, $"the source scan found only {filled.Count} calls that fill slots");

        var lost = filled
            .SelectMany(u => u.Slots.Where(s => !copy.Text(u.Key).Contains("{" + s + "}", StringComparison.Ordinal))
                .Select(s => $"{u.Key} lacks {{{s}}} ({u.At})"))
            .Distinct()
            .ToList();
        Assert.True(lost.Count == 0, string.Join("\n", lost));
    }

    /// <summary>Keys the code completes at run time from its own lists (the add verbs, the variation
    /// statuses, the WBS types, the journal kinds, the notify channels), and the demo data's values
    /// that fill the same keys.</summary>
    [Fact]
    public void EveryKeyBuiltFromTheCodesOwnListsResolves()
    {
        ICopy copy = LoadCopy();
        string root = RepoRoot();
        string v5 = Path.Combine(root, "002_TalraraApp", "src", "V5");
        static IEnumerable<string> Quoted(string text) => Regex.Matches(text, "\"([^\"]+)\"").Select(m => m.Groups[1].Value);
        string ListIn(string file, string name)
            => Regex.Match(File.ReadAllText(Path.Combine(v5, file)), name + "\\s*=\\s*\\[([^\\]]*)\\]").Groups[1].Value;

        var built = new List<string>();
        // Every add kind, and each page's own add key (a const it offers).
        built.AddRange(Regex.Match(File.ReadAllText(Path.Combine(v5, "V5Kinds.cs")), "enum AddKind \\{([^}]*)\\}").Groups[1].Value
            .Split(',').Select(k => "shell:add." + k.Trim().ToLowerInvariant()));
        foreach (string file in Directory.EnumerateFiles(v5, "*.cs"))
        {
            string s = File.ReadAllText(file);
            foreach (Match offer in Regex.Matches(s, "OfferAdd\\(\\s*([A-Za-z_]\\w*)\\s*,"))
                built.AddRange(Regex.Matches(s, "const string " + offer.Groups[1].Value + "\\s*=\\s*\"([^\"]+)\"")
                    .Select(c => "shell:add." + c.Groups[1].Value));
            built.AddRange(Regex.Matches(s, "NotifyChannel\\(\\s*\"([^\"]+)\"").Select(c => "notify:prefs.channel." + c.Groups[1].Value));
        }
        // A variation's status, as the generated client knows them, under both words the pages show.
        foreach (Match st in Regex.Matches(File.ReadAllText(Path.Combine(root, "005_TalraraGenerated", "src", "Model", "VariationStatus.cs")),
                     "return \"([^\"]+)\";"))
            built.AddRange(["contract:variations.status." + st.Groups[1].Value, "shell:kit.status." + st.Groups[1].Value]);
        // The WBS page's types and the journal page's kinds, and the ones the demo data holds.
        built.AddRange(Quoted(ListIn("WbsPage.cs", "Types")).Select(t => "contract:wbs.types." + t));
        built.AddRange(Quoted(ListIn("JournalPage.cs", "Kinds")).Select(k => "field:journal.kinds." + k));
        using JsonDocument golden = JsonDocument.Parse(File.ReadAllText(Path.Combine(root, "002_TalraraApp", "Assets", "golden.json")));
        static IEnumerable<JsonElement> Nodes(JsonElement n)
            => n.ValueKind == JsonValueKind.Array ? n.EnumerateArray().SelectMany(Nodes)
             : n.ValueKind == JsonValueKind.Object ? n.EnumerateObject().Where(p => p.Name == "children").SelectMany(p => Nodes(p.Value)).Prepend(n)
             : [];
        built.AddRange(golden.RootElement.GetProperty("WBS").EnumerateObject().SelectMany(p => Nodes(p.Value))
            .Select(n => "contract:wbs.types." + n.GetProperty("type").GetString()));
        built.AddRange(golden.RootElement.GetProperty("JOURNAL").EnumerateArray()
            .Select(e => "field:journal.kinds." + e.GetProperty("kind").GetString()));

        Assert.True(built.Count > 40, $"the list walk found only {built.Count} keys");
        var missing = built.Where(k => !copy.Has(k)).Distinct().ToList();
        Assert.True(missing.Count == 0, "keys built from the code's lists with no string in the copy:\n" + string.Join("\n", missing));
    }

    // ---- the copy ------------------------------------------------------------------------------

    private interface ICopy
    {
        bool Has(string key);
        string Text(string key);
        IReadOnlyList<string> List(string key);
    }

    private static ICopy LoadCopy()
    {
        string dir = CopyDir();
        Type? own = Type.GetType("Talrara.App.V5.V5Copy, Talrara.App");
        return own is not null ? new OwnCopy(own, dir) : new JsonCopy(dir);
    }

    /// <summary>The app's V5Copy, reached by name so this file compiles whether or not it is built.</summary>
    private sealed class OwnCopy : ICopy
    {
        private readonly object _copy;
        private readonly MethodInfo _has, _t, _list;

        public OwnCopy(Type type, string dir)
        {
            _copy = type.GetMethod("Load", [typeof(string[])])!.Invoke(null, [new[] { dir }])!;
            _has = type.GetMethod("Has", [typeof(string)])!;
            _t = type.GetMethod("T", [typeof(string), typeof((string, string)[])])!;
            _list = type.GetMethod("List", [typeof(string)])!;
        }

        public bool Has(string key) => (bool)_has.Invoke(_copy, [key])!;
        public string Text(string key) => (string)_t.Invoke(_copy, [key, Array.Empty<(string, string)>()])!;
        public IReadOnlyList<string> List(string key) => (IReadOnlyList<string>)_list.Invoke(_copy, [key])!;
    }

    private sealed class JsonCopy : ICopy
    {
        private readonly Dictionary<string, JsonElement> _areas = new(StringComparer.Ordinal);

        public JsonCopy(string dir)
        {
            foreach (string area in Areas)
            {
                string file = Path.Combine(dir, area + ".ar.json");
                Assert.True(File.Exists(file), "missing copy file " + file);
                using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file, new UTF8Encoding(false, true)));
                _areas[area] = doc.RootElement.Clone();
            }
        }

        public bool Has(string key) => Find(key) is { ValueKind: JsonValueKind.String };

        public string Text(string key) => Find(key) is { ValueKind: JsonValueKind.String } el ? el.GetString() ?? key : key;

        public IReadOnlyList<string> List(string key)
            => Find(key) is { ValueKind: JsonValueKind.Array } el ? [.. el.EnumerateArray().Select(x => x.GetString() ?? string.Empty)] : [];

        private JsonElement? Find(string key)
        {
            int colon = key.IndexOf(':', StringComparison.Ordinal);
            if (colon <= 0 || !_areas.TryGetValue(key[..colon], out JsonElement node)) return null;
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

    // ---- where things are ----------------------------------------------------------------------

    private static string RepoRoot()
    {
        for (DirectoryInfo? up = new(AppContext.BaseDirectory); up != null; up = up.Parent)
            if (Directory.Exists(Path.Combine(up.FullName, "002_TalraraApp", "src"))
                && Directory.Exists(Path.Combine(up.FullName, "001_Talrara", "src")))
                return up.FullName;
        throw new DirectoryNotFoundException("no repository root above " + AppContext.BaseDirectory);
    }

    /// <summary>The copy as the app ships it: beside the binaries when the build put it there, else
    /// the committed files.</summary>
    private static string CopyDir()
    {
        string output = Path.Combine(AppContext.BaseDirectory, "Strings", "v5");
        return Areas.All(a => File.Exists(Path.Combine(output, a + ".ar.json")))
            ? output
            : Path.Combine(RepoRoot(), "002_TalraraApp", "Strings", "v5");
    }

    // ---- the sources ---------------------------------------------------------------------------

    private sealed record Use(string Key, bool IsList, IReadOnlyList<string> Slots, string At);

    // Strings (raw, verbatim, regular; interpolated or not) and char literals are kept whole so a
    // "//" or quote inside them is not read as code; comments are blanked, lines kept.
    private static readonly Regex Tokens = new(
        "(?<keep>\\$*\"\"\"[\\s\\S]*?\"\"\")"
        + "|(?<keep>\\$?@\"(?:\"\"|[^\"])*\"|@\\$\"(?:\"\"|[^\"])*\")"
        + "|(?<keep>'(?:\\\\.|[^'\\\\\\n])')"
        + "|(?<keep>\\$?\"(?:\\\\.|[^\"\\\\\\n])*\")"
        + "|(?<drop>//[^\\n]*|/\\*[\\s\\S]*?\\*/)",
        RegexOptions.Compiled);

    // "contract:" + "wbs.title" is the key contract:wbs.title.
    private static readonly Regex Concat = new("(?<![\\w$@])\"([^\"\\n]*)\"\\s*\\+\\s*\"([^\"\\n]*)\"", RegexOptions.Compiled);

    private static readonly Regex KeyLiteral = new(
        "\"((?:" + string.Join("|", Areas) + "):[A-Za-z0-9_.\\-]+)\"", RegexOptions.Compiled);

    private static readonly Regex Tuple = new("\\G\\(\\s*\"([A-Za-z0-9_]+)\"\\s*,", RegexOptions.Compiled);
    private static readonly Regex Replace = new("\\G\\s*\\.Replace\\(\\s*\"\\{([A-Za-z0-9_]+)\\}\"", RegexOptions.Compiled);
    private static readonly Regex SlotAfter = new("\\G\\)\\s*,\\s*\"([A-Za-z0-9_]+)\"", RegexOptions.Compiled);
    private static readonly Regex CallBefore = new("[A-Za-z0-9_.]+\\(\\s*$", RegexOptions.Compiled);
    private static readonly Regex SlottedBefore = new("\\b(?:Slotted|Slot)\\(\\s*$", RegexOptions.Compiled);
    private static readonly Regex ListBefore = new("\\bList\\(\\s*$", RegexOptions.Compiled);
    private static readonly Regex Appended = new("\\G\\s*\\+", RegexOptions.Compiled);
    private static readonly Regex Str = new("\\G\"(?:\\\\.|[^\"\\\\\\n])*\"", RegexOptions.Compiled);

    /// <summary>The code just before <paramref name="at"/>, enough to see the call a key sits in.</summary>
    private static string Tail(string s, int at) => s[Math.Max(0, at - 160)..at];

    private static List<Use> Scan()
    {
        string root = RepoRoot();
        var uses = new List<Use>();
        foreach (string part in new[] { Path.Combine("001_Talrara", "src"), Path.Combine("002_TalraraApp", "src") })
            foreach (string file in Directory.EnumerateFiles(Path.Combine(root, part), "*.cs", SearchOption.AllDirectories))
            {
                string s = Code(File.ReadAllText(file));
                string at = Path.GetRelativePath(root, file);
                foreach (Match m in KeyLiteral.Matches(s))
                {
                    string key = m.Groups[1].Value;
                    int end = m.Index + m.Length;
                    // A key ending in a dot, or one with more appended, is a prefix the code completes.
                    if (key.EndsWith('.') || Appended.IsMatch(s, end)) continue;
                    int line = 1 + s.AsSpan(0, m.Index).Count('\n');
                    uses.Add(new Use(key, ListBefore.IsMatch(Tail(s, m.Index)), SlotsOf(s, m.Index, end), $"{at}:{line}"));
                }
            }
        return uses;
    }

    private static string Code(string src)
    {
        string s = Tokens.Replace(src, m => m.Groups["drop"].Success ? Regex.Replace(m.Value, "[^\\n]", " ") : m.Value);
        for (string joined = Concat.Replace(s, "\"$1$2\""); joined != s; joined = Concat.Replace(s, "\"$1$2\""))
            s = joined;
        return s;
    }

    /// <summary>The slots a call fills for the key literal at [start, end): ("slot", value) pairs in the
    /// same call, else .Replace("{slot}", …) straight after it, plus the slot a Slotted/Slot wrapper
    /// names after it.</summary>
    private static List<string> SlotsOf(string s, int start, int end)
    {
        var slots = new List<string>();
        int i = end;
        while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        int close = i < s.Length && s[i] == ',' ? CloseOf(s, i + 1, slots) : i;
        if (close >= s.Length || s[close] != ')') return slots;
        if (slots.Count == 0)
            for (int k = close + 1; Replace.Match(s, k) is { Success: true } r;)
            {
                slots.Add(r.Groups[1].Value);
                k = CloseOf(s, r.Index + r.Length, null) + 1;
            }
        string tail = Tail(s, start);
        if (CallBefore.Match(tail) is { Success: true } call
            && SlottedBefore.IsMatch(tail[..call.Index])
            && SlotAfter.Match(s, close) is { Success: true } named)
            slots.Add(named.Groups[1].Value);
        return slots;
    }

    /// <summary>The index of the ')' closing the call whose arguments start at <paramref name="i"/>,
    /// collecting the slot of each ("slot", …) argument on the way.</summary>
    private static int CloseOf(string s, int i, List<string>? slots)
    {
        int depth = 0;
        while (i < s.Length)
        {
            char c = s[i];
            if (c == '"' && Str.Match(s, i) is { Success: true } str)
            {
                i += str.Length;
                continue;
            }
            if (c is '(' or '[' or '{')
            {
                if (depth == 0 && c == '(' && slots != null && Tuple.Match(s, i) is { Success: true } t)
                    slots.Add(t.Groups[1].Value);
                depth++;
            }
            else if (c is ')' or ']' or '}')
            {
                if (depth == 0) return i;
                depth--;
            }
            else if (c == ';' && depth == 0) return i;
            i++;
        }
        return i;
    }
}
