/*
 * An AuthSession runs against an in-memory secret store and an HTTP handler that answers 401 to
 * every request. An expired token forces a refresh, whose refusal ends the session, raises Expired
 * once and turns the next boot into sign-in. EndStale ends the session only when handed the
 * current access token.
 */
using System.Net;
using Talrara.App;
using Talrara.App.Services;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.Shell;

public class SessionExpiryTests
{
    /// <summary>
    /// A missing key reads as null.
    /// </summary>
    private sealed class MemoryStore : ISecretStore
    {
        private readonly Dictionary<string, string> _values = new();
        public string Read(string key) => _values.TryGetValue(key, out var v) ? v : null!;
        public void Write(string key, string value) => _values[key] = value;
        public void Delete(string key) => _values.Remove(key);
    }

    /// <summary>
    /// Every request gets 401, and Refreshes counts only paths ending in /auth/refresh.
    /// </summary>
    private sealed class Refusing : HttpMessageHandler
    {
        public int Refreshes;
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (request.RequestUri!.AbsolutePath.EndsWith("/auth/refresh", StringComparison.Ordinal)) Refreshes++;
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.Unauthorized));
        }
    }

    private static readonly LaunchOptions NoFlag = AppHost.Parse([]);

    private static (AuthSession Session, Refusing Server) SignedIn(DateTimeOffset expires)
    {
        var server = new Refusing();
        // The handler answers every request itself, so nothing is sent over the network to the
        // loopback address.
        var http = new HttpClient(server) { BaseAddress = new Uri("http://127.0.0.1:9/") };
        var session = new AuthSession(new MemoryStore(), new AuthClient(http, "device-1"));
        session.Store(new TokenPair("access-1", "refresh-1", expires), "eng@example.test");
        return (session, server);
    }

    [Fact]
    public async Task RefusedRefresh_EndsTheSession_AndTheNextStartIsSignIn()
    {
        // The token expired five seconds ago, so the next token request must refresh.
        var (session, server) = SignedIn(DateTimeOffset.UtcNow.AddSeconds(-5));
        var expired = 0;
        session.Expired += () => expired++;
        var remembered = new DevicePrefs(Mode: "live");
        Assert.Equal(BootPath.Live, Boot.Decide(NoFlag, remembered, session.SignedIn, _ => false));

        // The refused refresh yields no token and ends the session.
        Assert.Null(await session.AccessTokenAsync());

        Assert.Equal(1, server.Refreshes);
        Assert.Equal(1, expired);
        Assert.False(session.SignedIn);
        // A refused refresh maps to the expired notice key.
        Assert.Equal("shell:auth.expired", Boot.ExpiredNoticeKey(session.EndReason));
        Assert.Equal(BootPath.SignIn, Boot.Decide(NoFlag, remembered, session.SignedIn, _ => false));
    }

    [Fact]
    public void StaleEnd_ExplainsItselfOnSignIn()
    {
        var (session, _) = SignedIn(DateTimeOffset.UtcNow.AddHours(1));
        var expired = 0;
        session.Expired += () => expired++;

        // A token that is not the current access token is ignored, so Expired stays at 0.
        session.EndStale("another-token");
        Assert.Equal(0, expired);

        session.EndStale("access-1");
        Assert.Equal(1, expired);
        // A stale end explains itself on sign-in with its own notice key, distinct from plain
        // expiry.
        Assert.Equal("shell:r13.session.staleEnded", Boot.ExpiredNoticeKey(session.EndReason));
    }
}
