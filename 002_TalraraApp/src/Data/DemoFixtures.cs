using System.IO;
using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>
/// The demo answers read from <c>Assets/demo-fixtures.json</c>, keyed by name and decoded
/// through <see cref="Wire"/>.
/// </summary>
public sealed class DemoFixtures
{
    private readonly JsonElement _answers;

    private DemoFixtures(JsonElement root)
    {
        Today = Wire.Str(root, "today");
        Projects = [.. Wire.Strings(root, "projects")];
        // A missing or non-object "answers" fails at load time instead of at the first lookup.
        _answers = Wire.Prop(root, "answers") is { ValueKind: JsonValueKind.Object } a
                       ? a
                       : throw new InvalidDataException("demo-fixtures.json has no 'answers'.");
    }

    public string Today { get; }
    public IReadOnlyList<string> Projects { get; }
    public IEnumerable<string> Keys => _answers.EnumerateObject().Select(p => p.Name);

    public static DemoFixtures Load(string path)
    {
        using var fs = File.OpenRead(path);
        using var doc = JsonDocument.Parse(fs);
        // Clone copies the root out of the document so _answers stays valid after the using
        // disposes the JsonDocument; without it every later read would fail.
        return new DemoFixtures(doc.RootElement.Clone());
    }

    public static DemoFixtures Parse(string json)
    {
        using var doc = JsonDocument.Parse(json);
        return new DemoFixtures(doc.RootElement.Clone());
    }

    /// <summary>Finds <c>Assets/demo-fixtures.json</c> walking up from <paramref name="start"/>.</summary>
    public static DemoFixtures FromRepo(string? start = null)
    {
        for (var dir = new DirectoryInfo(start ?? AppContext.BaseDirectory); dir is not null; dir = dir.Parent)
        {
            // The file is looked for under app-windows/Talrara.App/Assets in each ancestor
            // directory, so a start inside that tree still reaches it from a parent.
            var candidate = Path.Combine([dir.FullName, "app-windows", "Talrara.App", "Assets", "demo-fixtures.json"]);
            if (File.Exists(candidate))
                return Load(candidate);
        }
        throw new FileNotFoundException("demo-fixtures.json was not found above " + (start ?? AppContext.BaseDirectory));
    }

    /// <summary>
    /// A key whose value is not an object counts as absent.
    /// </summary>
    public bool TryGet(string key, out JsonElement envelope)
        => _answers.TryGetProperty(key, out envelope) && envelope.ValueKind == JsonValueKind.Object;

    /// <summary>The key decoded through <paramref name="map"/>; null where the key is absent.</summary>
    public ReadOutcome<T>? Outcome<T>(string key, Func<JsonElement, T> map)
        => TryGet(key, out var env) ? Wire.Outcome(env, map) : null;

    public bool TryValue<T>(string key, Func<JsonElement, T> map, out T value)
    {
        // Both an absent key and any outcome other than Ok return false.
        if (Outcome(key, map) is ReadOutcome<T>.Ok ok)
        {
            value = ok.Value;
            return true;
        }
        // On false the value is the default of T, which is null for reference types.
        value = default!;
        return false;
    }
}
