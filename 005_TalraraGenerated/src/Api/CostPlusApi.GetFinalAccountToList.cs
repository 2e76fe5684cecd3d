/*
 * Sends authenticated HTTP requests to cost-plus project endpoints and wraps each reply in a typed
 * response object. Each request method here follows the same sequence: check any required
 * arguments, build the URI from HttpClient.BaseAddress plus a route template, attach a bearer
 * token and Accept headers, send, and read the body as a string. It then builds the response
 * object, logs elapsed time, raises the matching Events callback, and starts rate limiting on the
 * token when the status is 429. A failure at any step is logged, reported through Events and
 * rethrown. The OrDefaultAsync wrappers turn any such exception into null. The class-wide
 * HttpClient, Logger, Events, BearerTokenProvider and _jsonSerializerOptions are shared by every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Logging;
using Microsoft.Extensions.Primitives;
using System.Text.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi, IApi
    {
        partial void OnErrorGetCpFinalAccount(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId);

        /// <summary>
        /// Logs the exception under RestLogEvents.ApiRequestFailed with a fixed message. The path
        /// template, built path and projectId are received but not written, so the attached
        /// exception carries the only request-specific detail.
        /// </summary>
        private void OnErrorGetCpFinalAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IGetCpFinalAccountApiResponse?> GetCpFinalAccountOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception from GetCpFinalAccountAsync becomes a null result, whether it comes
            // from validation, a missing BaseAddress, a network failure or cancellation. By then
            // the inner method has already logged it and raised the error event. HTTP error
            // statuses never reach this catch, because they come back as a response object.
            try
            {
                return await GetCpFinalAccountAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Final-account payload.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetCpFinalAccountApiResponse</returns>
        public async Task<IGetCpFinalAccountApiResponse> GetCpFinalAccountAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can pass the path built so far to the
            // error logger. If validation throws first, Path still holds UriBuilder's default "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Runs inside the try, so an exception from validation is logged, reported through
                // Events and rethrown like a transport failure.
                ValidateGetCpFinalAccount(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host and port are copied from BaseAddress, and its path is
                    // merged two lines below. When BaseAddress has no explicit port, Port returns
                    // the scheme default, for example 443 for https. A null BaseAddress makes
                    // these lines throw NullReferenceException, which the catch logs and rethrows.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/final" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/final";
                    // Assigning Path escapes the braces, so the placeholder is matched in its
                    // escaped %7B...%7D form rather than as {projectId}. The id goes through
                    // EscapeDataString, so characters such as '/', '?' or spaces are encoded and
                    // cannot split the path or start a query.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // Collects every token attached to this request so a 429 reply can put each of
                    // them into rate limiting further down.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is read from the builder once the path is final; later changes to
                    // the builder would not reach the request.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The cancellation token is passed to the provider as well, so cancellation
                    // can end the call while the token is being fetched.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // The token is added to the list before it is applied, so the 429 branch
                    // covers it even though this request uses only one token.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Offers both plain JSON and problem+json, so the server may answer with
                    // either a normal body or a problem-details error body.
                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json"}))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    // UTC time taken right before sending and passed into the response object as
                    // the request time; the completion log subtracts it from DownloadedAt.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync does not throw on 4xx or 5xx statuses, so those replies take the
                    // normal path and are returned. Only transport failures, timeouts and
                    // cancellation raise exceptions here.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read fully into a string while the response is still open,
                        // because the using block disposes the response message when the method
                        // returns.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The route template, not the concrete path, is passed in, so this value
                        // never contains the projectId.
                        GetCpFinalAccountApiResponse apiResponseLocalVar = new GetCpFinalAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/cost-plus/final", requestedAtLocalVar, _jsonSerializerOptions);

                        // The completion is logged first, then Events subscribers are notified,
                        // and only then are tokens rate-limited.
                        AfterGetCpFinalAccountDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnGetCpFinalAccount(apiResponseLocalVar);

                        // A 429 Too Many Requests reply starts rate limiting on every token used
                        // for this request. The response itself is still returned to the caller
                        // rather than thrown.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error logger receives the template and the path built so far, then the error
                // event fires. The bare throw rethrows the original exception with its stack trace
                // intact.
                OnErrorGetCpFinalAccountDefaultImplementation(e, "/projects/{projectId}/cost-plus/final", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetCpFinalAccount(e);
                throw;
            }
        }

        partial void AfterGetCpLedgerColumns(IGetCpLedgerColumnsApiResponse apiResponseLocalVar);

        /// <summary>
        /// Writes one information line: elapsed seconds left-aligned in a 9-character field, then
        /// status code and path, separated by " | ". For a 0.25-second reply the first field is
        /// "0.25" followed by five spaces (decimal separator per current culture).
        /// </summary>
        private void AfterGetCpLedgerColumnsDefaultImplementation(IGetCpLedgerColumnsApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        partial void OnErrorGetCpLedgerColumns(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar);

        /// <summary>
        /// Same fixed error log as the final-account variant; this endpoint has no arguments to
        /// report.
        /// </summary>
        private void OnErrorGetCpLedgerColumnsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IGetCpLedgerColumnsApiResponse?> GetCpLedgerColumnsOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Returns null on any exception, which GetCpLedgerColumnsAsync has already logged and
            // raised as an error event.
            try
            {
                return await GetCpLedgerColumnsAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Cost-plus-tagged schedule-of-values columns.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of GetCpLedgerColumnsApiResponse</returns>
        public async Task<IGetCpLedgerColumnsApiResponse> GetCpLedgerColumnsAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try for the error logger. No validation runs because this
            // endpoint takes no arguments, so the first possible failure is a null BaseAddress.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Fixed route with no placeholder, so no replacement step follows. With base
                    // path "/", the result is "/cost-plus/ledger-columns".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/cost-plus/ledger-columns" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-plus/ledger-columns";

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The bearer token is fetched and applied as for the project routes, even
                    // though this route names no project.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json"}))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Error statuses come back through this path as response objects; exceptions
                    // here mean transport errors, timeouts or cancellation.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetCpLedgerColumnsApiResponse apiResponseLocalVar = new GetCpLedgerColumnsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/cost-plus/ledger-columns", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetCpLedgerColumnsDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnGetCpLedgerColumns(apiResponseLocalVar);

                        // On 429 the single bearer token is put into rate limiting, and the
                        // response is still returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Only the template and built path are reported, since there are no request
                // arguments.
                OnErrorGetCpLedgerColumnsDefaultImplementation(e, "/cost-plus/ledger-columns", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetCpLedgerColumns(e);
                throw;
            }
        }

        /// <summary>
        /// Rejects only null. An empty string passes and gives a path with an empty segment,
        /// "/projects//cost-plus/reconciliation".
        /// </summary>
        private void ValidateGetMaterialReconciliation(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        partial void AfterGetMaterialReconciliation(IGetMaterialReconciliationApiResponse apiResponseLocalVar, string projectId);

        /// <summary>
        /// Logs the same timing line as the other endpoints; projectId is received but not included
        /// in the message.
        /// </summary>
        private void AfterGetMaterialReconciliationDefaultImplementation(IGetMaterialReconciliationApiResponse apiResponseLocalVar, string projectId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        partial void OnErrorGetMaterialReconciliation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId);

        private void OnErrorGetMaterialReconciliationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IGetMaterialReconciliationApiResponse?> GetMaterialReconciliationOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Null on any failure, including the ArgumentNullException from a null projectId. The
            // return value alone cannot tell a bad argument from a network error.
            try
            {
                return await GetMaterialReconciliationAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Cost-Plus phase material reconciliation.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetMaterialReconciliationApiResponse</returns>
        public async Task<IGetMaterialReconciliationApiResponse> GetMaterialReconciliationAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the error logger can report the partly built path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Runs inside the try, so a null projectId is logged and reported through Events
                // before being rethrown.
                ValidateGetMaterialReconciliation(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // With base path "/", the route is
                    // "/projects/{projectId}/cost-plus/reconciliation" before the id is inserted.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/reconciliation" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/reconciliation";
                    // Example: projectId "P-7" gives "/projects/P-7/cost-plus/reconciliation",
                    // since EscapeDataString leaves letters, digits and '-' unchanged.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json"}))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // A non-success status still comes back here as a response object for the
                    // caller to inspect.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetMaterialReconciliationApiResponse apiResponseLocalVar = new GetMaterialReconciliationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/cost-plus/reconciliation", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetMaterialReconciliationDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnGetMaterialReconciliation(apiResponseLocalVar);

                        // On 429 the bearer token starts rate limiting before the response is
                        // returned; no retry happens in this method.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The template, the built path and projectId go to the error logger before the
                // error event fires and the exception is rethrown.
                OnErrorGetMaterialReconciliationDefaultImplementation(e, "/projects/{projectId}/cost-plus/reconciliation", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetMaterialReconciliation(e);
                throw;
            }
        }

        /// <summary>
        /// All three arguments are required and are checked in this order. With several nulls, only
        /// the first one is reported in the ArgumentNullException.
        /// </summary>
        private void ValidateInviteProjectClient(string projectId, string idempotencyKey, ProjectClientInvite projectClientInvite)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (projectClientInvite == null)
                throw new ArgumentNullException(nameof(projectClientInvite));
        }

        partial void AfterInviteProjectClient(IInviteProjectClientApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, ProjectClientInvite projectClientInvite);

        /// <summary>
        /// Logs timing, status and path only; the invite body and idempotency key are not written
        /// to the log.
        /// </summary>
        private void AfterInviteProjectClientDefaultImplementation(IInviteProjectClientApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, ProjectClientInvite projectClientInvite)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        partial void OnErrorInviteProjectClient(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, ProjectClientInvite projectClientInvite);

        private void OnErrorInviteProjectClientDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, ProjectClientInvite projectClientInvite)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IInviteProjectClientApiResponse?> InviteProjectClientOrDefaultAsync(string projectId, string idempotencyKey, ProjectClientInvite projectClientInvite, System.Threading.CancellationToken cancellationToken = default)
        {
            // Returns null on any exception, whether a null argument, a failed send or
            // cancellation. The inner method has already logged it.
            try
            {
                return await InviteProjectClientAsync(projectId, idempotencyKey, projectClientInvite, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Creates a project-client invitation.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Client-supplied retry token.</param>
        /// <param name="projectClientInvite"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IInviteProjectClientApiResponse</returns>
        public async Task<IInviteProjectClientApiResponse> InviteProjectClientAsync(string projectId, string idempotencyKey, ProjectClientInvite projectClientInvite, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch can report the path even if validation fails.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs before the request is built, so no body is serialized for a
                // rejected call.
                ValidateInviteProjectClient(projectId, idempotencyKey, projectClientInvite);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/clients" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/clients";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                    // If the invite object is at runtime a FileParameter, its stream is sent as
                    // is; otherwise the object is serialized to JSON with the shared serializer
                    // options. StringContent starts out as text/plain, and that type is replaced
                    // further down.
                    httpRequestMessageLocalVar.Content = ((object)projectClientInvite as FileParameter is null) ? new StringContent(JsonSerializer.Serialize(projectClientInvite, _jsonSerializerOptions)) : new StreamContent(((object)projectClientInvite as FileParameter)!.Content); ;
                    // HttpClient throws when a content header name is added to request headers or
                    // the reverse, so the helper decides which collection receives
                    // Idempotency-Key. The value is converted by ClientUtils.ParameterToString
                    // with format "o".
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Token list for the 429 branch, as in the GET endpoints.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched after the body is built, so serialization errors
                    // surface before any call to the provider.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Picks a content type from the single candidate application/json. When one is
                    // returned, it replaces the text/plain type of the StringContent or sets one
                    // on the StreamContent, which has none by default.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] {
                                                                            "application/json"                                    });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json"}))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    // Request time recorded just before sending, for the elapsed-time log.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // A 4xx reply, for example one with a problem+json body, comes back as a
                    // response object rather than an exception.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        InviteProjectClientApiResponse apiResponseLocalVar = new InviteProjectClientApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/clients", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterInviteProjectClientDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, projectClientInvite);

                        Events.ExecuteOnInviteProjectClient(apiResponseLocalVar);

                        // A 429 marks the token as rate-limited; the invite is not resent here, so
                        // any retry is left to the caller.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // All request arguments, including the invite body, are passed to the error
                // logger, which writes only the exception.
                OnErrorInviteProjectClientDefaultImplementation(e, "/projects/{projectId}/clients", uriBuilderLocalVar.Path, projectId, idempotencyKey, projectClientInvite);
                Events.ExecuteOnErrorInviteProjectClient(e);
                throw;
            }
        }

        /// <summary>
        /// Only projectId is checked; archived is optional.
        /// </summary>
        private void ValidateListCostCategories(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        partial void AfterListCostCategories(IListCostCategoriesApiResponse apiResponseLocalVar, string projectId, Option<bool> archived);

        /// <summary>
        /// Same timing line as the other endpoints; the archived option is not included in the
        /// message.
        /// </summary>
        private void AfterListCostCategoriesDefaultImplementation(IListCostCategoriesApiResponse apiResponseLocalVar, string projectId, Option<bool> archived)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        partial void OnErrorListCostCategories(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<bool> archived);

        private void OnErrorListCostCategoriesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<bool> archived)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IListCostCategoriesApiResponse?> ListCostCategoriesOrDefaultAsync(string projectId, Option<bool> archived = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Null on any failure; archived is passed through unchanged.
            try
            {
                return await ListCostCategoriesAsync(projectId, archived, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Cost categories on a project.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project id.</param>
        /// <param name="archived"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListCostCategoriesApiResponse</returns>
        public async Task<IListCostCategoriesApiResponse> ListCostCategoriesAsync(string projectId, Option<bool> archived = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Outside the try so the catch can report the built path, which never includes the
            // query string.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateListCostCategories(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Example: base path "/v2/" is trimmed to "/v2", giving
                    // "/v2/projects/{projectId}/cost-plus/categories".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/categories" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/categories";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // ParseQueryString on an empty string gives an empty collection whose ToString
                    // writes URL-encoded key=value pairs joined by '&', so it serves as a query
                    // builder.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);

                    // The archived parameter is added only when archived.IsSet is true; otherwise
                    // no archived filter is sent.
                    if (archived.IsSet)
                        parseQueryStringLocalVar["archived"] = ClientUtils.ParameterToString(archived.Value, "o");

                    // An empty collection gives an empty Query, so the URI has no '?'. When
                    // archived is set, the query becomes "archived=" followed by the converted
                    // value.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Read after the query is assigned, so the filter is part of the request URI.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json"}))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Error statuses arrive here as response objects; only transport failures,
                    // timeouts or cancellation throw.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        ListCostCategoriesApiResponse apiResponseLocalVar = new ListCostCategoriesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/cost-plus/categories", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterListCostCategoriesDefaultImplementation(apiResponseLocalVar, projectId, archived);

                        Events.ExecuteOnListCostCategories(apiResponseLocalVar);

                        // On 429 the bearer token starts rate limiting and the response is still
                        // returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The archived Option is passed to the error logger whether or not it is set.
                OnErrorListCostCategoriesDefaultImplementation(e, "/projects/{projectId}/cost-plus/categories", uriBuilderLocalVar.Path, projectId, archived);
                Events.ExecuteOnErrorListCostCategories(e);
                throw;
            }
        }

        /// <summary>
        /// A null projectId throws ArgumentNullException naming the parameter; empty strings are
        /// accepted.
        /// </summary>
        private void ValidateListCostExports(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        partial void AfterListCostExports(IListCostExportsApiResponse apiResponseLocalVar, string projectId);

        /// <summary>
        /// Same elapsed-seconds, status and path log line as the other endpoints.
        /// </summary>
        private void AfterListCostExportsDefaultImplementation(IListCostExportsApiResponse apiResponseLocalVar, string projectId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        partial void OnErrorListCostExports(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId);

        /// <summary>
        /// Fixed failure message; the exception is attached so its type and stack appear in the
        /// log.
        /// </summary>
        private void OnErrorListCostExportsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IListCostExportsApiResponse?> ListCostExportsOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception from ListCostExportsAsync yields null, so a null return covers both
            // bad arguments and failed requests.
            try
            {
                return await ListCostExportsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                return null;
            }
        }
    }
}
