/*
 * Sends the studio staff HTTP calls (password login, logout, current-user lookup, payment offset
 * and the two passkey login steps) through the shared HttpClient, and wraps each reply in a typed
 * response object. Each *Async method follows one order: check required arguments, build the URI
 * from HttpClient.BaseAddress, attach the body, headers and any staff token, send, read the body
 * as text, log the timing, raise the matching event and return. Logout, current user and offset
 * payment carry the staff token and start its rate limit when the server answers 429; the login
 * calls send no token. Any exception is logged, raised as an error event and rethrown, while the
 * *OrDefault wrappers turn every exception into null.
 */
#pragma warning disable CS0612, CS0618, CS1573, CS8073, SYSLIB0051
#nullable enable

using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Studio login
        /// </summary>
        /// <exception cref="System.ArgumentNullException"><paramref name="staffLoginRequest"/> is required (not null).</exception>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="staffLoginRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioLoginApiResponse"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioLoginApiResponse> StudioLoginAsync(Talrara.Generated.Model.StaffLoginRequest staffLoginRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can report whatever path was built. If
            // validation throws first, the builder still holds its default path.
            var uriBuilderLocalVar = new System.UriBuilder();

            // The single catch covers validation, URI building, sending, reading the body and the
            // event handlers, so an exception from any of them reaches the error logging and error
            // event below.
            try
            {
                // Throws ArgumentNullException for a null request before any network work. Because
                // it runs inside the try, the failure is still logged and raised as an error
                // event.
                ValidateStudioLogin(staffLoginRequest);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Only scheme, host, port and path are copied from BaseAddress, so a query
                    // string or fragment on the base address is not carried into the request URI.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The endpoint is appended to the base path instead of replacing it. A base
                    // path of "/" gives "/studio/auth/login", while "/v1/" is trimmed to "/v1" and
                    // gives "/v1/studio/auth/login", so no double slash appears.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/login" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/login";

                    // The cast to object lets the pattern test run on a model type. A
                    // FileParameter argument is sent as its raw stream; anything else is
                    // serialized to JSON with the shared _jsonSerializerOptions.
                    httpRequestMessageLocalVar.Content = (((object)staffLoginRequest) is FileParameter fileStaffLoginRequest) ? new System.Net.Http.StreamContent(fileStaffLoginRequest.Content) : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(staffLoginRequest, _jsonSerializerOptions));
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // StringContent starts with a text/plain content type; this replaces it with
                    // the selected JSON type. The null checks skip the header when no type is
                    // selected or no content was set.
                    string mediaTypeContentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);
                    if (mediaTypeContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mediaTypeContentTypeLocalVar);

                    // Each selected media type is added to Accept, so the server may answer with a
                    // JSON body or with a problem+json error body.
                    foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    // Taken just before sending. The After* hook subtracts it from the response's
                    // DownloadedAt to log the round-trip time.
                    var requestedAtLocalVar = System.DateTime.UtcNow;
                    // HttpClient.SendAsync does not throw on error status codes, so 4xx and 5xx
                    // replies go on to the response object instead of the catch block.
                    // ConfigureAwait(false) keeps the continuation off any captured
                    // synchronization context.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The body is read into a string while the response message is still
                        // undisposed. The response object gets that text, the endpoint template
                        // and the request time.
                        var apiResponseLocalVar = new StudioLoginApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/auth/login", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the event, so the completion entry is written even
                        // if a handler throws. A throwing handler sends control to the catch
                        // block, which logs it as a failed request and rethrows.
                        AfterStudioLoginDefaultImplementation(apiResponseLocalVar, staffLoginRequest);

                        Events.ExecuteOnStudioLogin(apiResponseLocalVar);

                        // Both the request and the response message are disposed as this return
                        // leaves the two using blocks.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // Receives the unexpanded template and the path actually built. The default
                // implementation logs only the exception and a fixed message.
                OnErrorStudioLoginDefaultImplementation(e, "/studio/auth/login", uriBuilderLocalVar.Path, staffLoginRequest);
                Events.ExecuteOnErrorStudioLogin(e);
                // The bare throw rethrows the original exception with its stack trace intact,
                // after logging and after the error event.
                throw;
            }
        }

        /// <summary>
        /// Writes one completion line: elapsed seconds left-aligned in nine characters, then the
        /// status code and the response's Path, separated by " | ". For example, a reply taking
        /// 0.25 seconds with status 200 starts with "0.25" padded by five spaces, then " | OK | ".
        /// </summary>
        private void AfterStudioLogoutDefaultImplementation(IStudioLogoutApiResponse apiResponseLocalVar)
        {
            // The elapsed time is DownloadedAt minus the RequestedAt captured before sending, so
            // it includes the send and the time to read the body.
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the template and the built path but writes neither. It logs the exception under
        /// the failed-request event with a fixed message.
        /// </summary>
        private void OnErrorStudioLogoutDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Studio logout
        /// </summary>
        /// <remarks>
        /// This will block the authenticated user as long as the server returns StatusCode 429 (TooManyRequests).
        /// </remarks>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioLogoutApiResponse?"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioLogoutApiResponse?> StudioLogoutOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to StudioLogoutAsync, which has already logged the failure and raised its
            // error event before the exception arrives here.
            try
            {
                return await StudioLogoutAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Every exception type becomes null, including cancellation and a failure to get
                // the staff token, so null does not tell the caller why the call failed. A
                // non-success HTTP status normally still comes back as a response object.
                return null;
            }
        }

        /// <summary>
        /// Studio logout
        /// </summary>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioLogoutApiResponse"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioLogoutApiResponse> StudioLogoutAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same path rule as login: a base path of "/v1/" gives
                    // "/v1/studio/auth/logout". This POST carries no content, so no Content-Type
                    // is set.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/logout" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/logout";

                    // Records each token attached to this request, so that a 429 reply starts the
                    // rate limit on exactly those tokens.
                    var tokenBaseLocalVars = new List<TokenBase>();

                    // Fetches the key registered under the staff token header name. The same
                    // cancellation token as the send cancels this wait, and a failure here is
                    // caught, logged and rethrown like a send failure.
                    var apiKeyTokenStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenStaffToken);
                    // The token writes itself into the request headers. It was added to the list
                    // first, so it is tracked for the rate-limit step below.
                    apiKeyTokenStaffToken.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    // Only problem+json is offered here, unlike the other calls, which also accept
                    // application/json.
                    foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(["application/problem+json"]))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    var requestedAtLocalVar = System.DateTime.UtcNow;
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The raw body is read before the response is wrapped, so even an empty or
                        // error body reaches the response object as text.
                        StudioLogoutApiResponse apiResponseLocalVar = new StudioLogoutApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/auth/logout", requestedAtLocalVar, _jsonSerializerOptions);

                        // Completion is logged before the event handlers run and before the 429
                        // check.
                        AfterStudioLogoutDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnStudioLogout(apiResponseLocalVar);

                        // Checked after the events have run, so handlers see a 429 response before
                        // the rate limit starts. The 429 response is returned to the caller, not
                        // thrown.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            // BeginRateLimit is called on each token that went into this request;
                            // what it then blocks is decided inside TokenBase.
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // Logout has no arguments, so only the template and the built path reach the error
                // hook.
                OnErrorStudioLogoutDefaultImplementation(e, "/studio/auth/logout", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioLogout(e);
                throw;
            }
        }

        /// <summary>
        /// Same completion line as the other After* hooks: elapsed seconds padded to nine
        /// characters, then the status code and the path.
        /// </summary>
        private void AfterStudioMeDefaultImplementation(IStudioMeApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception with the fixed message; the template and path parameters are not
        /// written.
        /// </summary>
        private void OnErrorStudioMeDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Current user
        /// </summary>
        /// <remarks>
        /// This will block the authenticated user as long as the server returns StatusCode 429 (TooManyRequests).
        /// </remarks>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioMeApiResponse?"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioMeApiResponse?> StudioMeOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to StudioMeAsync, which has already logged the failure and raised its
            // error event.
            try
            {
                return await StudioMeAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Any failure, including cancellation or a failed token lookup, becomes null
                // instead of an exception.
                return null;
            }
        }

        /// <summary>
        /// Current user
        /// </summary>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioMeApiResponse"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioMeApiResponse> StudioMeAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base path of "/" gives "/studio/me"; a base path of "/v1/" gives
                    // "/v1/studio/me".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/me" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/me";

                    var tokenBaseLocalVars = new List<TokenBase>();

                    // Uses the same staff token header name as logout and offset payment, and the
                    // token is tracked in the list before it is written into the headers.
                    var apiKeyTokenStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenStaffToken);
                    apiKeyTokenStaffToken.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;


                    // Accepts both a JSON body and a problem+json error body.
                    foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    // A GET with no content, so the Content-Type step used by the POST calls is
                    // absent.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    var requestedAtLocalVar = System.DateTime.UtcNow;
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The body is read before the response is wrapped; the fixed path
                        // "/studio/me" is passed along with it.
                        StudioMeApiResponse apiResponseLocalVar = new StudioMeApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/me", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioMeDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnStudioMe(apiResponseLocalVar);

                        // As in logout, a 429 starts the rate limit on the tokens used here after
                        // the events have run, and the response is still returned.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                OnErrorStudioMeDefaultImplementation(e, "/studio/me", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioMe(e);
                // Rethrows after logging and the error event, so the *OrDefault wrapper above can
                // turn it into null.
                throw;
            }
        }

        /// <summary>
        /// Guards the two reference arguments. paymentId is a Guid value type and needs no null
        /// check, and an empty idempotency key passes this check.
        /// </summary>
        private void ValidateStudioOffsetPayment(string idempotencyKey, Talrara.Generated.Model.StudioPaymentOffsetRequest studioPaymentOffsetRequest)
        {
            // The key is checked first, so when both arguments are null the exception names
            // idempotencyKey.
            if (idempotencyKey == null)
                throw new System.ArgumentNullException(nameof(idempotencyKey));

            if (studioPaymentOffsetRequest == null)
                throw new System.ArgumentNullException(nameof(studioPaymentOffsetRequest));
        }

        /// <summary>
        /// Same completion line as the other hooks. The payment id, key and body are received but
        /// not written, so none of them appear in this log line.
        /// </summary>
        private void AfterStudioOffsetPaymentDefaultImplementation(IStudioOffsetPaymentApiResponse apiResponseLocalVar, System.Guid paymentId, string idempotencyKey, Talrara.Generated.Model.StudioPaymentOffsetRequest studioPaymentOffsetRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the payment id, key and body too, but logs only the exception with the fixed
        /// message.
        /// </summary>
        private void OnErrorStudioOffsetPaymentDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid paymentId, string idempotencyKey, Talrara.Generated.Model.StudioPaymentOffsetRequest studioPaymentOffsetRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Staff offset payment
        /// </summary>
        /// <remarks>
        /// This will block the authenticated user as long as the server returns StatusCode 429 (TooManyRequests).
        /// </remarks>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="paymentId">Unique identifier for the payment resource</param>
        /// <param name="idempotencyKey">Client-supplied unique key (string or UUID v4) that scopes write operations for safe retry control.</param>
        /// <param name="studioPaymentOffsetRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioOffsetPaymentApiResponse?"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioOffsetPaymentApiResponse?> StudioOffsetPaymentOrDefaultAsync(System.Guid paymentId, string idempotencyKey, Talrara.Generated.Model.StudioPaymentOffsetRequest studioPaymentOffsetRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to StudioOffsetPaymentAsync. An ArgumentNullException from validation is
            // also caught and becomes null here.
            try
            {
                return await StudioOffsetPaymentAsync(paymentId, idempotencyKey, studioPaymentOffsetRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Any exception becomes null, so the caller cannot tell a missing argument from a
                // network failure or cancellation.
                return null;
            }
        }

        /// <summary>
        /// Staff offset payment
        /// </summary>
        /// <exception cref="System.ArgumentNullException"><paramref name="idempotencyKey"/> is required (not null).</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="studioPaymentOffsetRequest"/> is required (not null).</exception>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="paymentId">Unique identifier for the payment resource</param>
        /// <param name="idempotencyKey">Client-supplied unique key (string or UUID v4) that scopes write operations for safe retry control.</param>
        /// <param name="studioPaymentOffsetRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioOffsetPaymentApiResponse"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioOffsetPaymentApiResponse> StudioOffsetPaymentAsync(System.Guid paymentId, string idempotencyKey, Talrara.Generated.Model.StudioPaymentOffsetRequest studioPaymentOffsetRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Runs inside the try, so a null key or body is logged and raised as an error
                // event before the ArgumentNullException is rethrown.
                ValidateStudioOffsetPayment(idempotencyKey, studioPaymentOffsetRequest);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template keeps its braces at this point. For example, a base path of "/"
                    // gives "/studio/payments/{paymentId}/offset" before substitution.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/payments/{paymentId}/offset" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/payments/{paymentId}/offset";
                    // The UriBuilder.Path setter escapes the braces to %7B and %7D, so the
                    // placeholder is searched for in that escaped form. A Guid formats as 36 hex
                    // digits and hyphens, which EscapeDataString leaves unchanged.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpaymentId%7D", System.Uri.EscapeDataString(paymentId.ToString()));

                    // Same body rule as the login calls: a FileParameter goes as its stream,
                    // anything else as JSON.
                    httpRequestMessageLocalVar.Content = (((object)studioPaymentOffsetRequest) is FileParameter fileStudioPaymentOffsetRequest) ? new System.Net.Http.StreamContent(fileStudioPaymentOffsetRequest.Content) : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(studioPaymentOffsetRequest, _jsonSerializerOptions));
                    // Puts Idempotency-Key on the content headers when ClientUtils classes it as a
                    // content header, otherwise on the request headers. HttpRequestHeaders.Add
                    // throws for a header that belongs to the content collection, so the choice
                    // matters.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    var tokenBaseLocalVars = new List<TokenBase>();

                    // The staff token is fetched after the body and idempotency header are in
                    // place, and it joins the list used by the 429 step.
                    var apiKeyTokenStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenStaffToken);
                    apiKeyTokenStaffToken.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The JSON Content-Type replaces StringContent's default and is skipped when
                    // no type is selected.
                    string mediaTypeContentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);
                    if (mediaTypeContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mediaTypeContentTypeLocalVar);

                    foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    var requestedAtLocalVar = System.DateTime.UtcNow;
                    // Sent as a POST carrying the JSON body, the idempotency header, the staff
                    // token and the Accept list.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The template with {paymentId} unexpanded is passed, not the built path,
                        // so the payment id is not part of the path the response is given.
                        StudioOffsetPaymentApiResponse apiResponseLocalVar = new StudioOffsetPaymentApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/payments/{paymentId}/offset", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioOffsetPaymentDefaultImplementation(apiResponseLocalVar, paymentId, idempotencyKey, studioPaymentOffsetRequest);

                        Events.ExecuteOnStudioOffsetPayment(apiResponseLocalVar);

                        // A 429 starts the rate limit on the staff token used, after the events
                        // have run, and the response is still returned.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // The error hook gets both the template and the expanded path. If validation
                // failed, the path was never built and the builder still holds its default.
                OnErrorStudioOffsetPaymentDefaultImplementation(e, "/studio/payments/{paymentId}/offset", uriBuilderLocalVar.Path, paymentId, idempotencyKey, studioPaymentOffsetRequest);
                Events.ExecuteOnErrorStudioOffsetPayment(e);
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected; the request's contents are not inspected before sending.
        /// </summary>
        private void ValidateStudioPasskeyLogin(Talrara.Generated.Model.StaffPasskeyLoginRequest staffPasskeyLoginRequest)
        {
            if (staffPasskeyLoginRequest == null)
                throw new System.ArgumentNullException(nameof(staffPasskeyLoginRequest));
        }

        /// <summary>
        /// Same completion line as the other hooks. The passkey request is received but not written
        /// to the log.
        /// </summary>
        private void AfterStudioPasskeyLoginDefaultImplementation(IStudioPasskeyLoginApiResponse apiResponseLocalVar, Talrara.Generated.Model.StaffPasskeyLoginRequest staffPasskeyLoginRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception and the fixed message; the request, template and path are not
        /// written.
        /// </summary>
        private void OnErrorStudioPasskeyLoginDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Talrara.Generated.Model.StaffPasskeyLoginRequest staffPasskeyLoginRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Complete studio passkey authentication
        /// </summary>
        /// <remarks>
        /// Verifies the WebAuthn assertion and returns a short-lived staff access token.
        /// </remarks>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="staffPasskeyLoginRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioPasskeyLoginApiResponse?"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioPasskeyLoginApiResponse?> StudioPasskeyLoginOrDefaultAsync(Talrara.Generated.Model.StaffPasskeyLoginRequest staffPasskeyLoginRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to StudioPasskeyLoginAsync and turns every exception, including a null
            // request or cancellation, into null.
            try
            {
                return await StudioPasskeyLoginAsync(staffPasskeyLoginRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Complete studio passkey authentication
        /// </summary>
        /// <remarks>
        /// Verifies the WebAuthn assertion and returns a short-lived staff access token.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException"><paramref name="staffPasskeyLoginRequest"/> is required (not null).</exception>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="staffPasskeyLoginRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioPasskeyLoginApiResponse"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioPasskeyLoginApiResponse> StudioPasskeyLoginAsync(Talrara.Generated.Model.StaffPasskeyLoginRequest staffPasskeyLoginRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // A null request throws ArgumentNullException inside the try, so it is logged and
                // raised as an error event before being rethrown.
                ValidateStudioPasskeyLogin(staffPasskeyLoginRequest);

                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base path of "/v1/" gives "/v1/studio/auth/passkey"; a base path of "/"
                    // gives "/studio/auth/passkey".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/passkey" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/passkey";

                    // Same body rule: a FileParameter goes as its raw stream, anything else as
                    // JSON with the shared options.
                    httpRequestMessageLocalVar.Content = (((object)staffPasskeyLoginRequest) is FileParameter fileStaffPasskeyLoginRequest) ? new System.Net.Http.StreamContent(fileStaffPasskeyLoginRequest.Content) : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(staffPasskeyLoginRequest, _jsonSerializerOptions));
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Replaces StringContent's text/plain default with the selected JSON type when
                    // both the type and the content exist.
                    string mediaTypeContentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);
                    if (mediaTypeContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mediaTypeContentTypeLocalVar);

                    foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    var requestedAtLocalVar = System.DateTime.UtcNow;
                    // No staff token is attached to this request, so, as with password login,
                    // there is no token list and no 429 rate-limit step.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The raw body and request time are handed to the response object before
                        // the response message is disposed.
                        var apiResponseLocalVar = new StudioPasskeyLoginApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/auth/passkey", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioPasskeyLoginDefaultImplementation(apiResponseLocalVar, staffPasskeyLoginRequest);

                        Events.ExecuteOnStudioPasskeyLogin(apiResponseLocalVar);

                        // Returned whatever the status code; a rejected passkey comes back as a
                        // response, not as an exception.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // The error hook gets the template, the built path and the request, and logs only
                // the exception.
                OnErrorStudioPasskeyLoginDefaultImplementation(e, "/studio/auth/passkey", uriBuilderLocalVar.Path, staffPasskeyLoginRequest);
                Events.ExecuteOnErrorStudioPasskeyLogin(e);
                throw;
            }
        }

        /// <summary>
        /// Guards the single argument of the first passkey step; only null is rejected.
        /// </summary>
        private void ValidateStudioPasskeyLoginBegin(Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest)
        {
            if (staffMfaTokenRequest == null)
                throw new System.ArgumentNullException(nameof(staffMfaTokenRequest));
        }

        /// <summary>
        /// Same completion line as the other hooks. The request is received but not written to the
        /// log.
        /// </summary>
        private void AfterStudioPasskeyLoginBeginDefaultImplementation(IStudioPasskeyLoginBeginApiResponse apiResponseLocalVar, Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception and the fixed message.
        /// </summary>
        private void OnErrorStudioPasskeyLoginBeginDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Begin studio passkey authentication
        /// </summary>
        /// <remarks>
        /// Verifies MFA setup and returns WebAuthn assertion options.
        /// </remarks>
        /// <exception cref="TalraraClientException">Thrown when fails to make API call.</exception>
        /// <param name="staffMfaTokenRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" />&lt;<see cref="IStudioPasskeyLoginBeginApiResponse?"/>&gt;</returns>
        public async System.Threading.Tasks.Task<IStudioPasskeyLoginBeginApiResponse?> StudioPasskeyLoginBeginOrDefaultAsync(Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to StudioPasskeyLoginBeginAsync, which logs the failure before the
            // exception reaches this wrapper.
            try
            {
                return await StudioPasskeyLoginBeginAsync(staffMfaTokenRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Any exception becomes null, so a caller starting the passkey flow gets no reason
                // for the failure.
                return null;
            }
        }
    }
}
