/*
 * Adds IAccountingDayLogsApiIntermediaryResponse on top of IAccountingDayLogsApiResponse, and an
 * internal sealed generic response class built on AccountingDayLogsApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IAccountingDayLogsApiIntermediaryResponse
    : IAccountingDayLogsApiResponse;

internal sealed partial class AccountingDayLogsApiIntermediaryResponse<TOkContent, TErrorContent>
    : AccountingDayLogsApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public AccountingDayLogsApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
