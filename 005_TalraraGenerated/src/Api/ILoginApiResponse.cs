using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Response for the <see cref="Talrara.Generated.Api.IAuthApi"/>.<see cref="Talrara.Generated.Api.IAuthApi.LoginAsync"/> operation.
/// </summary>
public partial interface ILoginApiResponse : IApiResponse, IOk<TokenPair>, IUnauthorized<Problem>, ITooManyRequests<Problem>
{
    /// <summary>
    /// Is the response successful
    /// </summary>
    bool IsOk { get; }

    /// <summary>
    /// Invalid credentials.
    /// </summary>
    bool IsUnauthorized { get; }

    /// <summary>
    /// Too Many Requests. Returns <see cref="Problem"/> (Status: 429).
    /// </summary>
    bool IsTooManyRequests { get; }
}
