/*
 * Adds IAccountingYearsApiIntermediaryResponse on top of IAccountingYearsApiResponse, and an
 * internal sealed generic response class built on AccountingYearsApiResponse.
 */
#nullable enable
namespace Talrara.Generated.Api;

public partial interface IAccountingYearsApiIntermediaryResponse
    : IAccountingYearsApiResponse;

internal sealed partial class AccountingYearsApiIntermediaryResponse<TOkContent, TErrorContent>
    : AccountingYearsApiResponse<TOkContent, TErrorContent>
{
    /// <summary>
    /// Empty body: the message and both nullable contents go unchanged to the base constructor.
    /// </summary>
    public AccountingYearsApiIntermediaryResponse(
        System.Net.Http.HttpResponseMessage httpResponseMessage,
        TOkContent? okContent,
        TErrorContent? errorContent
    )
        : base(httpResponseMessage, okContent, errorContent) { }
}
