using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Talrara.App.Services;
using Talrara.App.Services.Notify;

namespace JaltaVia;

// The live connection, on the user's screen. Lives here because this is
// the only process with a session to post a toast into.
//
// The loop is single-threaded by design. One task owns the access token
// and the cursor, and everything the loop may block in carries the unit's
// cancellation, so service stop is bounded and never depends on the server
// cooperating.

internal sealed partial class NotifierService : IDisposable
{
    private readonly ISecretStore _secrets;
    private readonly Func<DateTime?> _stamp;
    private readonly NotifyCursor _cursor;
    private readonly Words _t;
    private readonly Action<ToastPlan> _show;
    private readonly HttpClient _http;
    private readonly Backoff _backoff = new(TimeSpan.FromSeconds(1), NotifierPolicy.BackoffMax, Random.Shared.NextDouble);
    private readonly PollGate _poll = new();
    private readonly TokenWatch _watch = new();
    private readonly object _gate = new();
    private CancellationTokenSource? _wait;
    private CancellationTokenSource? _read;
    private AccessToken? _access;
    private long? _last;
    private TimeSpan? _retryAfter;
    private volatile bool _throttled;

    public NotifierService(
        ISecretStore secrets,
        Func<DateTime?> stamp,
        NotifyCursor cursor,
        Words t,
        Action<ToastPlan> show,
        string agent,
        HttpMessageHandler? handler = null)
    {
        _secrets = secrets;
        _stamp = stamp;
        _cursor = cursor;
        _t = t;
        _show = show;
        _last = cursor.Load();
        // No automatic decompression: the bytes must arrive as written.
        // Cancellation by token, not Timeout, because Timeout also caps
        // reading the response body and this one has no length at all.
        // Cookies off.
        _http = new HttpClient(handler ?? new SocketsHttpHandler
        {
            ConnectTimeout = TimeSpan.FromSeconds(20),
            PooledConnectionIdleTimeout = TimeSpan.FromSeconds(90),
            AutomaticDecompression = DecompressionMethods.None,
            UseCookies = false,
        })
        { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
        _http.DefaultRequestHeaders.AcceptLanguage.ParseAdd("ar-IQ");
        _http.DefaultRequestHeaders.UserAgent.ParseAdd(agent);
    }

    public bool Connected { get; private set; }
    public event Action<bool>? StateChanged;

    // The app wrote a new read position. The current read is cancelled so
    // the stream is asked again. The one exception is the throttle: after
    // a refusal the server's own delay is kept.
    public void Nudge()
    {
        lock (_gate)
        {
            // The read is cancelled even while throttled, because the new position has to reach
            // the stream; only the wait is spared.
            _read?.Cancel();
            // A throttled worker keeps waiting out the server's ask; any
            // other wait restarts the cadence from its first rung.
            if (!_throttled)
            {
                _backoff.Reset();
                _wait?.Cancel();
            }
        }
    }

    // Ends the current wait only. A worker inside its stream is left alone
    // and picks the change up when the read returns.
    public void Wake()
    {
        lock (_gate) _wait?.Cancel();
    }

    public async Task RunAsync(CancellationToken stop)
    {
        while (!stop.IsCancellationRequested)
        {
            var record = NotifyTokenRecord.FromJson(_secrets.Read("notify-token"));
            var api = ApiBase.Of(record?.Api);
            // No usable base address counts as a missing key, so a record without an API goes
            // through the same watch as an absent one.
            if ((api is null ? TokenState.Missing : _watch.State(record, _stamp(), DeviceIdentity.Read(_secrets))) != TokenState.Ready)
            {
                // The bearer belongs to the record that minted it and is dropped once that record
                // stops being ready.
                _access = null;
                // Watched rather than slept: the record is read again after
                // the watch interval.
                await WaitAsync(NotifierPolicy.TokenWatch, stop).ConfigureAwait(false);
                continue;
            }

            // A bearer that is still usable is preferred over a fresh
            // sign-in, and where the clock lied the stream answers 401 and
            // the recovery below fires.
            var now = DateTimeOffset.UtcNow;
            if (_access is null || !_access.Fresh(now, record.Token))
            {
                var (minted, refused) = await ExchangeAsync(api, record, stop).ConfigureAwait(false);
                if (refused)
                {
                    _watch.Refused(_stamp());
                    // A refused key is not retried with backoff; the loop returns at once to the
                    // record check, which waits until the app writes a new key.
                    ForgetRefused(record);
                    continue;
                }
                // A failed exchange that was not a refusal is treated like a network fault and
                // climbs the backoff.
                if (minted is null) { _poll.Failed(); await WaitAsync(_backoff.Next(), stop).ConfigureAwait(false); continue; }
                _watch.Accepted();
                _access = minted;
            }

            // The catch-up poll runs before the stream opens, so alerts missed while disconnected
            // are shown in sequence order first.
            if (_poll.Due(DateTimeOffset.UtcNow))
            {
                _poll.Polled(DateTimeOffset.UtcNow);
                await PollAsync(api, record, stop).ConfigureAwait(false);
            }

            // The peer decides: accepted reads, refused re-mints.
            switch (await StreamAsync(api, record, stop).ConfigureAwait(false))
            {
                case End.Stopped:          return;
                // A goodbye keeps the bearer unless it expires within two minutes, so the next
                // pass re-mints instead of opening a stream that would soon answer 401.
                case End.Bye:              _access = _access is { } b && b.ExpiresAt - DateTimeOffset.UtcNow < TimeSpan.FromMinutes(2) ? null : _access; await WaitAsync(_backoff.Soon(), stop).ConfigureAwait(false); break;
                // The flag is raised only for the length of the throttled wait, so Nudge leaves
                // this wait alone and the server's Retry-After is honoured; finally clears it even
                // when stop ends the wait.
                case End.Throttled:        _poll.Failed(); _throttled = true; try { await WaitAsync(_backoff.NextThrottled(_retryAfter), stop).ConfigureAwait(false); } finally { _throttled = false; } break;
                case End.Unauthorized:     _access = null; _poll.Failed(); await WaitAsync(_backoff.Next(), stop).ConfigureAwait(false); break;
                default:                   _poll.Failed(); await WaitAsync(_backoff.Next(), stop).ConfigureAwait(false); break;
            }
        }
    }

    // The key was refused: drop it if it is still the stored one, and ask
    // the app for a new one.
    private void ForgetRefused(NotifyTokenRecord refused)
    {
        try
        {
            var current = NotifyTokenRecord.FromJson(_secrets.Read("notify-token"));
            // Compared by token so a key the app stored after this sign-in began is never deleted.
            if (current is not null && string.Equals(current.Token, refused.Token, StringComparison.Ordinal))
                _secrets.Delete("notify-token");
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or CryptographicException) { }
        NotifierLink.RequestMint();
    }

    private static string TokenBody(string token)
    {
        using var buffer = new MemoryStream();
        // The writer is disposed before the buffer is read so its output is flushed.
        using (var writer = new Utf8JsonWriter(buffer))
        {
            writer.WriteStartObject();
            writer.WriteString("token", token);
            writer.WriteEndObject();
        }
        return Encoding.UTF8.GetString(buffer.ToArray());
    }

    // Swaps the stored notify token for a short-lived bearer. Only 401 is the broker
    // refusing the key itself; a 429, any other status or a broken call is a failure the
    // caller backs off from.
    private async Task<(AccessToken? Minted, bool Refused)> ExchangeAsync(Uri api, NotifyTokenRecord record, CancellationToken stop)
    {
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, new Uri(api, "auth/notify-token/access"))
            {
                Content = new StringContent(TokenBody(record.Token), Encoding.UTF8, "application/json"),
            };
            request.Headers.Accept.ParseAdd("application/json");
            request.Headers.TryAddWithoutValidation("X-Notify-Token", record.Token);
            request.Headers.TryAddWithoutValidation("X-Talrara-Device", record.DeviceId);
            using var call = CancellationTokenSource.CreateLinkedTokenSource(stop);
            // Capped like the poll, since the client itself has no timeout.
            call.CancelAfter(TimeSpan.FromSeconds(30));
            using var response = await _http.SendAsync(request, call.Token).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.Unauthorized) return (null, true);
            if (!response.IsSuccessStatusCode) return (null, false);
            var body = await response.Content.ReadAsStringAsync(call.Token).ConfigureAwait(false);
            return (AccessToken.Parse(body, record.Token, DateTimeOffset.UtcNow), false);
        }
        // InvalidOperationException: a grant body that is JSON but not an object.
        catch (Exception ex) when (ex is HttpRequestException or OperationCanceledException or IOException or InvalidOperationException)
        {
            return (null, false);
        }
    }

    // One connection to the event stream, read until it ends. The read is published as
    // _read so Nudge can end it; a stream silent for longer than NotifierPolicy.Silence
    // (pings included) is taken for dead.
    private async Task<End> StreamAsync(Uri api, NotifyTokenRecord record, CancellationToken stop)
    {
        using var read = CancellationTokenSource.CreateLinkedTokenSource(stop);
        lock (_gate) _read = read;
        var quiet = System.Diagnostics.Stopwatch.StartNew();
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, new Uri(api, "notify/stream?caps=weather"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _access!.Value);
            request.Headers.TryAddWithoutValidation("X-Talrara-Device", record.DeviceId);
            request.Headers.Accept.ParseAdd("text/event-stream");
            request.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true };
            // The stream replays what came after the cursor first.
            if (_last is { } after)
                request.Headers.TryAddWithoutValidation("Last-Event-ID", after.ToString(CultureInfo.InvariantCulture));
            read.CancelAfter(NotifierPolicy.Silence);
            using var response = await _http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, read.Token).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.Unauthorized) return End.Unauthorized;
            if (response.StatusCode == HttpStatusCode.TooManyRequests)
            {
                _retryAfter = StreamRefusedException.RetryAfterOf(response, DateTimeOffset.UtcNow);
                return End.Throttled;
            }
            if (!response.IsSuccessStatusCode) return End.Retry;

            using var body = await response.Content.ReadAsStreamAsync(read.Token).ConfigureAwait(false);
            using var reader = new StreamReader(body, Encoding.UTF8);
            SetConnected(true);
            _poll.Opened();
            // An open stream ends the failure run, so the next drop starts the ladder from its first rung.
            _backoff.Reset();
            var parser = new SseParser();
            var buffer = new char[4096];
            while (true)
            {
                quiet.Restart();
                read.CancelAfter(NotifierPolicy.Silence);
                var n = await reader.ReadAsync(buffer.AsMemory(), read.Token).ConfigureAwait(false);
                // The server closing the body is its goodbye: reconnect soon.
                if (n == 0) return End.Bye;
                foreach (var item in parser.Feed(new string(buffer, 0, n)))
                    Handle(item.Data, item.HasId ? item.Id : null);
            }
        }
        catch (OperationCanceledException) when (stop.IsCancellationRequested) { return End.Stopped; }
        // Silence is a dead connection; any other cancel is a Nudge asking for the stream again.
        catch (OperationCanceledException) { return quiet.Elapsed >= NotifierPolicy.Silence ? End.Retry : End.Bye; }
        catch (Exception ex) when (ex is HttpRequestException or IOException) { return End.Retry; }
        finally
        {
            lock (_gate) _read = null;
            SetConnected(false);
        }
    }

    private async Task PollAsync(Uri api, NotifyTokenRecord record, CancellationToken stop)
    {
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get,
                new Uri(api, "notify/events?caps=weather&limit=50" + (_last is not null ? "&after=" + _last.Value.ToString(CultureInfo.InvariantCulture) : "")));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _access!.Value);
            request.Headers.TryAddWithoutValidation("X-Talrara-Device", record.DeviceId);
            using var call = CancellationTokenSource.CreateLinkedTokenSource(stop);
            // Each poll is capped at 30 seconds separately from stop, since the client itself has
            // no timeout.
            call.CancelAfter(TimeSpan.FromSeconds(30));
            using var response = await _http.SendAsync(request, call.Token).ConfigureAwait(false);
            // A failed poll is skipped quietly; the stream and the next due poll cover the gap.
            if (!response.IsSuccessStatusCode) return;
            using var document = JsonDocument.Parse(await response.Content.ReadAsStringAsync(call.Token).ConfigureAwait(false));
            if (WeatherText.Str(document.RootElement, "kind") == "ok"
                && document.RootElement.TryGetProperty("value", out var value)
                && value.TryGetProperty("events", out var events) && events.ValueKind == JsonValueKind.Array)
                foreach (var item in events.EnumerateArray()) Handle(item);
        }
        catch (Exception ex) when (ex is HttpRequestException or OperationCanceledException or IOException or JsonException) { /* next cycle */ }
    }

    private enum End { Retry, Bye, Throttled, Unauthorized, Stopped }

    private void Handle(string raw, string? origin)
    {
        try
        {
            using var document = JsonDocument.Parse(raw);
            Handle(document.RootElement, origin);
        }
        catch (JsonException) { }
    }

    private void Handle(JsonElement item, string? origin = null)
    {
        var seq = NotifierPolicy.Seq(item, origin);
        // An item whose sequence is at or below the last one handled was already shown and is
        // dropped; items without a positive sequence are never deduplicated and never move the
        // cursor.
        if (seq > 0 && _last is { } known && seq <= known) return;
        // The cursor is saved before the toast is shown, so a crash between the two loses that
        // toast rather than showing it twice after restart.
        if (seq > 0) { _last = seq; _cursor.Save(seq); }
        var plan = NotifierPolicy.Plan(item, DateTimeOffset.UtcNow, _t);
        if (plan is not null)
        {
            _show(plan);
        }
    }

    private async Task WaitAsync(TimeSpan d, CancellationToken stop)
    {
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(stop);
        // Published under the gate so Nudge and Wake cancel exactly the wait in progress; a
        // cancelled wait returns normally and the loop re-checks stop.
        lock (_gate) _wait = cts;
        try { await Task.Delay(d, cts.Token).ConfigureAwait(false); }
        catch (OperationCanceledException) { }
        finally { lock (_gate) _wait = null; }
    }

    public void Dispose() => _http.Dispose();
    private void SetConnected(bool value)
    {
        // Repeated reports of the same state raise no event.
        if (Connected == value) return;
        Connected = value;
        StateChanged?.Invoke(value);
    }
}
