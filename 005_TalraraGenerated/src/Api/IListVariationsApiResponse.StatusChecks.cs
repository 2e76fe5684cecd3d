using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Response for the <see cref="Talrara.Generated.Api.IReadsApi"/>.<see cref="Talrara.Generated.Api.IReadsApi.ListVariationsAsync"/> operation.
/// </summary>
public partial interface IListVariationsApiResponse : IApiResponse, IOk<ReadOutcomeVariationList>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
{
    /// <summary>
    /// Is the response successful
    /// </summary>
    bool IsOk { get; }

    /// <summary>
    /// Invalid or expired session.
    /// </summary>
    bool IsUnauthorized { get; }

    /// <summary>
    /// Not found, or outside your org/project scope.
    /// </summary>
    bool IsNotFound { get; }

    /// <summary>
    /// Too Many Requests. Returns <see cref="Problem"/> (Status: 429).
    /// </summary>
    bool IsTooManyRequests { get; }
}
