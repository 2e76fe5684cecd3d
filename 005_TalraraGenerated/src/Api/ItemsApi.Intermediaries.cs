/*
 * Adds IItemsApiIntermediaryResponse on top of IItemsApiResponse, and an internal sealed generic
 * response class built on ItemsApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IItemsApiIntermediaryResponse
    : IItemsApiResponse;

internal sealed partial class ItemsApiIntermediaryResponse<TOkContent, TErrorContent>
    : ItemsApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public ItemsApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
