using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Talrara.App.Data;

namespace Talrara.App.Services;

/// <summary>
/// The desktop handshake against the host's auth surface: sign-in, refresh, logout, password
/// change and invite/reset links. It rides on the shared HttpClient the typed client was built over.
///  · It implements ITokenRefresher, so the surface client can recover from a 401 without ever
///    holding the deviceId or the refreshToken — both stay here.
///  · Expected outcomes come back as results, never as exceptions; offline is a first-class state.</summary>
public sealed class AuthClient : ITokenRefresher
{
    /// <summary>The Turnstile token rides this header on sign-in. Login-only: /auth/refresh never
    /// carries it.</summary>
    public const string TurnstileHeader = "cf-turnstile-response";

    /// INVARIANT: _http is the SAME HttpClient the typed client was built over, so auth and
    /// surface calls share one handler chain; _deviceId is the same value every surface call
    /// carries, or the host sees a different device.
    private readonly HttpClient _http;
    private readonly string _deviceId;
    private readonly Func<DateTimeOffset> _now;

    public AuthClient(HttpClient http, string deviceId, Func<DateTimeOffset>? now = null)
    {
        _http = http ?? throw new ArgumentNullException(nameof(http));
        _deviceId = deviceId ?? throw new ArgumentNullException(nameof(deviceId));
        // Injected so the expiry arithmetic is unit-testable.
        _now = now ?? (() => DateTimeOffset.UtcNow);
    }

    /// <summary>The id every request rides, and the one RefreshAsync already sends.</summary>
    public string DeviceId => _deviceId;

    /// <summary>
    /// password → JWT (POST /auth/login): the endpoint returns the pair FLAT —
    /// accessToken/refreshToken/expiresIn at the root, no envelope. Email identifies the ACCOUNT;
    /// the device id rides both the body and the header.
    /// </summary>
    public Task<SignInResult> LoginAsync(string email, string password, string? turnstile,
        CancellationToken cancellation = default)
        => SignInAsync("auth/login",
            new Dictionary<string, string>
            {
                ["email"] = email,
                ["password"] = password,   // ARG-ONLY SECRET transit — forwarded, never read or stored here
                ["deviceId"] = _deviceId,  // body MUST keep it
            },
            turnstile, cancellation);

    /// <summary>Second leg when the server demands it: the SAME credentials plus either the
    /// code /auth/login mailed, or a recovery code. The password rides here unchanged and is never
    /// named in a log, a header, or a settings row. Flat pair on Ok, exactly like LoginAsync.</summary>
    public Task<SignInResult> LoginMfaAsync(string email, string password, string code,
        CancellationToken cancellation = default)
        // Turnstile is null, deliberately: SignInAsync posts the header only when the token is
        // non-empty, so no Turnstile header rides this leg.
        => SignInAsync("auth/login/mfa",
            new Dictionary<string, string>
            {
                ["email"] = email,
                ["password"] = password,   // SECRET — replayed unchanged; never logged/stored
                ["code"] = code,           // SECRET — as much as the password
                ["deviceId"] = _deviceId,
            },
            turnstile: null, cancellation);

    /// <summary>
    /// One refresh attempt. A refusal of the token (401/403) yields null, the caller's hard
    /// "no valid credential". Any other non-success status throws, as does a timeout or a socket
    /// fault, so the caller can keep the session as soft-unavailable.
    /// </summary>
    public async Task<TokenPair?> RefreshAsync(string refreshToken, CancellationToken cancellation)
    {
        // The refresh body carries no deviceId. The device is identified only through the header
        // that Post adds.
        using var request = Post("auth/refresh", new Dictionary<string, string> { ["refreshToken"] = refreshToken });
        using HttpResponseMessage response = await _http.SendAsync(request, cancellation).ConfigureAwait(false);

        // Hard refusal ONLY on the two statuses that mean the server rejected the token (401)
        // or refused the exchange outright (403).
        if (response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden)
        {
            return null;
        }

        // 401 and 403 return before this point, so this throw covers every other failing status,
        // 5xx included. That is the soft-unavailable path.
        if (!response.IsSuccessStatusCode)
        {
            throw new HttpRequestException(
                $"refresh failed: {(int)response.StatusCode}", inner: null, response.StatusCode);
        }

        // Unlike the sign-in paths, a JsonException from an unparseable 2xx body propagates out of
        // RefreshAsync. A body that parses but carries no access token yields null, the same as a
        // refusal.
        return Pair(await ReadJsonAsync(response, cancellation).ConfigureAwait(false));
    }

