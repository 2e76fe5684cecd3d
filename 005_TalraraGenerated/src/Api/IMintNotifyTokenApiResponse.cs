using System.Net;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Internal Server Error, any 5xx
/// </summary>
public interface IMintNotifyTokenApiResponse : IApiResponse, IOk<NotifyToken>, IUnauthorized<Problem>, ITooManyRequests<Problem>
{
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.OK"/>
    /// </summary>
    bool IsOk { get; }
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
    /// </summary>
    bool IsUnauthorized { get; }
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>
    /// </summary>
    bool IsTooManyRequests { get; }
}
