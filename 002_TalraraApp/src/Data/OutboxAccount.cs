using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>Who a queued op belongs to — the same pair a lease is keyed by.</summary>
public sealed record OutboxAccount(string UserId, string TenantId)
{
    /// <summary>The account inside an access token, or null for none.</summary>
    public static OutboxAccount? FromAccessToken(string jwt)
    {
        // A null token is read as empty, so it yields no account rather than throwing.
        var parts = (jwt ?? string.Empty).Split('.');
        if (parts.Length != 3 || parts[1].Length == 0) return null;
        try
        {
            // A JWT payload is base64url without padding.
            var s = parts[1].Replace('-', '+').Replace('_', '/');
            // Pads to a multiple of four, e.g. a 22-character payload gains two "=" to make 24.
            s = s.PadRight(s.Length + ((4 - s.Length % 4) % 4), '=');
            // A claim that is not valid base64 or JSON lands in the catch below and also yields no
            // account.
            using var doc = JsonDocument.Parse(Convert.FromBase64String(s), default);
            var root = doc.RootElement;
            // An absent claim is not ownership, and neither is an empty one.
            if (root.ValueKind == JsonValueKind.Object
                && root.TryGetProperty("sub", out var sub) && sub.ValueKind == JsonValueKind.String
                && root.TryGetProperty("tenant_id", out var org) && org.ValueKind == JsonValueKind.String
                && sub.GetString() is { Length: > 0 } u
                && org.GetString() is { Length: > 0 } t)
            {
                // Both claims must be non-empty strings; either one missing means the token names
                // nobody.
                return new OutboxAccount(u, t);
            }
            return null;
        }
        catch (Exception ex) when (ex is FormatException or JsonException) { return null; }
    }

    /// <summary>True when this op may be transmitted under the held session:
    /// it names no account, or it is the held one.</summary>
    public static bool MaySend(OutboxOp op, OutboxAccount? session)
        => op != null && (op.UserId == null || (session != null && session.Owns(op)));

    /// <summary>True when the op was made under this account.</summary>
    public bool Owns(OutboxOp op) => op != null
        && string.Equals(op.UserId, UserId, StringComparison.Ordinal)
        && string.Equals(op.TenantId, TenantId, StringComparison.Ordinal);
}
