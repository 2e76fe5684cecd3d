using System.Globalization;
using System.Text.Json;

namespace Talrara.App.V5;

/// <summary>
/// The shell's own string bundles, one JSON object per area: <c>shell:tray.open</c> is found in
/// the <c>shell</c> area as <c>{ "tray": { "open": "…" } }</c>, one <c>.</c> level per segment
/// after the colon. <c>{slot}</c> placeholders are substituted here, not in the bundle.
/// </summary>
public sealed class V5Copy
{
    private readonly Dictionary<string, JsonElement> _areas = new(StringComparer.Ordinal);

    private V5Copy()
    {
    }

    /// <summary>Parses each area's JSON text into one dictionary, keyed by the area name
    /// (<c>shell:</c> → <c>shell</c>).</summary>
    public static V5Copy Parse(IEnumerable<(string Area, string Json)> areas)
    {
        ArgumentNullException.ThrowIfNull(areas);
        var copy = new V5Copy();
        foreach ((string area, string json) in areas)
        {
            using JsonDocument doc = JsonDocument.Parse(json);
            copy._areas[area] = doc.RootElement.Clone();
        }
        return copy;
    }

    /// <summary>A string by its full key (<c>shell:tray.open</c>), with <c>{slot}</c> holes.</summary>
    public string T(string key, params (string Slot, string Value)[] slots)
    {
        string? text = Find(key) is { ValueKind: JsonValueKind.String } value ? value.GetString() : null;
        string result = text ?? key;
        foreach ((string slot, string replacement) in slots ?? [])
            result = result.Replace("{" + slot + "}", replacement, StringComparison.Ordinal);
        return result;
    }

    private JsonElement? Find(string key)
    {
        int split = key.IndexOf(':', StringComparison.Ordinal);
        if (split <= 0)
            return null;
        if (!_areas.TryGetValue(key[..split], out JsonElement node))
            return null;
        foreach (string segment in key[(split + 1)..].Split('.'))
        {
            if (node.ValueKind == JsonValueKind.Object && node.TryGetProperty(segment, out JsonElement next))
                node = next;
            else if (
                node.ValueKind == JsonValueKind.Array
                && int.TryParse(segment, NumberStyles.Integer, CultureInfo.InvariantCulture, out int index)
                && index >= 0
                && index < node.GetArrayLength())
                node = node[index];
            else
                return null;
        }
        return node;
    }
}
