/*
 * Builds and sends the HTTP requests for a group of project-scoped endpoints that issue IPCs, list
 * IPCs and payments, and record payments, all through the same pipeline. A call validates its
 * arguments, builds the URI from HttpClient.BaseAddress plus a path template, attaches a bearer
 * token from BearerTokenProvider and the Accept types, sends the request, reads the whole body and
 * wraps it in a typed response object. That object is logged, passed to the matching Events
 * callback and, on a 429 status, used to put every token of the request into rate-limit mode
 * before it is returned. Any exception along the way is logged, raised through the matching error
 * event and rethrown, and the OrDefault variants turn such exceptions into a null result.
 * HttpClient, Logger, Events, BearerTokenProvider and the JSON serializer options are shared by
 * all calls.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Microsoft;
using Microsoft.Extensions.Logging;
using Polly;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class IpcApi : IIpcApi
    {
        /// <summary>
        /// Marks an IPC as issued.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IIssueIpcApiResponse</returns>
        public async System.Threading.Tasks.Task<IIssueIpcApiResponse> IssueIpcAsync(string projectId, int ipcNo, System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder is created outside the try block so the catch handler can still report
            // whatever path had been set when the failure happened; if the failure comes before
            // the path is assigned, the handler sees the builder's default path.
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try, so a null projectId becomes an
                // ArgumentNullException that is logged and passed to the error event before being
                // rethrown, and no token is fetched and no request is sent.
                ValidateIssueIpc(projectId);

                // The request is disposed when this block exits, which happens only after the
                // response has been fully read and wrapped.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Host, port and scheme are copied from HttpClient.BaseAddress, which must be
                    // set; a null base address throws here inside the try and goes through the
                    // error path like any other failure.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // When the base address has a path of its own, its trailing slash is trimmed
                    // before the template is appended, so no double slash appears; a base path of
                    // /api/ gives /api/projects/{projectId}/ipcs/{ipcNo}/issue, while a base path
                    // of just / leaves the template unchanged.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/issue" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/issue";
                    // Setting UriBuilder.Path percent-escapes the braces, so the placeholder is
                    // searched for in its escaped form %7B...%7D; the project id is itself escaped
                    // with EscapeDataString so characters such as '/' or '?' are encoded instead
                    // of acting as path or query delimiters.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                    // The IPC number is turned into text with ToString and substituted the same
                    // way, so ipcNo 7 yields a path ending in /ipcs/7/issue.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", System.Uri.EscapeDataString(ipcNo.ToString()));

                    // Collects every token attached to this request so that all of them can be put
                    // into rate-limit mode if the server answers 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched only after validation and URI building succeed; a
                    // cancellation or failure during the fetch goes through the catch block below
                    // like any other exception.
                    BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // Writes the bearer token onto this request; the same token object stays in
                    // the list above for the rate-limit step.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Both plain JSON and problem-details JSON are offered, so an error body sent
                    // as problem+json is still acceptable; the helper decides which of the two end
                    // up in the Accept header.
                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    // Taken immediately before sending and stored on the response wrapper, this
                    // timestamp is the start of the duration that the completion log reports.
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    // A non-success status does not throw here: 4xx and 5xx answers are wrapped
                    // and returned like successes, and only transport failures, cancellation or
                    // exceptions from the later steps reach the catch block.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into memory before the response is disposed, so
                        // the wrapper works from this string rather than from the network stream.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The wrapper receives the path template with its placeholders rather than
                        // the filled-in path, together with the shared serializer options used to
                        // interpret the raw content.
                        var apiResponseLocalVar = new IssueIpcApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/ipcs/{ipcNo}/issue", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the event is raised, so the completion entry is
                        // written even if a subscriber throws.
                        AfterIssueIpcDefaultImplementation(apiResponseLocalVar, projectId, ipcNo);

                        // An exception thrown by a subscriber here is caught below, logged as a
                        // request failure and rethrown, even though the HTTP exchange itself
                        // completed.
                        Events.ExecuteOnIssueIpc(apiResponseLocalVar);

                        // Only status 429 triggers rate limiting; BeginRateLimit is called on
                        // every token used for the request, and the response is still returned to
                        // the caller unchanged.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var token in tokenBaseLocalVars)
                            {
                                token.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The error hook receives the template and the builder's current path, but the
                // default implementation logs only the exception with a fixed message.
                OnErrorIssueIpcDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/ipcs/{ipcNo}/issue", uriBuilderLocalVar.Path, projectId, ipcNo);
                Events.ExecuteOnErrorIssueIpc(exceptionLocalVar);
                // A bare throw rethrows the original exception with its stack trace intact, after
                // both the log entry and the error event have run.
                throw;
            }
        }


        /// <summary>
        /// Only a null projectId is rejected here.
        /// </summary>
        private void ValidateListAdvancePayments(string projectId)
        {
            if (projectId == null)
                throw new System.ArgumentNullException("projectId");
        }

        /// <summary>
        /// Logs the elapsed seconds between RequestedAt and DownloadedAt, the status code and the
        /// response path; {0,-9} left-aligns the seconds in a nine-character column, so a call
        /// taking 0.25 seconds shows "0.25" followed by five spaces before the first separator.
        /// </summary>
        private void AfterListAdvancePaymentsDefaultImplementation(IListAdvancePaymentsApiResponse apiResponseLocalVar, string projectId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Writes the exception at error level under the ApiRequestFailed event id with a fixed
        /// message.
        /// </summary>
        private void OnErrorListAdvancePaymentsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List advance payments on a project
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListAdvancePaymentsApiResponse?</returns>
        public async System.Threading.Tasks.Task<IListAdvancePaymentsApiResponse?> ListAdvancePaymentsOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to the throwing variant, which has already logged the failure and raised
            // the error event before this wrapper sees the exception.
            try
            {
                return await ListAdvancePaymentsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception, including cancellation and the ArgumentNullException for a null
                // projectId, becomes a null result here, so the caller cannot tell a failed call
                // from a cancelled one.
                return default;
            }
        }

        /// <summary>
        /// List advance payments on a project
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListAdvancePaymentsApiResponse</returns>
        public async System.Threading.Tasks.Task<IListAdvancePaymentsApiResponse> ListAdvancePaymentsAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Follows the same pipeline as IssueIpcAsync but sends a GET to the project's
            // advance-payments collection, with no query string and no body.
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateListAdvancePayments(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Only the project id is substituted; this is the same collection path that
                    // RecordAdvancePaymentAsync posts to.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/advance-payments" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/advance-payments";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);

                    // A GET without content, so no Content-Type header is set for this request.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new ListAdvancePaymentsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/advance-payments", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterListAdvancePaymentsDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnListAdvancePayments(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var token in tokenBaseLocalVars)
                            {
                                token.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorListAdvancePaymentsDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/advance-payments", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListAdvancePayments(exceptionLocalVar);
                throw;
            }
        }


        /// <summary>
        /// Only projectId is checked; archived is an Option value, and when it is unset the query
        /// parameter is simply left out.
        /// </summary>
        private void ValidateListIpcs(string projectId)
        {
            if (projectId == null)
                throw new System.ArgumentNullException("projectId");
        }

        private void AfterListIpcsDefaultImplementation(IListIpcsApiResponse apiResponseLocalVar, string projectId, Option<bool> archived)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorListIpcsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<bool> archived)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List the IPCs of a project
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="archived">When set, restricts the listing to non-archived or only archived IPCs. When omitted, both are returned. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListIpcsApiResponse?</returns>
        public async System.Threading.Tasks.Task<IListIpcsApiResponse?> ListIpcsOrDefaultAsync(string projectId, Option<bool> archived = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Passes archived through unchanged, so an unset Option still lists both archived and
            // non-archived IPCs.
            try
            {
                return await ListIpcsAsync(projectId, archived, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// List the IPCs of a project
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="archived">When set, restricts the listing to non-archived or only archived IPCs. When omitted, both are returned. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListIpcsApiResponse</returns>
        public async System.Threading.Tasks.Task<IListIpcsApiResponse> ListIpcsAsync(string projectId, Option<bool> archived = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Differs from the other list calls only in the optional archived query parameter
            // built below.
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateListIpcs(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // ParseQueryString on an empty string yields an empty collection whose
                    // ToString renders URL-encoded name=value pairs joined by '&'.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    // IsSet separates an omitted filter from an explicit false; an omitted filter
                    // adds nothing, while true or false adds archived with the value formatted by
                    // ParameterToString.
                    if (archived.IsSet)
                        parseQueryStringLocalVar["archived"] = ClientUtils.ParameterToString(archived.Value, "o");
                    // With no parameters the collection renders as an empty string, and the URI
                    // then carries no question mark at all.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is read from the builder only after both path and query are set,
                    // because Uri is a snapshot of the builder at the moment it is read.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new ListIpcsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/ipcs", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterListIpcsDefaultImplementation(apiResponseLocalVar, projectId, archived);

                        Events.ExecuteOnListIpcs(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var token in tokenBaseLocalVars)
                            {
                                token.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorListIpcsDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/ipcs", uriBuilderLocalVar.Path, projectId, archived);
                Events.ExecuteOnErrorListIpcs(exceptionLocalVar);
                throw;
            }
        }


        private void ValidateListPayments(string projectId)
        {
            if (projectId == null)
                throw new System.ArgumentNullException("projectId");
        }

        private void AfterListPaymentsDefaultImplementation(IListPaymentsApiResponse apiResponseLocalVar, string projectId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorListPaymentsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List received payments on a project
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListPaymentsApiResponse?</returns>
        public async System.Threading.Tasks.Task<IListPaymentsApiResponse?> ListPaymentsOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                return await ListPaymentsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// List received payments on a project
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListPaymentsApiResponse</returns>
        public async System.Threading.Tasks.Task<IListPaymentsApiResponse> ListPaymentsAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Sends a GET to the project's payments collection, following the same flow as
            // ListAdvancePaymentsAsync with a different path and response type.
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateListPayments(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/payments" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/payments";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new ListPaymentsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/payments", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterListPaymentsDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnListPayments(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var token in tokenBaseLocalVars)
                            {
                                token.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorListPaymentsDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/payments", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListPayments(exceptionLocalVar);
                throw;
            }
        }


        /// <summary>
        /// Checks the three reference arguments in declaration order, so when several are null the
        /// exception names projectId first, then idempotencyKey, then advancePaymentDraft.
        /// </summary>
        private void ValidateRecordAdvancePayment(string projectId, string idempotencyKey, AdvancePaymentDraft advancePaymentDraft)
        {
            if (projectId == null)
                throw new System.ArgumentNullException("projectId");

            if (idempotencyKey == null)
                throw new System.ArgumentNullException("idempotencyKey");

            if (advancePaymentDraft == null)
                throw new System.ArgumentNullException("advancePaymentDraft");
        }

        private void AfterRecordAdvancePaymentDefaultImplementation(IRecordAdvancePaymentApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, AdvancePaymentDraft advancePaymentDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorRecordAdvancePaymentDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, AdvancePaymentDraft advancePaymentDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Records an advance payment on a project.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="advancePaymentDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRecordAdvancePaymentApiResponse?</returns>
        public async System.Threading.Tasks.Task<IRecordAdvancePaymentApiResponse?> RecordAdvancePaymentOrDefaultAsync(string projectId, string idempotencyKey, AdvancePaymentDraft advancePaymentDraft, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Only exceptions give null here; a 4xx, 5xx or 429 answer is still returned as a
                // response object whose status the caller must inspect.
                return await RecordAdvancePaymentAsync(projectId, idempotencyKey, advancePaymentDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Records an advance payment on a project.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="advancePaymentDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRecordAdvancePaymentApiResponse</returns>
        public async System.Threading.Tasks.Task<IRecordAdvancePaymentApiResponse> RecordAdvancePaymentAsync(string projectId, string idempotencyKey, AdvancePaymentDraft advancePaymentDraft, System.Threading.CancellationToken cancellationToken = default)
        {
            // Unlike the list calls, this POST carries a JSON body and an Idempotency-Key header,
            // and both are attached before the URI and the token.
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                // All three arguments are checked before the body is built, so a null draft never
                // reaches the serializer.
                ValidateRecordAdvancePayment(projectId, idempotencyKey, advancePaymentDraft);

                // Disposing the request also disposes its content, so when the draft is a
                // FileParameter the stream it supplied as the body is closed when this block ends.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same path as the advance-payments listing; the POST method set below is what
                    // makes this a create rather than a read.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/advance-payments" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/advance-payments";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // The cast to object lets the as test compile whatever the draft's declared
                    // type is; a FileParameter has its stream sent as is, and any other draft is
                    // serialized to JSON with the shared options, with StringContent starting out
                    // as text/plain until its Content-Type is replaced below.
                    httpRequestMessageLocalVar.Content = ((object)advancePaymentDraft as FileParameter) != null
                        ? new StreamContent(((object)advancePaymentDraft as FileParameter)!.Content)
                        : (HttpContent)new StringContent(System.Text.Json.JsonSerializer.Serialize(advancePaymentDraft, _jsonSerializerOptions));
                    // HttpHeaders.Add throws when a content header name is added to the request
                    // headers, or the other way round, so the helper decides which collection
                    // receives the key.
                    if (Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        // Content was assigned just above, so in this method the null-conditional
                        // never skips the header.
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        // The key is formatted through ParameterToString and sent as an ordinary
                        // request header alongside the bearer token.
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Replacing ContentType overrides the text/plain default of StringContent, and
                    // it applies equally to a FileParameter body; the new header carries no
                    // charset parameter, while StringContent encodes the body as UTF-8 by default.
                    var contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);

                    // Nothing before SendAsync reads the method, so setting it last does not
                    // change how the headers or body are built.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    // The body is serialized or streamed out only when SendAsync runs; a
                    // FileParameter stream is consumed at this point.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new RecordAdvancePaymentApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/advance-payments", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterRecordAdvancePaymentDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, advancePaymentDraft);

                        Events.ExecuteOnRecordAdvancePayment(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var token in tokenBaseLocalVars)
                            {
                                token.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorRecordAdvancePaymentDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/advance-payments", uriBuilderLocalVar.Path, projectId, idempotencyKey, advancePaymentDraft);
                Events.ExecuteOnErrorRecordAdvancePayment(exceptionLocalVar);
                throw;
            }
        }


        /// <summary>
        /// ipcNo is an int and cannot be null, so it is not checked here; projectId, idempotencyKey
        /// and paymentDraft are tested in that order.
        /// </summary>
        private void ValidateRecordPayment(string projectId, string idempotencyKey, PaymentDraft paymentDraft)
        {
            if (projectId == null)
                throw new System.ArgumentNullException("projectId");

            if (idempotencyKey == null)
                throw new System.ArgumentNullException("idempotencyKey");

            if (paymentDraft == null)
                throw new System.ArgumentNullException("paymentDraft");
        }

        /// <summary>
        /// ipcNo and the draft are passed in, but the line written is the same duration, status and
        /// path entry as for every other call.
        /// </summary>
        private void AfterRecordPaymentDefaultImplementation(IRecordPaymentApiResponse apiResponseLocalVar, string projectId, int ipcNo, string idempotencyKey, PaymentDraft paymentDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorRecordPaymentDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo, string idempotencyKey, PaymentDraft paymentDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Receipt of a payment against an IPC
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="paymentDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRecordPaymentApiResponse?</returns>
        public async System.Threading.Tasks.Task<IRecordPaymentApiResponse?> RecordPaymentOrDefaultAsync(string projectId, int ipcNo, string idempotencyKey, PaymentDraft paymentDraft, System.Threading.CancellationToken cancellationToken = default)
        {
            // Forwards ipcNo and the idempotency key unchanged; any exception from
            // RecordPaymentAsync, cancellation included, yields a null result instead of
            // propagating.
            try
            {
                return await RecordPaymentAsync(projectId, ipcNo, idempotencyKey, paymentDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }
    }
}
