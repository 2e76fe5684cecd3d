/*
 * Adds IPublicRegistryApiIntermediaryResponse on top of IPublicRegistryApiResponse, and an
 * internal sealed generic response class built on PublicRegistryApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IPublicRegistryApiIntermediaryResponse
    : IPublicRegistryApiResponse;

internal sealed partial class PublicRegistryApiIntermediaryResponse<TOkContent, TErrorContent>
    : PublicRegistryApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public PublicRegistryApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
