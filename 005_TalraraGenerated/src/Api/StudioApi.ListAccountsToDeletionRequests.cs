#nullable enable

using System;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class StudioApi : IStudioApi
{
    /// <summary>
    /// List SDK and admin accounts with filtering and search. Staff (<c>X-Talrara-Staff-Token</c>) only. Cross-destination by design — gates by staff token, not destination token.
    /// </summary>
    /// <remarks>
    /// Lists accounts with optional email/product filters, paginated by account id cursor.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="q">Case-insensitive substring match against the account email. (optional)</param>
    /// <param name="limit">Page size (1..200, default 50). (optional, default to 50)</param>
    /// <param name="after">Opaque resume cursor returned as <c>nextCursor</c> on the prior page. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A <see cref="Task{T}"/> containing a <see cref="Talrara.Generated.Client.ApiResponse{T}"/> where T is <see cref="IStudioListAccountsApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IStudioListAccountsApiResponse> StudioListAccountsAsync(Talrara.Generated.Client.Option<string?> q = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string?> after = default, System.Threading.CancellationToken cancellationToken = default)
    {
        // The builder is created outside the try so the catch block can still pass its Path to the
        // error hook. If validation or anything before the path assignment throws, that Path is
        // still the UriBuilder default, not the endpoint path.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            // Validation runs before any request object exists. A caller who sets an option
            // explicitly to null gets an ArgumentNullException rather than a query parameter with
            // an empty value. An option left unset is simply skipped.
            ValidateStudioListAccounts(q, after);
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                // Only the host, port and scheme are copied from the base address. Any query or
                // fragment on the base address is not carried into the request URI.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/accounts" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/accounts";

                // ParseQueryString on an empty string returns an encoding-aware collection. Its
                // ToString builds a URL-encoded query, so values such as an email fragment in q
                // are escaped.
                System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                if (q.IsSet)
                {
                    parseQueryStringLocalVar["q"] = Talrara.Generated.Client.ClientUtils.ParameterToString(q.Value!)!;
                }

                if (limit.IsSet)
                {
                    parseQueryStringLocalVar["limit"] = Talrara.Generated.Client.ClientUtils.ParameterToString(limit.Value)!;
                }

                if (after.IsSet)
                {
                    parseQueryStringLocalVar["after"] = Talrara.Generated.Client.ClientUtils.ParameterToString(after.Value!)!;
                }

                // An empty collection yields an empty query, so a call with no options produces a
                // bare path with no '?' parameters.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                // The staff token is fetched for every request. The provider may wait or throw
                // here, for example when the token is rate-limited, and that exception goes
                // through the same error hook as a network failure.
                Talrara.Generated.Client.ApiKeyToken apiKeyTokenLocalVar23 = await this.ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyTokenLocalVar23);
                // The token has to be applied before the request is sent because the header is
                // read only at send time.
                apiKeyTokenLocalVar23.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // Problem JSON is accepted alongside JSON so error bodies from the service can
                // still be read into the response object, not rejected by content negotiation.
                System.Collections.Generic.List<System.Net.Http.Headers.MediaTypeWithQualityHeaderValue> acceptLocalVars = Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]);
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                // The timestamp is taken just before sending. The completion log subtracts it from
                // DownloadedAt, so the logged duration covers the network time and the body read.
                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    StudioListAccountsApiResponse apiResponseLocalVar = null!;
                    {
                        // The whole body is read as a string while the response is still open. The
                        // response wrapper keeps this string, so it stays usable after the using
                        // block disposes the HttpResponseMessage.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The literal path is passed, not the built URI, so logs and events group
                        // calls by endpoint and not by query values.
                        apiResponseLocalVar = new StudioApi.StudioListAccountsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/accounts", requestedAtLocalVar, _jsonSerializerOptions);
                    }

                    // The logging hook runs before the public event so the timing log is written
                    // even if an event subscriber throws. A subscriber exception would reach the
                    // catch block and be reported as a failed request.
                    AfterStudioListAccountsDefaultImplementation(apiResponseLocalVar, q, limit, after);

                    // Subscribers see the response before the rate-limit marking below, so they
                    // cannot rely on the token already being flagged.
                    Events.ExecuteOnStudioListAccounts(apiResponseLocalVar);

                    // A 429 is not thrown as an exception; the response is returned like any other
                    // status. Every token attached to this request is marked as rate-limited so
                    // later calls sharing that token can back off.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        // The list holds only the staff token for this endpoint, but looping over
                        // it keeps the rate-limit step the same if more credentials are ever added
                        // to the request.
                        foreach (Talrara.Generated.Client.TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    // Returning inside the using blocks disposes the request and the response;
                    // only the buffered content and the values the wrapper has captured remain
                    // valid afterwards.
                    return apiResponseLocalVar;
                }
            }
        }
        catch (System.Exception exceptionLocalVar)
        {
            // The error hook and the error event run before the rethrow, so both see every
            // failure, including validation errors and cancellation. The bare throw keeps the
            // original stack trace for the caller.
            OnErrorStudioListAccountsDefaultImplementation(exceptionLocalVar, "/studio/accounts", uriBuilderLocalVar.Path, q, limit, after);
            Events.ExecuteOnErrorStudioListAccounts(exceptionLocalVar);
            throw;
        }
    }

    /// <summary>
    /// Logs timing, status and path for activation-code listings. The filter arguments are accepted
    /// so that every endpoint hook has the same shape, but they are not logged.
    /// </summary>
    private void AfterStudioListActivationCodesDefaultImplementation(IStudioListActivationCodesApiResponse apiResponseLocalVar, Talrara.Generated.Client.Option<System.Guid> orgId, Talrara.Generated.Client.Option<int> limit)
    {
        // Duration in seconds, for example a DownloadedAt 0.250 s after RequestedAt logs 0.25. The
        // {0,-9} format left-aligns the number in a nine-character column so the status and path
        // columns line up in the log.
        double requestedDurationInSecondsLocalVar = (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds;

        this.Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", requestedDurationInSecondsLocalVar, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the failure with the exception attached. The path and filter values are passed in but
    /// left out of the message.
    /// </summary>
    private void OnErrorStudioListActivationCodesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Talrara.Generated.Client.Option<System.Guid> orgId, Talrara.Generated.Client.Option<int> limit)
    {
        this.Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// List activation codes with optional filters. Admin-token only (staff via <c>X-Talrara-Staff-Token</c> or admin via <c>Authorization: Bearer &lt;talrara_a_…&gt;</c>); SDK keys get <c>403 sdk_not_admin</c>. Cross-destination by design — gates by admin token, not destination token.
    /// </summary>
    /// <remarks>
    /// Lists codes per-destination, with optional org filter and pagination.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="orgId">Filter by manager org id. (optional)</param>
    /// <param name="limit">Page size, 1–200 (default 50). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A <see cref="Task{T}"/> containing a <see cref="Talrara.Generated.Client.ApiResponse{T}"/> where T is <see cref="IStudioListActivationCodesApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IStudioListActivationCodesApiResponse?> StudioListActivationCodesOrDefaultAsync(Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<int> limit = default, System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            // Any exception from the full call becomes a null result. This covers validation,
            // transport failures and cancellation through the token. The hooks and error event in
            // the inner call have already run by then.
            return await StudioListActivationCodesAsync(orgId, limit, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // A null result here cannot be told apart from the other failure kinds. Callers who
            // need the cause should call the non-OrDefault method.
            return default;
        }
    }

    /// <summary>
    /// List activation codes with optional filters. Admin-token only (staff via <c>X-Talrara-Staff-Token</c> or admin via <c>Authorization: Bearer &lt;talrara_a_…&gt;</c>); SDK keys get <c>403 sdk_not_admin</c>. Cross-destination by design — gates by admin token, not destination token.
    /// </summary>
    /// <remarks>
    /// Lists codes per-destination, with optional org filter and pagination.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="orgId">Filter by manager org id. (optional)</param>
    /// <param name="limit">Page size, 1–200 (default 50). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A <see cref="Task{T}"/> containing a <see cref="Talrara.Generated.Client.ApiResponse{T}"/> where T is <see cref="IStudioListActivationCodesApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IStudioListActivationCodesApiResponse> StudioListActivationCodesAsync(Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<int> limit = default, System.Threading.CancellationToken cancellationToken = default)
    {
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            // This endpoint has no string options, so there is no validation step. Guid and int
            // options cannot hold null.
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/activation-codes" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/activation-codes";

                System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                if (orgId.IsSet)
                {
                    // A Guid option is written through ParameterToString, so its text form depends
                    // on that helper, not on Guid.ToString defaults chosen here.
                    parseQueryStringLocalVar["orgId"] = Talrara.Generated.Client.ClientUtils.ParameterToString(orgId.Value)!;
                }

                if (limit.IsSet)
                {
                    parseQueryStringLocalVar["limit"] = Talrara.Generated.Client.ClientUtils.ParameterToString(limit.Value)!;
                }

                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                // Tokens used for this request are kept in a list so a 429 response can mark each
                // of them as rate-limited.
                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                // This endpoint also accepts an admin bearer token, but only the staff header is
                // attached here, so the call needs a staff token from the provider.
                Talrara.Generated.Client.ApiKeyToken apiKeyTokenLocalVar24 = await this.ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyTokenLocalVar24);
                apiKeyTokenLocalVar24.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                System.Collections.Generic.List<System.Net.Http.Headers.MediaTypeWithQualityHeaderValue> acceptLocalVars = Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]);
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    StudioListActivationCodesApiResponse apiResponseLocalVar = null!;
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        apiResponseLocalVar = new StudioApi.StudioListActivationCodesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/activation-codes", requestedAtLocalVar, _jsonSerializerOptions);
                    }

                    AfterStudioListActivationCodesDefaultImplementation(apiResponseLocalVar, orgId, limit);

                    Events.ExecuteOnStudioListActivationCodes(apiResponseLocalVar);

                    // A throttled reply is returned normally, not thrown, after the token is
                    // marked as rate-limited.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (Talrara.Generated.Client.TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch (Exception exceptionLocalVar)
        {
            // The endpoint path literal and the builder path are both passed so the hook can tell
            // the template from the actual path. The builder path is the default one if the
            // exception came before it was set.
            OnErrorStudioListActivationCodesDefaultImplementation(exceptionLocalVar, "/studio/activation-codes", uriBuilderLocalVar.Path, orgId, limit);
            Events.ExecuteOnErrorStudioListActivationCodes(exceptionLocalVar);
            throw;
        }
    }

    /// <summary>
    /// Rejects options that are set but null. Unset options are allowed and are left out of the
    /// query.
    /// </summary>
    private void ValidateStudioListAudit(Talrara.Generated.Client.Option<string?> action, Talrara.Generated.Client.Option<string?> format, Talrara.Generated.Client.Option<string?> targetKind, Talrara.Generated.Client.Option<string?> after)
    {
        if (action.IsSet && action.Value == null)
            throw new System.ArgumentNullException(nameof(action));

        if (format.IsSet && format.Value == null)
            throw new System.ArgumentNullException(nameof(format));

        if (targetKind.IsSet && targetKind.Value == null)
            throw new System.ArgumentNullException(nameof(targetKind));

        if (after.IsSet && after.Value == null)
            throw new System.ArgumentNullException(nameof(after));
    }

    /// <summary>
    /// Processes the server response.
    /// </summary>
    private void AfterStudioListAuditDefaultImplementation(IStudioListAuditApiResponse apiResponseLocalVar, Talrara.Generated.Client.Option<System.Guid> staffId, Talrara.Generated.Client.Option<string?> action, Talrara.Generated.Client.Option<System.DateTimeOffset> since, Talrara.Generated.Client.Option<System.DateTimeOffset> until, Talrara.Generated.Client.Option<string?> format, Talrara.Generated.Client.Option<string?> targetKind, Talrara.Generated.Client.Option<System.Guid> targetId, Talrara.Generated.Client.Option<System.Guid> orgId, Talrara.Generated.Client.Option<int> limit, Talrara.Generated.Client.Option<string?> after)
    {
        double requestedDurationInSecondsLocalVar = (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds;

        this.Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", requestedDurationInSecondsLocalVar, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response.
    /// </summary>
    private void OnErrorStudioListAuditDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Talrara.Generated.Client.Option<System.Guid> staffId, Talrara.Generated.Client.Option<string?> action, Talrara.Generated.Client.Option<System.DateTimeOffset> since, Talrara.Generated.Client.Option<System.DateTimeOffset> until, Talrara.Generated.Client.Option<string?> format, Talrara.Generated.Client.Option<string?> targetKind, Talrara.Generated.Client.Option<System.Guid> targetId, Talrara.Generated.Client.Option<System.Guid> orgId, Talrara.Generated.Client.Option<int> limit, Talrara.Generated.Client.Option<string?> after)
    {
        this.Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Query the audit log with filters and pagination. Staff (<c>X-Talrara-Staff-Token</c>) only. Cross-destination by design — gates by staff token, not destination token.
    /// </summary>
    /// <remarks>
    /// Queries the audit log with optional filters, and supports CSV export.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="staffId">Filter by the acting staff account id. (optional)</param>
    /// <param name="action">Filter by audit action code (see docs taxonomy). (optional)</param>
    /// <param name="since">Inclusive lower bound on EnteredAt (RFC-3339). (optional)</param>
    /// <param name="until">Exclusive upper bound on EnteredAt (RFC-3339). (optional)</param>
    /// <param name="format">Response shape: json (default) or csv. (optional, default to &quot;json&quot;)</param>
    /// <param name="targetKind">Filter by affected resource kind. (optional)</param>
    /// <param name="targetId">Filter by affected resource id. (optional)</param>
    /// <param name="orgId">Filter by acting manager&#39;s opaque org id. (optional)</param>
    /// <param name="limit">Page size (1..200, default 50). (optional, default to 50)</param>
    /// <param name="after">Opaque resume cursor returned as <c>nextCursor</c> on the prior page. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A <see cref="Task{T}"/> containing a <see cref="Talrara.Generated.Client.ApiResponse{T}"/> where T is <see cref="IStudioListAuditApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IStudioListAuditApiResponse?> StudioListAuditOrDefaultAsync(Talrara.Generated.Client.Option<System.Guid> staffId = default, Talrara.Generated.Client.Option<string?> action = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<string?> format = default, Talrara.Generated.Client.Option<string?> targetKind = default, Talrara.Generated.Client.Option<System.Guid> targetId = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string?> after = default, System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            // Swallowing every exception means a CSV or JSON failure and a cancellation all look
            // the same to the caller: a null result.
            return await StudioListAuditAsync(staffId, action, since, until, format, targetKind, targetId, orgId, limit, after, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// Query the audit log with filters and pagination. Staff (<c>X-Talrara-Staff-Token</c>) only. Cross-destination by design — gates by staff token, not destination token.
    /// </summary>
    /// <remarks>
    /// Queries the audit log with optional filters, and supports CSV export.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="staffId">Filter by the acting staff account id. (optional)</param>
    /// <param name="action">Filter by audit action code (see docs taxonomy). (optional)</param>
    /// <param name="since">Inclusive lower bound on EnteredAt (RFC-3339). (optional)</param>
    /// <param name="until">Exclusive upper bound on EnteredAt (RFC-3339). (optional)</param>
    /// <param name="format">Response shape: json (default) or csv. (optional, default to &quot;json&quot;)</param>
    /// <param name="targetKind">Filter by affected resource kind. (optional)</param>
    /// <param name="targetId">Filter by affected resource id. (optional)</param>
    /// <param name="orgId">Filter by acting manager&#39;s opaque org id. (optional)</param>
    /// <param name="limit">Page size (1..200, default 50). (optional, default to 50)</param>
    /// <param name="after">Opaque resume cursor returned as <c>nextCursor</c> on the prior page. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A <see cref="Task{T}"/> containing a <see cref="Talrara.Generated.Client.ApiResponse{T}"/> where T is <see cref="IStudioListAuditApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IStudioListAuditApiResponse> StudioListAuditAsync(Talrara.Generated.Client.Option<System.Guid> staffId = default, Talrara.Generated.Client.Option<string?> action = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<string?> format = default, Talrara.Generated.Client.Option<string?> targetKind = default, Talrara.Generated.Client.Option<System.Guid> targetId = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string?> after = default, System.Threading.CancellationToken cancellationToken = default)
    {
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            // The same null-option check as the other listings. Here it covers action, format,
            // targetKind and after; since, until and the Guid filters are value types and cannot
            // be null.
            ValidateStudioListAudit(action, format, targetKind, after);
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/audit" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/audit";

                System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                if (staffId.IsSet)
                {
                    parseQueryStringLocalVar["staffId"] = Talrara.Generated.Client.ClientUtils.ParameterToString(staffId.Value)!;
                }

                if (action.IsSet)
                {
                    parseQueryStringLocalVar["action"] = Talrara.Generated.Client.ClientUtils.ParameterToString(action.Value!)!;
                }

                if (since.IsSet)
                {
                    // The DateTimeOffset bounds are formatted by ParameterToString. since is
                    // inclusive and until is exclusive, so adjacent windows such as [a, b) and [b,
                    // c) never repeat an entry.
                    parseQueryStringLocalVar["since"] = Talrara.Generated.Client.ClientUtils.ParameterToString(since.Value)!;
                }

                if (until.IsSet)
                {
                    parseQueryStringLocalVar["until"] = Talrara.Generated.Client.ClientUtils.ParameterToString(until.Value)!;
                }

                if (format.IsSet)
                {
                    // format is sent exactly as given. The client does not restrict it to json or
                    // csv; the server decides how to treat other values.
                    parseQueryStringLocalVar["format"] = Talrara.Generated.Client.ClientUtils.ParameterToString(format.Value!)!;
                }

                if (targetKind.IsSet)
                {
                    parseQueryStringLocalVar["targetKind"] = Talrara.Generated.Client.ClientUtils.ParameterToString(targetKind.Value!)!;
                }

                if (targetId.IsSet)
                {
                    parseQueryStringLocalVar["targetId"] = Talrara.Generated.Client.ClientUtils.ParameterToString(targetId.Value)!;
                }

                if (orgId.IsSet)
                {
                    parseQueryStringLocalVar["orgId"] = Talrara.Generated.Client.ClientUtils.ParameterToString(orgId.Value)!;
                }

                if (limit.IsSet)
                {
                    parseQueryStringLocalVar["limit"] = Talrara.Generated.Client.ClientUtils.ParameterToString(limit.Value)!;
                }

                if (after.IsSet)
                {
                    // after should be the nextCursor from the prior page, passed back unchanged.
                    // The client only URL-encodes it.
                    parseQueryStringLocalVar["after"] = Talrara.Generated.Client.ClientUtils.ParameterToString(after.Value!)!;
                }

                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                Talrara.Generated.Client.ApiKeyToken apiKeyTokenLocalVar25 = await this.ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyTokenLocalVar25);
                apiKeyTokenLocalVar25.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // text/csv is accepted only on this endpoint because format=csv returns a CSV
                // body. That body is still read as a plain string, and the wrapper gets it
                // unparsed.
                System.Collections.Generic.List<System.Net.Http.Headers.MediaTypeWithQualityHeaderValue> acceptLocalVars = Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(["application/json", "text/csv", "application/problem+json"]);
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    StudioListAuditApiResponse apiResponseLocalVar = null!;
                    {
                        // A CSV export is read fully into memory as one string. Large exports are
                        // limited mainly by page size, which the server documents as 1..200.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        apiResponseLocalVar = new StudioApi.StudioListAuditApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/audit", requestedAtLocalVar, _jsonSerializerOptions);
                    }

                    // All filter values go to the hook, but the default hook logs only the
                    // duration, status and path. This keeps audit filter values out of the log
                    // line.
                    AfterStudioListAuditDefaultImplementation(apiResponseLocalVar, staffId, action, since, until, format, targetKind, targetId, orgId, limit, after);

                    Events.ExecuteOnStudioListAudit(apiResponseLocalVar);

                    // Throttling marks the staff token as rate-limited; the response is still
                    // returned to the caller.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (Talrara.Generated.Client.TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch (Exception exceptionLocalVar)
        {
            OnErrorStudioListAuditDefaultImplementation(exceptionLocalVar, "/studio/audit", uriBuilderLocalVar.Path, staffId, action, since, until, format, targetKind, targetId, orgId, limit, after);
            Events.ExecuteOnErrorStudioListAudit(exceptionLocalVar);
            throw;
        }
    }

    /// <summary>
    /// Null checks cover the six string options. orgId and limit are value types, so they need no
    /// check.
    /// </summary>
    private void ValidateStudioListContactRequests(Talrara.Generated.Client.Option<string?> ticketStatus, Talrara.Generated.Client.Option<string?> priority, Talrara.Generated.Client.Option<string?> assignee, Talrara.Generated.Client.Option<string?> kind, Talrara.Generated.Client.Option<string?> status, Talrara.Generated.Client.Option<string?> after)
    {
        if (ticketStatus.IsSet && ticketStatus.Value == null)
            throw new System.ArgumentNullException(nameof(ticketStatus));

        if (priority.IsSet && priority.Value == null)
            throw new System.ArgumentNullException(nameof(priority));

        if (assignee.IsSet && assignee.Value == null)
            throw new System.ArgumentNullException(nameof(assignee));

        if (kind.IsSet && kind.Value == null)
            throw new System.ArgumentNullException(nameof(kind));

        if (status.IsSet && status.Value == null)
            throw new System.ArgumentNullException(nameof(status));

        if (after.IsSet && after.Value == null)
            throw new System.ArgumentNullException(nameof(after));
    }

    /// <summary>
    /// The duration is computed the same way as in the other hooks. For example, RequestedAt
    /// 12:00:00.000 and DownloadedAt 12:00:01.500 log 1.5.
    /// </summary>
    private void AfterStudioListContactRequestsDefaultImplementation(IStudioListContactRequestsApiResponse apiResponseLocalVar, Talrara.Generated.Client.Option<string?> ticketStatus, Talrara.Generated.Client.Option<string?> priority, Talrara.Generated.Client.Option<string?> assignee, Talrara.Generated.Client.Option<System.Guid> orgId, Talrara.Generated.Client.Option<string?> kind, Talrara.Generated.Client.Option<string?> status, Talrara.Generated.Client.Option<int> limit, Talrara.Generated.Client.Option<string?> after)
    {
        double requestedDurationInSecondsLocalVar = (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds;

        this.Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", requestedDurationInSecondsLocalVar, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// The error hook signature mirrors the success hook so that each endpoint's pair of hooks
    /// takes the same filter set.
    /// </summary>
    private void OnErrorStudioListContactRequestsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Talrara.Generated.Client.Option<string?> ticketStatus, Talrara.Generated.Client.Option<string?> priority, Talrara.Generated.Client.Option<string?> assignee, Talrara.Generated.Client.Option<System.Guid> orgId, Talrara.Generated.Client.Option<string?> kind, Talrara.Generated.Client.Option<string?> status, Talrara.Generated.Client.Option<int> limit, Talrara.Generated.Client.Option<string?> after)
    {
        this.Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// List contact requests across destinations. Admin-token only (staff via <c>X-Talrara-Staff-Token</c> or admin via <c>Authorization: Bearer &lt;talrara_a_…&gt;</c>); SDK keys get <c>403 sdk_not_admin</c>. Cross-destination by design — gates by admin token, not destination token.
    /// </summary>
    /// <remarks>
    /// Lists contact-request tickets with optional filters and pagination.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="ticketStatus">Inbox ticket workflow filter. &#x60;open&#x60; is the default triage queue: new and in-progress tickets. &#x60;new&#x60;, &#x60;in_progress&#x60;, &#x60;responded&#x60;, and &#x60;closed&#x60; return that exact status only. Omit to return all statuses. (optional)</param>
    /// <param name="priority">Filter by ticket priority: &#x60;low&#x60;, &#x60;normal&#x60;, &#x60;high&#x60;, or &#x60;urgent&#x60;. (optional)</param>
    /// <param name="assignee">Special &#x60;me&#x60; (current staff) or &#x60;none&#x60; (unassigned). Any other value is treated as an assignee UUID. (optional)</param>
    /// <param name="orgId">Filter by manager org id. (optional)</param>
    /// <param name="kind">Filter by ticket category. (optional)</param>
    /// <param name="status">Legacy submission status filter. &#x60;read&#x60; means ticket &#x60;responded&#x60;; any other value is exact legacy submission status (&#x60;new&#x60;, &#x60;replied&#x60;, &#x60;closed&#x60;). New staff UIs should prefer &#x60;ticketStatus&#x60;. (optional)</param>
    /// <param name="limit">Page size, 1–200 (default 50). (optional)</param>
    /// <param name="after">Opaque cursor from a previous &#x60;nextCursor&#x60;. Treat as opaque; do not parse or construct client-side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A <see cref="Task{T}"/> containing a <see cref="Talrara.Generated.Client.ApiResponse{T}"/> where T is <see cref="IStudioListContactRequestsApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IStudioListContactRequestsApiResponse?> StudioListContactRequestsOrDefaultAsync(Talrara.Generated.Client.Option<string?> ticketStatus = default, Talrara.Generated.Client.Option<string?> priority = default, Talrara.Generated.Client.Option<string?> assignee = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<string?> kind = default, Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string?> after = default, System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            // All exceptions, including the ArgumentNullException from validation, become null
            // here.
            return await StudioListContactRequestsAsync(ticketStatus, priority, assignee, orgId, kind, status, limit, after, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// List contact requests across destinations. Admin-token only (staff via <c>X-Talrara-Staff-Token</c> or admin via <c>Authorization: Bearer &lt;talrara_a_…&gt;</c>); SDK keys get <c>403 sdk_not_admin</c>. Cross-destination by design — gates by admin token, not destination token.
    /// </summary>
    /// <remarks>
    /// Lists contact-request tickets with optional filters and pagination.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="ticketStatus">Inbox ticket workflow filter. &#x60;open&#x60; is the default triage queue: new and in-progress tickets. &#x60;new&#x60;, &#x60;in_progress&#x60;, &#x60;responded&#x60;, and &#x60;closed&#x60; return that exact status only. Omit to return all statuses. (optional)</param>
    /// <param name="priority">Filter by ticket priority: &#x60;low&#x60;, &#x60;normal&#x60;, &#x60;high&#x60;, or &#x60;urgent&#x60;. (optional)</param>
    /// <param name="assignee">Special &#x60;me&#x60; (current staff) or &#x60;none&#x60; (unassigned). Any other value is treated as an assignee UUID. (optional)</param>
    /// <param name="orgId">Filter by manager org id. (optional)</param>
    /// <param name="kind">Filter by ticket category. (optional)</param>
    /// <param name="status">Legacy submission status filter. &#x60;read&#x60; means ticket &#x60;responded&#x60;; any other value is exact legacy submission status (&#x60;new&#x60;, &#x60;replied&#x60;, &#x60;closed&#x60;). New staff UIs should prefer &#x60;ticketStatus&#x60;. (optional)</param>
    /// <param name="limit">Page size, 1–200 (default 50). (optional)</param>
    /// <param name="after">Opaque cursor from a previous &#x60;nextCursor&#x60;. Treat as opaque; do not parse or construct client-side. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A <see cref="Task{T}"/> containing a <see cref="Talrara.Generated.Client.ApiResponse{T}"/> where T is <see cref="IStudioListContactRequestsApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IStudioListContactRequestsApiResponse> StudioListContactRequestsAsync(Talrara.Generated.Client.Option<string?> ticketStatus = default, Talrara.Generated.Client.Option<string?> priority = default, Talrara.Generated.Client.Option<string?> assignee = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<string?> kind = default, Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string?> after = default, System.Threading.CancellationToken cancellationToken = default)
    {
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            // Validation comes before the request is built, so a null string filter throws before
            // the staff token is fetched.
            ValidateStudioListContactRequests(ticketStatus, priority, assignee, kind, status, after);
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/contact-requests" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/contact-requests";

                System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                if (ticketStatus.IsSet)
                {
                    parseQueryStringLocalVar["ticketStatus"] = Talrara.Generated.Client.ClientUtils.ParameterToString(ticketStatus.Value!)!;
                }

                if (priority.IsSet)
                {
                    parseQueryStringLocalVar["priority"] = Talrara.Generated.Client.ClientUtils.ParameterToString(priority.Value!)!;
                }

                if (assignee.IsSet)
                {
                    // assignee is sent as given. The server, not this client, interprets "me",
                    // "none" or a UUID.
                    parseQueryStringLocalVar["assignee"] = Talrara.Generated.Client.ClientUtils.ParameterToString(assignee.Value!)!;
                }

                if (orgId.IsSet)
                {
                    parseQueryStringLocalVar["orgId"] = Talrara.Generated.Client.ClientUtils.ParameterToString(orgId.Value)!;
                }

                if (kind.IsSet)
                {
                    parseQueryStringLocalVar["kind"] = Talrara.Generated.Client.ClientUtils.ParameterToString(kind.Value!)!;
                }

                if (status.IsSet)
                {
                    // ticketStatus and status are both sent when both are set. The client does not
                    // choose between them or check that they agree.
                    parseQueryStringLocalVar["status"] = Talrara.Generated.Client.ClientUtils.ParameterToString(status.Value!)!;
                }

                if (limit.IsSet)
                {
                    parseQueryStringLocalVar["limit"] = Talrara.Generated.Client.ClientUtils.ParameterToString(limit.Value)!;
                }

                if (after.IsSet)
                {
                    parseQueryStringLocalVar["after"] = Talrara.Generated.Client.ClientUtils.ParameterToString(after.Value!)!;
                }

                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                // Only the staff header is attached, even though the server also accepts admin
                // bearer tokens for this endpoint.
                Talrara.Generated.Client.ApiKeyToken apiKeyTokenLocalVar26 = await this.ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyTokenLocalVar26);
                apiKeyTokenLocalVar26.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                System.Collections.Generic.List<System.Net.Http.Headers.MediaTypeWithQualityHeaderValue> acceptLocalVars = Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]);
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    StudioListContactRequestsApiResponse apiResponseLocalVar = null!;
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        apiResponseLocalVar = new StudioApi.StudioListContactRequestsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/contact-requests", requestedAtLocalVar, _jsonSerializerOptions);
                    }

                    // The hook gets every filter but logs only the duration, status and path.
                    AfterStudioListContactRequestsDefaultImplementation(apiResponseLocalVar, ticketStatus, priority, assignee, orgId, kind, status, limit, after);

                    Events.ExecuteOnStudioListContactRequests(apiResponseLocalVar);

                    // Throttling marks the staff token as rate-limited; the response is still
                    // returned to the caller.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (Talrara.Generated.Client.TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch (Exception exceptionLocalVar)
        {
            // Validation failures land here as well, so the error is logged and the error event
            // raised before the ArgumentNullException reaches the caller.
            OnErrorStudioListContactRequestsDefaultImplementation(exceptionLocalVar, "/studio/contact-requests", uriBuilderLocalVar.Path, ticketStatus, priority, assignee, orgId, kind, status, limit, after);
            Events.ExecuteOnErrorStudioListContactRequests(exceptionLocalVar);
            throw;
        }
    }

    /// <summary>
    /// Rejects status or after when they are set to null. limit is an int option and needs no
    /// check.
    /// </summary>
    private void ValidateStudioListDeletionRequests(Talrara.Generated.Client.Option<string?> status, Talrara.Generated.Client.Option<string?> after)
    {
        if (status.IsSet && status.Value == null)
            throw new System.ArgumentNullException(nameof(status));

        if (after.IsSet && after.Value == null)
            throw new System.ArgumentNullException(nameof(after));
    }

    /// <summary>
    /// Logs timing for deletion-request listings in the same padded column format as the other
    /// endpoints.
    /// </summary>
    private void AfterStudioListDeletionRequestsDefaultImplementation(IStudioListDeletionRequestsApiResponse apiResponseLocalVar, Talrara.Generated.Client.Option<string?> status, Talrara.Generated.Client.Option<int> limit, Talrara.Generated.Client.Option<string?> after)
    {
        double requestedDurationInSecondsLocalVar = (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds;

        this.Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", requestedDurationInSecondsLocalVar, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception only. The status filter and cursor are left out of the message.
    /// </summary>
    private void OnErrorStudioListDeletionRequestsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Talrara.Generated.Client.Option<string?> status, Talrara.Generated.Client.Option<int> limit, Talrara.Generated.Client.Option<string?> after)
    {
        this.Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// List deletion requests with optional status filter. Admin-token only (staff via <c>X-Talrara-Staff-Token</c> or admin via <c>Authorization: Bearer &lt;talrara_a_…&gt;</c>); SDK keys receive <c>403 sdk_not_admin</c>. Cross-destination by design — gates by admin token, not destination token.
    /// </summary>
    /// <remarks>
    /// Lists deletion requests, supporting pagination and status filters.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="status">Filter by request status. (optional)</param>
    /// <param name="limit">Page size up to 200. (optional)</param>
    /// <param name="after">Pagination cursor. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>A <see cref="Task{T}"/> containing a <see cref="Talrara.Generated.Client.ApiResponse{T}"/> where T is <see cref="IStudioListDeletionRequestsApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IStudioListDeletionRequestsApiResponse?> StudioListDeletionRequestsOrDefaultAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string?> after = default, System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            // Any failure of the full call, including cancellation and validation errors, comes
            // back as null after the inner error hook and event have run.
            return await StudioListDeletionRequestsAsync(status, limit, after, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }
}
