/*
 * Runs NotifierService against an in-memory secret store, a cursor file in a per-test temp folder
 * and a fake HTTP handler, then checks what it did. The service posts the stored notify token for
 * an access token, and opens an event stream with that bearer and the device id. It resumes with
 * Last-Event-ID from the saved cursor, shows each new alert once, restarts its backoff after a
 * stream opens, and deletes a token the exchange refuses. Each test ends the run by cancelling the
 * shared token source from the handler or a store event, and bounds the wait with WaitAsync.
 */
extern alias JaltaVia;

using System.Net;
using System.Text;
using JaltaVia::JaltaVia;
using JaltaVia::Talrara.App.Services;
using JaltaVia::Talrara.App.Services.Notify;
using Xunit;

namespace Talrara.Tests.JaltaVia;

public sealed class NotifierServiceTests : IDisposable
{
    private const string Token = "notify-token-0123456789";
    /// <summary>
    /// Each instance gets its own folder, which keeps the cursor files of different tests apart;
    /// Dispose removes it.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "jaltavia-service-" + Guid.NewGuid().ToString("N"));
    private readonly MemoryStore _store = new();
    /// <summary>
    /// Cancelled from inside a handler or store event to end RunAsync, and disposed in Dispose.
    /// </summary>
    private readonly CancellationTokenSource _stop = new();

    public NotifierServiceTests()
    {
        // The api points at this machine; the test handler answers before anything connects.
        _store.Write("notify-token", "{\"token\":\"" + Token + "\",\"expiresAt\":\"2099-01-01T00:00:00Z\",\"deviceId\":\"dev-1\",\"api\":\"http://127.0.0.1:9/api\"}");
        _store.Write("device-id", "dev-1");
    }

    public void Dispose()
    {
        _stop.Dispose();
        if (Directory.Exists(_dir))
            Directory.Delete(_dir, recursive: true);
    }

    /// <summary>
    /// Builds the service from the store, a delegate returning null, the cursor file, a translator
    /// that hands keys back unchanged, the shown list's Add as the display sink, the
    /// "JaltaVia/test" string and the fake handler.
    /// </summary>
    private NotifierService Service(Func<HttpRequestMessage, string?, HttpResponseMessage> answer, List<ToastPlan> shown)
        => new(_store, () => null, new NotifyCursor(Path.Combine(_dir, "notifier.json")), (key, _) => key,
            shown.Add, "JaltaVia/test", new Handler(answer));

    /// <summary>
    /// A token grant with a 900-second lifetime, in the shape the exchange answers with.
    /// </summary>
    private static HttpResponseMessage Grant(string access)
        => new(HttpStatusCode.OK) { Content = new StringContent("{\"accessToken\":\"" + access + "\",\"expiresIn\":900}") };

    private static HttpResponseMessage Events(string body)
        => new(HttpStatusCode.OK) { Content = new StringContent(body, Encoding.UTF8, "text/event-stream") };

    /// <summary>
    /// One server-sent event: an id line equal to seq, a data line holding an alert stamped now so
    /// it passes the age check, and the blank line that ends the event.
    /// </summary>
    private static string Alert(long seq)
        => "id: " + seq + "\ndata: {\"id\":\"e-" + seq + "\",\"seq\":" + seq + ",\"kind\":\"ipc-certified\",\"ref\":\"7\",\"alert\":true,\"at\":\""
            + DateTimeOffset.UtcNow.ToString("O") + "\",\"target\":{\"screen\":\"ipc\",\"no\":7}}\n\n";

    [Fact]
    public async Task TheNotifyTokenIsExchangedForTheBearerTheStreamCarries()
    {
        string? exchange = null, body = null, bearer = null, device = null;
        // A POST is the token exchange; the first GET is the stream, which records its headers and
        // cancels so the run ends after one connection.
        using var service = Service((request, content) =>
        {
            if (request.Method == HttpMethod.Post)
            {
                exchange = request.RequestUri!.AbsoluteUri;
                body = content;
                return Grant("grant-1");
            }
            bearer = request.Headers.Authorization?.ToString();
            device = request.Headers.GetValues("X-Talrara-Device").Single();
            _stop.Cancel();
            return Events(string.Empty);
        }, []);

        // WaitAsync turns a hang into a timeout failure instead of a stuck test.
        await service.RunAsync(_stop.Token).WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal("http://127.0.0.1:9/api/auth/notify-token/access", exchange);
        Assert.Equal("{\"token\":\"" + Token + "\"}", body);
        Assert.Equal("Bearer grant-1", bearer);
        Assert.Equal("dev-1", device);
    }

