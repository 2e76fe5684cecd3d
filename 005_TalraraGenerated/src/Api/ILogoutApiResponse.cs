using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Response for the <see cref="Talrara.Generated.Api.IAuthApi"/>.<see cref="Talrara.Generated.Api.IAuthApi.LogoutAsync"/> operation.
/// </summary>
public partial interface ILogoutApiResponse : IApiResponse, IUnauthorized<Problem>, ITooManyRequests<Problem>
{
    /// <summary>
    /// Is the response successful
    /// </summary>
    bool IsNoContent { get; }

    /// <summary>
    /// Invalid or expired session.
    /// </summary>
    bool IsUnauthorized { get; }

    /// <summary>
    /// Too Many Requests. Returns <see cref="Problem"/> (Status: 429).
    /// </summary>
    bool IsTooManyRequests { get; }
}
