using System.Security.Cryptography;
using System.Text.Json;

namespace Talrara.App.V6;

/// <summary>
/// The human check's rules, apart from the dialog that shows it: which page runs the challenge
/// (served by the API's own host), the one-attempt state it is opened with, and which message from
/// the page counts as its answer — only one from the page's origin that echoes this attempt's state
/// and carries a token.
/// </summary>
public static class Turnstile
{
    /// <summary>The challenge page, on the API's host.</summary>
    public static Uri Page => new(AppHost.ApiBaseAddress, "auth/turnstile");

    /// <summary>scheme://host[:port] of a page, without a trailing slash.</summary>
    public static string OriginOf(Uri page)
    {
        ArgumentNullException.ThrowIfNull(page);
        return page.GetLeftPart(UriPartial.Authority);
    }

    /// <summary>A fresh, unguessable state for one attempt.</summary>
    public static string NewState()
        => Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    /// <summary>The page opened with this attempt's state.</summary>
    public static Uri UrlFor(Uri page, string state)
    {
        ArgumentNullException.ThrowIfNull(page);
        var b = new UriBuilder(page) { Query = "state=" + Uri.EscapeDataString(state) };
        return b.Uri;
    }

    /// <summary>The token a page message carries, or null when the message is from another origin,
    /// for another attempt, or holds no token. The message is <c>{"state": "…", "token": "…"}</c>.</summary>
    public static string? Accept(string? source, string? json, string state, string origin)
    {
        if (source is null || json is null || !source.StartsWith(origin + "/", StringComparison.Ordinal)) return null;
        try
        {
            using var doc = JsonDocument.Parse(json);
            var root = doc.RootElement;
            // A message posted as a string arrives JSON-quoted: its content is the object.
            if (root.ValueKind == JsonValueKind.String) return Accept(source, root.GetString(), state, origin);
            if (root.ValueKind != JsonValueKind.Object
                || !root.TryGetProperty("state", out var s) || s.ValueKind != JsonValueKind.String
                || !string.Equals(s.GetString(), state, StringComparison.Ordinal)
                || !root.TryGetProperty("token", out var t) || t.ValueKind != JsonValueKind.String)
                return null;
            return t.GetString() is { Length: > 0 } token ? token : null;
        }
        catch (JsonException)
        {
            return null;
        }
    }
}
