/*
 * Sends authenticated GET requests for a project's cost-plus data (exports, lines, statements,
 * anomalies and variations) through the class's shared HttpClient, and wraps each reply in an
 * endpoint-specific response object. The five Async methods all follow one path: validate the
 * arguments, build the URI from the client's base address plus a route whose projectId placeholder
 * is replaced by the escaped id, add any optional query values, attach the bearer token and Accept
 * headers, send, read the body, log the timing, raise the success event, and start rate limiting
 * on the tokens used when the reply is HTTP 429. An exception anywhere on that path is logged,
 * raised as an error event and rethrown. The OrDefault wrappers call the matching Async method and
 * turn any exception into null. The HttpClient, BearerTokenProvider, Logger, Events and JSON
 * options are instance state shared by every call.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi
    {
        /// <summary>
        /// Download Monthly Cost+ Document
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<IListCostExportsApiResponse> ListCostExportsAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can report whatever path the builder
            // holds when the failure happens; if validation throws, the builder has not been
            // filled in yet.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try, so a null projectId is also logged and raised
                // through the error event before the ArgumentNullException reaches the caller.
                ValidateListCostExports(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host and port are copied from the base address; the path is
                    // composed separately below so that a base path prefix is kept.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                        ? $"/projects/{{projectId}}/cost-plus/exports"
                        : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/cost-plus/exports";

                    // Set client path and query string variables

                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // Collects every token attached to this request so that a 429 reply can put
                    // all of them into rate limiting; in this method the list only ever holds the
                    // bearer token.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // UriBuilder.Uri creates a new Uri each time it is read, so the request keeps
                    // the URI as it is at this point. Any later change to the builder would not
                    // reach the request.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched, honoring cancellation, before requestedAt is recorded,
                    // so the duration written to the log does not include the time spent getting
                    // the token.
                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Each Accept value that ClientUtils returns for the JSON and problem+json
                    // media types is added, so the server can answer success or error bodies in
                    // either format.
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray("application/json", "application/problem+json"))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // Taken in UTC just before SendAsync and handed to the response object as its
                    // request time; the After hook subtracts it from DownloadedAt to get the
                    // logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string inside the using block, so it is
                        // captured before the response message is disposed when the block exits.
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The route template with its literal {projectId} placeholder is passed
                        // here, not the resolved path, together with the request, response, body
                        // string and the shared serializer options.
                        ListCostExportsApiResponse apiResponseLocalVar = new ListCostExportsApiResponse(
                            Logger,
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContent,
                            "/projects/{projectId}/cost-plus/exports",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);
                        // The completion log is written before the event handlers run. An
                        // exception thrown by the hook or by a handler still falls into the catch,
                        // so it is logged as a failed request even though the server answered.
                        AfterListCostExportsDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnListCostExports(apiResponseLocalVar);

                        // A 429 is not turned into an exception: the tokens enter rate limiting
                        // and the response is still returned. Other status codes are returned
                        // without any check in this method.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                            {
                                item.BeginRateLimit();
                            }
                        }

                        // The caller receives the wrapped response for every status code the
                        // server sends back.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The error hook gets the route template and the path built so far, then the error
                // event fires. The bare throw keeps the original exception and its stack trace for
                // the caller.
                OnErrorListCostExportsDefaultImplementation(e, "/projects/{projectId}/cost-plus/exports", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListCostExports(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateListCostLines(string projectId, Option<string?> categoryId)
        {
            // projectId is required and is checked against null only; an empty string passes and
            // produces a path segment with nothing in it.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // An unset Option is allowed. An Option that is set but holds null is rejected, so
            // categoryId is either left out of the query or carries a real value. For example,
            // default passes, while an Option set to null throws
            // ArgumentNullException("categoryId").
            if (categoryId.IsSet && categoryId.Value == null)
            {
                throw new ArgumentNullException(nameof(categoryId));
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="options"></param>
        /// <param name="projectId"></param>
        /// <param name="status"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="categoryId"></param>
        /// <param name="archived"></param>
        private void AfterListCostLinesDefaultImplementation(IListCostLinesApiResponse apiResponseLocalVar, string projectId, Option<CpLineStatus> status, Option<DateOnly> from, Option<DateOnly> to, Option<string?> categoryId, Option<bool> archived)
        {
            // The first placeholder is left-aligned to nine characters. A reply downloaded 0.25
            // seconds after the request with status OK logs "0.25" padded to nine columns, then "|
            // OK |", then the response's Path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="pathFormat"></param>
        /// <param name="path"></param>
        /// <param name="projectId"></param>
        /// <param name="status"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="categoryId"></param>
        /// <param name="archived"></param>
        private void OnErrorListCostLinesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<CpLineStatus> status, Option<DateOnly> from, Option<DateOnly> to, Option<string?> categoryId, Option<bool> archived)
        {
            // Only the exception and a fixed message are logged; the path and filter arguments
            // passed to this hook do not appear in the log entry.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        /// <remarks>List cost plus lines</remarks>
        public async Task<IListCostLinesApiResponse?> ListCostLinesOrDefaultAsync(string projectId, Option<CpLineStatus> status = default, Option<DateOnly> from = default, Option<DateOnly> to = default, Option<string?> categoryId = default, Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            // Any exception from ListCostLinesAsync is swallowed here, including
            // ArgumentNullException and cancellation. By that point the inner method has already
            // logged it and raised the error event.
            try
            {
                return await ListCostLinesAsync(projectId, status, from, to, categoryId, archived, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            // Null means the call threw. A server error status still comes back as a response
            // object because ListCostLinesAsync does not throw on status codes.
            return null;
        }

        /// <summary>
        /// List cost plus lines
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId"></param>
        /// <param name="status"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="categoryId"></param>
        /// <param name="archived"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<IListCostLinesApiResponse> ListCostLinesAsync(string projectId, Option<CpLineStatus> status = default, Option<DateOnly> from = default, Option<DateOnly> to = default, Option<string?> categoryId = default, Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch can pass the partly built path, which may still
            // lack its query, to the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Checks both projectId and the categoryId Option before any URI work, so an
                // invalid filter never causes a request to be sent.
                ValidateListCostLines(projectId, categoryId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The path is composed the same way as for exports, with the lines route
                    // appended to any non-root base path.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                        ? $"/projects/{{projectId}}/cost-plus/lines"
                        : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/cost-plus/lines";

                    // Set client path and query string variables

                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // ParseQueryString on an empty string yields an empty collection. Its ToString
                    // URL-encodes each key and value and joins the pairs with "&".
                    NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(String.Empty);

                    // Each filter is added only when its Option is set. If only from and to are
                    // set, the query holds exactly those two keys; if nothing is set, the query
                    // string is empty and no parameters are sent.
                    if (status.IsSet)
                        parseQueryStringLocalVar["status"] = ClientUtils.ParameterToString(status.Value, "o");

                    // The "o" format is handed to ClientUtils.ParameterToString for each value;
                    // how each type is rendered is decided there.
                    if (from.IsSet)
                        parseQueryStringLocalVar["from"] = ClientUtils.ParameterToString(from.Value, "o");

                    if (to.IsSet)
                        parseQueryStringLocalVar["to"] = ClientUtils.ParameterToString(to.Value, "o");

                    // Because of the earlier validation, a set categoryId reaching this point
                    // always holds a non-null value.
                    if (categoryId.IsSet)
                        parseQueryStringLocalVar["categoryId"] = ClientUtils.ParameterToString(categoryId.Value, "o");

                    if (archived.IsSet)
                        parseQueryStringLocalVar["archived"] = ClientUtils.ParameterToString(archived.Value, "o");

                    // The query is assigned before RequestUri is read from the builder at the next
                    // step; setting it afterwards would leave the request without its filters.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // As in the exports call, this list holds only the bearer token fetched below,
                    // and exists so a 429 reply can rate-limit it.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The provider call is awaited with the caller's cancellation token, so
                    // cancelling here ends the method through the catch block before anything is
                    // sent.
                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // The same two media types are offered here as on every other endpoint in this
                    // class.
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray("application/json", "application/problem+json"))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // Recorded after the URI, token and headers are ready, so the measured time
                    // covers only sending, the server's reply and reading the body.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // Reading the body honors cancellation too; a cancel at this stage also
                        // goes through the error hook and is rethrown.
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response is built with the lines route template; the filter values
                        // are not passed to it.
                        ListCostLinesApiResponse apiResponseLocalVar = new ListCostLinesApiResponse(
                            Logger,
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContent,
                            "/projects/{projectId}/cost-plus/lines",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);
                        // All filter Options are passed to the hook along with the response,
                        // although the default hook only logs timing, status and path.
                        AfterListCostLinesDefaultImplementation(apiResponseLocalVar, projectId, status, from, to, categoryId, archived);

                        Events.ExecuteOnListCostLines(apiResponseLocalVar);

                        // Every token that took part in this request starts rate limiting, and the
                        // 429 response is still returned to the caller.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                            {
                                item.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The filter Options go to the error hook together with the path that the builder
                // held when the exception happened.
                OnErrorListCostLinesDefaultImplementation(e, "/projects/{projectId}/cost-plus/lines", uriBuilderLocalVar.Path, projectId, status, from, to, categoryId, archived);
                Events.ExecuteOnErrorListCostLines(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateListCostStatements(string projectId)
        {
            // Only a null id is rejected; any other string, including an empty one, continues to
            // URI construction.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="options"></param>
        /// <param name="projectId"></param>
        private void AfterListCostStatementsDefaultImplementation(IListCostStatementsApiResponse apiResponseLocalVar, string projectId)
        {
            // The same timing line as the other endpoints; the duration is the difference of the
            // response's DownloadedAt and RequestedAt in seconds.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="pathFormat"></param>
        /// <param name="path"></param>
        /// <param name="projectId"></param>
        private void OnErrorListCostStatementsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            // The error is logged at error level with the exception attached, under the
            // ApiRequestFailed event id.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        /// <remarks>List cost plus statements</remarks>
        public async Task<IListCostStatementsApiResponse?> ListCostStatementsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Wraps ListCostStatementsAsync so that callers who accept null never see an
            // exception; cancellation also comes back as null.
            try
            {
                return await ListCostStatementsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            // Reached only when the awaited call threw; a completed call returns from inside the
            // try.
            return null;
        }

        /// <summary>
        /// List cost plus statements
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<IListCostStatementsApiResponse> ListCostStatementsAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so its path can be reported when validation, token retrieval or
            // sending fails.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation happens before the request message is created, so a bad argument
                // never allocates a request.
                ValidateListCostStatements(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The statements route goes through the same base path handling; a root base
                    // path gives just the route.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                        ? $"/projects/{{projectId}}/cost-plus/statements"
                        : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/cost-plus/statements";

                    // Set client path and query string variables

                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // Holds the bearer token that is added below.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Statements take no query parameters, so the URI is final as soon as the path
                    // has been substituted.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is attached to the request's header before the Accept headers and
                    // method are set; the order of these header steps does not affect the request
                    // that is sent.
                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray("application/json", "application/problem+json"))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // The method is set last; HttpRequestMessage allows this because nothing is
                    // sent until SendAsync.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // Disposing the response closes its content, which is why the body string is
                    // taken first inside this block.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The statements response type gets the same constructor arguments as the
                        // other endpoints, including the shared JSON options.
                        ListCostStatementsApiResponse apiResponseLocalVar = new ListCostStatementsApiResponse(
                            Logger,
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContent,
                            "/projects/{projectId}/cost-plus/statements",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);
                        // The log line is written before the success event fires.
                        AfterListCostStatementsDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnListCostStatements(apiResponseLocalVar);

                        // Only 429 triggers rate limiting; no other status code changes token
                        // state.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                            {
                                item.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The route template and the concrete path go to the hook, the error event fires
                // after it, and the exception is rethrown unchanged.
                OnErrorListCostStatementsDefaultImplementation(e, "/projects/{projectId}/cost-plus/statements", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListCostStatements(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateListCpAnomalies(string projectId)
        {
            // The open filter needs no validation because a bool cannot be null, so only projectId
            // is checked.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="options"></param>
        /// <param name="projectId"></param>
        /// <param name="open"></param>
        private void AfterListCpAnomaliesDefaultImplementation(IListCpAnomaliesApiResponse apiResponseLocalVar, string projectId, Option<bool> open)
        {
            // The open flag is received but not logged; only duration, status and path are
            // written.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="pathFormat"></param>
        /// <param name="path"></param>
        /// <param name="projectId"></param>
        /// <param name="open"></param>
        private void OnErrorListCpAnomaliesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<bool> open)
        {
            // Logs the failure with the exception; the filter value is not included.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        /// <remarks>List cost plus anomalies</remarks>
        public async Task<IListCpAnomaliesApiResponse?> ListCpAnomaliesOrDefaultAsync(string projectId, Option<bool> open = default, CancellationToken cancellationToken = default)
        {
            // Forwards the open filter and cancellation token unchanged to ListCpAnomaliesAsync.
            try
            {
                return await ListCpAnomaliesAsync(projectId, open, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            // Null stands for any failure, whether a bad argument, a network error or
            // cancellation.
            return null;
        }

        /// <summary>
        /// List cost plus anomalies
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId"></param>
        /// <param name="open"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<IListCpAnomaliesApiResponse> ListCpAnomaliesAsync(string projectId, Option<bool> open = default, CancellationToken cancellationToken = default)
        {
            // Created first so the catch can always read its Path, even when validation fails.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A null projectId throws here and is logged and raised through the error event.
                ValidateListCpAnomalies(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The anomalies route is appended after any base path, with a trailing slash
                    // trimmed first.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                        ? $"/projects/{{projectId}}/cost-plus/anomalies"
                        : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/cost-plus/anomalies";

                    // Set client path and query string variables

                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // Starts an empty encoded collection for the single optional open filter.
                    NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(String.Empty);

                    // When open is unset, the key is left out entirely rather than sent with a
                    // default value, so the server applies its own default.
                    if (open.IsSet)
                        parseQueryStringLocalVar["open"] = ClientUtils.ParameterToString(open.Value, "o");

                    // With open unset this assigns an empty string, so the final URI has no query.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Read only after the query has been set, so the open filter is part of the
                    // request.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The bearer token is fetched per request through the provider rather than
                    // held by this method.
                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray("application/json", "application/problem+json"))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // The timestamp is taken just before sending so that header and URI setup do
                    // not count toward the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The full body is buffered as a string whatever its size.
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The anomalies route template is stored on the response, without the
                        // query string.
                        ListCpAnomaliesApiResponse apiResponseLocalVar = new ListCpAnomaliesApiResponse(
                            Logger,
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContent,
                            "/projects/{projectId}/cost-plus/anomalies",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);
                        // The open filter is passed to the hook but is not used by the default
                        // logging.
                        AfterListCpAnomaliesDefaultImplementation(apiResponseLocalVar, projectId, open);

                        Events.ExecuteOnListCpAnomalies(apiResponseLocalVar);

                        // On 429 the bearer token starts rate limiting and the response is still
                        // returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                            {
                                item.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The open flag and the path built so far go to the error hook before the error
                // event is raised.
                OnErrorListCpAnomaliesDefaultImplementation(e, "/projects/{projectId}/cost-plus/anomalies", uriBuilderLocalVar.Path, projectId, open);
                Events.ExecuteOnErrorListCpAnomalies(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateListCpVariations(string projectId)
        {
            // The only required argument; without it the path could not be built.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="options"></param>
        /// <param name="projectId"></param>
        private void AfterListCpVariationsDefaultImplementation(IListCpVariationsApiResponse apiResponseLocalVar, string projectId)
        {
            // Writes the same aligned three-column line: seconds, status, path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="pathFormat"></param>
        /// <param name="path"></param>
        /// <param name="projectId"></param>
        private void OnErrorListCpVariationsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            // The failure is logged with the exception and a fixed message.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        /// <remarks>List cost plus variations</remarks>
        public async Task<IListCpVariationsApiResponse?> ListCpVariationsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Returns the response whatever its status; only an exception becomes null.
            try
            {
                return await ListCpVariationsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            // Any caught exception ends here after the inner method has already logged it.
            return null;
        }

        /// <summary>
        /// List cost plus variations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<IListCpVariationsApiResponse> ListCpVariationsAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the error hook can read its path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Runs before any network work.
                ValidateListCpVariations(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same base path composition as the other routes, ending in the variations
                    // segment.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                        ? $"/projects/{{projectId}}/cost-plus/variations"
                        : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/cost-plus/variations";

                    // Set client path and query string variables

                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // Tracks the tokens used by this request so they can be rate-limited on a 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Variations take no query, so the URI is complete after the path
                    // substitution.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Fetching the token can itself be cancelled; that exception then flows to the
                    // catch block.
                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Adds the JSON and problem+json Accept values.
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray("application/json", "application/problem+json"))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // UTC time taken just before sending, used for the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The response is disposed when this block ends, after the wrapper has been
                    // built from the body string.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The variations route template is recorded on the wrapper.
                        ListCpVariationsApiResponse apiResponseLocalVar = new ListCpVariationsApiResponse(
                            Logger,
                            httpRequestMessageLocalVar,
                            httpResponseMessageLocalVar,
                            responseContent,
                            "/projects/{projectId}/cost-plus/variations",
                            requestedAtLocalVar,
                            _jsonSerializerOptions);
                        // Logs before the success event runs.
                        AfterListCpVariationsDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnListCpVariations(apiResponseLocalVar);

                        // Only 429 starts rate limiting.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                            {
                                item.BeginRateLimit();
                            }
                        }

                        // Returned for every status the server sends back.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Reports the route template and the concrete path, then raises the error event
                // and rethrows.
                OnErrorListCpVariationsDefaultImplementation(e, "/projects/{projectId}/cost-plus/variations", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListCpVariations(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateListPiecework(string projectId)
        {
            // Null ids are rejected before a piecework request is built.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="options"></param>
        /// <param name="projectId"></param>
        private void AfterListPieceworkDefaultImplementation(IListPieceworkApiResponse apiResponseLocalVar, string projectId)
        {
            // Same log format as the other endpoints: duration left-aligned in nine columns, then
            // status and path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="pathFormat"></param>
        /// <param name="path"></param>
        /// <param name="projectId"></param>
        private void OnErrorListPieceworkDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            // Logs the exception under the ApiRequestFailed event id.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        /// <remarks>List cost plus piecework</remarks>
        public async Task<IListPieceworkApiResponse?> ListPieceworkOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Any exception from ListPieceworkAsync is swallowed, so callers see only a response
            // or null.
            try
            {
                return await ListPieceworkAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
            // Reached only when the call threw, so null means no response object was produced.
            return null;
        }
    }
}
