/*
 * Adds IAccountingDaysApiIntermediaryResponse on top of IAccountingDaysApiResponse, and an
 * internal sealed generic response class built on AccountingDaysApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IAccountingDaysApiIntermediaryResponse
    : IAccountingDaysApiResponse;

internal sealed partial class AccountingDaysApiIntermediaryResponse<TOkContent, TErrorContent>
    : AccountingDaysApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public AccountingDaysApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
