/*
 * Sends cost-plus workflow calls as POST requests: resubmitting and submitting a cost statement,
 * reviewing a cost line, saving a cost line draft and signing a final account. Each public *Async
 * method checks its arguments, builds the URI from the shared HttpClient's BaseAddress, adds the
 * Idempotency-Key header, an optional JSON body, a bearer token and Accept headers, then sends the
 * request and wraps status, body and timing in a typed response object. After the send, each
 * method runs a logging hook, then its Events callback, then starts rate limiting on the used
 * token if the status is 429. On any exception it logs, raises the matching error event and
 * rethrows. The *OrDefaultAsync wrappers turn those rethrown exceptions into null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging.Abstractions;
using System.Text.Json;
using Polly;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Api;

namespace Talrara.Generated.Api
{
    #nullable enable
    /// <summary>
    /// Represents all cost-plus commercial evaluation and workflow endpoints.
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi
    {
        /// <summary>
        /// Resubmit a returned cost statement after applying append-only correction interventions.
        /// </summary>
        /// <exception cref="TalraraApiException">A server-side error occurred.</exception>
        /// <param name="statementId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns></returns>
        public async global::System.Threading.Tasks.Task<IResubmitCostStatementApiResponse> ResubmitCostStatementAsync(string statementId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can pass whatever path was built so far
            // to the error hook, even when validation or URI building is what failed.
            var uriBuilderLocalVar = new global::System.UriBuilder();
            try
            {
                // Validation runs inside the try, so an ArgumentNullException for a missing
                // argument is also logged and raised as an error event before it is rethrown.
                ValidateResubmitCostStatement(statementId, idempotencyKey);

                // The request message is disposed when this block exits, which is after the
                // response object has been built from it and returned.
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host, port and path are copied from BaseAddress, so BaseAddress
                    // must be set on HttpClient; if it is null, the NullReferenceException from
                    // here goes through the catch block like any other failure.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/" ? "/cost-statements/{statementId}/resubmit" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-statements/{statementId}/resubmit");
                    // The UriBuilder.Path setter escapes the braces in the template, which is why
                    // the placeholder is looked for as %7BstatementId%7D. EscapeDataString turns
                    // an id such as "a/b" into "a%2Fb", so it stays a single path segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstatementId%7D", global::System.Uri.EscapeDataString(statementId.ToString()));

                    // ClientUtils decides whether Idempotency-Key belongs on the content headers
                    // or the request headers, and ParameterToString formats the key with the "o"
                    // format before it is added.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        // HttpRequestHeaders.Add checks the value's format, so a key it rejects
                        // throws here and takes the error path.
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }

                    // Holds every token applied to this request, so that a 429 reply can put each
                    // of them into rate limiting further down.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is taken only after the placeholder has been replaced, so the
                    // request targets the concrete statement path.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token fetch gets the caller's cancellation token, so cancelling while
                    // waiting for a token also ends up in the catch block.
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Both plain JSON and problem+json are offered, so error replies in
                    // problem-detail form are accepted along with normal JSON replies.
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Taken just before the send; the completion hook logs DownloadedAt minus this
                    // value as the request's elapsed seconds.
                    var requestedAtLocalVar = global::System.DateTime.UtcNow;

                    // SendAsync with only a cancellation token waits for the full content. It does
                    // not throw for 4xx or 5xx statuses, so those come back as normal response
                    // objects and only transport failures or cancellation reach the catch.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        // The body is read into a string while the response is still open, because
                        // the HttpResponseMessage is disposed when this using block ends and the
                        // string is what the response object keeps.
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response is given the unfilled path template rather than the
                        // concrete path, together with the request, response, body text, start
                        // time and the shared serializer options.
                        var apiResponseLocalVar = new ResubmitCostStatementApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/cost-statements/{statementId}/resubmit", requestedAtLocalVar, _jsonSerializerOptions);

                        // The logging hook runs before the event callbacks, so the completion is
                        // logged even if an event handler then throws into the catch block.
                        AfterResubmitCostStatementDefaultImplementation(apiResponseLocalVar, statementId, idempotencyKey);

                        Events.ExecuteOnResubmitCostStatement(apiResponseLocalVar);

                        // Only 429 starts rate limiting; every other status, including server
                        // errors, is returned to the caller unchanged.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // Returned whatever the status code; callers read the status and body from
                        // the response object.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exception)
            {
                // The error hook gets both the template and the partly or fully built concrete
                // path, plus the original arguments.
                OnErrorResubmitCostStatementDefaultImplementation(exception, "/cost-statements/{statementId}/resubmit", uriBuilderLocalVar.Path, statementId, idempotencyKey);
                Events.ExecuteOnErrorResubmitCostStatement(exception);
                // A bare throw keeps the original stack trace, so callers see where the failure
                // first happened.
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected; empty strings pass and are sent as they are. The checks run in
        /// parameter order, so when several arguments are null the first one is reported.
        /// </summary>
        private void ValidateReviewCostLine(string lineId, string idempotencyKey, CostReviewRequest costReviewRequest)
        {
            if (lineId == null)
                throw new ArgumentNullException(nameof(lineId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (costReviewRequest == null)
                throw new ArgumentNullException(nameof(costReviewRequest));
        }

        /// <summary>
        /// Processes the response of ReviewCostLine
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="lineId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costReviewRequest"></param>
        /// <returns></returns>
        private void AfterReviewCostLineDefaultImplementation(IReviewCostLineApiResponse apiResponseLocalVar, string lineId, string idempotencyKey, CostReviewRequest costReviewRequest)
        {
            // Logs elapsed seconds left-aligned in a nine-character column, then the status code
            // and the response's path, separated by pipes; for example 0.25 seconds with status OK
            // shows 0.25 padded to nine characters, then OK, then the path.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the response of ReviewCostLine
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="lineId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costReviewRequest"></param>
        private void OnErrorReviewCostLineDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string lineId, string idempotencyKey, CostReviewRequest costReviewRequest)
        {
            // Logs the caught exception at error level under the ApiRequestFailed event id with a
            // fixed message; the exception object carries the details.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Review a cost line using an accountability-retaining decision workflow.
        /// </summary>
        /// <exception cref="TalraraApiException">A server-side error occurred.</exception>
        /// <param name="lineId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costReviewRequest"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns></returns>
        public async global::System.Threading.Tasks.Task<IReviewCostLineApiResponse> ReviewCostLineOrDefaultAsync(string lineId, string idempotencyKey, CostReviewRequest costReviewRequest, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception from ReviewCostLineAsync, including null-argument and cancellation
            // exceptions, becomes a null result here; the inner method has already logged it and
            // raised the error event before rethrowing.
            try
            {
                return await ReviewCostLineAsync(lineId, idempotencyKey, costReviewRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Review a cost line using an accountability-retaining decision workflow.
        /// </summary>
        /// <exception cref="TalraraApiException">A server-side error occurred.</exception>
        /// <param name="lineId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costReviewRequest"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns></returns>
        public async global::System.Threading.Tasks.Task<IReviewCostLineApiResponse> ReviewCostLineAsync(string lineId, string idempotencyKey, CostReviewRequest costReviewRequest, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // As in the other senders, kept outside the try so the catch can report the path built
            // up to the failure.
            var uriBuilderLocalVar = new global::System.UriBuilder();
            try
            {
                // A null line id, key or request body throws here, before any URI or header work,
                // and is then logged and rethrown by the catch.
                ValidateReviewCostLine(lineId, idempotencyKey, costReviewRequest);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/" ? "/cost-lines/{lineId}/review" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-lines/{lineId}/review");
                    // Example: a line id of "x y" is escaped to "x%20y" before it replaces the
                    // %7BlineId%7D placeholder that the Path setter produced.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BlineId%7D", global::System.Uri.EscapeDataString(lineId.ToString()));

                    // If the body object is a FileParameter, its stream is sent as it is;
                    // otherwise the object is serialized to JSON with the shared options.
                    // StringContent starts with a text/plain content type until it is replaced
                    // below.
                    httpRequestMessageLocalVar.Content = ((object)costReviewRequest as FileParameter) != null
                        ? new StreamContent(((object)costReviewRequest as FileParameter).Content)
                        : new StringContent(System.Text.Json.JsonSerializer.Serialize(costReviewRequest, _jsonSerializerOptions));
                    // The body is set before this check, so if Idempotency-Key counts as a content
                    // header it is attached to that body's headers.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }

                    // Only one bearer token is applied to this request, so this list holds a
                    // single entry.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // When a content type is selected, it replaces StringContent's text/plain
                    // default with application/json; a null result keeps the default.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    var requestedAtLocalVar = global::System.DateTime.UtcNow;

                    // Non-success statuses do not throw here; they reach the response object and
                    // the 429 check below.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The unfilled "/cost-lines/{lineId}/review" template goes into the
                        // response, so logged paths do not include individual line ids.
                        var apiResponseLocalVar = new ReviewCostLineApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/cost-lines/{lineId}/review", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterReviewCostLineDefaultImplementation(apiResponseLocalVar, lineId, idempotencyKey, costReviewRequest);

                        // Event callbacks run after the log line and before rate limiting, so a
                        // handler exception leaves the token without rate limiting for this reply.
                        Events.ExecuteOnReviewCostLine(apiResponseLocalVar);

                        // A 429 reply calls BeginRateLimit on the token used, and the reply is
                        // still returned rather than thrown.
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
            catch(Exception exception)
            {
                // Any failure, from validation through reading the body, is logged with both path
                // forms, raised as an error event and then rethrown.
                OnErrorReviewCostLineDefaultImplementation(exception, "/cost-lines/{lineId}/review", uriBuilderLocalVar.Path, lineId, idempotencyKey, costReviewRequest);
                Events.ExecuteOnErrorReviewCostLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Rejects null project id, key or draft in that order; empty values are not checked and
        /// reach the server.
        /// </summary>
        private void ValidateSaveCostLine(string projectId, string idempotencyKey, CostLineDraft costLineDraft)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (costLineDraft == null)
                throw new ArgumentNullException(nameof(costLineDraft));
        }

        /// <summary>
        /// Processes the response of SaveCostLine
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costLineDraft"></param>
        /// <returns></returns>
        private void AfterSaveCostLineDefaultImplementation(ISaveCostLineApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, CostLineDraft costLineDraft)
        {
            // Same completion log as the other operations: elapsed seconds between RequestedAt and
            // DownloadedAt, then status and path, logged at information level.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the response of SaveCostLine
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costLineDraft"></param>
        private void OnErrorSaveCostLineDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, CostLineDraft costLineDraft)
        {
            // Error-level log under the ApiRequestFailed event id; the exception object is passed
            // so its stack trace is logged.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Create or update an AI drafted cost line from BOQ and market evidence.
        /// </summary>
        /// <exception cref="TalraraApiException">A server-side error occurred.</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costLineDraft"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns></returns>
        public async global::System.Threading.Tasks.Task<ISaveCostLineApiResponse> SaveCostLineOrDefaultAsync(string projectId, string idempotencyKey, CostLineDraft costLineDraft, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Swallows every exception and returns null, so callers of this variant cannot tell a
            // null-argument error from a network error or cancellation and must check for null.
            try
            {
                return await SaveCostLineAsync(projectId, idempotencyKey, costLineDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Create or update an AI drafted cost line from BOQ and market evidence.
        /// </summary>
        /// <exception cref="TalraraApiException">A server-side error occurred.</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costLineDraft"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns></returns>
        public async global::System.Threading.Tasks.Task<ISaveCostLineApiResponse> SaveCostLineAsync(string projectId, string idempotencyKey, CostLineDraft costLineDraft, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new global::System.UriBuilder();
            try
            {
                // Validation comes before any header or body is built, so a null draft never
                // reaches JsonSerializer.
                ValidateSaveCostLine(projectId, idempotencyKey, costLineDraft);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/lines" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/lines");
                    // Example: a project id of "p 1" is escaped to "p%201" and replaces
                    // %7BprojectId%7D, giving "/tenant/projects/p%201/cost-plus/lines".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", global::System.Uri.EscapeDataString(projectId.ToString()));

                    // The draft is serialized to JSON with the shared serializer options unless it
                    // is a FileParameter, in which case its stream is sent without serializing.
                    httpRequestMessageLocalVar.Content = ((object)costLineDraft as FileParameter) != null
                        ? new StreamContent(((object)costLineDraft as FileParameter).Content)
                        : new StringContent(System.Text.Json.JsonSerializer.Serialize(costLineDraft, _jsonSerializerOptions));
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Same content-type step as for review: application/json replaces the
                    // StringContent default whenever a type is selected and a body exists.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    var requestedAtLocalVar = global::System.DateTime.UtcNow;

                    // The send honours the caller's cancellation token; cancelling during the send
                    // throws into the catch block.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response object is built from the body string read above, so it
                        // still works after this using block disposes the HttpResponseMessage.
                        var apiResponseLocalVar = new SaveCostLineApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/projects/{projectId}/cost-plus/lines", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSaveCostLineDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, costLineDraft);

                        Events.ExecuteOnSaveCostLine(apiResponseLocalVar);

                        // Rate limiting is started on the token only for 429; the response is
                        // returned either way.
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
            catch(Exception exception)
            {
                // The error hook gets the project id and draft as well, then the error event fires
                // and the exception is rethrown unchanged.
                OnErrorSaveCostLineDefaultImplementation(exception, "/projects/{projectId}/cost-plus/lines", uriBuilderLocalVar.Path, projectId, idempotencyKey, costLineDraft);
                Events.ExecuteOnErrorSaveCostLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Null id or key throws; the final id's content is not checked beyond null.
        /// </summary>
        private void ValidateSignCpFinalAccount(string finalId, string idempotencyKey)
        {
            if (finalId == null)
                throw new ArgumentNullException(nameof(finalId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));
        }

        /// <summary>
        /// Processes the response of SignCpFinalAccount
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="finalId"></param>
        /// <param name="idempotencyKey"></param>
        /// <returns></returns>
        private void AfterSignCpFinalAccountDefaultImplementation(ISignCpFinalAccountApiResponse apiResponseLocalVar, string finalId, string idempotencyKey)
        {
            // Logs elapsed seconds, status and path for the sign call once a response has been
            // received, whatever its status.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the response of SignCpFinalAccount
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="finalId"></param>
        /// <param name="idempotencyKey"></param>
        private void OnErrorSignCpFinalAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string finalId, string idempotencyKey)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Formally sign a CP Final Account close-out after authority and readiness approval.
        /// </summary>
        /// <exception cref="TalraraApiException">A server-side error occurred.</exception>
        /// <param name="finalId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns></returns>
        public async global::System.Threading.Tasks.Task<ISignCpFinalAccountApiResponse> SignCpFinalAccountOrDefaultAsync(string finalId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // The sign call's failures are already logged and raised as events by
            // SignCpFinalAccountAsync; this wrapper only converts the rethrown exception into a
            // null result.
            try
            {
                return await SignCpFinalAccountAsync(finalId, idempotencyKey, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Formally sign a CP Final Account close-out after authority and readiness approval.
        /// </summary>
        /// <exception cref="TalraraApiException">A server-side error occurred.</exception>
        /// <param name="finalId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns></returns>
        public async global::System.Threading.Tasks.Task<ISignCpFinalAccountApiResponse> SignCpFinalAccountAsync(string finalId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new global::System.UriBuilder();
            try
            {
                // Runs before the request message is created, so a null argument throws without
                // allocating any request objects.
                ValidateSignCpFinalAccount(finalId, idempotencyKey);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // For that base, AbsolutePath is "/v1" with no trailing slash, so the path
                    // becomes "/v1/cp-final/{finalId}/sign" before substitution.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/" ? "/cp-final/{finalId}/sign" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cp-final/{finalId}/sign");
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BfinalId%7D", global::System.Uri.EscapeDataString(finalId.ToString()));

                    // No body is created for this call, so the Idempotency-Key header and the
                    // token are the only request-specific data sent beyond the path.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token provider is awaited for each call; the token is then applied to
                    // this request's headers and recorded for rate limiting.
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    var requestedAtLocalVar = global::System.DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response keeps the "/cp-final/{finalId}/sign" template, the request
                        // message and the start time used for the elapsed-time log.
                        var apiResponseLocalVar = new SignCpFinalAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/cp-final/{finalId}/sign", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSignCpFinalAccountDefaultImplementation(apiResponseLocalVar, finalId, idempotencyKey);

                        Events.ExecuteOnSignCpFinalAccount(apiResponseLocalVar);

                        // Only HttpStatusCode.TooManyRequests starts rate limiting; the other
                        // statuses pass straight through to the caller.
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
            catch(Exception exception)
            {
                // Reports the template and the concrete path so a failed sign attempt can be
                // matched to its final id in the logs.
                OnErrorSignCpFinalAccountDefaultImplementation(exception, "/cp-final/{finalId}/sign", uriBuilderLocalVar.Path, finalId, idempotencyKey);
                Events.ExecuteOnErrorSignCpFinalAccount(exception);
                throw;
            }
        }

        /// <summary>
        /// Null statement id or key is rejected before any network work; the submit call sends no
        /// body, so there is nothing else to check.
        /// </summary>
        private void ValidateSubmitCostStatement(string statementId, string idempotencyKey)
        {
            if (statementId == null)
                throw new ArgumentNullException(nameof(statementId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));
        }

        /// <summary>
        /// Processes the response of SubmitCostStatement
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="statementId"></param>
        /// <param name="idempotencyKey"></param>
        /// <returns></returns>
        private void AfterSubmitCostStatementDefaultImplementation(ISubmitCostStatementApiResponse apiResponseLocalVar, string statementId, string idempotencyKey)
        {
            // Elapsed time is DownloadedAt minus RequestedAt in seconds; for example a start at
            // 10.000s and a download at 10.350s logs 0.35.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the response of SubmitCostStatement
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="statementId"></param>
        /// <param name="idempotencyKey"></param>
        private void OnErrorSubmitCostStatementDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string statementId, string idempotencyKey)
        {
            // Logged at error level before the error event fires and the exception is rethrown.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Submit a cost statement for owner/client review.
        /// </summary>
        /// <exception cref="TalraraApiException">A server-side error occurred.</exception>
        /// <param name="statementId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns></returns>
        public async global::System.Threading.Tasks.Task<ISubmitCostStatementApiResponse> SubmitCostStatementOrDefaultAsync(string statementId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Cancellation is swallowed too: a cancelled submit returns null instead of throwing
            // OperationCanceledException.
            try
            {
                return await SubmitCostStatementAsync(statementId, idempotencyKey, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Submit a cost statement for owner/client review.
        /// </summary>
        /// <exception cref="TalraraApiException">A server-side error occurred.</exception>
        /// <param name="statementId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns></returns>
        public async global::System.Threading.Tasks.Task<ISubmitCostStatementApiResponse> SubmitCostStatementAsync(string statementId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new global::System.UriBuilder();
            try
            {
                // Validation sits inside the try, so an argument error also takes the logging and
                // error-event path.
                ValidateSubmitCostStatement(statementId, idempotencyKey);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The submit path differs from resubmit only in its last segment; both place
                    // the escaped statement id in the same spot.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/" ? "/cost-statements/{statementId}/submit" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-statements/{statementId}/submit");
                    // The replacement searches for the escaped placeholder that the Path setter
                    // created from the braces; an id containing '/' is escaped to %2F, so it stays
                    // one segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstatementId%7D", global::System.Uri.EscapeDataString(statementId.ToString()));

                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    var requestedAtLocalVar = global::System.DateTime.UtcNow;

                    // Timing for the log starts just before this send; reading the body below is
                    // included in the measured interval only if DownloadedAt is taken after it.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Built with the template path and the already read body, so it needs no
                        // open stream after the using block ends.
                        var apiResponseLocalVar = new SubmitCostStatementApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/cost-statements/{statementId}/submit", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSubmitCostStatementDefaultImplementation(apiResponseLocalVar, statementId, idempotencyKey);

                        Events.ExecuteOnSubmitCostStatement(apiResponseLocalVar);

                        // A 429 for submit starts rate limiting on the token used for it; the
                        // reply is still returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // Every status, success or not, is returned as this response object; only
                        // exceptions take the catch path.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exception)
            {
                // Passes the concrete path built so far, which still holds the template or a
                // partial value if the failure came before substitution.
                OnErrorSubmitCostStatementDefaultImplementation(exception, "/cost-statements/{statementId}/submit", uriBuilderLocalVar.Path, statementId, idempotencyKey);
                Events.ExecuteOnErrorSubmitCostStatement(exception);
                // Rethrows after logging and raising the error event, so
                // SubmitCostStatementOrDefaultAsync sees the same exception and returns null.
                throw;
            }
        }
    }
    #nullable restore
}
