/*
 * Adds IDocumentTypesApiIntermediaryResponse on top of IDocumentTypesApiResponse, and an internal
 * sealed generic response class built on DocumentTypesApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IDocumentTypesApiIntermediaryResponse
    : IDocumentTypesApiResponse;

internal sealed partial class DocumentTypesApiIntermediaryResponse<TOkContent, TErrorContent>
    : DocumentTypesApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public DocumentTypesApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
