using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Handles responding to the 200, 401, 404, 429 outcomes of the UpdateBoqLine operation.
/// </summary>
public interface IUpdateBoqLineApiResponse : IApiResponse,
    IOk<WriteOutcomeBoqLine>,
    IUnauthorized<Problem>,
    INotFound<Problem>,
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
    /// True if the response was the 429 response.
    /// </summary>
    bool IsTooManyRequests { get; }
}
