namespace Talrara.App.V5;

/// <summary>The invite token inside whatever the client pasted—a bare token or a link carrying one.</summary>
/// <remarks>
/// A pasted http(s) link resolves to its <c>token</c> or <c>t</c> parameter, from the query or the
/// fragment; a link with neither maps to null. Anything that is not such a link is judged as a bare token.
/// </remarks>
public static class InviteLink
{
    /// <summary>The token in <paramref name="pasted"/>, or null when none is valid.</summary>
    public static string? Token(string? pasted)
    {
        // A null paste reads as empty, which fails the length rule and yields null.
        string text = (pasted ?? string.Empty).Trim();
        // Tolerate whitespace around URL/token without changing the token semantics.
        if (!Uri.TryCreate(text, UriKind.Absolute, out Uri? link) || link.Scheme is not ("https" or "http"))
            return Valid(text);
        // Query and fragment join into one list; the query's pairs come first, so a query token
        // wins over a fragment one. An empty name or a pair with no "=" is skipped.
        string? token = (link.Query.TrimStart('?') + "&" + link.Fragment.TrimStart('#')).Split('&', StringSplitOptions.RemoveEmptyEntries)
            .Select(pair => (Eq: pair.IndexOf('=', StringComparison.Ordinal), Pair: pair))
            .Where(t => t.Eq > 0 && t.Pair[..t.Eq] is "token" or "t")
            .Select(t => t.Pair[(t.Eq + 1)..])
            .FirstOrDefault();
        // Percent-escapes are undone before the length and whitespace check, so an escaped space
        // still makes the token invalid.
        return token is null ? null : Valid(Uri.UnescapeDataString(token));
    }

    /// <summary>A token is 20 to 200 characters with no whitespace.</summary>
    private static string? Valid(string s) =>
        s.Length is >= 20 and <= 200 && !s.Any(char.IsWhiteSpace) ? s : null;
}
