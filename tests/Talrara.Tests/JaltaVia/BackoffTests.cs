extern alias JaltaVia;

using JaltaVia::Talrara.App.Services.Notify;
using Xunit;

namespace Talrara.Tests.JaltaVia;

public class BackoffTests
{
    [Fact]
    public void DelaysDoubleWithJitterInTheUpperHalfUpToTheCap()
    {
        var top = new Backoff(TimeSpan.FromSeconds(1), TimeSpan.FromMinutes(5), () => 1.0);
        var bottom = new Backoff(TimeSpan.FromSeconds(1), TimeSpan.FromMinutes(5), () => 0.0);

        Assert.Equal(
            new[] { 1, 2, 4, 8, 16, 32, 64, 128, 256, 300, 300 }.Select(s => TimeSpan.FromSeconds(s)),
            Enumerable.Range(0, 11).Select(_ => top.Next()));
        Assert.Equal(TimeSpan.FromMilliseconds(500), bottom.Next());
        Assert.Equal(TimeSpan.FromSeconds(1), bottom.Next());

        top.Reset();
        Assert.Equal(TimeSpan.FromSeconds(1), top.Next());
    }

    [Theory]
    // No Retry-After: the ladder at its ceiling (half of five minutes with no jitter).
    [InlineData(null, 150)]
    // A longer ask than the ladder's wins.
    [InlineData(600, 600)]
    // An ask beyond 15 minutes is capped there.
    [InlineData(7200, 900)]
    // A shorter ask than the ladder's loses to it.
    [InlineData(30, 150)]
    public void ThrottledHonoursRetryAfterCappedAtFifteenMinutes(int? retryAfterSeconds, int expectedSeconds)
    {
        var backoff = new Backoff(TimeSpan.FromSeconds(1), TimeSpan.FromMinutes(5), () => 0.0);

        var delay = backoff.NextThrottled(retryAfterSeconds is { } s ? TimeSpan.FromSeconds(s) : null);

        Assert.Equal(TimeSpan.FromSeconds(expectedSeconds), delay);
    }
}
