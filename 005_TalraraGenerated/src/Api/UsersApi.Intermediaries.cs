/*
 * Adds IUsersApiIntermediaryResponse on top of IUsersApiResponse, and an internal sealed generic
 * response class built on UsersApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IUsersApiIntermediaryResponse
    : IUsersApiResponse;

internal sealed partial class UsersApiIntermediaryResponse<TOkContent, TErrorContent>
    : UsersApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public UsersApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
