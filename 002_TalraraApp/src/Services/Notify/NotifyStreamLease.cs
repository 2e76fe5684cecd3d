namespace Talrara.App.Services.Notify;

/// <summary>
/// The one claim on the live watch in this process: whoever opens a watch takes the lease, which
/// ends the previous holder's watch, so two watches never raise the same events.
/// </summary>
public static class NotifyStreamLease
{
    private static readonly object Gate = new();
    private static CancellationTokenSource? _held;

    /// <summary>Takes the lease: the token returned is cancelled when <paramref name="stop"/> is,
    /// when the lease is released, or when someone else takes it.</summary>
    public static CancellationToken Take(CancellationToken stop)
    {
        var mine = CancellationTokenSource.CreateLinkedTokenSource(stop);
        CancellationTokenSource? previous;
        lock (Gate)
        {
            previous = _held;
            _held = mine;
        }
        previous?.Cancel();
        return mine.Token;
    }

    /// <summary>Gives the lease up, if <paramref name="token"/> still holds it.</summary>
    public static void Release(CancellationToken token)
    {
        CancellationTokenSource? held;
        lock (Gate)
        {
            if (_held is null || _held.Token != token) return;
            held = _held;
            _held = null;
        }
        held.Cancel();
    }
}
