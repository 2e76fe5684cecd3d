/*
 * Sends project-scoped write requests (terms, deductions, unit types, restore, approval chain)
 * over the shared HttpClient and wraps each reply in a typed response object. Each Async method
 * follows one path: null-check the arguments, build the URL from HttpClient.BaseAddress plus a
 * route template, attach a body, an Idempotency-Key header where the operation has one, a bearer
 * token and Accept headers, then send. After sending it reads the whole body as text, logs, raises
 * the matching Events callback and, on HTTP 429, starts rate limiting on the token used. Failures
 * are logged, raised through Events and rethrown, while each OrDefault variant turns any exception
 * into a null result. No status code other than 429 changes the flow here, so error statuses come
 * back as ordinary response objects.
 */
#nullable enable
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Talrara.Generated.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Talrara.Generated.Api
{
    public sealed partial class ProjectsApi : IProjectsApi
    {
        /// <summary>
        /// Set the terms for the project.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The ID of the project.</param>
        /// <param name="idempotencyKey"></param>
        /// <param name="projectTermsDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>A Task containing <see cref="IPutProjectTermsApiResponse"/></returns>
        public async Task<IPutProjectTermsApiResponse> PutProjectTermsAsync(string projectId, string idempotencyKey, Model.ProjectTermsDraft projectTermsDraft, CancellationToken cancellationToken = default)
        {
            // Created before the try block so the catch can still read whatever path was built
            // before the failure; if validation throws, the path was never set from the route.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try, so an ArgumentNullException is also logged and
                // raised through Events before it reaches the caller.
                ValidatePutProjectTerms(projectId, idempotencyKey, projectTermsDraft);

                // Disposing the request also disposes its content, including any StreamContent
                // wrapped around a FileParameter stream, once the response has been handled or an
                // exception has escaped.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are copied from BaseAddress, so any query string
                    // on the base address is not carried into the request. A null BaseAddress
                    // throws here, and the catch block handles that exception.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Keeps any base path as a prefix. For example, a base path of "/v2/" is
                    // trimmed to "/v2" and becomes "/v2/projects/{projectId}/terms", while a base
                    // path of just "/" gives "/projects/{projectId}/terms" with no doubled slash.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/terms" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/terms";
                    // Setting UriBuilder.Path escapes the braces, so the placeholder is stored as
                    // "%7BprojectId%7D" and must be matched in that form. EscapeDataString escapes
                    // reserved characters in the ID, so an ID such as "a/b" stays one path segment
                    // ("a%2Fb") instead of adding a new one.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The cast to object lets the model type be pattern-matched against
                    // FileParameter. A FileParameter sends its stream as-is. Any other value is
                    // serialized with the shared JSON options, and its Content-Type is replaced
                    // further down.
                    httpRequestMessageLocalVar.Content = (projectTermsDraft as object) is FileParameter projectTermsDraftAsFileParameter
                    ? new StreamContent(projectTermsDraftAsFileParameter.Content)
                    : new StringContent(JsonSerializer.Serialize(projectTermsDraft, _jsonSerializerOptions));

                    // ClientUtils decides whether this header belongs on the content or on the
                    // request. HttpClient rejects a content header added to request headers, so
                    // the branch must match. The "o" argument is the .NET round-trip date/time
                    // format specifier.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Collects every token attached to this request so that a 429 reply can start
                    // rate limiting on each of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Assigned only after the placeholder has been replaced, because
                    // UriBuilder.Uri is built from the builder's state at the moment it is read.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // A token is fetched on each call, and the call honors cancellation. The
                    // returned token then writes itself into the request's headers.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // StringContent defaults to a text/plain media type, so this overrides it with
                    // the JSON type the endpoint expects. The check on Content keeps requests
                    // without a body from failing here.
                    String? localVarHttpContentType = ClientUtils.SelectHeaderContentType(new String[] { "application/json" });
                    if (localVarHttpContentType != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(localVarHttpContentType);
                    }

                    // Requests both plain JSON and problem+json (the RFC 7807 problem-details
                    // format), so the server can return structured error bodies.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new String[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    // Taken just before sending. The After helper logs the elapsed time as the
                    // response's DownloadedAt minus this value.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The response is disposed when this block ends, so anything needed from it
                    // must be read before the method returns.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The body is read fully into a string while the response is still open,
                        // so the returned object no longer depends on the disposed response
                        // stream. The route template, not the filled-in path, is passed as the
                        // response path.
                        PutProjectTermsApiResponse apiResponseLocalVar = new PutProjectTermsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/terms", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the Events callback, so the completion log entry is
                        // written even if a subscriber throws. A throwing subscriber then sends
                        // control to the catch block.
                        AfterPutProjectTermsDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, projectTermsDraft);

                        Events.ExecuteOnPutProjectTerms(apiResponseLocalVar);

                        // Only status 429 triggers rate limiting, and it applies to every token
                        // collected for this request. Every other status code, success or not, is
                        // returned unchanged.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Receives both the route template and the path actually built. If the failure
                // happened before the path was set, the second value is not the endpoint path.
                OnErrorPutProjectTermsDefaultImplementation(e, "/projects/{projectId}/terms", uriBuilderLocalVar.Path, projectId, idempotencyKey, projectTermsDraft);
                Events.ExecuteOnErrorPutProjectTerms(e);
                // A bare throw keeps the original stack trace, so callers see the real point of
                // failure after logging and Events have run.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="projectDeductionsReplace"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateReplaceProjectDeductions(string projectId, string idempotencyKey, Model.ProjectDeductionsReplace projectDeductionsReplace)
        {
            // Only null is rejected. An empty string passes this check and ends up as an empty
            // segment in the URL path.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (projectDeductionsReplace == null)
                throw new ArgumentNullException(nameof(projectDeductionsReplace));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="projectDeductionsReplace"></param>
        private void AfterReplaceProjectDeductionsDefaultImplementation(IReplaceProjectDeductionsApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, Model.ProjectDeductionsReplace projectDeductionsReplace)
        {
            // Writes the elapsed seconds left-aligned in a nine-character column, then the status
            // code and the route template. For example, 0.25 seconds with 200 logs as "0.25      |
            // OK | /projects/{projectId}/deductions".
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="projectDeductionsReplace"></param>
        private void OnErrorReplaceProjectDeductionsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, Model.ProjectDeductionsReplace projectDeductionsReplace)
        {
            // Logs only the exception with a fixed message. The path and argument parameters are
            // accepted but not used in the message.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Set the project deductions.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The ID of the project.</param>
        /// <param name="idempotencyKey"></param>
        /// <param name="projectDeductionsReplace"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>A Task containing <see cref="IReplaceProjectDeductionsApiResponse"/></returns>
        public async Task<IReplaceProjectDeductionsApiResponse?> ReplaceProjectDeductionsOrDefaultAsync(string projectId, string idempotencyKey, Model.ProjectDeductionsReplace projectDeductionsReplace, CancellationToken cancellationToken = default)
        {
            // Wraps the throwing variant and keeps its logging and Events side effects, because
            // those run before the exception reaches this method.
            try
            {
                return await ReplaceProjectDeductionsAsync(projectId, idempotencyKey, projectDeductionsReplace, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception becomes null, including validation errors, network failures and
                // cancellation, so a caller cannot tell these cases apart. A 4xx or 5xx reply is
                // still returned as a response, not null.
                return null;
            }
        }
        /// <summary>
        /// Set the project deductions.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The ID of the project.</param>
        /// <param name="idempotencyKey"></param>
        /// <param name="projectDeductionsReplace"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>A Task containing <see cref="IReplaceProjectDeductionsApiResponse"/></returns>
        public async Task<IReplaceProjectDeductionsApiResponse> ReplaceProjectDeductionsAsync(string projectId, string idempotencyKey, Model.ProjectDeductionsReplace projectDeductionsReplace, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the error handler can report the partially built deductions
            // path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Rejects null arguments before any token is fetched or any network call is made.
                ValidateReplaceProjectDeductions(projectId, idempotencyKey, projectDeductionsReplace);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base address of "/api" or "/api/" both become
                    // "/api/projects/{projectId}/deductions", because the trailing slash is
                    // trimmed first.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/deductions" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/deductions";
                    // Matches the escaped placeholder produced by the Path setter. The ID is
                    // escaped so it fills exactly one segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // A FileParameter goes out as a raw stream, while a normal deductions model is
                    // serialized to JSON with the class-wide serializer options.
                    httpRequestMessageLocalVar.Content = (projectDeductionsReplace as object) is FileParameter projectDeductionsReplaceAsFileParameter
                    ? new StreamContent(projectDeductionsReplaceAsFileParameter.Content)
                    : new StringContent(JsonSerializer.Serialize(projectDeductionsReplace, _jsonSerializerOptions));

                    // The Content?. access means the header would be skipped, not added, if the
                    // content were null and ClientUtils classed the header as a content header.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Filled with each token attached below, so a 429 reply can put all of them
                    // into rate limiting.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token comes from the shared provider on each call, so an expired or
                    // rotated token does not need handling here.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Replaces StringContent's default text/plain type with application/json when
                    // ClientUtils returns a type.
                    String? localVarHttpContentType = ClientUtils.SelectHeaderContentType(new String[] { "application/json" });
                    if (localVarHttpContentType != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(localVarHttpContentType);
                    }

                    // The two media types let the server answer either with data or with a
                    // problem-details error body.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new String[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    // UTC timestamp that the After helper uses to compute request duration for the
                    // log entry.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Disposal ends the response's lifetime here, so the response object must
                    // capture the body before this block exits.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // Built with the logger, request, response, body text, route template,
                        // start time and serializer options. The route template is what later
                        // appears in the completion log.
                        ReplaceProjectDeductionsApiResponse apiResponseLocalVar = new ReplaceProjectDeductionsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/deductions", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logs duration, status and route for every status code, not only
                        // successful ones.
                        AfterReplaceProjectDeductionsDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, projectDeductionsReplace);

                        // Lets subscribers see the response before it is returned. An exception
                        // from a subscriber is handled by the catch block below.
                        Events.ExecuteOnReplaceProjectDeductions(apiResponseLocalVar);

                        // Status 429 starts rate limiting on each collected token; the response is
                        // still returned to the caller afterwards.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Logging and Events run before the rethrow, so they also run when the OrDefault
                // wrapper later turns the exception into null.
                OnErrorReplaceProjectDeductionsDefaultImplementation(e, "/projects/{projectId}/deductions", uriBuilderLocalVar.Path, projectId, idempotencyKey, projectDeductionsReplace);
                Events.ExecuteOnErrorReplaceProjectDeductions(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="unitTypesReplace"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateReplaceUnitTypes(string projectId, string idempotencyKey, Model.UnitTypesReplace unitTypesReplace)
        {
            // A null project ID would otherwise fail later at projectId.ToString() during URL
            // building. This check reports the exact parameter name instead.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            // Rejecting a null body here keeps JsonSerializer from writing the literal null as the
            // request body.
            if (unitTypesReplace == null)
                throw new ArgumentNullException(nameof(unitTypesReplace));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="unitTypesReplace"></param>
        private void AfterReplaceUnitTypesDefaultImplementation(IReplaceUnitTypesApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, Model.UnitTypesReplace unitTypesReplace)
        {
            // The duration is a TimeSpan difference converted to fractional seconds, so 1500
            // milliseconds logs as 1.5.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="unitTypesReplace"></param>
        private void OnErrorReplaceUnitTypesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, Model.UnitTypesReplace unitTypesReplace)
        {
            // The same fixed message is used for every operation. Only the attached exception
            // tells the failures apart.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Set the unit types.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The ID of the project.</param>
        /// <param name="idempotencyKey"></param>
        /// <param name="unitTypesReplace"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>A Task containing <see cref="IReplaceUnitTypesApiResponse"/></returns>
        public async Task<IReplaceUnitTypesApiResponse?> ReplaceUnitTypesOrDefaultAsync(string projectId, string idempotencyKey, Model.UnitTypesReplace unitTypesReplace, CancellationToken cancellationToken = default)
        {
            try
            {
                // ConfigureAwait(false) matches the inner method, so no captured synchronization
                // context is needed to resume.
                return await ReplaceUnitTypesAsync(projectId, idempotencyKey, unitTypesReplace, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure returns null, whatever the exception type.
                return null;
            }
        }
        /// <summary>
        /// Set the unit types.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The ID of the project.</param>
        /// <param name="idempotencyKey"></param>
        /// <param name="unitTypesReplace"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>A Task containing <see cref="IReplaceUnitTypesApiResponse"/></returns>
        public async Task<IReplaceUnitTypesApiResponse> ReplaceUnitTypesAsync(string projectId, string idempotencyKey, Model.UnitTypesReplace unitTypesReplace, CancellationToken cancellationToken = default)
        {
            // The same builder is later read in the catch block to report the unit-types path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateReplaceUnitTypes(projectId, idempotencyKey, unitTypesReplace);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Host, port and scheme are copied one by one from BaseAddress. A change of
                    // base address between calls therefore takes effect on the next request.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Example: a base path of "/v1/" gives "/v1/projects/{projectId}/unit-types".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/unit-types" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/unit-types";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // Only a FileParameter skips JSON serialization; every other model is
                    // serialized with the shared options.
                    httpRequestMessageLocalVar.Content = (unitTypesReplace as object) is FileParameter unitTypesReplaceAsFileParameter
                    ? new StreamContent(unitTypesReplaceAsFileParameter.Content)
                    : new StringContent(JsonSerializer.Serialize(unitTypesReplace, _jsonSerializerOptions));

                    // The key is sent unchanged on each call, so repeating a request with the same
                    // key is left to the server to deduplicate.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is read here, after the placeholder has been filled in.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The token places its value in the request headers before the request is
                    // sent.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    String? localVarHttpContentType = ClientUtils.SelectHeaderContentType(new String[] { "application/json" });
                    if (localVarHttpContentType != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(localVarHttpContentType);
                    }

                    // Adds each header value returned by ClientUtils, in the order returned.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new String[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    // Recorded after all headers are set, so token retrieval time is not part of
                    // the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The body string is read with the same cancellation token, so a cancelled
                        // read also goes through the catch block.
                        ReplaceUnitTypesApiResponse apiResponseLocalVar = new ReplaceUnitTypesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/unit-types", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterReplaceUnitTypesDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, unitTypesReplace);

                        Events.ExecuteOnReplaceUnitTypes(apiResponseLocalVar);

                        // Each token collected for this request starts rate limiting.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The actual path is reported alongside the template so logs or handlers can tell
                // which project ID failed.
                OnErrorReplaceUnitTypesDefaultImplementation(e, "/projects/{projectId}/unit-types", uriBuilderLocalVar.Path, projectId, idempotencyKey, unitTypesReplace);
                Events.ExecuteOnErrorReplaceUnitTypes(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateRestoreProject(string projectId)
        {
            // The only argument check for restore, because the operation has no body and no
            // idempotency key.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        private void AfterRestoreProjectDefaultImplementation(IRestoreProjectApiResponse apiResponseLocalVar, string projectId)
        {
            // Logs the restore route template, not the path with the real project ID.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        private void OnErrorRestoreProjectDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            // The error log does not include the project ID even though it is passed in.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Restore a soft-deleted project.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The ID of the project.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>A Task containing <see cref="IRestoreProjectApiResponse"/></returns>
        public async Task<IRestoreProjectApiResponse?> RestoreProjectOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Returns null for any exception from the restore call, including argument validation
            // failures.
            try
            {
                return await RestoreProjectAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Restore a soft-deleted project.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The ID of the project.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>A Task containing <see cref="IRestoreProjectApiResponse"/></returns>
        public async Task<IRestoreProjectApiResponse> RestoreProjectAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so its path is available to the error handler.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateRestoreProject(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same prefix rule as the other routes: a base path of "/" gives
                    // "/projects/{projectId}/restore", and "/v2/" gives
                    // "/v2/projects/{projectId}/restore".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/restore" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/restore";
                    // The escaped brace form is matched because UriBuilder stores the path
                    // escaped.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // Restore sends no body and no idempotency key, so the token list and
                    // authorization are the only request setup besides Accept.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // With no content, no Content-Type is set for this request; only the
                    // authorization and Accept headers are added.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new String[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);
                    }

                    // Restore uses POST, while the replace operations above use PUT.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Start time for the completion log's duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The body is read before disposal; the restore route template is stored
                        // as the response path.
                        RestoreProjectApiResponse apiResponseLocalVar = new RestoreProjectApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/restore", requestedAtLocalVar, _jsonSerializerOptions);

                        // Completion is logged for every status code received.
                        AfterRestoreProjectDefaultImplementation(apiResponseLocalVar, projectId);

                        // Subscribers are notified after logging and before the rate-limit check.
                        Events.ExecuteOnRestoreProject(apiResponseLocalVar);

                        // Status 429 starts rate limiting on the token used for this call.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Both the template and the built path are passed, though the default handler only
                // logs the exception.
                OnErrorRestoreProjectDefaultImplementation(e, "/projects/{projectId}/restore", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorRestoreProject(e);
                // Rethrows after logging and Events so the caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="projectChainDraft"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateSetProjectApprovalChain(string projectId, Model.ProjectChainDraft projectChainDraft)
        {
            // This operation takes no idempotency key, so only the project ID and chain draft are
            // checked for null.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (projectChainDraft == null)
                throw new ArgumentNullException(nameof(projectChainDraft));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="projectChainDraft"></param>
        private void AfterSetProjectApprovalChainDefaultImplementation(ISetProjectApprovalChainApiResponse apiResponseLocalVar, string projectId, Model.ProjectChainDraft projectChainDraft)
        {
            // Same log format as the other operations: left-aligned seconds, status code, route
            // template.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="projectChainDraft"></param>
        private void OnErrorSetProjectApprovalChainDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Model.ProjectChainDraft projectChainDraft)
        {
            // Logs the exception only; the chain draft and paths are not included.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Set the project approval chain.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The ID of the project.</param>
        /// <param name="projectChainDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>A Task containing <see cref="ISetProjectApprovalChainApiResponse"/></returns>
        public async Task<ISetProjectApprovalChainApiResponse?> SetProjectApprovalChainOrDefaultAsync(string projectId, Model.ProjectChainDraft projectChainDraft, CancellationToken cancellationToken = default)
        {
            // Delegates to the throwing variant; its logging and Events run before any exception
            // arrives here.
            try
            {
                return await SetProjectApprovalChainAsync(projectId, projectChainDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception, including cancellation, yields null instead of being rethrown.
                return null;
            }
        }
    }
}
