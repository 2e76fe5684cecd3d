/*
 * Maps a weather-alerts JSON element onto the WeatherAlerts record, with each entry of its places
 * array becoming a WeatherPlace, reading every field through the Wire helpers.
 */
using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>A write-cache place, with how many of the user's queued projects sit at it.</summary>
public sealed record WeatherPlace(string Place, bool Pin, int Projects);

/// <summary>Weather alerts — F3 §4.5.</summary>
public sealed record WeatherAlerts(
    bool Enabled, bool Outlook, bool RoleDefault, bool Chosen,
    string State, DateTimeOffset? CheckedAt, IReadOnlyList<WeatherPlace> Places,
    int UnplacedProjects, string? Source);

/// <summary>The Weather adapter — F9 §7.1 Stage 8 (Weather.cs).</summary>
public static class WireWeather
{
    public static WeatherAlerts Alerts(JsonElement e)
    {
        bool user = Wire.Flag(e, "enabled");
        bool outlook = Wire.Flag(e, "outlook");
        bool roleDefault = Wire.Flag(e, "roleDefault");
        bool chosen = Wire.Flag(e, "chosen");
        // An absent or empty state is replaced with "pending" below, so WeatherAlerts.State is
        // never null or empty.
        string? state = Wire.Str(e, "state");
        // Each element of "places" becomes a WeatherPlace; both project counts pass 0 as
        // Wire.Int's fallback.
        return new WeatherAlerts(
            user, outlook, roleDefault, chosen,
            string.IsNullOrEmpty(state) ? "pending" : state!,
            Wire.StampOrNull(e, "checkedAt"),
            Wire.List(e, "places", p => new WeatherPlace(
                Wire.Str(p, "place"), Wire.Flag(p, "pin"), Wire.Int(p, "projects", 0))),
            Wire.Int(e, "unplacedProjects", 0),
            Wire.Str(e, "source"));
    }
}
