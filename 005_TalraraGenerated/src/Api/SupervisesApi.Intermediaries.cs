/*
 * Adds ISupervisesApiIntermediaryResponse on top of ISupervisesApiResponse, and an internal sealed
 * generic response class built on SupervisesApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface ISupervisesApiIntermediaryResponse
    : ISupervisesApiResponse;

internal sealed partial class SupervisesApiIntermediaryResponse<TOkContent, TErrorContent>
    : SupervisesApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public SupervisesApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
