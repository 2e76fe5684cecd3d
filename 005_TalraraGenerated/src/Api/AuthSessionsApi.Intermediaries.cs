/*
 * Adds IAuthSessionsApiIntermediaryResponse on top of IAuthSessionsApiResponse, and an internal
 * sealed generic response class built on AuthSessionsApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IAuthSessionsApiIntermediaryResponse
    : IAuthSessionsApiResponse;

internal sealed partial class AuthSessionsApiIntermediaryResponse<TOkContent, TErrorContent>
    : AuthSessionsApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public AuthSessionsApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
