namespace Talrara.App.Data;

/// <summary>
/// The account's running identity — subscription, closure, plan, mfa — shared
/// by every shell so the banners and menu agree, refreshed on launch and on a
/// timer, never per paint. The server's reply is the single source;
/// nothing here invents a notice timestamp.
/// </summary>
public static class IdentityStore
{
    /// <summary>
    /// Guards the in-flight task and the Current/At pair together.
    /// </summary>
    private static readonly object Gate = new();
    private static Task? _inflight;
    private static int _generation;

    public static IdentityInfo? Current { get; private set; }
    public static DateTimeOffset At { get; private set; }
    public static TimeSpan RefreshEvery { get; } = TimeSpan.FromMinutes(5);

    public static event Action? Changed;

    /// <summary>Fetches identity + plan on the background runner. One at a time.</summary>
    public static Task RefreshAsync(ILifecycleClient client, Func<DateTimeOffset>? now = null)
    {
        ArgumentNullException.ThrowIfNull(client);
        // A caller arriving while a refresh runs gets the same task; the first caller's clock
        // wins.
        lock (Gate) return _inflight ??= RunAsync(client, now ?? (() => DateTimeOffset.UtcNow));
    }

    private static async Task RunAsync(ILifecycleClient client, Func<DateTimeOffset> now)
    {
        var gen = Volatile.Read(ref _generation);
        try
        {
            // Returns to the caller before any I/O, so the task is stored before RunAsync can
            // finish and clear it.
            await Task.Yield();
            var r = await client.MeAsync().ConfigureAwait(false);
            if (gen != Volatile.Read(ref _generation)) return;
            if (r is { Kind: LifecycleKind.Ok, Value: { } id })
            {
                // Whether the account may bill is asked once, not on every refresh.
                if (CanBill is null)
                {
                    var plan = await client.PlanAsync().ConfigureAwait(false);
                    if (gen != Volatile.Read(ref _generation)) return;
                    // Only a 403 settles on false; any other failure leaves it null so the next
                    // refresh asks again.
                    CanBill = plan.IsOk ? true : plan is { Kind: LifecycleKind.Refused, Status: 403 } ? false : null;
                }
                PublicSupportInfo? support = null;
                if (Support is null)
                {
                    var s = await client.PublicSupportAsync().ConfigureAwait(false);
                    if (gen != Volatile.Read(ref _generation)) return;
                    if (s is { Kind: LifecycleKind.Ok }) support = s.Value;
                }
                // A failed fetch keeps what was known, so one bad reply does not clear the support
                // line.
                Support = support ?? Support;
                // Nothing is set when the identity call fails, so the previous identity and time
                // stay in place.
                Set(id, now());
            }
        }
        finally
        {
            // Cleared even on failure, so the next RefreshAsync starts a fresh run; a reset has
            // already cleared it.
            lock (Gate) if (gen == _generation) _inflight = null;
        }
    }

    public static void Set(IdentityInfo id, DateTimeOffset at)
    {
        lock (Gate)
        {
            Current = id;
            At = at;
        }

        // A view comes and goes; the window's notice about the server must not.
        if (id is not null) MaintenanceTracker.Note(id.Maintenance?.On ?? false, id.Maintenance?.Message);
        // Raised outside the lock, so a handler may call back into this store without deadlocking.
        Changed?.Invoke();
    }

    /// <summary>Whether the signed-in account may bill — refreshed wherever identity is.</summary>
    public static bool? CanBill { get; set; }

    /// <summary>The operator's support line, fetched once.</summary>
    public static PublicSupportInfo? Support { get; set; }

    public static void Reset()
    {
        lock (Gate)
        {
            _generation++;
            _inflight = null;
        }
        CanBill = null;
        Support = null;
        // Clears the identity and sets the time to the default, which also raises Changed.
        Set(null!, default);
    }
}
