/*
 * Adds IJournalEntriesApiIntermediaryResponse on top of IJournalEntriesApiResponse, and an
 * internal sealed generic response class built on JournalEntriesApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IJournalEntriesApiIntermediaryResponse
    : IJournalEntriesApiResponse;

internal sealed partial class JournalEntriesApiIntermediaryResponse<TOkContent, TErrorContent>
    : JournalEntriesApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public JournalEntriesApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
