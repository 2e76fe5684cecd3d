/*
 * Adds IItemTypesApiIntermediaryResponse on top of IItemTypesApiResponse, and an internal sealed
 * generic response class built on ItemTypesApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IItemTypesApiIntermediaryResponse
    : IItemTypesApiResponse;

internal sealed partial class ItemTypesApiIntermediaryResponse<TOkContent, TErrorContent>
    : ItemTypesApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public ItemTypesApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
