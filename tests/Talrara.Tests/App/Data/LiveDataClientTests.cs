/*
 * These tests drive LiveDataClient and AuthSession against an in-process HttpMessageHandler that
 * plays the server. Each test writes the replies as a function of the request and its body. The
 * handler records every request with its bearer token and body, so assertions can check what
 * actually went out. Writes that fail with HttpRequestException end up in an Outbox file under a
 * temp directory made for the test instance. The session tests put SessionHandler, backed by an
 * AuthSession seeded through SignedIn, in front of the answering handler, and check token renewal,
 * the reason a session ends, and the password-change event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Talrara.App.Data;
using Talrara.App.Services;
using Xunit;

namespace Talrara.Tests.App.Data;

/// <summary>The live client and the session over a test handler standing in for the Worker.</summary>
public sealed class LiveDataClientTests : IDisposable
{
    /// <summary>
    /// The trailing slash matters: a relative path such as "projects" resolves under api/v1/, which
    /// the first test checks against the full URI; without the slash, Uri resolution would replace
    /// the last segment v1 instead.
    /// </summary>
    private static readonly Uri Base = new("http://127.0.0.1:9/api/v1/");
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own directory and its own
    /// outbox.db.
    /// </summary>
    private readonly string _dir = Directory.CreateTempSubdirectory("talrara-data-").FullName;

    public void Dispose()
    {
        // Clearing the SQLite pools releases pooled connections that would otherwise keep
        // outbox.db open and make the delete fail; a delete that still throws IOException is
        // ignored.
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        try { Directory.Delete(_dir, true); } catch (IOException) { }
    }

    /// <summary>Answers each request with the next reply the test wrote, and keeps what was sent.</summary>
    private sealed class Worker(Func<HttpRequestMessage, string?, HttpResponseMessage> answer) : HttpMessageHandler
    {
        /// <summary>
        /// Bearer is the Authorization header's parameter, or null when the request carried no such
        /// header.
        /// </summary>
        public List<(HttpRequestMessage Request, string? Bearer, string? Body)> Seen { get; } = [];

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The body is read before answer runs, so a reply can depend on it and Seen holds the
            // text that was sent.
            var body = request.Content is null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
            Seen.Add((request, request.Headers.Authorization?.Parameter, body));
            // An answer that throws HttpRequestException reaches the HttpClient caller as a
            // network failure, which is how these tests simulate being offline.
            return answer(request, body);
        }
    }

    private sealed class MemorySecrets : ISecretStore
    {
        private readonly Dictionary<string, string> _values = [];
        /// <summary>
        /// A key never written gives null here despite the non-null return type.
        /// </summary>
        public string Read(string key) => _values.GetValueOrDefault(key)!;
        public void Write(string key, string value) => _values[key] = value;
        public void Delete(string key) => _values.Remove(key);
    }

    private static HttpResponseMessage Json(HttpStatusCode status, string json) =>
        new(status) { Content = new StringContent(json, Encoding.UTF8, "application/json") };

    [Fact]
    public async Task ReadCarriesTheBearerAndMapsTheEnvelope()
    {
        // contractValue arrives as a JSON number and the assertion below expects it as the decimal
        // 95430000.
        var worker = new Worker((_, _) => Json(HttpStatusCode.OK,
            """{"kind":"ok","value":[{"id":"nahrain","name":"مجمع النهرين","contractNo":"ع-1","contractValue":95430000}]}"""));
        using var outbox = new Outbox(Path.Combine(_dir, "outbox.db"));
        // The token provider always yields "tok", which must appear as the bearer on the request.
        using var live = new LiveDataClient(new HttpClient(worker) { BaseAddress = Base }, outbox, _ => ValueTask.FromResult<string?>("tok"));

        var read = Assert.IsType<ReadOutcome<IReadOnlyList<ProjectSummary>>.Ok>(await live.ProjectsAsync());

        Assert.Equal(95430000m, read.Value.Single().ContractValue);
        Assert.Equal("http://127.0.0.1:9/api/v1/projects", worker.Seen[0].Request.RequestUri!.ToString());
        Assert.Equal("tok", worker.Seen[0].Request.Headers.Authorization!.Parameter);
    }

    [Fact]
    public async Task WriteMadeOfflineIsKeptAndReplayedUnderTheSameKey()
    {
        // The reply lambda captures this local, so flipping it later changes how the handler
        // answers subsequent requests.
        var online = false;
        var worker = new Worker((_, _) => online
            ? Json(HttpStatusCode.OK, """{"kind":"ok","value":{"step":"project","completed":["project"],"skipped":[]}}""")
            : throw new HttpRequestException("no route"));
        using var outbox = new Outbox(Path.Combine(_dir, "outbox.db"));
        using var live = new LiveDataClient(new HttpClient(worker) { BaseAddress = Base }, outbox);

        // With every request throwing, the save comes back Queued rather than Error, and the
        // operation is kept in the outbox.
        var queued = Assert.IsType<WriteOutcome<Onboarding>.Queued>(await live.SaveOnboardingAsync("project", true));

        var kept = Assert.Single(outbox.All());
        // The queued outcome's LocalId is the outbox row's ClientOpId; the replay sends it as
        // "sync:" plus that id in Idempotency-Key, as checked below.
        Assert.Equal(queued.LocalId, kept.ClientOpId);
        Assert.Equal(("PUT", "onboarding"), (kept.Method, kept.Path));
        Assert.Equal("offline", live.Connection().State);

        online = true;
        // Due again once the outbox's first back-off (one second) has passed.
        await Task.Delay(TimeSpan.FromSeconds(1.2));
        // ReplayAsync reports how many kept operations were sent, one here; the outbox is then
        // empty.
        Assert.Equal(1, await live.ReplayAsync());
        Assert.Empty(outbox.All());
        // The last request seen is the replay; its body must equal the body of the first, failed
        // attempt.
        var (replayed, _, body) = worker.Seen[^1];
        Assert.Equal(HttpMethod.Put, replayed.Method);
        Assert.Equal("sync:" + queued.LocalId, replayed.Headers.GetValues("Idempotency-Key").Single());
        Assert.Equal(worker.Seen[0].Body, body);
    }

    [Fact]
    public async Task TheLinkReadsOnlineAgainOnceTheServerIsBack()
    {
        var online = false;
        // Once online, the handler routes by path: sync status reports online, the queue read
        // returns an empty list, and every other request gets the onboarding reply.
        var worker = new Worker((r, _) => !online
            ? throw new HttpRequestException("no route")
            : r.RequestUri!.AbsolutePath.EndsWith("/sync/status", StringComparison.Ordinal)
                ? Json(HttpStatusCode.OK, """{"kind":"ok","value":{"state":"online","queued":0}}""")
                : r.RequestUri.AbsolutePath.EndsWith("/queue", StringComparison.Ordinal)
                    ? Json(HttpStatusCode.OK, """{"kind":"ok","value":[]}""")
                    : Json(HttpStatusCode.OK, """{"kind":"ok","value":{"step":"project","completed":["project"],"skipped":[]}}"""));
        using var outbox = new Outbox(Path.Combine(_dir, "outbox.db"));
        using var live = new LiveDataClient(new HttpClient(worker) { BaseAddress = Base }, outbox);

        Assert.IsType<WriteOutcome<Onboarding>.Queued>(await live.SaveOnboardingAsync("project", true));
        Assert.Equal("offline", live.Connection().State);

        online = true;
        // Started as AppHost.CreateLive starts it, on a short beat.
        live.StartReplay(TimeSpan.FromMilliseconds(100));
        // Polls at most 100 times 50 ms, about five seconds, and stops as soon as the link reads
        // online.
        for (var i = 0; i < 100 && live.Connection().State != "online"; i++) await Task.Delay(50);

        Assert.Equal("online", live.Connection().State);
    }

    [Fact]
    public async Task CertifyingOfflineIsRefusedNotKept()
    {
        var worker = new Worker((_, _) => throw new HttpRequestException("no route"));
        using var outbox = new Outbox(Path.Combine(_dir, "outbox.db"));
        using var live = new LiveDataClient(new HttpClient(worker) { BaseAddress = Base }, outbox);

        // Certifying cannot be deferred: offline it returns an Error whose words are
        // OnlineOnly.NeedsConnection, and nothing is queued.
        var refused = Assert.IsType<WriteOutcome<IpcDetail>.Error>(await live.CertifyIpcAsync("nahrain", 3));

        Assert.Equal(OnlineOnly.NeedsConnection, refused.Value.Words);
        Assert.Empty(outbox.All());
    }

    [Fact]
    public async Task RefusedWriteIsReturnedNotKept()
    {
        // A 422 reply is a refusal rather than a network failure, so the server's message becomes
        // the Error's words and the outbox stays empty.
        var worker = new Worker((_, _) => Json(HttpStatusCode.UnprocessableEntity,
            """{"message":"الخطوة غير معروفة","field":"step"}"""));
        using var outbox = new Outbox(Path.Combine(_dir, "outbox.db"));
        using var live = new LiveDataClient(new HttpClient(worker) { BaseAddress = Base }, outbox);

        var refused = Assert.IsType<WriteOutcome<Onboarding>.Error>(await live.SaveOnboardingAsync("nowhere", true));

        Assert.Equal("الخطوة غير معروفة", refused.Value.Words);
        Assert.Empty(outbox.All());
    }

    /// <summary>
    /// The auth handler answers the session's refresh calls; the session starts with access token
    /// "old" and refresh token "r1", valid for ten minutes.
    /// </summary>
    private static (AuthSession Session, Worker Auth) SignedIn(Func<HttpRequestMessage, string?, HttpResponseMessage> refresh)
    {
        var auth = new Worker(refresh);
        var session = new AuthSession(new MemorySecrets(),
            new AuthClient(new HttpClient(auth) { BaseAddress = Base }, "device-1"));
        session.Store(new TokenPair("old", "r1", DateTimeOffset.UtcNow.AddMinutes(10)), "samer@example.iq");
        return (session, auth);
    }

    [Fact]
    public async Task StaleTokenIsRenewedAndTheRequestSentOnceMore()
    {
        // The refresh hands out "new"/"r2"; the API handler answers 401 to any bearer other than
        // "new".
        var (session, auth) = SignedIn((_, _) => Json(HttpStatusCode.OK,
            """{"accessToken":"new","refreshToken":"r2","expiresIn":900}"""));
        var api = new Worker((r, _) => r.Headers.Authorization!.Parameter == "new"
            ? Json(HttpStatusCode.OK, """{"kind":"ok","value":[]}""")
            : new HttpResponseMessage(HttpStatusCode.Unauthorized));
        using var http = new HttpClient(new SessionHandler(session, api)) { BaseAddress = Base };
        using var outbox = new Outbox(Path.Combine(_dir, "outbox.db"));
        using var live = new LiveDataClient(http, outbox, session.AccessTokenAsync);

        Assert.IsNotType<ReadOutcome<IReadOnlyList<ProjectSummary>>.Error>(await live.ProjectsAsync());

        // Exactly two API calls, with "old" and then "new", and a single refresh call whose body
        // carries "r1"; the stored account survives the renewal.
        Assert.Equal(["old", "new"], api.Seen.Select(s => s.Bearer));
        Assert.Contains("\"r1\"", Assert.Single(auth.Seen).Body);
        Assert.Equal("new", session.Current()!.AccessToken);
        Assert.Equal("samer@example.iq", session.Account);
    }

    [Fact]
    public async Task RefusedRefreshEndsTheSession()
    {
        // A refresh refused with 401 leaves the original 401 for the caller with no retry, raises
        // Expired once, and ends the session with reason Refused.
        var (session, _) = SignedIn((_, _) => new HttpResponseMessage(HttpStatusCode.Unauthorized));
        var expired = 0;
        session.Expired += () => expired++;
        var api = new Worker((_, _) => new HttpResponseMessage(HttpStatusCode.Unauthorized));
        using var http = new HttpClient(new SessionHandler(session, api)) { BaseAddress = Base };

        using var response = await http.SendAsync(new HttpRequestMessage(HttpMethod.Get, "projects")
        { Headers = { Authorization = new("Bearer", "old") } });

        Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        Assert.Single(api.Seen);
        Assert.Equal(1, expired);
        Assert.Equal(SessionEnd.Refused, session.EndReason);
        Assert.False(session.SignedIn);
    }

    [Fact]
    public async Task TokenStillRefusedAfterRenewalEndsTheSessionStale()
    {
        // Here the refresh succeeds but the API still answers 401, so the request is sent twice
        // and the session ends as Stale.
        var (session, _) = SignedIn((_, _) => Json(HttpStatusCode.OK, """{"accessToken":"new","refreshToken":"r2"}"""));
        var api = new Worker((_, _) => new HttpResponseMessage(HttpStatusCode.Unauthorized));
        using var http = new HttpClient(new SessionHandler(session, api)) { BaseAddress = Base };

        using var response = await http.SendAsync(new HttpRequestMessage(HttpMethod.Get, "projects")
        { Headers = { Authorization = new("Bearer", "old") } });

        Assert.Equal(2, api.Seen.Count);
        Assert.Equal(SessionEnd.Stale, session.EndReason);
        Assert.False(session.SignedIn);
    }

    [Fact]
    public void CommittedImportRowKeepsItsNonReimbursableDecision()
    {
        // The non-reimbursable flag set on an import row must survive into the wire body sent when
        // the row is committed.
        var body = WireCostImport.RowBody(new CostImportRow(8, "material", 600000m) { NonReimbursable = true });
        Assert.Equal(true, body["nonReimbursable"]);
    }

    [Fact]
    public async Task PasswordChangeAnswerReachesTheSession()
    {
        // A 403 carrying code must_change_password raises PasswordChangeRequired with the server's
        // message, and the session stays signed in.
        var (session, _) = SignedIn((_, _) => new HttpResponseMessage(HttpStatusCode.InternalServerError));
        string? words = null;
        session.PasswordChangeRequired += w => words = w;
        var api = new Worker((_, _) => Json(HttpStatusCode.Forbidden,
            """{"code":"must_change_password","message":"غيّر كلمة المرور قبل المتابعة"}"""));
        using var http = new HttpClient(new SessionHandler(session, api)) { BaseAddress = Base };

        using var response = await http.SendAsync(new HttpRequestMessage(HttpMethod.Get, "projects")
        { Headers = { Authorization = new("Bearer", "old") } });

        Assert.Equal("غيّر كلمة المرور قبل المتابعة", words);
        // The body is still there for the caller.
        Assert.Contains("must_change_password", await response.Content.ReadAsStringAsync());
        Assert.True(session.SignedIn);
    }
}
