using System.Globalization;

namespace Talrara.App.Services;

/// <summary>
/// The signed-in session of this window: the token pair and the account's e-mail in the secret
/// store, renewed through <see cref="AuthClient"/> one refresh at a time. A refresh the server
/// refuses ends the session (Refused); a token that stays refused after a renewal ends it as
/// stale. Either way <see cref="Expired"/> is raised once the pair is gone.
/// </summary>
public sealed class AuthSession : ISessionRenewal
{
    private const string AccountKey = "account-email";

    private readonly ISecretStore _secrets;
    private readonly AuthClient _auth;
    /// <summary>The pair's keys in the store, shared with the generated clients' token provider.</summary>
    private readonly TalraraTokenProvider _pair;
    private readonly Func<DateTimeOffset> _now;
    private readonly SemaphoreSlim _gate = new(1, 1);

    public AuthSession(ISecretStore secrets, AuthClient auth, Func<DateTimeOffset>? now = null)
    {
        _secrets = secrets ?? throw new ArgumentNullException(nameof(secrets));
        _auth = auth ?? throw new ArgumentNullException(nameof(auth));
        _pair = new TalraraTokenProvider(secrets, auth);
        _now = now ?? (() => DateTimeOffset.UtcNow);
    }

    /// <summary>Raised after the session ended; <see cref="EndReason"/> says why.</summary>
    public event Action? Expired;

    /// <summary>Raised with the words to show when the server asks for a password change first.</summary>
    public event Action<string>? PasswordChangeRequired;

    /// <summary>Why the last session ended.</summary>
    public SessionEnd EndReason { get; private set; } = SessionEnd.Refused;

    public bool SignedIn => Current() is not null;

    /// <summary>The e-mail the session was signed in with, or null when signed out.</summary>
    public string? Account => SignedIn && _secrets.Read(AccountKey) is { Length: > 0 } email ? email : null;

    /// <summary>Keeps a freshly issued pair; the sign-in answer and every refresh land here.</summary>
    public void Store(TokenPair pair, string email)
    {
        _pair.Store(pair);
        if (email is { Length: > 0 }) _secrets.Write(AccountKey, email);
    }

    /// <summary>The stored pair, or null when there is none or it is unreadable.</summary>
    public TokenPair? Current()
    {
        var access = _secrets.Read(TalraraTokenProvider.AccessKey);
        var refresh = _secrets.Read(TalraraTokenProvider.RefreshKey);
        if (string.IsNullOrEmpty(access) || refresh is null) return null;
        return DateTimeOffset.TryParse(_secrets.Read(TalraraTokenProvider.ExpiresKey), CultureInfo.InvariantCulture,
                DateTimeStyles.RoundtripKind, out var expires)
            ? new TokenPair(access, refresh, expires)
            : null;
    }

    /// <summary>Forgets the pair and the account.</summary>
    public void Clear()
    {
        _pair.Clear();
        _secrets.Delete(AccountKey);
    }

    /// <summary>
    /// The access token to send: renewed first when it is about to lapse. An unreachable refresh
    /// hands out the old token and lets the server decide; a refused one ends the session.
    /// </summary>
    public async ValueTask<string?> AccessTokenAsync(CancellationToken cancellation = default)
    {
        if (Current() is not { } pair) return null;
        if (pair.ExpiresAt - TalraraTokenProvider.RefreshWindow > _now()) return pair.AccessToken;
        var (kind, access) = await RenewAsync(pair.AccessToken, cancellation).ConfigureAwait(false);
        return kind switch
        {
            RenewKind.Renewed => access,
            RenewKind.Unreachable => pair.AccessToken,
            _ => null,
        };
    }

    /// <summary>Renews now, whatever the expiry says (after a password change, for one).</summary>
    public async Task<(RenewKind Kind, string Access)> RefreshNowAsync()
        => Current() is { } pair ? await RenewAsync(pair.AccessToken, CancellationToken.None).ConfigureAwait(false) : (RenewKind.SignedOut, string.Empty);

    /// <summary>
    /// One refresh at a time: a caller whose stale token was already replaced gets the new one
    /// without a second refresh.
    /// </summary>
    public async Task<(RenewKind, string)> RenewAsync(string staleAccess, CancellationToken cancellation)
    {
        await _gate.WaitAsync(cancellation).ConfigureAwait(false);
        try
        {
            if (Current() is not { } pair) return (RenewKind.SignedOut, string.Empty);
            if (pair.AccessToken != staleAccess) return (RenewKind.Renewed, pair.AccessToken);
            TokenPair? fresh;
            try { fresh = await _auth.RefreshAsync(pair.RefreshToken, cancellation).ConfigureAwait(false); }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or System.Text.Json.JsonException)
            {
                return (RenewKind.Unreachable, string.Empty);
            }
            if (fresh is null)
            {
                End(SessionEnd.Refused);
                return (RenewKind.SignedOut, string.Empty);
            }
            Store(fresh, _secrets.Read(AccountKey));
            return (RenewKind.Renewed, fresh.AccessToken);
        }
        finally { _gate.Release(); }
    }

    /// <summary>Ends the session when the token still refused is the one held.</summary>
    public void EndStale(string staleAccess)
    {
        if (Current() is { } pair && pair.AccessToken == staleAccess) End(SessionEnd.Stale);
    }

    public void RequirePasswordChange(string words) => PasswordChangeRequired?.Invoke(words);

    private void End(SessionEnd reason)
    {
        EndReason = reason;
        Clear();
        Expired?.Invoke();
    }
}
