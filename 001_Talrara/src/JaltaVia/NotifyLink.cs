using System.Text;
using System.Text.Json;
using Talrara.App.Services.Notify;

namespace JaltaVia;

/// The talrara: links a toast opens. An event's link carries its kind and its target's
/// fields as query pairs (<c>talrara://notify?kind=ipc-certified&amp;screen=ipc&amp;projectId=p&amp;no=7</c>),
/// the same fields the app reads a navigation target from; what has no target opens the home.
public static class NotifyLink
{
    public const string Home = "talrara://home";

    /// A rain warning opens the project it was raised for, or the home when it names none.
    public static string ForWeather(JsonElement target, string? projectId)
        => projectId is { Length: > 0 }
            ? Build([("kind", NotifyText.WeatherKind), ("screen", "project"), ("projectId", projectId)])
            : Home;

    /// The event's target, field by field; the event's own project fills in for a target
    /// that names none.
    public static string ForEvent(string kind, JsonElement target, string? projectId)
    {
        List<(string Name, string Value)> pairs = [("kind", kind)];
        if (target.ValueKind == JsonValueKind.Object)
        {
            foreach (JsonProperty p in target.EnumerateObject())
            {
                // Only plain values travel; nested objects and lists have no place in a link.
                if (p.Value.ValueKind == JsonValueKind.String)
                {
                    pairs.Add((p.Name, p.Value.GetString() ?? string.Empty));
                }
                else if (p.Value.ValueKind == JsonValueKind.Number)
                {
                    pairs.Add((p.Name, p.Value.GetRawText()));
                }
            }
        }

        if (projectId is { Length: > 0 } && !pairs.Any(p => p.Name == "projectId"))
        {
            pairs.Add(("projectId", projectId));
        }

        return Build(pairs);
    }

    private static string Build(IEnumerable<(string Name, string Value)> pairs)
    {
        StringBuilder b = new("talrara://notify");
        char sep = '?';
        foreach ((string name, string value) in pairs)
        {
            b.Append(sep).Append(Uri.EscapeDataString(name)).Append('=').Append(Uri.EscapeDataString(value));
            sep = '&';
        }

        return b.ToString();
    }
}