    /// <summary>
    /// Self-service password change (POST /account/password/change) with the caller's access
    /// token as bearer. The body carries only the two passwords.
    /// Failure is ALWAYS a PasswordChangeResult, never an exception: a missing access token is
    /// Expired, and a transport fault or an unreadable body is Unreachable, so a change that never
    /// happened is never reported as a success.</summary>
    public async Task<PasswordChangeResult> ChangePasswordAsync(
        string accessToken, string currentPassword, string newPassword,
        CancellationToken cancellation = default)
    {
        ArgumentNullException.ThrowIfNull(currentPassword);
        ArgumentNullException.ThrowIfNull(newPassword);
        // A missing bearer token is answered locally as Expired, and no request is sent.
        if (string.IsNullOrEmpty(accessToken))
        {
            return new PasswordChangeResult(PasswordChangeKind.Expired);
        }

        try
        {
            using var request = Post("account/password/change",
                new Dictionary<string, string>
                {
                    ["currentPassword"] = currentPassword,  // SECRET — ARG-ONLY; never logged/stored
                    ["newPassword"] = newPassword,          // SECRET — ARG-ONLY; never logged/stored
                });
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            using HttpResponseMessage response =
                await _http.SendAsync(request, cancellation).ConfigureAwait(false);

            if (response.IsSuccessStatusCode)
            {
                return new PasswordChangeResult(PasswordChangeKind.Ok);
            }

            // The title from the problem body travels into PasswordChangeResult.Of as its reason,
            // next to the status code and detail.
            var (detail, reason) = await ProblemAsync(response, cancellation).ConfigureAwait(false);

            return PasswordChangeResult.Of((int)response.StatusCode, detail, reason);
        }
        catch (Exception exception)
            when (exception is HttpRequestException or TaskCanceledException or JsonException)
        {
            return new PasswordChangeResult(PasswordChangeKind.Unreachable);
        }
    }

