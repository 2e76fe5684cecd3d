/*
 * Sends staff-authenticated HTTP calls to the studio endpoints for listing deletion requests, ops
 * console audit entries, ops events and orders, and for setting an account password, the gateway,
 * the passkey policy and the staff password. Each public async method follows the same path: check
 * the arguments, build the URI from HttpClient.BaseAddress plus the endpoint path and any query
 * options or JSON body, attach a key from ApiKeyProvider, send, read the body into a string and
 * wrap it in a typed response. After that, a logging hook runs, then an Events callback, then
 * rate-limit marking on a 429. Failures are logged, passed to Events and rethrown, and each
 * OrDefault wrapper turns any exception into null. The methods share HttpClient, ApiKeyProvider,
 * Logger, Events and _jsonSerializerOptions from the rest of the partial class.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    public sealed partial class StudioApi
    {
        /// <inheritdoc/>
        public async Task<IStudioListDeletionRequestsApiResponse> StudioListDeletionRequestsAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default)
        {
            // The builder is created outside the try so the catch block can still read its Path.
            // If a failure happens before the path is assigned, the error hook receives
            // UriBuilder's default Path of "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Argument checks run inside the try, so an exception they throw takes the same
                // route of logging, Events callback and rethrow as a network failure.
                ValidateStudioListDeletionRequests(status, after);

                // Disposing the request message at the end of this block also disposes any content
                // attached to it. The typed response is built inside the block, while the request
                // is still alive.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host, port and path are copied from HttpClient.BaseAddress, so
                    // a query or fragment on the base address is not carried over. A null
                    // BaseAddress throws a NullReferenceException here, which goes to the catch
                    // block.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/deletion-requests" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/deletion-requests";

                    // ParseQueryString on an empty string returns an empty collection whose
                    // ToString URL-encodes names and values and joins them with "&". A plain
                    // NameValueCollection would not produce query text this way.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // A filter is written only when the caller set its Option, so an unset Option
                    // leaves the name out of the URL entirely. Because status is an Option of a
                    // nullable string, a set option can still carry a null into ParameterToString.
                    if (status.IsSet)
                        parseQueryStringLocalVar["status"] = ClientUtils.ParameterToString(status.Value!);
                    // An int is turned into text, so limit 25 becomes "limit=25".
                    if (limit.IsSet)
                        parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value!);
                    // The cursor string goes in as given. With limit 25 and after "abc" the query
                    // reads "limit=25&after=abc", in the order the names were added.
                    if (after.IsSet)
                        parseQueryStringLocalVar["after"] = ClientUtils.ParameterToString(after.Value!);

                    // If no option was set, the collection is empty, ToString returns an empty
                    // string and the final URI has no query part.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // The tokens used on this request are kept in a list so that each of them can
                    // be marked if the server answers 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The key is awaited with the caller's cancellation token, so a cancel during
                    // this wait ends the call through the catch block before anything is sent.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    // The token is applied to the request before the URI and headers are finished.
                    // What it writes is decided by ApiKeyToken.UseInHeader.
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    // The URI is read from the builder only now, once path and query are final.
                    // UriBuilder.Uri combines scheme, host, port, path and query into one absolute
                    // URI.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The two offered media types match the two kinds of content the response
                    // interfaces expose: a success model and a Problem.
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // GET with no content; all input travels in the query string.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // The UTC timestamp is taken just before sending. Together with the response's
                    // DownloadedAt it gives the elapsed time that the After hook logs.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // SendAsync returns for any HTTP status, so a 404 or 500 comes back as a
                    // response object. Only transport failures, timeouts and cancellation throw
                    // here.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read fully into a string while the response message is still
                        // undisposed. Leaving the using block disposes the message, so later
                        // consumers rely on this string.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The unexpanded path template is passed along with the request, the
                        // response, the body text, the start time and the shared JSON options.
                        StudioApi.StudioListDeletionRequestsApiResponse apiResponseLocalVar = new StudioApi.StudioListDeletionRequestsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/deletion-requests", requestedAtLocalVar, _jsonSerializerOptions);

                        // The logging hook runs before Events subscribers see the response, so a
                        // throwing subscriber cannot stop the completion log entry.
                        AfterStudioListDeletionRequestsDefaultImplementation(apiResponseLocalVar, status, limit, after);

                        // Subscribers run before the method returns. If one throws, the exception
                        // goes to the catch block and the call fails even though the server
                        // answered.
                        Events.ExecuteOnStudioListDeletionRequests(apiResponseLocalVar);

                        // On 429 every token used is told to begin its rate limit. The response is
                        // still returned normally and is not thrown.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        // Returning from inside both using blocks disposes the HTTP response and
                        // the request message before the caller receives the typed response.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The error hook receives both the template and the path actually built, for
                // example "/studio/deletion-requests" next to "/api/studio/deletion-requests", or
                // "/" if the failure came before the path was set.
                OnErrorStudioListDeletionRequestsDefaultImplementation(e, "/studio/deletion-requests", uriBuilderLocalVar.Path, status, limit, after);
                // Events subscribers see the exception only after it has been logged.
                Events.ExecuteOnErrorStudioListDeletionRequests(e);
                // A bare throw keeps the original exception and its stack, so callers still see,
                // for example, an OperationCanceledException or an HttpRequestException.
                throw;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioListOpsConsoleAuditApiResponse> StudioListOpsConsoleAuditAsync(Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<long> before = default, CancellationToken cancellationToken = default)
        {
            // Set up the same way as in the listing above, so that the error hook can report how
            // far the path got.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Takes no arguments, so none of the time-window or paging options are checked on
                // the client.
                ValidateStudioListOpsConsoleAudit();

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/ops/console-audit" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/ops/console-audit";

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // Both ends of the time window are optional and independent. The text form of
                    // a DateTimeOffset is decided by ParameterToString.
                    if (since.IsSet)
                        parseQueryStringLocalVar["since"] = ClientUtils.ParameterToString(since.Value!);
                    if (until.IsSet)
                        parseQueryStringLocalVar["until"] = ClientUtils.ParameterToString(until.Value!);
                    if (limit.IsSet)
                        parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value!);
                    // A numeric cursor here, unlike the string cursors of the other lists. With
                    // limit 50 and before 1200 the query is "limit=50&before=1200".
                    if (before.IsSet)
                        parseQueryStringLocalVar["before"] = ClientUtils.ParameterToString(before.Value!);

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The key name is the same in every operation in this file, so one provider
                    // entry authorizes all of them.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // A non-success status still lands here as a response, with the Problem
                    // content readable through the typed response.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The class-wide JSON options are handed over, so response bodies are read
                        // with the same settings that serialize request bodies.
                        StudioApi.StudioListOpsConsoleAuditApiResponse apiResponseLocalVar = new StudioApi.StudioListOpsConsoleAuditApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/ops/console-audit", requestedAtLocalVar, _jsonSerializerOptions);

                        // All query options are passed, though the default implementation logs
                        // only timing, status and path.
                        AfterStudioListOpsConsoleAuditDefaultImplementation(apiResponseLocalVar, since, until, limit, before);

                        Events.ExecuteOnStudioListOpsConsoleAudit(apiResponseLocalVar);

                        // A throttled audit query also marks its tokens, which affects every later
                        // operation that uses the same key name.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The template and the built path, together with all four options, reach the error
                // hook.
                OnErrorStudioListOpsConsoleAuditDefaultImplementation(e, "/studio/ops/console-audit", uriBuilderLocalVar.Path, since, until, limit, before);
                Events.ExecuteOnErrorStudioListOpsConsoleAudit(e);
                throw;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioListOpsConsoleAuditApiResponse?> StudioListOpsConsoleAuditOrDefaultAsync(Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<long> before = default, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null, including ArgumentNullException from validation and
            // cancellation. HTTP error statuses do not throw on this path, so a null result means
            // no response object was built at all.
            try
            {
                // All arguments are forwarded unchanged, so the two entry points always send
                // identical requests.
                return await StudioListOpsConsoleAuditAsync(since, until, limit, before, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // By this point the inner method's catch has already logged the exception and
                // passed it to Events, so returning null drops no log entry.
                return null;
            }
        }

        /// <summary>
        /// No checks are made; any combination of options, including none, is sent.
        /// </summary>
        private void ValidateStudioListOpsConsoleAudit()
        {
        }

        /// <summary>
        /// Called for every answered request, whatever its status.
        /// </summary>
        private void AfterStudioListOpsConsoleAuditDefaultImplementation(IStudioListOpsConsoleAuditApiResponse apiResponseLocalVar, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<long> before)
        {
            // Logs at Information: the elapsed seconds, left-aligned and padded to at least nine
            // characters, then the status code, then the path. A request at 12:00:00.000 that
            // finished at 12:00:00.250 shows "0.25" followed by five spaces.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the template, the built path and all options so that a custom handler could
        /// report them.
        /// </summary>
        private void OnErrorStudioListOpsConsoleAuditDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<long> before)
        {
            // Logs at Error with the exception attached. The message text is fixed and includes
            // neither the path nor the options.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioListOpsEventsApiResponse> StudioListOpsEventsAsync(Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventKind> kind = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventLevel> level = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventSource> source = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default)
        {
            // The builder again lives outside the try for the sake of the catch block.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Takes no arguments, so none of the eight filters is checked before sending.
                ValidateStudioListOpsEvents();

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // "/studio/ops/events" is joined to the base path in the same way as the other
                    // list endpoints.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/ops/events" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/ops/events";

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // Kind, level and source are model enum values, and ParameterToString decides
                    // their text form.
                    if (kind.IsSet)
                        parseQueryStringLocalVar["kind"] = ClientUtils.ParameterToString(kind.Value!);
                    if (level.IsSet)
                        parseQueryStringLocalVar["level"] = ClientUtils.ParameterToString(level.Value!);
                    if (source.IsSet)
                        parseQueryStringLocalVar["source"] = ClientUtils.ParameterToString(source.Value!);
                    // A Guid filter narrows the events to one organization and is left out when
                    // the option is unset.
                    if (orgId.IsSet)
                        parseQueryStringLocalVar["orgId"] = ClientUtils.ParameterToString(orgId.Value!);
                    if (since.IsSet)
                        parseQueryStringLocalVar["since"] = ClientUtils.ParameterToString(since.Value!);
                    if (until.IsSet)
                        parseQueryStringLocalVar["until"] = ClientUtils.ParameterToString(until.Value!);
                    if (limit.IsSet)
                        parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value!);
                    // The string cursor goes last, so a call with limit 20 and after "c1" ends its
                    // query with "limit=20&after=c1".
                    if (after.IsSet)
                        parseQueryStringLocalVar["after"] = ClientUtils.ParameterToString(after.Value!);

                    // With all eight options set the query has eight pairs, in the order the
                    // if-statements add them.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The key is fetched for each call, not cached in this method.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // Sending and reading share the caller's cancellation token, so a cancel
                    // during either step ends up in the catch block.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response keeps "/studio/ops/events" as its Path label whatever
                        // filters were used.
                        StudioApi.StudioListOpsEventsApiResponse apiResponseLocalVar = new StudioApi.StudioListOpsEventsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/ops/events", requestedAtLocalVar, _jsonSerializerOptions);

                        // All eight filter options are handed to the hook alongside the response.
                        AfterStudioListOpsEventsDefaultImplementation(apiResponseLocalVar, kind, level, source, orgId, since, until, limit, after);

                        Events.ExecuteOnStudioListOpsEvents(apiResponseLocalVar);

                        // Only a 429 triggers the rate-limit marking; other error statuses are
                        // returned with no side effect on the tokens.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // All eight options reach the error hook along with both path forms.
                OnErrorStudioListOpsEventsDefaultImplementation(e, "/studio/ops/events", uriBuilderLocalVar.Path, kind, level, source, orgId, since, until, limit, after);
                Events.ExecuteOnErrorStudioListOpsEvents(e);
                throw;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioListOpsEventsApiResponse?> StudioListOpsEventsOrDefaultAsync(Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventKind> kind = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventLevel> level = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventSource> source = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default)
        {
            // Wraps the typed call so that callers who only need a yes/no can test the result for
            // null.
            try
            {
                return await StudioListOpsEventsAsync(kind, level, source, orgId, since, until, limit, after, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A cancelled call also yields null here, so callers cannot tell cancellation
                // apart from a transport failure.
                return null;
            }
        }

        /// <summary>
        /// No checks are made, so the string cursor is sent exactly as supplied.
        /// </summary>
        private void ValidateStudioListOpsEvents()
        {
        }

        /// <summary>
        /// The signature mirrors the public method's filters so that a replacement could log them.
        /// </summary>
        private void AfterStudioListOpsEventsDefaultImplementation(IStudioListOpsEventsApiResponse apiResponseLocalVar, Option<OpsEventKind> kind, Option<OpsEventLevel> level, Option<OpsEventSource> source, Option<Guid> orgId, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<string> after)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The error hook's extra parameters do not change the fixed message that is logged.
        /// </summary>
        private void OnErrorStudioListOpsEventsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<OpsEventKind> kind, Option<OpsEventLevel> level, Option<OpsEventSource> source, Option<Guid> orgId, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<string> after)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioListOrdersApiResponse> StudioListOrdersAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<string?> provider = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default)
        {
            // A failure before the path is assigned reports "/" as the built path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // No arguments are passed, so the nullable status and provider options reach the
                // query unchecked.
                ValidateStudioListOrders();

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // "/studio/orders" is joined to the base path by the same trim-and-append rule
                    // as above.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/orders" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/orders";

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // Status and provider are free strings, not enums, so whatever text is given
                    // is URL-encoded and sent.
                    if (status.IsSet)
                        parseQueryStringLocalVar["status"] = ClientUtils.ParameterToString(status.Value!);
                    if (provider.IsSet)
                        parseQueryStringLocalVar["provider"] = ClientUtils.ParameterToString(provider.Value!);
                    // Setting orgId and limit 10 gives a query of the form "orgId=<guid
                    // text>&limit=10".
                    if (orgId.IsSet)
                        parseQueryStringLocalVar["orgId"] = ClientUtils.ParameterToString(orgId.Value!);
                    // Since and until pass through ParameterToString in the same way as in the
                    // audit and events listings.
                    if (since.IsSet)
                        parseQueryStringLocalVar["since"] = ClientUtils.ParameterToString(since.Value!);
                    if (until.IsSet)
                        parseQueryStringLocalVar["until"] = ClientUtils.ParameterToString(until.Value!);
                    if (limit.IsSet)
                        parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value!);
                    if (after.IsSet)
                        parseQueryStringLocalVar["after"] = ClientUtils.ParameterToString(after.Value!);

                    // Spaces in a status or provider value are encoded by the collection's
                    // ToString as it builds this query.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    // Assigning RequestUri here fixes the final address; later changes to the
                    // builder would not affect it.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The orders list is fetched with GET, so no content or Content-Type is
                    // attached.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        StudioApi.StudioListOrdersApiResponse apiResponseLocalVar = new StudioApi.StudioListOrdersApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/orders", requestedAtLocalVar, _jsonSerializerOptions);

                        // The logging hook gets every filter, even though the default body uses
                        // only the response.
                        AfterStudioListOrdersDefaultImplementation(apiResponseLocalVar, status, provider, orgId, since, until, limit, after);

                        Events.ExecuteOnStudioListOrders(apiResponseLocalVar);

                        // If the orders list is throttled, the staff key is marked for every
                        // operation that shares it.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The error hook gets both the template "/studio/orders" and the path actually
                // built, together with every filter.
                OnErrorStudioListOrdersDefaultImplementation(e, "/studio/orders", uriBuilderLocalVar.Path, status, provider, orgId, since, until, limit, after);
                Events.ExecuteOnErrorStudioListOrders(e);
                throw;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioListOrdersApiResponse?> StudioListOrdersOrDefaultAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<string?> provider = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // The options and the token are passed through untouched.
                return await StudioListOrdersAsync(status, provider, orgId, since, until, limit, after, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // The null result hides the exception type from the caller; only the earlier log
                // entry records it.
                return null;
            }
        }

        /// <summary>
        /// No checks are made on the seven options.
        /// </summary>
        private void ValidateStudioListOrders()
        {
        }

        /// <summary>
        /// Elapsed time is taken from the response's own timestamps, not from a clock read here.
        /// </summary>
        private void AfterStudioListOrdersDefaultImplementation(IStudioListOrdersApiResponse apiResponseLocalVar, Option<string?> status, Option<string?> provider, Option<Guid> orgId, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<string> after)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the same seven options as the public call.
        /// </summary>
        private void OnErrorStudioListOrdersDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string?> status, Option<string?> provider, Option<Guid> orgId, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<string> after)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioSetAccountPasswordApiResponse> StudioSetAccountPasswordAsync(Guid userId, global::Talrara.Generated.Model.StudioAccountPasswordRequest studioAccountPasswordRequest, CancellationToken cancellationToken = default)
        {
            // Path substitution below changes the builder's Path, so the catch block can see
            // either the template or the expanded form.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Only the body is checked; userId is a Guid value and cannot be null.
                ValidateStudioSetAccountPassword(studioAccountPasswordRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // The template still contains the literal "{userId}" at this point.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/accounts/{userId}/password" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/accounts/{userId}/password";
                    // Setting UriBuilder.Path escapes braces, so the placeholder is stored as
                    // "%7BuserId%7D" and Replace must look for that form. A Guid prints as 36 hex
                    // digits and hyphens, which EscapeDataString leaves unchanged.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BuserId%7D", Uri.EscapeDataString(userId.ToString()));

                    // A FileParameter's stream would be sent as raw content. Any other value is
                    // serialized to JSON with the shared options and sent as text.
                    httpRequestMessageLocalVar.Content = (studioAccountPasswordRequest as object) is FileParameter fileParameterLocalVar
                        ? new StreamContent(fileParameterLocalVar.Content)
                        : new StringContent(JsonSerializer.Serialize(studioAccountPasswordRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    // The token list holds one entry here, just as for the GET operations.
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // StringContent starts with a text/plain; charset=utf-8 content type. That
                    // header is replaced only when SelectHeaderContentType returns a media type.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    // The Content check is always met on this path, since the body was assigned
                    // above.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // PUT, so the password body replaces the stored value for the account at this
                    // URI.
                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The template, not the address with the Guid, becomes the response path,
                        // so log entries group every account under one label.
                        StudioApi.StudioSetAccountPasswordApiResponse apiResponseLocalVar = new StudioApi.StudioSetAccountPasswordApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/accounts/{userId}/password", requestedAtLocalVar, _jsonSerializerOptions);

                        // The hook gets the userId and the request body, including the new
                        // password. The default implementation logs neither.
                        AfterStudioSetAccountPasswordDefaultImplementation(apiResponseLocalVar, userId, studioAccountPasswordRequest);

                        Events.ExecuteOnStudioSetAccountPassword(apiResponseLocalVar);

                        // The same 429 handling applies to write calls as to list calls.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The built path passed here already contains the userId when the failure came
                // after substitution.
                OnErrorStudioSetAccountPasswordDefaultImplementation(e, "/studio/accounts/{userId}/password", uriBuilderLocalVar.Path, userId, studioAccountPasswordRequest);
                Events.ExecuteOnErrorStudioSetAccountPassword(e);
                throw;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioSetGatewayApiResponse> StudioSetGatewayAsync(global::Talrara.Generated.Model.GatewayToggleRequest gatewayToggleRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // A null body throws ArgumentNullException before any token is fetched or request
                // is sent.
                ValidateStudioSetGateway(gatewayToggleRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // A fixed path with no placeholders, so no Replace step follows.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/platform/gateway" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/platform/gateway";

                    // The toggle request is serialized to JSON unless it is a FileParameter.
                    httpRequestMessageLocalVar.Content = (gatewayToggleRequest as object) is FileParameter fileParameterLocalVar
                        ? new StreamContent(fileParameterLocalVar.Content)
                        : new StringContent(JsonSerializer.Serialize(gatewayToggleRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The content type is set from the single offered type, "application/json".
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // PUT, like the other platform settings in this file.
                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response is labeled with "/studio/platform/gateway".
                        StudioApi.StudioSetGatewayApiResponse apiResponseLocalVar = new StudioApi.StudioSetGatewayApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/platform/gateway", requestedAtLocalVar, _jsonSerializerOptions);

                        // The default hook logs timing only; the toggle value is not written to
                        // the log.
                        AfterStudioSetGatewayDefaultImplementation(apiResponseLocalVar, gatewayToggleRequest);

                        Events.ExecuteOnStudioSetGateway(apiResponseLocalVar);

                        // A throttled gateway toggle marks its tokens like any other call.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The toggle request object is passed to the error hook along with both paths.
                OnErrorStudioSetGatewayDefaultImplementation(e, "/studio/platform/gateway", uriBuilderLocalVar.Path, gatewayToggleRequest);
                Events.ExecuteOnErrorStudioSetGateway(e);
                throw;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioSetGatewayApiResponse?> StudioSetGatewayOrDefaultAsync(global::Talrara.Generated.Model.GatewayToggleRequest gatewayToggleRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // A null request throws inside the typed call, and that exception becomes null
                // here.
                return await StudioSetGatewayAsync(gatewayToggleRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Null covers validation, transport and cancellation failures alike.
                return null;
            }
        }

        /// <summary>
        /// The only check made before the gateway toggle is sent.
        /// </summary>
        private void ValidateStudioSetGateway(GatewayToggleRequest gatewayToggleRequest)
        {
            // Throwing here sends the exception through the public method's catch, so it is logged
            // and passed to Events before reaching the caller.
            if (gatewayToggleRequest == null)
                throw new ArgumentNullException(nameof(gatewayToggleRequest));
        }

        /// <summary>
        /// Called for 2xx and error statuses alike, before Events subscribers run.
        /// </summary>
        private void AfterStudioSetGatewayDefaultImplementation(IStudioSetGatewayApiResponse apiResponseLocalVar, GatewayToggleRequest gatewayToggleRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The request argument lets a custom handler include the attempted toggle.
        /// </summary>
        private void OnErrorStudioSetGatewayDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, GatewayToggleRequest gatewayToggleRequest)
        {
            // The same fixed error message as every other operation, so the exception object is
            // what tells them apart.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioSetPasskeyPolicyApiResponse> StudioSetPasskeyPolicyAsync(global::Talrara.Generated.Model.StaffPasskeyPolicyRequest staffPasskeyPolicyRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Rejects a null policy body before any network activity.
                ValidateStudioSetPasskeyPolicy(staffPasskeyPolicyRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/platform/passkey-policy" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/platform/passkey-policy";

                    // The policy object becomes the JSON body.
                    httpRequestMessageLocalVar.Content = (staffPasskeyPolicyRequest as object) is FileParameter fileParameterLocalVar
                        ? new StreamContent(fileParameterLocalVar.Content)
                        : new StringContent(JsonSerializer.Serialize(staffPasskeyPolicyRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The header is set on the content rather than on the request, because
                    // Content-Type belongs to the content's headers in HttpClient.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // PUT replaces the platform passkey policy as a whole.
                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Reading the body before this constructor is what lets the response
                        // outlive the disposed HTTP message.
                        StudioApi.StudioSetPasskeyPolicyApiResponse apiResponseLocalVar = new StudioApi.StudioSetPasskeyPolicyApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/platform/passkey-policy", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioSetPasskeyPolicyDefaultImplementation(apiResponseLocalVar, staffPasskeyPolicyRequest);

                        // Subscribers see the policy response after it has been logged.
                        Events.ExecuteOnStudioSetPasskeyPolicy(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The error hook gets the policy request; the default body ignores it.
                OnErrorStudioSetPasskeyPolicyDefaultImplementation(e, "/studio/platform/passkey-policy", uriBuilderLocalVar.Path, staffPasskeyPolicyRequest);
                Events.ExecuteOnErrorStudioSetPasskeyPolicy(e);
                throw;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioSetPasskeyPolicyApiResponse?> StudioSetPasskeyPolicyOrDefaultAsync(global::Talrara.Generated.Model.StaffPasskeyPolicyRequest staffPasskeyPolicyRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // A thin wrapper; the policy call itself is made only once.
                return await StudioSetPasskeyPolicyAsync(staffPasskeyPolicyRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // No retry is attempted; a single failure gives null.
                return null;
            }
        }

        /// <summary>
        /// Guards the body before any request is built.
        /// </summary>
        private void ValidateStudioSetPasskeyPolicy(StaffPasskeyPolicyRequest staffPasskeyPolicyRequest)
        {
            if (staffPasskeyPolicyRequest == null)
                throw new ArgumentNullException(nameof(staffPasskeyPolicyRequest));
        }

        /// <summary>
        /// Logs the elapsed seconds for the policy update along with status and path.
        /// </summary>
        private void AfterStudioSetPasskeyPolicyDefaultImplementation(IStudioSetPasskeyPolicyApiResponse apiResponseLocalVar, StaffPasskeyPolicyRequest staffPasskeyPolicyRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Keeps the same parameter shape as the public method.
        /// </summary>
        private void OnErrorStudioSetPasskeyPolicyDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, StaffPasskeyPolicyRequest staffPasskeyPolicyRequest)
        {
            // Logs at Error with the exception attached.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioSetPasswordApiResponse> StudioSetPasswordAsync(global::Talrara.Generated.Model.ResetPasswordRequest resetPasswordRequest, CancellationToken cancellationToken = default)
        {
            // The staff password call follows the same request pipeline as the account password
            // call, but with no path parameter.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // A null reset request throws before any token is requested.
                ValidateStudioSetPassword(resetPasswordRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // "/studio/auth/password" is joined to the base path.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/auth/password" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/auth/password";

                    // The reset request is serialized with the shared JSON options.
                    httpRequestMessageLocalVar.Content = (resetPasswordRequest as object) is FileParameter fileParameterLocalVar
                        ? new StreamContent(fileParameterLocalVar.Content)
                        : new StringContent(JsonSerializer.Serialize(resetPasswordRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // Authorized with the same staff key as the admin operations in this file.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST, unlike the PUT used for the account password.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response type exposes NoContent and a Problem default, so a success
                        // may carry no body to deserialize.
                        StudioApi.StudioSetPasswordApiResponse apiResponseLocalVar = new StudioApi.StudioSetPasswordApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/auth/password", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioSetPasswordDefaultImplementation(apiResponseLocalVar, resetPasswordRequest);

                        // Subscribers receive the response after the completion log entry.
                        Events.ExecuteOnStudioSetPassword(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The error hook gets the reset request object as well.
                OnErrorStudioSetPasswordDefaultImplementation(e, "/studio/auth/password", uriBuilderLocalVar.Path, resetPasswordRequest);
                Events.ExecuteOnErrorStudioSetPassword(e);
                throw;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioSetPasswordApiResponse?> StudioSetPasswordOrDefaultAsync(global::Talrara.Generated.Model.ResetPasswordRequest resetPasswordRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards the reset request and the token unchanged.
                return await StudioSetPasswordAsync(resetPasswordRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Null is returned on any exception, so a failed password change cannot be told
                // apart from a cancelled one.
                return null;
            }
        }

        /// <summary>
        /// The only client-side check for the password reset.
        /// </summary>
        private void ValidateStudioSetPassword(ResetPasswordRequest resetPasswordRequest)
        {
            if (resetPasswordRequest == null)
                throw new ArgumentNullException(nameof(resetPasswordRequest));
        }

        /// <summary>
        /// The request body, with its password, is available to the hook but is not logged by
        /// default.
        /// </summary>
        private void AfterStudioSetPasswordDefaultImplementation(IStudioSetPasswordApiResponse apiResponseLocalVar, ResetPasswordRequest resetPasswordRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The fixed message keeps request contents out of the error log.
        /// </summary>
        private void OnErrorStudioSetPasswordDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ResetPasswordRequest resetPasswordRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioListOrgClosuresApiResponse?> StudioListOrgClosuresOrDefaultAsync(Talrara.Generated.Client.Option<string?> status = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Delegates to the typed closures call and returns its response unchanged.
                return await StudioListOrgClosuresAsync(status, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception from the closures call becomes null.
                return null;
            }
        }

        /// <summary>
        /// This check takes an Option of a non-nullable string, while the hooks and the public
        /// wrapper use the nullable form.
        /// </summary>
        private void ValidateStudioListOrgClosures(Option<string> status)
        {
            // It throws only when the option is set and holds null. An unset option passes, and so
            // does any set non-null string.
            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status));
        }

        /// <summary>
        /// Logs timing, status and path for the closures listing.
        /// </summary>
        private void AfterStudioListOrgClosuresDefaultImplementation(IStudioListOrgClosuresApiResponse apiResponseLocalVar, Option<string?> status)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the status option alongside the exception and both paths.
        /// </summary>
        private void OnErrorStudioListOrgClosuresDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string?> status)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioStaffWorkspaceApiResponse?> StudioStaffWorkspaceOrDefaultAsync(Guid staffId, global::Talrara.Generated.Model.StaffWorkspaceRequest staffWorkspaceRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards the staff id and the workspace request to the typed call.
                return await StudioStaffWorkspaceAsync(staffId, staffWorkspaceRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null workspace request ends here as null rather than as an exception.
                return null;
            }
        }

        /// <summary>
        /// Only the body is checked; staffId is a Guid value and cannot be null.
        /// </summary>
        private void ValidateStudioStaffWorkspace(StaffWorkspaceRequest staffWorkspaceRequest)
        {
            // Throws ArgumentNullException naming the workspace request parameter.
            if (staffWorkspaceRequest == null)
                throw new ArgumentNullException(nameof(staffWorkspaceRequest));
        }

        /// <summary>
        /// Takes the staff id and the request for custom handlers; the default implementation logs
        /// only the response timing.
        /// </summary>
        private void AfterStudioStaffWorkspaceDefaultImplementation(IStudioStaffWorkspaceApiResponse apiResponseLocalVar, Guid staffId, StaffWorkspaceRequest staffWorkspaceRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Takes the same arguments as the public call for a custom error handler.
        /// </summary>
        private void OnErrorStudioStaffWorkspaceDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid staffId, StaffWorkspaceRequest staffWorkspaceRequest)
        {
            // Logs at Error with the exception and the fixed message used everywhere in this file.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

    }
}
