using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Handles responding to the 200, 401, 404, 409, 429 outcomes of the UpdateCostLine operation.
/// </summary>
public interface IUpdateCostLineApiResponse : IApiResponse,
    IOk<WriteOutcomeCostLine>,
    IUnauthorized<Problem>,
    INotFound<Problem>,
    IConflict<Problem>,
    ITooManyRequests<Problem>
{
    /// <summary>
    /// True if the response was the 200 response.
    /// </summary>
    bool IsOk { get; }

    /// <summary>
    /// True if the response was the 401 response.
    /// </summary>
    bool IsUnauthorized { get; }

    /// <summary>
    /// True if the response was the 404 response.
    /// </summary>
    bool IsNotFound { get; }

    /// <summary>
    /// True if the response was the 409 response.
    /// </summary>
    bool IsConflict { get; }

    /// <summary>
    /// True if the response was the 429 response.
    /// </summary>
    bool IsTooManyRequests { get; }
}
