using System.Net;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Internal Server Error, any 5xx
/// </summary>
public interface IPreviewCostImportApiResponse : IApiResponse, IOk<PreviewOutcomeCpImportPreview>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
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
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>
    /// </summary>
    bool IsTooManyRequests { get; }
}

/// <summary>
/// A Internal Server Error, any 5xx
/// </summary>
public interface IPreviewImportApiResponse : IApiResponse, IOk<PreviewOutcomeImportPreview>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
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
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>
    /// </summary>
    bool IsTooManyRequests { get; }
}

/// <summary>
/// A Internal Server Error, any 5xx
/// </summary>
public interface IPreviewVariationApiResponse : IApiResponse, IOk<ReadOutcomeVariationPreview>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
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
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>
    /// </summary>
    bool IsTooManyRequests { get; }
}

/// <summary>
/// A Internal Server Error, any 5xx
/// </summary>
public interface IPreviewWbsApiResponse : IApiResponse, IOk<ReadOutcomeWbsNode>, IUnauthorized<Problem>, IUnprocessableContent<FieldProblem>, ITooManyRequests<Problem>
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
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.UnprocessableContent"/>
    /// </summary>
    bool IsUnprocessableContent { get; }
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>
    /// </summary>
    bool IsTooManyRequests { get; }
}
