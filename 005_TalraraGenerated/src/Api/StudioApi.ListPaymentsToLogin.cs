/*
 * Sends authenticated GET requests to the studio list endpoints and wraps each reply in a typed
 * response object. The endpoints are payments, renewals, staff, one staff member's sessions and
 * support grants. Each Async method first validates its inputs where a validator exists, then
 * builds the URI from the HttpClient base address, a fixed path and any optional query values. It
 * attaches a staff API key token and Accept headers, sends the request, logs the elapsed time,
 * raises the success event and starts a rate limit on the token after a 429. On any exception it
 * logs, raises the matching error event and rethrows, while each OrDefault wrapper turns that
 * failure into a null result.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi, IApi
    {
        /// <summary>
        /// List payments
        /// </summary>
        /// <param name="method"></param>
        /// <param name="orgId"></param>
        /// <param name="since"></param>
        /// <param name="until"></param>
        /// <param name="limit"></param>
        /// <param name="after"></param>
        /// <param name="format"></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioListPaymentsApiResponse</returns>
        public async Task<IStudioListPaymentsApiResponse> StudioListPaymentsAsync(Option<string> method = default, Option<Guid> orgId = default, Option<DateTimeOffset> since = default, Option<DateTimeOffset> until = default, Option<int> limit = default, Option<string> after = default, Option<string> format = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can pass its Path to the error hook; if
            // validation throws first, that Path is still the builder's default value rather than
            // the endpoint path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Runs before any request object exists, so an invalid argument makes no network
                // call: it goes straight to the catch, where it is logged, the error event fires,
                // and it is rethrown.
                ValidateStudioListPayments(method, after, format);
                // The request message is disposed when this block exits, which is after the
                // response wrapper has been built and returned.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are copied from BaseAddress, so any query or
                    // fragment on the base address is dropped. A null BaseAddress throws here and
                    // takes the same catch path as any other failure.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/payments" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/payments";
                    // Starts from an empty name-value collection whose ToString emits URL-encoded
                    // name=value pairs joined by "&". Parameters whose Option is unset are
                    // skipped, so only values the caller supplied reach the query, and with none
                    // set the query is empty.
                    var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    // Each set value is converted by ClientUtils.ParameterToString with format
                    // "o", which is the .NET round-trip specifier and is relevant to the since and
                    // until DateTimeOffset values.
                    if (method.IsSet)
                        parseQueryStringLocalVar["method"] = Talrara.Generated.Client.ClientUtils.ParameterToString(method.Value, "o");
                    if (orgId.IsSet)
                        parseQueryStringLocalVar["orgId"] = Talrara.Generated.Client.ClientUtils.ParameterToString(orgId.Value, "o");
                    if (since.IsSet)
                        parseQueryStringLocalVar["since"] = Talrara.Generated.Client.ClientUtils.ParameterToString(since.Value, "o");
                    if (until.IsSet)
                        parseQueryStringLocalVar["until"] = Talrara.Generated.Client.ClientUtils.ParameterToString(until.Value, "o");
                    if (limit.IsSet)
                        parseQueryStringLocalVar["limit"] = Talrara.Generated.Client.ClientUtils.ParameterToString(limit.Value, "o");
                    if (after.IsSet)
                        parseQueryStringLocalVar["after"] = Talrara.Generated.Client.ClientUtils.ParameterToString(after.Value, "o");
                    if (format.IsSet)
                        parseQueryStringLocalVar["format"] = Talrara.Generated.Client.ClientUtils.ParameterToString(format.Value, "o");
                    // Must be assigned before RequestUri is taken from the builder below, because
                    // Uri reflects the builder's state at the moment it is read.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // Tokens used by this request are collected so that a 429 reply can put each
                    // of them into rate-limit state; this method adds exactly one, the API key
                    // token.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The key is fetched on every call under the staff token header name and then
                    // written into this request's headers; an exception or cancellation during the
                    // fetch lands in the catch below.
                    var apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

#pragma warning disable CS0618 // use of obsolete method
                    foreach (var mediaTypeHeaderValuesLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json", "text/csv", "application/problem+json"}))
#pragma warning restore CS0618 // use of obsolete method
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeHeaderValuesLocalVar);

                    // Every endpoint in this class is a GET with no request body.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    // Taken in UTC just before sending; the response object pairs it with its own
                    // DownloadedAt, and the After hook logs the difference in seconds.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // The response is disposed when this block exits, after the wrapper has been
                    // built; the same cancellationToken governs both the send and the body read.
                    using (
                        HttpResponseMessage httpResponseMessageLocalVar = await HttpClient
                            .SendAsync(
                                httpRequestMessageLocalVar,
                                cancellationToken
                            ).ConfigureAwait(false)
                    )
                    {
                        var contentStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // Reads the whole body into a string while the response is still alive and
                        // hands it to the wrapper, which parses it with the shared
                        // _jsonSerializerOptions.
                        string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The wrapper gets the path template rather than the expanded path,
                        // together with the request time, the logger and the serializer options.
                        var apiResponseLocalVar = new StudioListPaymentsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/studio/payments", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the success event. If it or an event handler throws,
                        // control jumps to the catch, so the error event fires for a reply that
                        // did arrive and the rate-limit step below is skipped.
                        AfterStudioListPaymentsDefaultImplementation(apiResponseLocalVar, method, orgId, since, until, limit, after, format);

                        Events.ExecuteOnStudioListPayments(apiResponseLocalVar);

                        // On HTTP 429 every token used for this request is told to begin its rate
                        // limit. The response is still returned normally rather than thrown, so
                        // callers have to check StatusCode themselves.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorStudioListPaymentsDefaultImplementation(e, "/studio/payments", uriBuilderLocalVar.Path, method, orgId, since, until, limit, after, format);
                Events.ExecuteOnErrorStudioListPayments(e);
                // A bare throw keeps the original stack trace; logging and the error event have
                // already run by this point.
                throw;
            }
        }

        /// <summary>
        /// Writes one information line for each completed renewals call: elapsed seconds
        /// left-aligned in a nine-character column, then the status code, then the response path.
        /// For example, a DownloadedAt 0.25 s after RequestedAt logs "0.25" padded with spaces to
        /// nine characters before the first separator.
        /// </summary>
        private void AfterStudioListRenewalsDefaultImplementation(IStudioListRenewalsApiResponse apiResponseLocalVar, Option<int> within)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception at error level under the ApiRequestFailed event id with a fixed
        /// message; the calling method rethrows afterwards.
        /// </summary>
        private void OnErrorStudioListRenewalsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<int> within)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List renewal intents in a time window
        /// </summary>
        /// <param name="within"></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioListRenewalsApiResponse</returns>
        public async Task<IStudioListRenewalsApiResponse> StudioListRenewalsOrDefaultAsync(Option<int> within = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Turns every exception from StudioListRenewalsAsync into a null result, including
            // argument errors and cancellation. The inner method has already logged the failure
            // and raised its error event, so callers only need to null-check and cannot tell
            // failure causes apart.
            try
            {
                return await StudioListRenewalsAsync(within, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// List renewal intents in a time window
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">A server-side error occurred.</exception>
        /// <param name="within"></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioListRenewalsApiResponse</returns>
        public async Task<IStudioListRenewalsApiResponse> StudioListRenewalsAsync(Option<int> within = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try for the same reason as in the payments call; this endpoint
            // has no validator, so the first failure point is the base address read.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same prefix rule as for payments: a base path "/api/" gives
                    // "/api/studio/renewals".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/renewals" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/renewals";
                    var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    // within is the only query value; if it is unset the query string is empty and
                    // the URI ends at /studio/renewals.
                    if (within.IsSet)
                        parseQueryStringLocalVar["within"] = Talrara.Generated.Client.ClientUtils.ParameterToString(within.Value, "o");
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // Same per-call key fetch as the other endpoints; the token is kept in the
                    // list so a 429 below can rate-limit it.
                    var apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

#pragma warning disable CS0618 // use of obsolete method
                    // Only JSON and problem+json are offered in the Accept header for this
                    // endpoint.
                    foreach (var mediaTypeHeaderValuesLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json", "application/problem+json"}))
#pragma warning restore CS0618 // use of obsolete method
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeHeaderValuesLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    // Request time for the elapsed-seconds figure logged by
                    // AfterStudioListRenewalsDefaultImplementation.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (
                        HttpResponseMessage httpResponseMessageLocalVar = await HttpClient
                            .SendAsync(
                                httpRequestMessageLocalVar,
                                cancellationToken
                            ).ConfigureAwait(false)
                    )
                    {
                        var contentStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The renewals wrapper receives the unexpanded path template and the body
                        // string read while the response was still open.
                        var apiResponseLocalVar = new StudioListRenewalsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/studio/renewals", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging, then the event, then the 429 check; an exception from either of
                        // the first two skips the rate-limit step and goes to the catch.
                        AfterStudioListRenewalsDefaultImplementation(apiResponseLocalVar, within);

                        Events.ExecuteOnStudioListRenewals(apiResponseLocalVar);

                        // A 429 marks the token as rate limited but still returns the response
                        // instead of throwing.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Error hook, then error event, then rethrow: the same order every endpoint in
                // this class uses.
                OnErrorStudioListRenewalsDefaultImplementation(e, "/studio/renewals", uriBuilderLocalVar.Path, within);
                Events.ExecuteOnErrorStudioListRenewals(e);
                throw;
            }
        }

        /// <summary>
        /// Writes one information line for each completed staff-list call, with elapsed seconds,
        /// status code and path in the same column layout as the other endpoints.
        /// </summary>
        private void AfterStudioListStaffDefaultImplementation(IStudioListStaffApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception at error level with the shared fixed message before the caller
        /// rethrows.
        /// </summary>
        private void OnErrorStudioListStaffDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List Studio staff
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioListStaffApiResponse</returns>
        public async Task<IStudioListStaffApiResponse> StudioListStaffOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Returns null for any exception thrown by StudioListStaffAsync, including
            // cancellation, after the inner method has logged it and raised its error event.
            try
            {
                return await StudioListStaffAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// List Studio staff
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioListStaffApiResponse</returns>
        public async Task<IStudioListStaffApiResponse> StudioListStaffAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared before the try so the error hook can read its Path even when the failure
            // comes before the path is set.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // No query string is built for this endpoint, so the URI carries only the base
                    // scheme, host, port and this path.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/staff" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/staff";

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The token is fetched per call and added to the list, so a 429 reply can
                    // start its rate limit.
                    var apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

#pragma warning disable CS0618 // use of obsolete method
                    foreach (var mediaTypeHeaderValuesLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json", "application/problem+json"}))
#pragma warning restore CS0618 // use of obsolete method
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeHeaderValuesLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    // Request time for the logged elapsed-seconds value.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (
                        HttpResponseMessage httpResponseMessageLocalVar = await HttpClient
                            .SendAsync(
                                httpRequestMessageLocalVar,
                                cancellationToken
                            ).ConfigureAwait(false)
                    )
                    {
                        var contentStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The body was fully read on the line above, so the wrapper does not
                        // depend on the response stream once it is disposed.
                        var apiResponseLocalVar = new StudioListStaffApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/studio/staff", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioListStaffDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnStudioListStaff(apiResponseLocalVar);

                        // On 429 the token's rate limit begins; callers still receive the response
                        // object and must check StatusCode.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorStudioListStaffDefaultImplementation(e, "/studio/staff", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioListStaff(e);
                throw;
            }
        }

        /// <summary>
        /// Writes one information line for each completed sessions call; staffId does not appear in
        /// the message, only the path the response reports.
        /// </summary>
        private void AfterStudioListStaffSessionsDefaultImplementation(IStudioListStaffSessionsApiResponse apiResponseLocalVar, Guid staffId)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the failure at error level with the shared message; the caller then raises the
        /// error event and rethrows.
        /// </summary>
        private void OnErrorStudioListStaffSessionsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid staffId)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List a staff member&#39;s sessions
        /// </summary>
        /// <param name="staffId"></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioListStaffSessionsApiResponse</returns>
        public async Task<IStudioListStaffSessionsApiResponse> StudioListStaffSessionsOrDefaultAsync(Guid staffId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including an HTTP failure or cancellation, becomes a null result
            // after the inner method has logged it.
            try
            {
                return await StudioListStaffSessionsAsync(staffId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// List a staff member&#39;s sessions
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">A server-side error occurred.</exception>
        /// <param name="staffId"></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioListStaffSessionsApiResponse</returns>
        public async Task<IStudioListStaffSessionsApiResponse> StudioListStaffSessionsAsync(Guid staffId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the error hook can report how far path building got.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Builds the path with the literal {staffId} placeholder first, using the same
                    // prefix rule as the other endpoints.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/staff/{staffId}/sessions" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/staff/{staffId}/sessions";
                    // Setting UriBuilder.Path escapes the braces, so the placeholder has to be
                    // searched for as %7BstaffId%7D. The Guid's default hyphenated string is
                    // escaped and substituted, so base "/" gives /studio/staff/<guid>/sessions.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstaffId%7D", Uri.EscapeDataString(staffId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // Same per-call staff token fetch; a failure here reaches the catch after the
                    // path has already been expanded.
                    var apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

#pragma warning disable CS0618 // use of obsolete method
                    foreach (var mediaTypeHeaderValuesLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json", "application/problem+json"}))
#pragma warning restore CS0618 // use of obsolete method
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeHeaderValuesLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (
                        HttpResponseMessage httpResponseMessageLocalVar = await HttpClient
                            .SendAsync(
                                httpRequestMessageLocalVar,
                                cancellationToken
                            ).ConfigureAwait(false)
                    )
                    {
                        var contentStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The wrapper receives the unexpanded template with the literal {staffId},
                        // while the request itself was sent to the expanded path.
                        var apiResponseLocalVar = new StudioListStaffSessionsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/studio/staff/{staffId}/sessions", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioListStaffSessionsDefaultImplementation(apiResponseLocalVar, staffId);

                        Events.ExecuteOnStudioListStaffSessions(apiResponseLocalVar);

                        // On 429 the token begins its rate limit and the response is still
                        // returned.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorStudioListStaffSessionsDefaultImplementation(e, "/studio/staff/{staffId}/sessions", uriBuilderLocalVar.Path, staffId);
                Events.ExecuteOnErrorStudioListStaffSessions(e);
                throw;
            }
        }

        /// <summary>
        /// Rejects a status that the caller explicitly set to null, while an unset Option passes.
        /// orgId needs no check because a Guid cannot be null.
        /// </summary>
        private void ValidateStudioListSupportGrants(Option<string> status)
        {
            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status));
        }

        /// <summary>
        /// Writes one information line for each completed support-grants call: elapsed seconds,
        /// status code and path.
        /// </summary>
        private void AfterStudioListSupportGrantsDefaultImplementation(IStudioListSupportGrantsApiResponse apiResponseLocalVar, Option<string> status, Option<Guid> orgId)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the failure at error level with the shared message before the error event and the
        /// rethrow.
        /// </summary>
        private void OnErrorStudioListSupportGrantsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string> status, Option<Guid> orgId)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List support grants
        /// </summary>
        /// <param name="status"></param>
        /// <param name="orgId"></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioListSupportGrantsApiResponse</returns>
        public async Task<IStudioListSupportGrantsApiResponse> StudioListSupportGrantsOrDefaultAsync(Option<string> status = default, Option<Guid> orgId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Turns every failure of StudioListSupportGrantsAsync, including the
            // ArgumentNullException from validation, into a null result.
            try
            {
                return await StudioListSupportGrantsAsync(status, orgId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// List support grants
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="status"></param>
        /// <param name="orgId"></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioListSupportGrantsApiResponse</returns>
        public async Task<IStudioListSupportGrantsApiResponse> StudioListSupportGrantsAsync(Option<string> status = default, Option<Guid> orgId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try; if the status validation throws, the error hook sees the
            // builder's default Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Runs before any network work, so an explicitly null status is logged, raises the
                // error event and is rethrown without a request being sent.
                ValidateStudioListSupportGrants(status);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same prefix rule as the other endpoints: a base path "/api/" gives
                    // "/api/studio/support-grants".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/support-grants" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/support-grants";
                    // Only set Options are written; with both unset the URI has no query string.
                    var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    if (status.IsSet)
                        parseQueryStringLocalVar["status"] = Talrara.Generated.Client.ClientUtils.ParameterToString(status.Value, "o");
                    if (orgId.IsSet)
                        parseQueryStringLocalVar["orgId"] = Talrara.Generated.Client.ClientUtils.ParameterToString(orgId.Value, "o");
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The per-call token is kept in the list so a 429 below can rate-limit it.
                    var apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

#pragma warning disable CS0618 // use of obsolete method
                    foreach (var mediaTypeHeaderValuesLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json", "application/problem+json"}))
#pragma warning restore CS0618 // use of obsolete method
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeHeaderValuesLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    // Request time that the After hook subtracts from DownloadedAt.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (
                        HttpResponseMessage httpResponseMessageLocalVar = await HttpClient
                            .SendAsync(
                                httpRequestMessageLocalVar,
                                cancellationToken
                            ).ConfigureAwait(false)
                    )
                    {
                        var contentStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The wrapper is built from the fully read body string and the path
                        // template.
                        var apiResponseLocalVar = new StudioListSupportGrantsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/studio/support-grants", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioListSupportGrantsDefaultImplementation(apiResponseLocalVar, status, orgId);

                        Events.ExecuteOnStudioListSupportGrants(apiResponseLocalVar);

                        // On 429 every token used for this request begins its rate limit; the
                        // response is still returned rather than thrown.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorStudioListSupportGrantsDefaultImplementation(e, "/studio/support-grants", uriBuilderLocalVar.Path, status, orgId);
                Events.ExecuteOnErrorStudioListSupportGrants(e);
                throw;
            }
        }

        /// <summary>
        /// Rejects a null login request with ArgumentNullException; this is the only check, so any
        /// non-null request passes whatever its fields contain.
        /// </summary>
        private void ValidateStudioLogin(StaffLoginRequest staffLoginRequest)
        {
            if (staffLoginRequest == null)
                throw new ArgumentNullException(nameof(staffLoginRequest));
        }

        /// <summary>
        /// Writes one information line for each completed login call with elapsed seconds, status
        /// code and path; the request object does not appear in the message.
        /// </summary>
        private void AfterStudioLoginDefaultImplementation(IStudioLoginApiResponse apiResponseLocalVar, StaffLoginRequest staffLoginRequest)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the login failure at error level with the shared fixed message.
        /// </summary>
        private void OnErrorStudioLoginDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, StaffLoginRequest staffLoginRequest)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Log in as a Studio staff member
        /// </summary>
        /// <param name="staffLoginRequest"></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Task of IStudioLoginApiResponse</returns>
        public async Task<IStudioLoginApiResponse> StudioLoginOrDefaultAsync(StaffLoginRequest staffLoginRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception from StudioLoginAsync, including the ArgumentNullException for a null
            // request, becomes a null result, so callers cannot tell a rejected argument from a
            // network failure.
            try
            {
                return await StudioLoginAsync(staffLoginRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
