using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Response for the <see cref="Talrara.Generated.Api.IAuthApi"/>.<see cref="Talrara.Generated.Api.IAuthApi.LoginWithMfaAsync"/> operation.
/// </summary>
public partial interface ILoginWithMfaApiResponse : IApiResponse, IOk<TokenPair>, IDefault<Problem>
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
