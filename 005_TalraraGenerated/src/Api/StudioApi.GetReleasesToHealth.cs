/*
 * Sends the staff studio HTTP calls and returns each reply wrapped in an operation-specific
 * response object. Every request method follows the same path: it checks its arguments, builds the
 * URI from HttpClient.BaseAddress plus a fixed route, adds the staff API key header from
 * ApiKeyProvider, sends through the shared HttpClient, and reads the body into a string. It then
 * logs the elapsed time, raises the matching Events callback and, on HTTP 429, starts rate
 * limiting on every token the call used. Any failure is logged, reported through Events and
 * rethrown. The OrDefault variants call the matching method and turn any exception into a null
 * result.
 */
#nullable enable

using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using Talrara.Generated.Client;
using Talrara.Generated.Api;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <inheritdoc cref="IStudioApi"/>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Rate Cards by Release
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <response code="200">Rate cards grouped by launch</response>
        /// <response code="401">Unauthorized</response>
        /// <response code="403">Forbidden</response>
        /// <response code="429">Rate limit exceeded</response>
        public async global::System.Threading.Tasks.Task<IStudioGetReleasesApiResponse> StudioGetReleasesAsync(CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can still report its Path. A fresh
            // UriBuilder has Path "/", so a failure before the path is assigned is logged with "/"
            // rather than the route.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // The request message is disposed when this block ends, after the response has
                // been read and wrapped, so nothing may use it once the method returns.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only Host, Port, Scheme and AbsolutePath are copied from BaseAddress, so any
                    // query or fragment on the base address is dropped. If BaseAddress is null,
                    // the null-forgiving access throws a NullReferenceException here, and the
                    // catch below logs and rethrows it.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/releases" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/releases");

                    // Collects every token attached to this request, so that all of them can be
                    // put into rate limiting if the server answers 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Fetches the key stored under the staff header name. This await runs before
                    // anything is sent, so a failure or cancellation here also goes through the
                    // error path below.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    // Writes the key onto the request headers. The token also stays in the list,
                    // which is what the 429 branch uses later.
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);



                    // Assigned only after the path is complete, because UriBuilder.Uri takes a
                    // snapshot of the builder's current parts.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // Adds each media type returned by the selector to Accept. JSON and
                    // problem+json are offered, so error bodies in problem format are accepted as
                    // well.
                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValueLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValueLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;



                    // Taken in UTC just before sending. The completion log subtracts it from the
                    // response's DownloadedAt, so the logged time covers the send, the wait and
                    // the body read.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The status code is read here, but the 429 check below uses the wrapped
                        // response's StatusCode.
                        HttpStatusCode apiResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The whole body is read into a string while the response message is still
                        // undisposed. The wrapper receives the route template rather than the
                        // expanded URI, together with the start time and the shared serializer
                        // options.
                        StudioGetReleasesApiResponse apiResponseLocalVar = new StudioGetReleasesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/studio/releases", requestedAtLocalVar, _jsonSerializerOptions);
        
                        // Logging runs before the Events callback, so the completion line is
                        // written even if a subscriber throws. A subscriber exception would then
                        // be logged again by the catch block and rethrown.
                        AfterStudioGetReleasesDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnStudioGetReleases(apiResponseLocalVar);

                        // rate limit setup
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // On 429, every token used by this call begins its rate limit. Here
                            // that is the single staff key. The response is still returned to the
                            // caller rather than thrown.
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Receives both the route template and the path actually built. In this method the
                // logger uses only the exception and a fixed message.
                OnErrorStudioGetReleasesDefaultImplementation(e, "/studio/releases", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioGetReleases(e);
                // A bare throw keeps the original stack trace, so callers see the real failure
                // after logging and the error event have run.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        private void ValidateStudioGetSecurity(Option<string?> window)
        {
            // Rejects only a window that was explicitly set to null. An unset Option passes, and
            // no 7–90 range is checked here.
            if (window.IsSet && window.Value == null)
                throw new ArgumentNullException(nameof(window));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="window"></param>
        private void AfterStudioGetSecurityDefaultImplementation(IStudioGetSecurityApiResponse apiResponseLocalVar, Option<string?> window)
        {
            // Writes the elapsed seconds left-aligned in a nine-character column, then the status
            // and the route template. For example, 0.42 s for a 200 on /studio/security logs as
            // "0.42      | OK | /studio/security".
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="window"></param>
        private void OnErrorStudioGetSecurityDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string?> window)
        {
            // The window argument is accepted but not logged. Only the exception and a fixed
            // message are written.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async global::System.Threading.Tasks.Task<IStudioGetSecurityApiResponse?> StudioGetSecurityOrDefaultAsync(Option<string?> window = default, CancellationToken cancellationToken = default)
        {
            // StudioGetSecurityAsync has already logged and raised its error event before the
            // exception reaches this wrapper.
            try
            {
                return await StudioGetSecurityAsync(window, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Every exception becomes null here, including argument errors and cancellation,
                // so a caller cannot tell a failed call from a cancelled one.
                return null;
            }
        }


        /// <summary>
        /// Staff Security Dashboard
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="window">Rolling window to include (7-90 days). Defaults to 30. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <response code="200">Pipeline health snapshot</response>
        /// <response code="400">Invalid window</response>
        /// <response code="401">Unauthorized</response>
        /// <response code="403">Forbidden</response>
        /// <response code="429">Rate limit exceeded</response>
        public async global::System.Threading.Tasks.Task<IStudioGetSecurityApiResponse> StudioGetSecurityAsync(Option<string?> window = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try, so an ArgumentNullException also goes through
                // logging and the error event. At that point the UriBuilder path is still "/".
                ValidateStudioGetSecurity(window);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Same base-path join as the other routes. A base of "/v1" gives
                    // "/v1/studio/security".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/security" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/security");

                    // Parsing an empty string yields an empty collection whose ToString
                    // URL-encodes its entries. With no window set, the query stays empty.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(String.Empty);
                    // The parameter is added only when the caller set it, so the server default
                    // applies otherwise. Null cannot reach this point because validation already
                    // threw.
                    if (window.IsSet)
                        parseQueryStringLocalVar["window"] = ClientUtils.ParameterToString(window.Value, "o");

                    // Assigned before RequestUri is read, so the query is part of the snapshot
                    // taken from the builder.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();


                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Same staff key lookup as the other routes. The key is the only token in the
                    // list that the 429 branch iterates.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);



                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValueLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValueLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;



                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // SendAsync gets the caller's token, so cancellation aborts the send and goes
                    // through the catch block like any other failure.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode apiResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The expanded path and query are not passed on; the wrapper and the log
                        // both see the fixed route template.
                        StudioGetSecurityApiResponse apiResponseLocalVar = new StudioGetSecurityApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/studio/security", requestedAtLocalVar, _jsonSerializerOptions);
        
                        // The window is passed to the completion hook but is not used in the log
                        // line.
                        AfterStudioGetSecurityDefaultImplementation(apiResponseLocalVar, window);

                        Events.ExecuteOnStudioGetSecurity(apiResponseLocalVar);

                        // rate limit setup
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // Starts the rate limit on the staff key when the server reports 429.
                            // Success and other error codes leave the token untouched.
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The window goes to the error hook as well. Its logger call uses only the
                // exception.
                OnErrorStudioGetSecurityDefaultImplementation(e, "/studio/security", uriBuilderLocalVar.Path, window);
                Events.ExecuteOnErrorStudioGetSecurity(e);
                throw;
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterStudioGetTodayDefaultImplementation(IStudioGetTodayApiResponse apiResponseLocalVar)
        {
            // Same completion format as the other routes, with "/studio/today" as the path column.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        private void OnErrorStudioGetTodayDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            // Logs the failure with the ApiRequestFailed event id. The route arguments are not
            // part of the message.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async global::System.Threading.Tasks.Task<IStudioGetTodayApiResponse?> StudioGetTodayOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Delegates to StudioGetTodayAsync, which has already logged and raised its error
            // event before this wrapper returns null.
            try
            {
                return await StudioGetTodayAsync(cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Any exception is mapped to null, so a null result here means the call threw,
                // never that the server returned an empty body.
                return null;
            }
        }


        /// <summary>
        /// Operator Dashboard
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <response code="200">Platform snapshot for today</response>
        /// <response code="401">Unauthorized</response>
        /// <response code="403">Forbidden</response>
        /// <response code="429">Rate limit exceeded</response>
        public async global::System.Threading.Tasks.Task<IStudioGetTodayApiResponse> StudioGetTodayAsync(CancellationToken cancellationToken = default)
        {
            // The catch block uses this builder's Path, which is "/" until the route is assigned.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // No query or body is added for this route, so the request is a plain GET on
                    // the joined path.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/today" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/today");

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);



                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValueLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValueLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;



                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The response message is disposed when this block ends, so the wrapper must
                    // already hold the body string.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode apiResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // Wraps the body under the "/studio/today" template with the start time
                        // used for the duration log.
                        StudioGetTodayApiResponse apiResponseLocalVar = new StudioGetTodayApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/studio/today", requestedAtLocalVar, _jsonSerializerOptions);
        
                        AfterStudioGetTodayDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnStudioGetToday(apiResponseLocalVar);

                        // rate limit setup
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // The same 429 handling as the other routes: the staff key enters rate
                            // limiting and the response is still returned.
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error event is raised after logging and before the rethrow, so subscribers
                // see the exception before the caller does.
                OnErrorStudioGetTodayDefaultImplementation(e, "/studio/today", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioGetToday(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="studioContactHandled"></param>
        /// <returns></returns>
        private void ValidateStudioHandleContactRequest(Option<StudioContactHandled?> studioContactHandled)
        {
            // The body is optional: an unset Option passes, and only a value explicitly set to
            // null is rejected.
            if (studioContactHandled.IsSet && studioContactHandled.Value == null)
                throw new ArgumentNullException(nameof(studioContactHandled));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="requestId"></param>
        /// <param name="studioContactHandled"></param>
        private void AfterStudioHandleContactRequestDefaultImplementation(IStudioHandleContactRequestApiResponse apiResponseLocalVar, Guid requestId, Option<StudioContactHandled?> studioContactHandled)
        {
            // Neither the request id nor the body is included in the completion log.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="requestId"></param>
        /// <param name="studioContactHandled"></param>
        private void OnErrorStudioHandleContactRequestDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid requestId, Option<StudioContactHandled?> studioContactHandled)
        {
            // Logs only the exception; the request id and body passed in are not written.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async global::System.Threading.Tasks.Task<IStudioHandleContactRequestApiResponse?> StudioHandleContactRequestOrDefaultAsync(Guid requestId, Option<StudioContactHandled?> studioContactHandled = default, CancellationToken cancellationToken = default)
        {
            // Forwards the id and the optional body unchanged; this wrapper adds only the
            // null-on-exception behaviour.
            try
            {
                return await StudioHandleContactRequestAsync(requestId, studioContactHandled, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Returns null for any exception, including a validation failure caused by an
                // explicitly null body.
                return null;
            }
        }


        /// <summary>
        /// Resolve Contact Request
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="requestId">Contact request id (GUID).</param>
        /// <param name="studioContactHandled"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <response code="200">Updated contact request</response>
        /// <response code="400">Operation failed</response>
        /// <response code="401">Unauthorized</response>
        /// <response code="403">Forbidden</response>
        /// <response code="429">Rate limit exceeded</response>
        public async global::System.Threading.Tasks.Task<IStudioHandleContactRequestApiResponse> StudioHandleContactRequestAsync(Guid requestId, Option<StudioContactHandled?> studioContactHandled = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Runs before any URI or content is built, so a null body fails with the
                // UriBuilder path still "/".
                ValidateStudioHandleContactRequest(studioContactHandled);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // The template keeps {requestId} literally at this point; it is replaced on
                    // the next line.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/contact-requests/{requestId}/handled" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/contact-requests/{requestId}/handled");
                    // UriBuilder stores the braces percent-encoded, so the placeholder is matched
                    // as "%7BrequestId%7D". The GUID text is data-escaped before it is
                    // substituted.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BrequestId%7D", Uri.EscapeDataString(requestId.ToString()));



                    // Content is attached only when the body was set, so an unset Option sends a
                    // POST with no body. A FileParameter is streamed as it is; any other value is
                    // serialized to JSON with the shared options.
                    if (studioContactHandled.IsSet)
                        httpRequestMessageLocalVar.Content = (studioContactHandled.Value as object) is FileParameter studioContactHandledFileParameter
                            ? new StreamContent(studioContactHandledFileParameter.Content)
                            : new StringContent(JsonSerializer.Serialize(studioContactHandled.Value, _jsonSerializerOptions));

                    // The token list is built after the content, but the key still has to be in it
                    // before the 429 check runs.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);



                    // The URI is taken from the builder only after the placeholder has been
                    // replaced, so the real id is sent.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The selector receives only "application/json" as a candidate. A null result
                    // leaves the content type as the content object set it.
                    string? httpRequestMessageLocalVarContentType = ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                    // Both checks are needed: when no body was set there is no Content to receive
                    // a Content-Type header.
                    if (httpRequestMessageLocalVarContentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(httpRequestMessageLocalVarContentType);

                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValueLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValueLocalVar);

                    // The method is set last, but before SendAsync, so it has no ordering
                    // dependency on the headers or the content.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;



                    // The start time is recorded after the key lookup, so key retrieval time is
                    // not part of the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode apiResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The response is labelled with the route template, not the id, so every
                        // contact request logs under the same path.
                        StudioHandleContactRequestApiResponse apiResponseLocalVar = new StudioHandleContactRequestApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/studio/contact-requests/{requestId}/handled", requestedAtLocalVar, _jsonSerializerOptions);
        
                        // The id and body are passed to the hook, but the log line uses only the
                        // response.
                        AfterStudioHandleContactRequestDefaultImplementation(apiResponseLocalVar, requestId, studioContactHandled);

                        Events.ExecuteOnStudioHandleContactRequest(apiResponseLocalVar);

                        // rate limit setup
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // A 429 on this POST rate-limits the same staff key used by the GET
                            // routes, because each call fetches it under the same header name.
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The pathLocalVar argument carries the expanded id path when the failure comes
                // after URI construction, and "/" when it comes before.
                OnErrorStudioHandleContactRequestDefaultImplementation(e, "/studio/contact-requests/{requestId}/handled", uriBuilderLocalVar.Path, requestId, studioContactHandled);
                Events.ExecuteOnErrorStudioHandleContactRequest(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="studioDeletionHandled"></param>
        /// <returns></returns>
        private void ValidateStudioHandleDeletionRequest(StudioDeletionHandled studioDeletionHandled)
        {
            // The deletion body is required, so unlike the contact route any null is rejected,
            // with no Option involved.
            if (studioDeletionHandled == null)
                throw new ArgumentNullException(nameof(studioDeletionHandled));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="requestId"></param>
        /// <param name="studioDeletionHandled"></param>
        private void AfterStudioHandleDeletionRequestDefaultImplementation(IStudioHandleDeletionRequestApiResponse apiResponseLocalVar, Guid requestId, StudioDeletionHandled studioDeletionHandled)
        {
            // Same completion line format; the deletion id and body are not logged.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="requestId"></param>
        /// <param name="studioDeletionHandled"></param>
        private void OnErrorStudioHandleDeletionRequestDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid requestId, StudioDeletionHandled studioDeletionHandled)
        {
            // Records the failure with the exception attached. The remaining arguments are not
            // written.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async global::System.Threading.Tasks.Task<IStudioHandleDeletionRequestApiResponse?> StudioHandleDeletionRequestOrDefaultAsync(Guid requestId, StudioDeletionHandled studioDeletionHandled, CancellationToken cancellationToken = default)
        {
            // Passes the required body straight through, so a null body makes this wrapper return
            // null instead of throwing.
            try
            {
                return await StudioHandleDeletionRequestAsync(requestId, studioDeletionHandled, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Exceptions of every kind, including cancellation, end here as a null result.
                return null;
            }
        }


        /// <summary>
        /// Resolve Deletion Request
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="requestId">Deletion request id (GUID).</param>
        /// <param name="studioDeletionHandled"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <response code="200">Updated deletion request</response>
        /// <response code="400">Operation failed</response>
        /// <response code="401">Unauthorized</response>
        /// <response code="403">Forbidden</response>
        /// <response code="422">Thrown when the deletion request is no longer refundable (e.g. payout already succeeded or failed)</response>
        /// <response code="429">Rate limit exceeded</response>
        public async global::System.Threading.Tasks.Task<IStudioHandleDeletionRequestApiResponse> StudioHandleDeletionRequestAsync(Guid requestId, StudioDeletionHandled studioDeletionHandled, CancellationToken cancellationToken = default)
        {
            // The path in this builder is reported on failure, and it only holds the real id after
            // the replace below.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // A null body stops the call here, inside the try, so it is logged and raised as
                // an error event before the rethrow.
                ValidateStudioHandleDeletionRequest(studioDeletionHandled);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Joins the base path with the deletion route while the {requestId}
                    // placeholder is still in place.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/deletion-requests/{requestId}/handled" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/deletion-requests/{requestId}/handled");
                    // Replaces the percent-encoded placeholder with the escaped GUID. For a base
                    // of "/" the result is "/studio/deletion-requests/<guid>/handled".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BrequestId%7D", Uri.EscapeDataString(requestId.ToString()));



                    // The body is always attached here because validation guarantees it is
                    // non-null. A FileParameter is streamed; anything else becomes JSON text.
                    httpRequestMessageLocalVar.Content = (studioDeletionHandled as object) is FileParameter studioDeletionHandledFileParameter
                        ? new StreamContent(studioDeletionHandledFileParameter.Content)
                        : new StringContent(JsonSerializer.Serialize(studioDeletionHandled, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);



                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // Chooses the content type from the single JSON candidate. It is applied only
                    // if a value comes back.
                    string? httpRequestMessageLocalVarContentType = ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                    // Content is always present for this route, so the only thing that can skip
                    // the header is a null selector result.
                    if (httpRequestMessageLocalVarContentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(httpRequestMessageLocalVarContentType);

                    foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValueLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValueLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;



                    // Measured just before sending, matching the other routes, so durations are
                    // comparable in the logs.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode apiResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The wrapper gets the body string, including error bodies such as a 422
                        // reply, because nothing here throws on a non-success status.
                        StudioHandleDeletionRequestApiResponse apiResponseLocalVar = new StudioHandleDeletionRequestApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/studio/deletion-requests/{requestId}/handled", requestedAtLocalVar, _jsonSerializerOptions);
        
                        AfterStudioHandleDeletionRequestDefaultImplementation(apiResponseLocalVar, requestId, studioDeletionHandled);

                        Events.ExecuteOnStudioHandleDeletionRequest(apiResponseLocalVar);

                        // rate limit setup
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            // Only 429 triggers rate limiting. A 422 or 400 is returned to the
                            // caller as an ordinary response.
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The request id and body are handed to the error hook for context. The rethrow
                // that follows preserves the original exception.
                OnErrorStudioHandleDeletionRequestDefaultImplementation(e, "/studio/deletion-requests/{requestId}/handled", uriBuilderLocalVar.Path, requestId, studioDeletionHandled);
                Events.ExecuteOnErrorStudioHandleDeletionRequest(e);
                throw;
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterStudioHealthDefaultImplementation(IStudioHealthApiResponse apiResponseLocalVar)
        {
            // The health completion line uses the same column layout as every other route in this
            // class.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        private void OnErrorStudioHealthDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            // Logs the health-call failure with the ApiRequestFailed event id. The path arguments
            // are not written.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async global::System.Threading.Tasks.Task<IStudioHealthApiResponse?> StudioHealthOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // StudioHealthAsync has already logged and raised its own error event before this
            // wrapper returns null.
            try
            {
                // The caller's cancellation token is forwarded, but a cancelled call still comes
                // back as null here.
                return await StudioHealthAsync(cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Null is the only failure signal from this wrapper; the exception itself is
                // discarded.
                return null;
            }
        }
    }
}
