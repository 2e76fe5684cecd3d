/*
 * Adds ISubmissionsApiIntermediaryResponse on top of ISubmissionsApiResponse, and an internal
 * sealed generic response class built on SubmissionsApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface ISubmissionsApiIntermediaryResponse
    : ISubmissionsApiResponse;

internal sealed partial class SubmissionsApiIntermediaryResponse<TOkContent, TErrorContent>
    : SubmissionsApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public SubmissionsApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
