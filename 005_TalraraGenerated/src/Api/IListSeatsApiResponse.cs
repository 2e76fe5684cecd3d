using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Response for the <see cref="Talrara.Generated.Api.IIdentityApi"/>.<see cref="Talrara.Generated.Api.IIdentityApi.ListSeatsAsync"/> operation.
/// </summary>
public partial interface IListSeatsApiResponse : IApiResponse, IOk<SeatList>, IDefault<Problem>
{
    /// <summary>
    /// Is the response successful
    /// </summary>
    bool IsOk { get; }

    /// <summary>
    /// Is the response a recoverable error
    /// </summary>
    bool IsDefault { get; }
}
