/*
 * Turns one notification JSON item into a toast decision and then into toast XML, and holds the
 * timing constants the other notifier types read, such as RefreshBefore for AccessToken.Fresh and
 * PollEvery for PollGate.Due. Plan reads the item's alert flag, kind, id, target and time. Rain
 * alerts are gated by their target's own expiry, and other kinds by their age against StaleAfter.
 * Xml then renders the resulting plan.
 */
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Security;
using Talrara.App.Services.Notify;

namespace JaltaVia;

/// The notifier's decisions, as pure functions of what it was given.

public static class NotifierPolicy
{
    public static readonly TimeSpan Silence = TimeSpan.FromSeconds(60);

    public static readonly TimeSpan BackoffMax = TimeSpan.FromMinutes(5);

    /// <summary>
    /// PollGate.Due lets a poll through only when at least this long has passed since the last one.
    /// </summary>
    public static readonly TimeSpan PollEvery = TimeSpan.FromMinutes(5);

    public static readonly TimeSpan TokenWatch = TimeSpan.FromMinutes(2);

    /// How long before expiry an access token is renewed.
    public static readonly TimeSpan RefreshBefore = TimeSpan.FromSeconds(60);

    /// An event older than this is not alerted on.
    public static readonly TimeSpan StaleAfter = TimeSpan.FromHours(24);

    /// A notification's sequence: the payload's own when it has one, else the given
    /// event id, else zero.
    public static long Seq(JsonElement item, string? eventId)
    {
        if (item.ValueKind == JsonValueKind.Object && item.TryGetProperty("seq", out JsonElement s)
            && s.ValueKind == JsonValueKind.Number && s.TryGetInt64(out long n) && n > 0)
        {
            return n;
        }

        // NumberStyles.None accepts plain digits only, so "42" gives 42 while "-3", " 7" or null
        // give 0; a payload seq of zero or less also ends up here.
        return long.TryParse(eventId, NumberStyles.None, CultureInfo.InvariantCulture, out long m) ? m : 0;
    }

    /// Whether an event is to be shown as a toast, and what it says.
    public static ToastPlan? Plan(JsonElement item, DateTimeOffset now, Words t)
    {
        ArgumentNullException.ThrowIfNull(t);

        if (item.ValueKind != JsonValueKind.Object
            || !item.TryGetProperty("alert", out JsonElement alert)
            || alert.ValueKind != JsonValueKind.True)
        {
            return null;
        }

        string kind = WeatherText.Str(item, "kind") ?? string.Empty;
        string id = WeatherText.Str(item, "id") ?? string.Empty;
        string? projectId = WeatherText.Str(item, "projectId");
        JsonElement target = item.TryGetProperty("target", out JsonElement tg) ? tg : default;
        // A time without an offset is taken as UTC; a missing or unreadable one becomes now, so
        // such an event never counts as stale.
        DateTimeOffset at = WeatherText.Str(item, "at") is { } ats
            && DateTimeOffset.TryParse(ats, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out DateTimeOffset o)
                ? o
                : now;
        // An id over 64 characters is cut to its first 64; an empty id falls back to the payload's
        // own seq, for example "17", or "0" when there is none.
        string tag = id.Length > 64 ? id[..64] : id.Length == 0 ? Seq(item, null).ToString(CultureInfo.InvariantCulture) : id;

        if (kind == "weather-rain")
        {
            // Weather alerts skip the StaleAfter check below: only their own validity decides.
            if (target.ValueKind != JsonValueKind.Object || WeatherText.Expired(target, now))
            {
                return null;
            }

            return new ToastPlan(
                tag,
                "weather",
                Marked(WeatherText.Of(target, t)),
                NotifyLink.ForWeather(target, projectId),
                at,
                WeatherText.ValidUntil(target));
        }

        // Strictly greater, so an event exactly 24 hours old is still shown and one 25 hours old
        // is dropped.
        if (now - at > NotifierPolicy.StaleAfter)
        {
            return null;
        }

        (string title, string body) = NotifyText.Known(kind, t)
            ? NotifyText.Kind(kind, WeatherText.Str(item, "ref"), t)
            : (t("shell:brand.name"), string.Empty);

        // An unknown kind gets the brand name as title and an empty body, which Xml then leaves
        // out.
        return new ToastPlan(tag, "notify", Marked(new ToastWords(title, body, null)), NotifyLink.ForEvent(kind, target, projectId), at, null);
    }

    /// Prefixes each non-empty line with a right-to-left mark (U+200F), so it takes
    /// its direction from the mark rather than from its first character.
    private static ToastWords Marked(ToastWords w)
    {
        char m = '\u200F';
        // The title is marked even when empty; an empty body or attribution stays empty or null,
        // so Xml omits its element.
        return w with
        {
            Title = m + w.Title,
            Body = w.Body.Length == 0 ? string.Empty : m + w.Body,
            Attribution = string.IsNullOrEmpty(w.Attribution) ? null : m + w.Attribution,
        };
    }

    /// The toast's XML.
    public static string Xml(ToastPlan p, string done)
    {
        // Escape is used for attribute values as well as text, since it also encodes both kinds of
        // quote.
        static string Esc(string s) => SecurityElement.Escape(s) ?? string.Empty;

        ArgumentNullException.ThrowIfNull(p);

        StringBuilder b = new();
        // The same Launch value goes into the toast's launch attribute and the action's arguments,
        // so clicking the toast or its button opens one link.
        b.Append("<toast activationType=\"protocol\" launch=\"").Append(Esc(p.Launch))
            .Append("\" displayTimestamp=\"")
            .Append(p.At.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture))
            .Append("\">");
        // The language is fixed, whatever words were passed to Plan.
        b.Append("<visual lang=\"ar-IQ\"><binding template=\"ToastGeneric\">");
        b.Append("<text hint-maxLines=\"2\">").Append(Esc(p.Words.Title)).Append("</text>");
        if (p.Words.Body.Length > 0)
        {
            b.Append("<text>").Append(Esc(p.Words.Body)).Append("</text>");
        }

        if (!string.IsNullOrEmpty(p.Words.Attribution))
        {
            b.Append("<text placement=\"attribution\">").Append(Esc(p.Words.Attribution)).Append("</text>");
        }

        b.Append("</binding></visual>");
        b.Append("<actions><action content=\"").Append(Esc(done)).Append("\" arguments=\"")
            .Append(Esc(p.Launch)).Append("\" activationType=\"protocol\"/></actions>");
        b.Append("</toast>");
        return b.ToString();
    }
}