    [Fact]
    public async Task AStreamedEventIsShownOnceAcrossAReplayAndMovesTheCursor()
    {
        // The cursor is saved at 5, so event 5 sits at the floor and must not be shown, while
        // event 6 must be.
        new NotifyCursor(Path.Combine(_dir, "notifier.json")).Save(5);
        var resumes = new List<string?>();
        var shown = new List<ToastPlan>();
        using var service = Service((request, _) =>
        {
            if (request.Method == HttpMethod.Post)
                return Grant("grant-1");
            resumes.Add(request.Headers.TryGetValues("Last-Event-ID", out var v) ? v.Single() : null);
            // The first stream brings an event at the saved floor and one past it; the
            // reconnect replays the second. The third open ends the test.
            if (resumes.Count == 3)
            {
                _stop.Cancel();
                return new HttpResponseMessage(HttpStatusCode.ServiceUnavailable);
            }
            // The replay starts with a comment line, which carries no event.
            return Events(resumes.Count == 1 ? Alert(5) + Alert(6) : ": ping\n\n" + Alert(6));
        }, shown);

        await service.RunAsync(_stop.Token).WaitAsync(TimeSpan.FromSeconds(20));

        var plan = Assert.Single(shown);
        Assert.Equal("e-6", plan.Tag);
        // Last-Event-ID moves from the saved 5 to 6 after the first stream and stays 6 after the
        // replayed 6 is dropped.
        Assert.Equal(["5", "6", "6"], resumes);
        // A fresh cursor instance reads the file, so the value was written to disk and not only
        // held in memory.
        Assert.Equal(6, new NotifyCursor(Path.Combine(_dir, "notifier.json")).Load());
    }

    [Fact]
    public async Task AnOpenedStreamStartsTheBackoffOverForTheNextDrop()
    {
        var streams = 0;
        // Completed when the second open arrives, which lets the loop below stop waking the
        // service.
        var opened = new TaskCompletionSource();
        using var service = Service((request, _) =>
        {
            if (request.Method == HttpMethod.Post)
                return Grant("grant-1");
            switch (++streams)
            {
                case 1:
                    // A throttle puts the ladder at its top rung (150-300 s).
                    return new HttpResponseMessage(HttpStatusCode.TooManyRequests);
                case 2:
                    // The stream opens, then drops: the wait before the next open is the first rung's.
                    opened.TrySetResult();
                    return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StreamContent(new Dropping()) };
                default:
                    _stop.Cancel();
                    return new HttpResponseMessage(HttpStatusCode.ServiceUnavailable);
            }
        }, []);

        // Wake is repeated every 50 ms until the second request arrives, so the test does not
        // depend on when the throttled wait begins.
        var run = service.RunAsync(_stop.Token);
        // The throttled wait itself is cut short; the wait after the drop is not.
        while (!opened.Task.IsCompleted)
        {
            service.Wake();
            await Task.WhenAny(opened.Task, Task.Delay(50));
        }
        // The wait after the drop is never woken, so finishing within 10 s shows it fell back to
        // the first rung rather than the throttled top.
        await run.WaitAsync(TimeSpan.FromSeconds(10));

        // Exactly three opens: the throttled one, the dropped one and the one that cancels.
        Assert.Equal(3, streams);
    }

    [Fact]
    public async Task ARefusedTokenIsForgottenAndNoStreamIsOpened()
    {
        var streams = 0;
        // Once the refused key is gone the run has nothing left to do.
        _store.Deleted += _ => _stop.Cancel();
        using var service = Service((request, _) =>
        {
            if (request.Method == HttpMethod.Post)
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            streams++;
            return Events(string.Empty);
        }, []);

        try
        {
            await service.RunAsync(_stop.Token).WaitAsync(TimeSpan.FromSeconds(10));
        }
        // Asking the app for a new key sets a named event, which only Windows has.
        catch (PlatformNotSupportedException) when (!OperatingSystem.IsWindows())
        {
        }

        // Only the notify token is deleted; the device id stays in the store.
        Assert.Null(_store.Read("notify-token"));
        Assert.Equal("dev-1", _store.Read("device-id"));
        // No GET was sent, so a refused exchange never goes on to open the stream.
        Assert.Equal(0, streams);
    }

    /// <summary>
    /// A dictionary-backed ISecretStore where Read returns null for a missing key and Delete raises
    /// Deleted, so a test can react to the removal.
    /// </summary>
    private sealed class MemoryStore : ISecretStore
    {
        private readonly Dictionary<string, string> _values = [];

        public event Action<string>? Deleted;

        public string Read(string key) => _values.GetValueOrDefault(key)!;

        public void Write(string key, string value) => _values[key] = value;

        public void Delete(string key)
        {
            _values.Remove(key);
            Deleted?.Invoke(key);
        }
    }

    /// <summary>A stream body that breaks a moment after it opens, as a dropped connection does.</summary>
    private sealed class Dropping : MemoryStream
    {
        /// <summary>
        /// Waits 300 ms, honouring cancellation, then throws IOException on the read.
        /// </summary>
        public override async ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default)
        {
            await Task.Delay(300, cancellationToken);
            throw new IOException("connection reset");
        }
    }

    private sealed class Handler(Func<HttpRequestMessage, string?, HttpResponseMessage> answer) : HttpMessageHandler
    {
        /// <summary>
        /// Reads the request body before calling answer, so the exchange POST's JSON reaches the
        /// test as a string, while a GET passes null.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var content = request.Content is null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
            return answer(request, content);
        }
    }
}
