using System.Globalization;
using System.Text.Json;

namespace Talrara.App.Services.Notify;

/// <summary>
/// The weather toast's words.
/// </summary>
/// <remarks>
/// <para>
/// A rain toast that says "an hour to get home" is noise until it also says where. So the place and
/// the time arrive together, in the language already chosen, and a document that is out of date, or
/// that cannot be dated, counts as expired. Everything here is local and makes no calls.
/// </para>
/// <para>
/// Pure, so it is tested without a toast to show it on.
/// </para>
/// </remarks>
public static class WeatherText
{
    /// <summary>
    /// Turns a document into the words a toast will show.
    /// </summary>
    public static ToastWords Of(JsonElement e, Words t)
    {
        ArgumentNullException.ThrowIfNull(t);

        // Every arm carries the attribution, whatever the type.
        var provider = t("shell:weather.attribution");

        // A document that is not an object still yields a toast, with the fallback title and no
        // body.
        if (e.ValueKind != JsonValueKind.Object) return new ToastWords(t("shell:weather.fallback"), string.Empty, provider);

        // A missing or non-string type becomes empty and so lands on the fallback arm.
        var type = Str(e, "type") ?? string.Empty;
        var place = Place(Str(e, "place"), t);
        var thunder = Bool(e, "thunder");
        var onset = Stamp(e, "onsetAt");

        // One place's name and its span of hours. Places without a span are skipped rather than
        // shown as empty times.
        var lines = new List<(string Place, string From, string To)>();
        // Only an outlook reads the places; for any other type the list stays empty.
        if (type == "outlook" && e.TryGetProperty("places", out var arr) && arr.ValueKind == JsonValueKind.Array)
            foreach (var p in arr.EnumerateArray())
                if (Stamp(p, "from") is { } from && Stamp(p, "to") is { } to)
                    lines.Add((Place(Str(p, "place"), t), Clock(from), Clock(to)));

        // Onset and moved need a readable onsetAt; without one they drop through to the fallback
        // arm rather than show a blank time.
        return type switch
        {
            "onset" when onset is { } at => new ToastWords(t(thunder ? "shell:weather.onsetTitleThunder" : "shell:weather.onsetTitle"),
                Projects(Int(e, "count"), t) is { Length: > 0 } n
                    ? t("shell:weather.onsetBodyCount", ("place", place), ("time", Clock(at)), ("projects", n))
                    : t("shell:weather.onsetBody", ("place", place), ("time", Clock(at))), provider),

            "moved" when onset is { } to => new ToastWords(
                t("shell:weather.moved", ("place", place), ("time", Clock(to))), Projects(Int(e, "count"), t), provider),

            "cancelled" => new ToastWords(t("shell:weather.cancelled", ("place", place)), Projects(Int(e, "count"), t), provider),

            // The weekly reading: one place, or several.
            "outlook" when lines.Count > 0 => new ToastWords(
                t("shell:weather.outlook", ("place", lines[0].Place), ("from", lines[0].From), ("to", lines[0].To)),
                string.Join(t("shell:weather.join"), lines.Skip(1).Select(l => t("shell:weather.outlookMore",
                    ("place", l.Place), ("from", l.From), ("to", l.To)))),
                provider),

            // With nowhere to read, it says so.
            "outlook" => new ToastWords(t("shell:weather.fallback"), string.Empty, provider),

            _ => Str(e, "place") is { Length: > 0 }
                ? new ToastWords(t("shell:weather.fallback"), place, provider)
                : new ToastWords(t("shell:weather.fallback"), string.Empty, provider),
        };
    }

    /// <summary>
    /// The place's name in the chosen language - or the pin's word, when the place is not one this
    /// version has words for.
    /// </summary>
    public static string Place(string? place, Words t)
    {
        ArgumentNullException.ThrowIfNull(t);

        if (place is { Length: > 0 })
        {
            var key = "shell:weather.places." + place;
            var said = t(key);
            // The lookup echoes its own key when it has no entry, so equality with the key means
            // "no words for this place".
            if (said != key) return said;
        }

        // An empty or missing place, and one with no entry of its own, both fall to the pin's
        // word.
        return t("shell:weather.pinPlace");
    }

    /// <summary>The count says the same number differently, and the words already know how.</summary>
    public static string Projects(int n, Words t)
    {
        ArgumentNullException.ThrowIfNull(t);

        // The last two digits pick the form, so 103 reads like 3 and 112 like 12.
        var few = n % 100;
        var count = NotifyText.Isolate(n.ToString(CultureInfo.InvariantCulture));

        // Order matters: n of 1 or less gives no count at all, and exactly 2 has its own word
        // before the n%100 bands. 103 gives few = 3 and so "few"; 111 gives 11 and so "many"; 100
        // or 200 gives 0 and so "other".
        return n switch
        {
            <= 1 => string.Empty,
            > 1 and 2 => t("shell:weather.projects.two"),
            // n%100, not n%10: 11-19 are "many", not "few".
            _ when few is >= 3 and <= 10 => t("shell:weather.projects.few", ("count", count)),
            _ when few is >= 11 and <= 99 => t("shell:weather.projects.many", ("count", count)),
            _ => t("shell:weather.projects.other", ("count", count)),
        };
    }

    /// <summary>
    /// Baghdad's offset - the one toast clocks are shown in.
    /// </summary>
    public static readonly TimeSpan Baghdad = TimeSpan.FromHours(3);

    /// <summary>
    /// The minute, in Baghdad, as an isolated run.
    /// </summary>
    public static string Clock(DateTimeOffset d) => NotifyText.Isolate(d.ToOffset(Baghdad).ToString("HH:mm", CultureInfo.InvariantCulture));

    internal static string? Str(JsonElement e, string name) => e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;

    private static bool Bool(JsonElement e, string name) => e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.True;

    /// <summary>
    /// A missing, non-numeric or out-of-range count reads as 0, which Projects turns into no words.
    /// </summary>
    private static int Int(JsonElement e, string name) => e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out var n) ? n : 0;

    /// <summary>
    /// A stamp without an offset is read as UTC, and every stamp comes back at offset zero, so
    /// Clock alone shifts it to Baghdad.
    /// </summary>
    private static DateTimeOffset? Stamp(JsonElement e, string name) => Str(e, name) is { Length: > 0 } s && DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var d) ? d : null;

    // The instant the words stop being true - or nothing, when the document does not say.
    public static DateTimeOffset? ValidUntil(JsonElement e) => Stamp(e, "validUntil");

    /// <summary>True when the instant is past, or not known; a toast it cannot date is gone.</summary>
    public static bool Expired(JsonElement e, DateTimeOffset now) => ValidUntil(e) is not { } until || until <= now;
}
