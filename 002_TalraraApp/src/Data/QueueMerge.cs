
namespace Talrara.App.Data;

/// <summary>
/// One client queue answering with two voices: the server queue (ADR-025 reads it as one list)
/// and whatever the client still holds offline. Identity is the key from <see cref="KeyOf"/> —
/// never a server <c>id</c>, which may be missing.
/// </summary>
/// <remarks>
/// Every local row is kept. A server row is kept when it carries no key, or when its key is held
/// by no local row and has not already been taken from an earlier server row.
/// </remarks>
public static class QueueMerge
{
    /// <summary>The local rows followed by each server row that is not a second voice for a key already present.</summary>
    public static IReadOnlyList<QueueItem> Merge(IReadOnlyList<QueueItem> local, IReadOnlyList<QueueItem> server)
    {
        ArgumentNullException.ThrowIfNull(local);
        ArgumentNullException.ThrowIfNull(server);
        // Local rows without a key contribute nothing here, so they can never shadow a server row.
        var localKeys = new HashSet<string>(local.Select(KeyOf).OfType<string>(), StringComparer.Ordinal);
        var seen = new HashSet<string>(StringComparer.Ordinal);
        // Local rows come first and are kept whole, so a key held both locally and on the server
        // shows the local row.
        var merged = new List<QueueItem>(local);
        foreach (var row in server)
        {
            var key = KeyOf(row);
            // Keyless server rows are always kept, since nothing proves them duplicates; seen.Add
            // runs only for keys no local row holds, so the first server row with a key wins and
            // later repeats drop.
            if (key is null || (!localKeys.Contains(key) && seen.Add(key)))
                merged.Add(row);
        }
        return merged;
    }

    /// <summary>The ONE key this row answers to: <c>ClientOpId</c> when present, else the id of a row the client STAMPED.
    /// A local row's <c>Id</c> is minted by the client, so only a local row's <c>Id</c> is safe to read back as a key;
    /// a server row without a <c>ClientOpId</c> has none.</summary>
    public static string? KeyOf(QueueItem q)
    {
        ArgumentNullException.ThrowIfNull(q);
        // An empty ClientOpId counts as absent, so a server row with "" falls through and, being
        // non-local, gets no key.
        return !string.IsNullOrEmpty(q.ClientOpId) ? q.ClientOpId
            : q.Local                              ? q.Id
            : null;
    }

    /// <summary>Whether this row has been SETTLED by the authority: the server's own <c>Final</c> when it
    /// sent one, else the named states <c>sent</c>, <c>applied</c> and <c>duplicate</c>.</summary>
    public static bool Settled(QueueItem q) =>
        q is not null && (q.Final ?? q.State is "sent" or "applied" or "duplicate");

    /// <summary>Whether a row is still OPEN — not marked final.</summary>
    public static bool Open(QueueItem q) => q is not null && !q.Final.GetValueOrDefault();

    /// <summary>Open rows in any of the given states. The ONE predicate for "what is in my way" — the queue
    /// receipt, the count beside the sign-in ribbon and the sync indicator all read it, so a state can no
    /// longer reach one badge and miss another.</summary>
    public static IReadOnlyList<QueueItem> OpenIn(IEnumerable<QueueItem>? rows, params string[] states)
    {
        ArgumentNullException.ThrowIfNull(states);
        var open = new List<QueueItem>();
        // A null rows sequence is treated as empty, while null states throws; matching is ordinal,
        // so "Sent" does not match "sent".
        open.AddRange((rows ?? []).Where(q => Open(q) && states.Contains(q.State, StringComparer.Ordinal)));
        // Returns a fresh copy, so callers cannot mutate the list built here.
        return [.. open];
    }

    /// <summary>What a receipt SHOWS for a row: the client's own words for an operation, never the bare identifier.</summary>
    /// <param name="q">One queue row. <c>null</c> is a <c>ArgumentNullException</c> — never a label.</param>
    /// <param name="operationWords">The client's own words for an operation, given its identifier.
    /// It returns <see langword="null"/> for an identifier it has no words for.</param>
    /// <remarks>
    /// A label that is not a raw identifier is shown as it stands. A raw identifier is replaced by the
    /// resolver's words, and by <c>null</c> when there are none, so the bare identifier is never shown.
    /// </remarks>
    public static string? Label(QueueItem q, Func<string, string?> operationWords)
    {
        ArgumentNullException.ThrowIfNull(q);
        ArgumentNullException.ThrowIfNull(operationWords);
        // When the resolver has no words for a raw identifier the result is null, and the
        // identifier is not shown.
        return IsRawOpName(q.Label) ? operationWords(q.Label) : q.Label;
    }

    /// <summary>True when <paramref name="s"/> is a wire operation IDENTIFIER rather than words: it starts with
    /// a lower-case ASCII letter and every character is an ASCII letter or digit — <c>"budgetmove"</c> is an
    /// identifier, <c>"budget move"</c> is not.
    /// </summary>
    /// <remarks>
    /// Called on anything, so it tolerates <c>null</c> and the empty string.
    /// </remarks>
    public static bool IsRawOpName(string? s) =>
        s is { Length: > 0 }
        && char.IsAsciiLetterLower(s[0])
        && s.All(char.IsAsciiLetterOrDigit);

    /// <summary>True when <paramref name="s"/> is an operation IDENTIFIER — at least twelve characters with
    /// no space, every character a letter, digit, hyphen, colon or underscore — so a queue row's own opaque
    /// identifier vanishes as a Detail line that just restates what the holder already reads next to it.</summary>
    static bool LooksLikeOpId(string? s) =>
        s is { Length: >= 12 } && !s.Contains(' ', StringComparison.Ordinal)
        && s.All(c => char.IsAsciiLetterOrDigit(c) || c is '-' or ':' or '_');

    /// <summary>What a receipt SHOWS under <see cref="QueueItem.Detail"/>: empty, when the line restates
    /// what the holder already reads.</summary>
    /// <remarks>
    /// Gated on the ROW's origin: a local row's Detail is always shown. A server row's Detail is blanked
    /// when it is an opaque operation identifier or merely echoes the row's <c>ClientOpId</c>.
    /// </remarks>
    public static string Detail(QueueItem q)
    {
        ArgumentNullException.ThrowIfNull(q);
        var detail = q.Detail;
        // For a server row, a Detail of "abc123def456" (twelve identifier characters, no space) is
        // blanked, as is one equal to its ClientOpId; a null Detail on a server row with a null
        // ClientOpId compares equal and returns empty, but a local row's null Detail is returned
        // as null.
        return !q.Local && (LooksLikeOpId(detail) || detail == q.ClientOpId) ? string.Empty : detail;
    }
}
