/*
 * Adds ILookupsApiIntermediaryResponse on top of ILookupsApiResponse, and an internal sealed
 * generic response class built on LookupsApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface ILookupsApiIntermediaryResponse
    : ILookupsApiResponse;

internal sealed partial class LookupsApiIntermediaryResponse<TOkContent, TErrorContent>
    : LookupsApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public LookupsApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
