namespace Talrara.App.Services.Notify;

/// <summary>
/// The Notify watch's backoff: the ceiling doubles by {@c 2^min(attempt, 30)} capped at the
/// maximum, and the jitter keeps the TOP half of it. Attempt moves only as
/// <see cref="Next"/>/<see cref="Reset"/> say; tests feed the random source, never a clock.
/// </summary>
public sealed class Backoff
{
    private readonly Func<double> _random;

    public Backoff(TimeSpan initial, TimeSpan max, Func<double> random)
    {
        Initial = initial;
        Max = max;
        _random = random;
    }

    public TimeSpan Initial { get; }
    public TimeSpan Max { get; }

    /// <summary>Consecutive failures since the last reset.</summary>
    public int Attempt { get; private set; }

    /// <summary>A delay floor, capped at the maximum, that the jittered delay never undercuts.</summary>
    public TimeSpan Floor { get; set; }

    /// <summary>The current ceiling, without advancing.</summary>
    public TimeSpan Ceiling =>
        TimeSpan.FromMilliseconds(Math.Min(
            Initial.TotalMilliseconds * Math.Pow(2, Math.Min(Attempt, 30)),
            Max.TotalMilliseconds));

    /// <summary>The next delay, then advances.</summary>
    public TimeSpan Next()
    {
        double ceiling = Ceiling.TotalMilliseconds;
        double half = ceiling / 2.0;
        TimeSpan jittered = TimeSpan.FromMilliseconds(half + half * Math.Clamp(_random(), 0.0, 1.0));
        Attempt++;
        TimeSpan floor = Floor < Max ? Floor : Max;
        return jittered < floor ? floor : jittered;
    }

    /// <summary>The ladder starts over.</summary>
    public void Reset() => Attempt = 0;

    /// <summary>A refused stream: the ladder enters at its ceiling instead of retrying soon.</summary>
    public TimeSpan NextRefused()
    {
        Attempt = Math.Max(Attempt, 30);
        return Next();
    }

    /// <summary>A 429 — honors Retry After: the delay is the larger of the server's own (capped
    /// and jittered upward) and the ladder's.</summary>
    public TimeSpan NextThrottled(TimeSpan? retryAfter)
    {
        TimeSpan stepped = NextRefused();
        if (retryAfter is not { } requested || requested <= TimeSpan.Zero)
            return stepped;
        if (requested > MaxRetryAfter)
            requested = MaxRetryAfter;
        TimeSpan floored = requested + TimeSpan.FromMilliseconds(
            requested.TotalMilliseconds * 0.25 * Math.Clamp(_random(), 0.0, 1.0));
        return floored > stepped ? floored : stepped;
    }

    /// <summary>A fraction of a second, jittered.</summary>
    public TimeSpan Soon() => TimeSpan.FromMilliseconds(250 + 750 * Math.Clamp(_random(), 0.0, 1.0));

    /// <summary>The largest server {@c Retry-After} that is honored.</summary>
    public static readonly TimeSpan MaxRetryAfter = TimeSpan.FromMinutes(15);
}
