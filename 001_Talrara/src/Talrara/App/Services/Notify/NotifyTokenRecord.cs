using System.Globalization;
using System.Text.Json;

namespace Talrara.App.Services.Notify;

/// <summary>One link's worth of the private store: the token, its expiry, the device and the api.</summary>
/// <remarks>
/// <para>
/// <b>The api is part of the record.</b> A record that does not name its api is refused rather than
/// honoured, and the same goes for <see cref="DeviceId"/>.
/// </para>
/// </remarks>
public sealed record NotifyTokenRecord(string Token, DateTimeOffset ExpiresAt, string DeviceId, string Api)
{
    /// <summary>
    /// Reads what a store file says - or nothing, when it does not really say them. A file without a
    /// token of at least sixteen characters, a readable expiry, a device and an api is not a record.
    /// </summary>
    public static NotifyTokenRecord? FromJson(string json)
    {
        // Null, empty and whitespace-only text are refused before parsing.
        if (string.IsNullOrWhiteSpace(json)) return null;

        try
        {
            using var d = JsonDocument.Parse(json);
            var r = d.RootElement;

            // Every field must be a JSON string; a number or boolean in any of them refuses the
            // whole record.
            return Part(r, "token") is { Length: >= 16 } t
                && DateTimeOffset.TryParse(Part(r, "expiresAt"), CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var at)
                && Part(r, "deviceId") is { Length: > 0 } deviceId
                && Part(r, "api") is { Length: > 0 } api
                ? new NotifyTokenRecord(t, at, deviceId, api)
                : null;
        }
        catch (JsonException) { return null; }
    }

    private static string? Part(JsonElement doc, string name) =>
        doc.ValueKind == JsonValueKind.Object && doc.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
}
