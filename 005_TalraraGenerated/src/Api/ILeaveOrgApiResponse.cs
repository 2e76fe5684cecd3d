using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Response for the <see cref="Talrara.Generated.Api.IIdentityApi"/>.<see cref="Talrara.Generated.Api.IIdentityApi.LeaveOrgAsync"/> operation.
/// </summary>
public partial interface ILeaveOrgApiResponse : IApiResponse, IDefault<Problem>
{
    /// <summary>
    /// Is the response successful
    /// </summary>
    bool IsNoContent { get; }

    /// <summary>
    /// Is the response a recoverable error
    /// </summary>
    bool IsDefault { get; }
}
