using System.Net;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Ops health response
/// </summary>
public interface IOpsHealthApiResponse : IApiResponse, IOk<OpsHealth>, IDefault<Problem>
{
    /// <summary>
    /// Returns true if <see cref="IApiResponse.StatusCode"/> is <see cref="HttpStatusCode.OK"/>
    /// </summary>
    bool IsOk { get; }
    /// <summary>
    /// Returns true if the response is the default (undocumented status) response.
    /// </summary>
    bool IsDefault { get; }
}
