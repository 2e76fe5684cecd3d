using System.Net;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Internal Server Error, any 5xx
/// </summary>
public interface IPayPieceworkApiResponse : IApiResponse, IOk<WriteOutcomePieceworkAgreement>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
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
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.NotFound"/>
    /// </summary>
    bool IsNotFound { get; }
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.Conflict"/>
    /// </summary>
    bool IsConflict { get; }
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>
    /// </summary>
    bool IsTooManyRequests { get; }
}

/// <summary>
/// A Internal Server Error, any 5xx
/// </summary>
public interface IPrepareCpFinalAccountApiResponse : IApiResponse, IOk<WriteOutcomeCpFinalAccount>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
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
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.NotFound"/>
    /// </summary>
    bool IsNotFound { get; }
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.Conflict"/>
    /// </summary>
    bool IsConflict { get; }
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>
    /// </summary>
    bool IsTooManyRequests { get; }
}

/// <summary>
/// A Internal Server Error, any 5xx
/// </summary>
public interface IPrepareFinalAccountApiResponse : IApiResponse, IOk<WriteOutcomeFinalAccount>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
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
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.NotFound"/>
    /// </summary>
    bool IsNotFound { get; }
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.Conflict"/>
    /// </summary>
    bool IsConflict { get; }
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>
    /// </summary>
    bool IsTooManyRequests { get; }
}
