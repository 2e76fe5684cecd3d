using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated;
using Talrara.Generated.Client;

namespace Talrara.App.Services;

/// <summary>
/// Feeds the API layer its access token and keeps the pair alive underneath it.
/// <para>
/// The refresher exchanges a rotating refresh token for a fresh pair, so the client persists
/// both, refreshes before expiry, and treats a rejected refresh as "sign in again" rather than
/// as a transport failure.
/// </para>
/// <para>
/// The three keys in <see cref="ISecretStore"/>, not a token object, are the source of truth:
/// every call reads them afresh.
/// </para>
/// </summary>
public sealed class TalraraTokenProvider : TokenProvider<BearerToken>
{
    internal const string AccessKey = "access-token";
    internal const string RefreshKey = "refresh-token";
    internal const string ExpiresKey = "access-token-expires";

    /// <summary>
    /// The lead time inside which a token is not yet worth trusting — refreshing a minute early
    /// costs one round-trip, sending a request a minute late costs a 401.
    /// </summary>
    public static readonly TimeSpan RefreshWindow = TimeSpan.FromSeconds(60);

    private readonly ISecretStore _secrets;
    private readonly ITokenRefresher _refresher;
    private readonly SemaphoreSlim _gate = new(1, 1);

    /// <summary>Build the provider over the vault and the transport that refreshes.</summary>
    public TalraraTokenProvider(ISecretStore secrets, ITokenRefresher refresher)
    {
        _secrets = secrets;
        _refresher = refresher;
    }

    /// <summary>Persist a freshly issued pair — the sign-in response and every refresh land here.</summary>
    public void Store(TokenPair pair)
    {
        ArgumentNullException.ThrowIfNull(pair);
        _secrets.Write(AccessKey, pair.AccessToken);
        _secrets.Write(RefreshKey, pair.RefreshToken);
        // The expiry is stored as a round-trip "O" string in UTC, which Current parses back with
        // RoundtripKind.
        _secrets.Write(ExpiresKey, pair.ExpiresAt.UtcDateTime.ToString("O", CultureInfo.InvariantCulture));
    }

    /// <summary>Forget the session — sign-out, and a refresh the server rejected for good.</summary>
    public void Clear()
    {
        _secrets.Delete(AccessKey);
        _secrets.Delete(RefreshKey);
        _secrets.Delete(ExpiresKey);
    }

    /// <summary>The stored pair, or null when there is no session.</summary>
    public TokenPair Current()
    {
        var access = _secrets.Read(AccessKey);
        var refresh = _secrets.Read(RefreshKey);
        var expiresRaw = _secrets.Read(ExpiresKey);
        // A session counts only when all three keys are present; a partial set reads as no session
        // at all.
        if (access is null || refresh is null || expiresRaw is null) { return null; }
        // A stored expiry that cannot be parsed throws FormatException here, and AccessTokenAsync
        // does not turn that into null.
        var expires = DateTimeOffset.Parse(expiresRaw, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        return new TokenPair(access, refresh, expires);
    }

    /// <summary>
    /// The bearer header the tRPC link stamps on each request — refreshed first when it is inside
    /// the window. Null when there is no usable session: the caller then sends none and the server
    /// answers 401, which the app reads as "sign in again".
    /// </summary>
    public async ValueTask<string> AccessTokenAsync(CancellationToken cancellation = default)
    {
        // Only InvalidOperationException, meaning no session or a rejected refresh, becomes null;
        // cancellation and transport errors still propagate.
        try { return (await EnsureFreshAsync(cancellation).ConfigureAwait(false)).AccessToken; }
        catch (InvalidOperationException) { return null; }
    }

    /// <summary>
    /// The generated clients' hook — returns the bearer credential, refreshing first when needed.
    /// </summary>
    protected override async ValueTask<BearerToken> GetAsync(string header = "", CancellationToken cancellation = default)
    {
        // Unlike AccessTokenAsync, this hook lets the sign-in-again exception reach the generated
        // client.
        var pair = await EnsureFreshAsync(cancellation).ConfigureAwait(false);
        return new BearerToken(pair.AccessToken);
    }

    /// <summary>
    /// Validate the stored token, refreshing it when it is inside the window. Concurrent callers
    /// funnel through one gate and re-read the store inside it, so a burst of calls that all
    /// observe an expiring token performs exactly one refresh between them — refresh tokens are
    /// single-use, so a second concurrent refresh would forfeit the session.
    /// </summary>
    private async Task<TokenPair> EnsureFreshAsync(CancellationToken cancellation)
    {
        var current = Current();
        if (current is null) { throw new InvalidOperationException("No stored credentials — the app must sign in before it can call the API."); }

        // The fast path takes no lock. With the 60-second window, a token expiring at 12:00:30
        // counts as fresh only until 11:59:30.
        if (current.ExpiresAt - RefreshWindow > DateTimeOffset.UtcNow) { return current; }

        await _gate.WaitAsync(cancellation).ConfigureAwait(false);
        try
        {
            // Another caller may have refreshed while this one queued — re-read, and spend the
            // single-use refresh token only when the stored pair still needs it.
            var latest = Current() ?? current;
            if (latest.ExpiresAt - RefreshWindow > DateTimeOffset.UtcNow) { return latest; }

            var refreshed = await _refresher.RefreshAsync(latest.RefreshToken, cancellation).ConfigureAwait(false)
                ?? throw new InvalidOperationException("The refresh token was rejected — the engineer must sign in again.");
            // The rotated pair is stored before the gate is released, so callers queued behind
            // this one see fresh tokens and skip their own refresh.
            Store(refreshed);
            return refreshed;
        }
        finally { _gate.Release(); }
    }
}
