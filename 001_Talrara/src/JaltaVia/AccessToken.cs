using System.Text.Json;
using Talrara.App.Services.Notify;

namespace JaltaVia;

/// What the broker granted, together with the token the grant was made for.
public sealed record AccessToken(string Value, DateTimeOffset ExpiresAt, string ForToken)
{
    /// Granted for this key, and not within RefreshBefore of expiry.
    public bool Fresh(DateTimeOffset now, string key)
        => string.Equals(ForToken, key, StringComparison.Ordinal)
            && ExpiresAt - NotifierPolicy.RefreshBefore > now;

    /// The token text, and its expiry; 15 minutes when the body gives none. A body
    /// that is not a grant answers null.
    public static AccessToken? Parse(string body, string forToken, DateTimeOffset now)
    {
        // Only malformed JSON is caught; a non-object root makes the property lookups throw
        // InvalidOperationException instead.
        try
        {
            using JsonDocument d = JsonDocument.Parse(body);
            JsonElement r = d.RootElement;
            string? value = WeatherText.Str(r, "accessToken");
            if (value is not { Length: > 0 })
            {
                return null;
            }

            // A missing, non-positive, fractional or out-of-range expiresIn falls back to 900
            // seconds.
            int lifetime = r.TryGetProperty("expiresIn", out JsonElement l)
                && l.ValueKind == JsonValueKind.Number
                && l.TryGetInt32(out int n) && n > 0
                    ? n
                    : 900;

            return new AccessToken(value, now.AddSeconds(lifetime), forToken);
        }
        catch (JsonException)
        {
            return null;
        }
    }
}

/// Counts failures; after three, a poll is due at most once per PollEvery.
public sealed class PollGate
{
    public int Failures { get; private set; }

    public void Opened()
    {
        Failures = 0;
    }

    public void Failed()
    {
        Failures++;
    }

    /// <summary>
    /// Below three failures this never fires; _last starts at MinValue, so the first check after
    /// the third failure is due at once.
    /// </summary>
    public bool Due(DateTimeOffset now)
        => Failures >= 3 && now - _last >= NotifierPolicy.PollEvery;

    public void Polled(DateTimeOffset now)
    {
        _last = now;
    }

    private DateTimeOffset _last = DateTimeOffset.MinValue;
}

/// Whether the held token record is usable, and whether it was already refused.
public sealed class TokenWatch
{
    private DateTime? _refusedStamp;

    public TokenState State(NotifyTokenRecord? current, DateTime? stamp, string key)
    {
        // An empty key matches any record; a non-empty key must equal its DeviceId exactly.
        if (current is null || key is { Length: > 0 }
            && !string.Equals(key, current.DeviceId, StringComparison.Ordinal))
        {
            return TokenState.Missing;
        }

        // Refused only while the caller's stamp still equals the refused one; a new stamp makes
        // the record Ready again.
        return _refusedStamp is { } r && stamp == r ? TokenState.Refused : TokenState.Ready;
    }

    public void Refused(DateTime? stamp)
    {
        // A null stamp is kept as MinValue, so a later null stamp is not compared as equal to it.
        _refusedStamp = stamp ?? DateTime.MinValue;
    }

    /// A recovery clears it, so a second bad token is announced all over again.
    public void Accepted()
    {
        _refusedStamp = null;
    }
}

/// An absolute https address, or http on loopback, ending in a slash; anything else
/// is null.
public static class ApiBase
{
    public static Uri? Of(string? text)
    {
        if (!Uri.TryCreate(text, UriKind.Absolute, out Uri? u)
            || u.Scheme != Uri.UriSchemeHttps && (u.Scheme != Uri.UriSchemeHttp || !u.IsLoopback))
        {
            return null;
        }

        return u.AbsoluteUri.EndsWith('/') ? u : new Uri(u.AbsoluteUri + "/");
    }
}
