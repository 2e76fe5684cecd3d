using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Talrara.App.Services.Notify;

/// <summary>
/// A stream the server refused.
/// </summary>
public sealed class StreamRefusedException : HttpRequestException
{
    public StreamRefusedException(HttpStatusCode status, TimeSpan? retryAfter)
        : base("The notification stream was refused (" + (int)status + ").", null, status)
    {
        RetryAfter = retryAfter;
    }

    /// <summary>How long the server asked to be left alone, when it said.</summary>
    public TimeSpan? RetryAfter { get; }

    public static TimeSpan? RetryAfterOf(HttpResponseMessage response, DateTimeOffset now)
    {
        ArgumentNullException.ThrowIfNull(response);
        RetryConditionHeaderValue? retry = response.Headers.RetryAfter;
        if (retry?.Delta is { } delta && delta > TimeSpan.Zero)
            return delta;
        if (retry?.Date is { } date && date - now > TimeSpan.Zero)
            return date - now;
        return null;
    }
}
