using System.Globalization;
using System.Net;
using System.Text;
using Talrara.App.Data;

namespace Talrara.App.Services.Notify;

/// <summary>
/// The window's live watch: opens the event stream after the persisted cursor, reads it with the
/// <see cref="SseParser"/>, raises each new event once, and reconnects on the <see cref="Backoff"/>
/// ladder. A stream silent for three heartbeats is taken for dead. <see cref="Drop"/> ends the
/// current read; <see cref="Nudge"/> ends the current wait and starts the ladder over. The same
/// loop shape as the notifier's own service.
/// </summary>
public sealed class NotifyStream
{
    private readonly Func<long?, CancellationToken, Task<Stream>> _open;
    private readonly NotifyCursor _cursor;
    private readonly Backoff _backoff;
    private readonly object _gate = new();
    private CancellationTokenSource? _wait;
    private CancellationTokenSource? _read;
    private long? _last;
    private TimeSpan? _retryAfter;
    private volatile bool _throttled;

    public NotifyStream(Func<long?, CancellationToken, Task<Stream>> open, NotifyCursor cursor)
    {
        _open = open ?? throw new ArgumentNullException(nameof(open));
        _cursor = cursor ?? throw new ArgumentNullException(nameof(cursor));
        _backoff = new Backoff(TimeSpan.FromSeconds(1), TimeSpan.FromMinutes(5), Random.Shared.NextDouble);
        _last = cursor.Load();
    }

    /// <summary>The server's heartbeat interval; three of them without a byte ends the read.</summary>
    public TimeSpan Heartbeat { get; init; } = TimeSpan.FromSeconds(20);

    public bool Connected { get; private set; }

    /// <summary>A new event, on the reader's thread.</summary>
    public event Action<NotifyEvent>? Received;

    /// <summary>The server could not replay from the cursor: events may have been missed.</summary>
    public event Action? Gap;

    /// <summary>True when a stream opened, false when it ended.</summary>
    public event Action<bool>? StateChanged;

    /// <summary>Ends the current wait and starts the ladder over, unless the server asked to be
    /// left alone (a throttle keeps its delay).</summary>
    public void Nudge()
    {
        lock (_gate)
        {
            if (_throttled) return;
            _backoff.Reset();
            _wait?.Cancel();
        }
    }

    /// <summary>Ends the current read; the loop opens a new one from the cursor.</summary>
    public void Drop()
    {
        lock (_gate) _read?.Cancel();
    }

    public async Task RunAsync(CancellationToken stop)
    {
        while (!stop.IsCancellationRequested)
        {
            switch (await ReadOnceAsync(stop).ConfigureAwait(false))
            {
                case StreamEnd.Stopped:
                    return;
                case StreamEnd.Bye:
                    await WaitAsync(_backoff.Soon(), stop).ConfigureAwait(false);
                    break;
                case StreamEnd.Refused:
                    await WaitAsync(_backoff.NextRefused(), stop).ConfigureAwait(false);
                    break;
                case StreamEnd.Throttled:
                    _throttled = true;
                    try { await WaitAsync(_backoff.NextThrottled(_retryAfter), stop).ConfigureAwait(false); }
                    finally { _throttled = false; }
                    break;
                default:
                    await WaitAsync(_backoff.Next(), stop).ConfigureAwait(false);
                    break;
            }
        }
    }

    /// <summary>One connection, read until it ends.</summary>
    private async Task<StreamEnd> ReadOnceAsync(CancellationToken stop)
    {
        using var read = CancellationTokenSource.CreateLinkedTokenSource(stop);
        lock (_gate) _read = read;
        var silence = Heartbeat * 3;
        var quiet = System.Diagnostics.Stopwatch.StartNew();
        try
        {
            read.CancelAfter(silence);
            await using var body = await _open(_last, read.Token).ConfigureAwait(false);
            using var reader = new StreamReader(body, Encoding.UTF8);
            SetConnected(true);
            _backoff.Reset();
            var parser = new SseParser();
            var buffer = new char[4096];
            while (true)
            {
                quiet.Restart();
                read.CancelAfter(silence);
                var n = await reader.ReadAsync(buffer.AsMemory(), read.Token).ConfigureAwait(false);
                // The server closing the body is its goodbye.
                if (n == 0) return StreamEnd.Bye;
                foreach (var item in parser.Feed(new string(buffer, 0, n)))
                {
                    if (Handle(item) is { } end) return end;
                }
            }
        }
        catch (OperationCanceledException) when (stop.IsCancellationRequested) { return StreamEnd.Stopped; }
        // Silence is a dead connection; any other cancel is a Drop asking for the stream again.
        catch (OperationCanceledException) { return quiet.Elapsed >= silence ? StreamEnd.Silent : StreamEnd.Closed; }
        catch (StreamRefusedException refused)
        {
            _retryAfter = refused.RetryAfter;
            return refused.StatusCode == HttpStatusCode.TooManyRequests ? StreamEnd.Throttled : StreamEnd.Refused;
        }
        catch (Exception ex) when (ex is HttpRequestException or IOException) { return StreamEnd.Failed; }
        finally
        {
            lock (_gate) _read = null;
            SetConnected(false);
        }
    }

    /// <summary>One dispatched item: a gap or a goodbye by name, otherwise an event whose sequence
    /// is newer than the cursor. The cursor is saved before the event is raised.</summary>
    private StreamEnd? Handle(SseEvent item)
    {
        switch (item.Event)
        {
            case "gap":
                Gap?.Invoke();
                return null;
            case "bye":
                return StreamEnd.Bye;
        }
        if (NotifyService.EventOf(Encoding.UTF8.GetBytes(item.Data)) is not { } e) return null;
        var seq = e.Seq > 0 ? e.Seq
            : item.HasId && long.TryParse(item.Id, NumberStyles.None, CultureInfo.InvariantCulture, out var id) ? id : 0;
        if (seq > 0)
        {
            if (_last is { } known && seq <= known) return null;
            _last = seq;
            _cursor.Save(seq);
        }
        Received?.Invoke(e);
        return null;
    }

    private async Task WaitAsync(TimeSpan d, CancellationToken stop)
    {
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(stop);
        lock (_gate) _wait = cts;
        try { await Task.Delay(d, cts.Token).ConfigureAwait(false); }
        catch (OperationCanceledException) { }
        finally { lock (_gate) _wait = null; }
    }

    private void SetConnected(bool value)
    {
        if (Connected == value) return;
        Connected = value;
        StateChanged?.Invoke(value);
    }
}
