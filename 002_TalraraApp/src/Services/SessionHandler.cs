using System.Net;
using System.Net.Http.Headers;
using Talrara.App.Data;

namespace Talrara.App.Services;

/// <summary>
/// Keeps a bearer request alive across one stale token: a 401 renews the session and sends the
/// request once more with the new token; a second 401 ends the session as stale. A 403 saying a
/// password change comes first hands its words to the session. Requests without a bearer pass
/// through untouched.
/// </summary>
public sealed class SessionHandler : DelegatingHandler
{
    private readonly ISessionRenewal _session;

    public SessionHandler(ISessionRenewal session, HttpMessageHandler inner) : base(inner)
        => _session = session ?? throw new ArgumentNullException(nameof(session));

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        if (request.Headers.Authorization is not { Scheme: "Bearer", Parameter: { Length: > 0 } stale })
            return response;
        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            var (kind, fresh) = await _session.RenewAsync(stale, cancellationToken).ConfigureAwait(false);
            // Signed out: the renewal ended the session itself. Unreachable: the 401 stands and the
            // session is kept for the next try.
            if (kind != RenewKind.Renewed || string.IsNullOrEmpty(fresh)) return response;
            response.Dispose();
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", fresh);
            response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.Unauthorized) _session.EndStale(fresh);
            return response;
        }
        if (response.StatusCode == HttpStatusCode.Forbidden)
        {
            // Buffered, so the caller still reads the same body.
            await response.Content.LoadIntoBufferAsync(cancellationToken).ConfigureAwait(false);
            var body = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            if (LiveDataClient.PasswordGateWords((int)response.StatusCode, body) is { } words)
                _session.RequirePasswordChange(words);
        }
        return response;
    }
}