    /// <summary>Best-effort server-side revoke. Nothing is returned and no transport failure
    /// escapes: the local wipe proceeds regardless.</summary>
    public async Task LogoutAsync(string accessToken, CancellationToken cancellation = default)
    {
        // Wipe proceeds regardless: a revoke that cannot be reached must never trap the user
        // signed in here.
        if (string.IsNullOrEmpty(accessToken))
        {
            return;
        }

        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, "auth/logout");
            // Body-less POST; the account is located from the bearer token.
            request.Headers.TryAddWithoutValidation("X-Talrara-Device", _deviceId);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            using HttpResponseMessage response =
                await _http.SendAsync(request, cancellation).ConfigureAwait(false);
        }
        catch (Exception exception) when (exception is HttpRequestException or TaskCanceledException)
        {
            // Offline — proceed with the local wipe.
        }
    }

    /// <summary>
    /// Looks up an invite/reset link. Un-authenticated by design: the link arrives by email with
    /// nobody signed in.
    /// </summary>
    /// <returns>info=null, unreachable=false when the host answers with a 4xx (not found or
    /// expired). unreachable=true when the host faulted (5xx), the body was not an object, or the
    /// host could not be reached — the presenter must say "retry when online" and keep the form.</returns>
    public async Task<(LinkInfo? info, bool unreachable)> LinkInfoAsync(string token, CancellationToken cancellation = default)
    {
        try
        {
            // Invite and reset share one endpoint; the answer names which one it is.
            using var request = Post("auth/link-info", new Dictionary<string, string> { ["token"] = token });
            using HttpResponseMessage response = await _http.SendAsync(request, cancellation).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                // A 5xx is a host FAULT (offline), kept distinct from "unknown link" so we never tell
                // a reader their invitation does not exist when we actually could not ask.
                return (null, (int)response.StatusCode >= 500);
            }

            JsonElement? e = await ReadJsonAsync(response, cancellation).ConfigureAwait(false);
            // A success body that is empty, or JSON that is not an object, is reported as
            // unreachable and not as an unknown link.
            return e is { ValueKind: JsonValueKind.Object } j
                ? (Data.WireR12.LinkInfo(j), false)
                : (null, true);
        }
        catch (Exception exception)
            when (exception is HttpRequestException or TaskCanceledException or JsonException)
        {
            return (null, true);
        }
    }

    /// <summary>
    /// POSTs an invite/reset redemption to its own endpoint: /auth/invite/accept for an invite,
    /// /auth/password/reset otherwise. The token (and the password, when given) are SECRET and are
    /// never logged or stored.
    /// </summary>
    /// <returns>On success the landed result and retry=false. On a host refusal, no result, the
    /// host's problem <c>detail</c>, and retry=true only for a 5xx. When the host could not be
    /// reached, no result, no detail, and retry=true.</returns>
    public async Task<(LinkLanded? landed, string? error, bool retry)> RedeemLinkAsync(
        LinkInfo info, string token, string? password, CancellationToken cancellation = default)
    {
        ArgumentNullException.ThrowIfNull(info);

        var body = new Dictionary<string, string> { ["token"] = token };
        // Null and "" are treated alike: the password key is left out of the body entirely.
        if (password is { Length: > 0 } pw)
        {
            body["password"] = pw;  // SECRET, same rule; omitted when not given
        }

        try
        {
            using HttpRequestMessage request = Post(info.Purpose == "invite"
                ? "auth/invite/accept"
                : "auth/password/reset", body);
            using HttpResponseMessage response = await _http.SendAsync(request, cancellation).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                JsonElement? parsed = await ReadJsonAsync(response, cancellation).ConfigureAwait(false);
                // A success with an empty or non-object body still counts as landed, with all
                // three fields null.
                LinkLanded landed = parsed is { ValueKind: JsonValueKind.Object } j
                    ? Talrara.App.Data.WireR12.Landed(j)
                    : new LinkLanded(null, null, null);
                return (landed, null, false);
            }

            (string detail, string? _) = await ProblemAsync(response, cancellation).ConfigureAwait(false);
            // A 5xx keeps the form and says retry rather than presenting a dead link.
            // A 4xx is the host's genuine answer.
            return (null, detail, (int)response.StatusCode >= 500);
        }
        catch (Exception exception)
            when (exception is HttpRequestException or TaskCanceledException or JsonException)
        {
            // Unreachable → retry, so a dropped connection never strands the reader.
            return (null, null, true);
        }
    }

    /// <summary>
    /// Reads a problem+json body into its <c>detail</c> (empty when absent) and its <c>title</c>
    /// (null when absent). A body that is empty, not an object, or not JSON yields an empty detail
    /// and no title.</summary>
    private static async Task<(string detail, string? title)> ProblemAsync(HttpResponseMessage response, CancellationToken cancellation)
    {
        try
        {
            JsonElement? parsed = await ReadJsonAsync(response, cancellation).ConfigureAwait(false);
            if (parsed is { ValueKind: JsonValueKind.Object } problem)
            {
                // Only string values count. A numeric or object detail reads as empty, just like a
                // missing one.
                string detail = problem.TryGetProperty("detail", out JsonElement detailElement)
                                && detailElement.ValueKind == JsonValueKind.String
                    ? detailElement.GetString() ?? string.Empty
                    : string.Empty;
                string? title = problem.TryGetProperty("title", out JsonElement titleElement)
                                && titleElement.ValueKind == JsonValueKind.String
                    ? titleElement.GetString()
                    : null;
                return (detail, title);
            }
        }
        catch (JsonException)
        {
            // A shapeless problem body — say nothing, let the caller fall back.
        }

        return (string.Empty, null);
    }

    /// <summary>
    /// The first string among the problem body's <c>detail</c>, <c>error</c> and <c>code</c>
    /// fields, or an empty string when there is none or the body is not JSON.</summary>
    private static async Task<string> DetailAsync(HttpResponseMessage response, CancellationToken cancellation)
    {
        try
        {
            JsonElement? parsed = await ReadJsonAsync(response, cancellation).ConfigureAwait(false);
            if (parsed is { ValueKind: JsonValueKind.Object } problem)
            {
                // Order matters here: detail wins over error, and error wins over code. A
                // non-string field is skipped, not stringified.
                foreach (string field in new[] { "detail", "error", "code" })
                {
                    if (problem.TryGetProperty(field, out JsonElement element) &&
                        element.ValueKind == JsonValueKind.String)
                    {
                        return element.GetString() ?? string.Empty;
                    }
                }
            }
        }
        catch (JsonException)
        {
            // A shapeless problem body is the stock default — say nothing, let the caller fall back.
        }

        return string.Empty;
    }

    /// <summary>
    /// Posts a sign-in leg and maps the answer onto a SignInResult: 200 with a token pair is Ok,
    /// 401 is read by its detail (MFA required, no seat, suspended, else rejected), 403 is Human,
    /// 429 is Limited with the host's Retry-After, 400 is Rejected, and anything else — or a
    /// transport fault — is Unreachable.</summary>
    private async Task<SignInResult> SignInAsync(
        string path, Dictionary<string, string> body, string? turnstile, CancellationToken cancellation)
    {
        try
        {
            using var request = Post(path, body);
            // Both null and "" suppress the header. Callers therefore cannot send an empty
            // Turnstile value.
            if (!string.IsNullOrEmpty(turnstile))
            {
                request.Headers.TryAddWithoutValidation(TurnstileHeader, turnstile);
            }

            using HttpResponseMessage response = await _http.SendAsync(request, cancellation).ConfigureAwait(false);
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    {
                        // A 200 with no usable token is not a signed-in session: Pair() returns
                        // null on a shapeless body and that becomes Unreachable.
                        TokenPair? pair = Pair(await ReadJsonAsync(response, cancellation).ConfigureAwait(false));
                        // A 200 whose body lacks a usable access token is reported as Unreachable,
                        // so the user can retry it, rather than as a refusal.
                        return pair is null
                            ? new SignInResult(SignInKind.Unreachable)
                            : new SignInResult(SignInKind.Ok, pair, ScopeOf(pair.AccessToken));
                    }

                case HttpStatusCode.Unauthorized:
                    {
                        // Only the recognised detail spellings map to a specific kind; any other
                        // spelling is Rejected, not guessed at.
                        string detail = await DetailAsync(response, cancellation).ConfigureAwait(false);
                        // The detail match is exact and case-sensitive. Each server condition has
                        // two accepted spellings, and a new spelling needs its own arm or it lands
                        // as Rejected.
                        SignInKind kind = detail switch
                        {
                            "mfa_required" => SignInKind.MfaRequired,
                            "no licensed seat" or "no_seat" => SignInKind.NoSeat,
                            "organisation suspended" or "organisation_suspended" => SignInKind.Suspended,
                            _ => SignInKind.Rejected,
                        };
                        return new SignInResult(kind);
                    }

                case HttpStatusCode.Forbidden:
                    // 403 = admission refused, e.g. the human check failed.
                    return new SignInResult(SignInKind.Human);

                case HttpStatusCode.TooManyRequests:
                    // Throttled; the host's Retry-After, when present, is passed on.
                    return new SignInResult(SignInKind.Limited, RetryAfter: response.Headers.RetryAfter?.Delta);

                case HttpStatusCode.BadRequest:
                    // The server validated the request and refused the credentials.
                    return new SignInResult(SignInKind.Rejected);

                // Every status not listed here, including other 2xx codes, lands in this arm. So
                // only an exact 200 signs the user in.
                default:
                    // 5xx, or any other status: a retryable host/infra fault stays offline-kind and
                    // is never presented as a credential refusal.
                    return new SignInResult(SignInKind.Unreachable);
            }
        }
        catch (Exception exception)
            when (exception is HttpRequestException or TaskCanceledException or JsonException)
        {
            // DNS, refused, or the socket died mid-await. NEVER an Exception out.
            return new SignInResult(SignInKind.Unreachable);
        }
    }

    /// <summary>A JSON POST on the SAME handler chain as every other call. The device header rides
    /// the message itself, and no bearer is attached here.</summary>
    private HttpRequestMessage Post(string path, Dictionary<string, string> body)
    {
        // The path is relative, so it resolves against the shared HttpClient's BaseAddress.
        var request = new HttpRequestMessage(HttpMethod.Post, path)
        {
            // application/json, not form-encoded.
            Content = JsonContent.Create(body),
        };
        // TryAddWithoutValidation skips header-format checks on the device id. Any failure is
        // silently ignored.
        request.Headers.TryAddWithoutValidation("X-Talrara-Device", _deviceId);
        return request;
    }

    /// <summary>Buffered read of the response body as JSON. An empty body yields null rather than
    /// being handed to the parser, which would throw on it.</summary>
    private static async Task<JsonElement?> ReadJsonAsync(HttpResponseMessage response, CancellationToken cancellation)
    {
        // Content is read in full and is not length-capped here. Cancellation stops the read.
        string text = await response.Content.ReadAsStringAsync(cancellation).ConfigureAwait(false);
        // Only a zero-length body is skipped. Whitespace alone still goes to JsonDocument.Parse
        // and throws JsonException.
        if (text.Length == 0)
        {
            return null;
        }

        // The root element is invalid once the document is disposed, so it is cloned out first.
        using var document = JsonDocument.Parse(text);
        // Clone must come before the using disposes the document. Returning RootElement directly
        // would hand back an element over a released buffer.
        return document.RootElement.Clone();
    }

    /// <summary>Builds the token pair from a flat sign-in/refresh body. A missing or empty
    /// accessToken yields null; a missing refreshToken becomes empty, and a missing or
    /// non-positive expiresIn falls back to 900 seconds.</summary>
    private TokenPair? Pair(JsonElement? element)
    {
        // GetString on a non-string accessToken throws InvalidOperationException, which the
        // callers' catch filters do not list. Only null and "" fall through to null here.
        if (element is not { ValueKind: JsonValueKind.Object } root ||
            !root.TryGetProperty("accessToken", out JsonElement accessElement) ||
            accessElement.GetString() is not { Length: > 0 } token)
        {
            return null;   // no usable access token → Unreachable upstream, not a guessed default pair
        }

        // An empty refresh token is still a valid pair. The caller must treat "" as having nothing
        // to refresh with.
        string refresh = root.TryGetProperty("refreshToken", out JsonElement refreshElement)
                         && refreshElement.ValueKind == JsonValueKind.String
            ? refreshElement.GetString() ?? string.Empty
            : string.Empty;

        // TryGetInt32 throws InvalidOperationException when expiresIn is not a JSON number. A
        // fractional or out-of-range number, or zero or less, falls back to 900. Example: with
        // expiresIn 3600 the access token expires at _now() plus one hour.
        int seconds = root.TryGetProperty("expiresIn", out JsonElement expiresElement)
                      && expiresElement.TryGetInt32(out int parsed) && parsed > 0
            ? parsed
            : 900;

        return new TokenPair(
            AccessToken: token,
            RefreshToken: refresh,
            ExpiresAt: _now().AddSeconds(seconds));
    }

    /// <summary>Reads the <c>scp</c> claim out of a JWT payload WITHOUT verifying the signature —
    /// the desktop holds no secret to verify with. Because it never verifies, it must only ever
    /// read a token the host just issued in this handshake. Returns null when the token is
    /// malformed or carries no non-empty scope.</summary>
    public static string? ScopeOf(string? jwt)
    {
        // A JWT is header.payload.signature; the scope rides in the middle segment.
        string[] segments = (jwt ?? string.Empty).Split('.');
        // One segment means there is no payload to read. Two or more are accepted, so the
        // signature segment is never required or looked at.
        if (segments.Length < 2)
        {
            return null;
        }

        try
        {
            // base64url (RFC 4648 §5): '-'/'_' in the alphabet and NO padding.
            string base64 = segments[1].Replace('-', '+').Replace('_', '/');
            // Restores the '=' padding that base64url drops, because Convert.FromBase64String
            // rejects unpadded input. Example: a 22-character segment has remainder 2, so (4 - 2)
            // % 4 = 2 and it gets two '='. A length of 24 adds nothing, since (4 - 0) % 4 = 0.
            base64 = base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '=');
            using var document =
                JsonDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(base64)));
            // A non-string "scp" makes GetString throw InvalidOperationException, and a root that
            // is not an object does the same in TryGetProperty. Both land in the catch below, so
            // the result is null and nothing escapes.
            return document.RootElement.TryGetProperty("scp", out JsonElement scope) &&
                   scope.GetString() is { Length: > 0 } value
                ? value : null;
        }
        catch (Exception exception) when (exception is FormatException or JsonException or InvalidOperationException)
        {
            return null;
        }
    }
}
