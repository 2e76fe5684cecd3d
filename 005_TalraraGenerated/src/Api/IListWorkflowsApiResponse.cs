using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Response for the <see cref="Talrara.Generated.Api.IIdentityApi"/>.<see cref="Talrara.Generated.Api.IIdentityApi.ListWorkflowsAsync"/> operation.
/// </summary>
public partial interface IListWorkflowsApiResponse : IApiResponse, IOk<WorkflowList>, IDefault<Problem>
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
