/*
 * Calls the studio HTTP endpoints that revoke a staff session, revoke a support grant and send
 * credential links to accounts or staff, and wraps the account password call so that it returns
 * null on failure. Each sending method runs in the same order: validate the arguments, build the
 * URI from HttpClient.BaseAddress and a path template, attach a JSON body, add the staff API key
 * header and send. The body text is then wrapped in a typed response, which is logged, passed to
 * Events and, on a 429, used to start rate limiting on the tokens involved. Any exception on that
 * path is logged, reported through Events and rethrown, while the OrDefault wrappers catch it and
 * return null. All methods share the class's HttpClient, ApiKeyProvider, Logger, Events and
 * _jsonSerializerOptions.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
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
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Revoke staff session
        /// </summary>
        /// <param name="staffId"></param>
        /// <param name="sessionId"></param>
        /// <param name="studioReason">  (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <exception cref="OperationCanceledException">Thrown when the request is cancelled.</exception>
        /// <exception cref="HttpRequestException">Thrown when the requests fails.</exception>
        /// <exception cref="JsonException">Thrown when the json deserialization fails.</exception>
        /// <exception cref="ApiException">Thrown when the client can't connect to the endpoint.</exception>
        /// <returns></returns>
        public async Task<IStudioRevokeStaffSessionApiResponse> StudioRevokeStaffSessionAsync(Guid staffId, Guid sessionId, Option<StudioReason> studioReason = default, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can pass the path built so far to the
            // error hook. If the failure comes before the path is assigned, the hook gets the
            // builder's initial path, not the endpoint's.
            var uriBuilder_ = new UriBuilder();

            try
            {
                // Validation runs inside the try, so a rejected argument is logged and raised
                // through the error event before it reaches the caller, the same as a transport
                // failure.
                ValidateStudioRevokeStaffSession(studioReason);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // HttpClient.BaseAddress must be set, since a null base address throws here
                    // and takes the error path. Only host, port, scheme and path are copied, so a
                    // query string on the base address is not carried into the request URI.
                    uriBuilder_.Host = HttpClient.BaseAddress.Host;
                    uriBuilder_.Port = HttpClient.BaseAddress.Port;
                    uriBuilder_.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilder_.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/staff/{staffId}/sessions/{sessionId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/staff/{staffId}/sessions/{sessionId}";
                    // Setting UriBuilder.Path escapes the braces, so the placeholder is searched
                    // for as %7BstaffId%7D rather than {staffId}. A Guid prints as hyphenated hex,
                    // which EscapeDataString leaves unchanged.
                    uriBuilder_.Path = uriBuilder_.Path.Replace("%7BstaffId%7D", Uri.EscapeDataString(staffId.ToString()));
                    // The two replacements target different placeholders, so swapping their order
                    // gives the same path.
                    uriBuilder_.Path = uriBuilder_.Path.Replace("%7BsessionId%7D", Uri.EscapeDataString(sessionId.ToString()));

                    // A body is attached only when the caller set studioReason, so an unset option
                    // sends a DELETE with no content. A FileParameter value is streamed as is, and
                    // any other value is serialized to JSON with the shared serializer options.
                    if (studioReason.IsSet)
                        httpRequestMessageLocalVar.Content = ((studioReason.Value as object) is FileParameter fileParameter) ? (HttpContent)new StreamContent(fileParameter.Content) : new StringContent(JsonSerializer.Serialize(studioReason.Value, _jsonSerializerOptions));
                    // Holds every token applied to this request, so a 429 reply can start rate
                    // limiting on each of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The staff API key is looked up on every call with the caller's cancellation
                    // token, then written into the request headers.
                    ApiKeyToken apiKeyTokenLocalVar0 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar0);
                    apiKeyTokenLocalVar0.UseInHeader(httpRequestMessageLocalVar);


                    // The URI is read from the builder only after both placeholders have been
                    // substituted.
                    httpRequestMessageLocalVar.RequestUri = uriBuilder_.Uri;

                    // StringContent starts with a text/plain media type, and this replaces it with
                    // the selected JSON type. The null check on Content skips the header when no
                    // body was attached.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // This endpoint advertises only problem+json replies, while the other
                    // operations in this class also accept application/json.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] {  "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                    // Captured in UTC just before sending and handed to the response object, so
                    // the completion log can report elapsed seconds.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The body is read as text while the response is still open, then passed
                        // on with the path template, request time and serializer options. This
                        // method checks no status code before building the response object.
                        StudioRevokeStaffSessionApiResponse apiResponseLocalVar = new StudioRevokeStaffSessionApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/studio/staff/{staffId}/sessions/{sessionId}", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before Events. If the Events call throws, the catch below
                        // also logs a failure for a request whose completion entry was already
                        // written.
                        AfterStudioRevokeStaffSessionDefaultImplementation(apiResponseLocalVar, staffId, sessionId, studioReason);

                        Events.ExecuteOnStudioRevokeStaffSession(apiResponseLocalVar);

                        // A 429 reply is still returned to the caller, not thrown. The only extra
                        // step is calling BeginRateLimit on each token used for this request.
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
                // Gets the path template and the escaped path built so far, and runs before the
                // error event handlers.
                OnErrorStudioRevokeStaffSessionDefaultImplementation(e, "/studio/staff/{staffId}/sessions/{sessionId}", uriBuilder_.Path, staffId, sessionId, studioReason);
                Events.ExecuteOnErrorStudioRevokeStaffSession(e);
                // A bare throw rethrows the same exception object with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// An unset option passes. Only an option that is set but holds null throws
        /// ArgumentNullException, which the calling method's try block then logs and reports.
        /// </summary>
        private void ValidateStudioRevokeSupportGrant(Option<SupportGrantRevoke> supportGrantRevoke)
        {
            if (supportGrantRevoke.IsSet && supportGrantRevoke.Value == null)
                throw new System.ArgumentNullException(nameof(supportGrantRevoke));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="grantId"></param>
        /// <param name="supportGrantRevoke">  (optional)</param>
        private void AfterStudioRevokeSupportGrantDefaultImplementation(IStudioRevokeSupportGrantApiResponse apiResponseLocalVar, Guid grantId, Option<SupportGrantRevoke> supportGrantRevoke)
        {
            // Logs elapsed seconds left-aligned in a nine-character column, then the status and
            // the response's Path. For example, 0.25 seconds with status 200 gives "0.25" padded
            // to nine characters, then " | OK | " and the path. The grant id and the body are not
            // logged.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="grantId"></param>
        /// <param name="supportGrantRevoke">  (optional)</param>
        private void OnErrorStudioRevokeSupportGrantDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid grantId, Option<SupportGrantRevoke> supportGrantRevoke)
        {
            // The message text is fixed. The template, built path, grant id and body passed in
            // never reach the log, so only the exception and this text are recorded.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IStudioRevokeSupportGrantApiResponse> StudioRevokeSupportGrantOrDefaultAsync(Guid grantId, Option<SupportGrantRevoke> supportGrantRevoke = default, CancellationToken cancellationToken = default)
        {
            // The inner call has already logged the failure and raised the error event before this
            // catch runs.
            try
            {
                return await StudioRevokeSupportGrantAsync(grantId, supportGrantRevoke, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception, including a cancellation, ends here, and default for this
                // interface type is null. Callers must null-check the result before using it.
                return default;
            }
        }

        /// <summary>
        /// Revoke support grant
        /// </summary>
        /// <param name="grantId"></param>
        /// <param name="supportGrantRevoke">  (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <exception cref="OperationCanceledException">Thrown when the request is cancelled.</exception>
        /// <exception cref="HttpRequestException">Thrown when the requests fails.</exception>
        /// <exception cref="JsonException">Thrown when the json deserialization fails.</exception>
        /// <exception cref="ApiException">Thrown when the client can't connect to the endpoint.</exception>
        /// <returns></returns>
        public async Task<IStudioRevokeSupportGrantApiResponse> StudioRevokeSupportGrantAsync(Guid grantId, Option<SupportGrantRevoke> supportGrantRevoke = default, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the same reason as in the staff-session call: the catch
            // passes uriBuilder_.Path to the error hook.
            var uriBuilder_ = new UriBuilder();

            try
            {
                // Runs first, so a set-but-null option fails before any token lookup or network
                // work.
                ValidateStudioRevokeSupportGrant(supportGrantRevoke);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilder_.Host = HttpClient.BaseAddress.Host;
                    uriBuilder_.Port = HttpClient.BaseAddress.Port;
                    uriBuilder_.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilder_.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/support-grants/{grantId}/revoke" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/support-grants/{grantId}/revoke";
                    // The only placeholder in this template, matched in escaped %7B…%7D form
                    // because the Path setter escaped the braces.
                    uriBuilder_.Path = uriBuilder_.Path.Replace("%7BgrantId%7D", Uri.EscapeDataString(grantId.ToString()));

                    // When supportGrantRevoke is unset, this POST goes out with no content, and
                    // the Content-Type step below is skipped.
                    if (supportGrantRevoke.IsSet)
                        httpRequestMessageLocalVar.Content = ((supportGrantRevoke.Value as object) is FileParameter fileParameter) ? (HttpContent)new StreamContent(fileParameter.Content) : new StringContent(JsonSerializer.Serialize(supportGrantRevoke.Value, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Same staff key header as the other studio calls. A failing or cancelled
                    // lookup lands in the catch block, so no request is sent.
                    ApiKeyToken apiKeyTokenLocalVar0 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar0);
                    apiKeyTokenLocalVar0.UseInHeader(httpRequestMessageLocalVar);


                    httpRequestMessageLocalVar.RequestUri = uriBuilder_.Uri;

                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // Both plain JSON and problem+json are passed to ClientUtils, in that order,
                    // and each header value it returns is added to Accept.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST to the /revoke sub-path, carrying the optional body when one was set.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Taken immediately before SendAsync, so the logged duration covers sending
                    // and waiting for the reply.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The grant response is built from the body text, the template path and
                        // the request time, the same way as for the session call.
                        StudioRevokeSupportGrantApiResponse apiResponseLocalVar = new StudioRevokeSupportGrantApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/studio/support-grants/{grantId}/revoke", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logs completion first. Then Events sees the response, and after that the
                        // 429 check runs.
                        AfterStudioRevokeSupportGrantDefaultImplementation(apiResponseLocalVar, grantId, supportGrantRevoke);

                        Events.ExecuteOnStudioRevokeSupportGrant(apiResponseLocalVar);

                        // Rate limiting starts only on an exact 429, and every other status is
                        // returned unchanged.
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
                // Reports the failure with the grant template and whatever path the builder held
                // when the exception was thrown.
                OnErrorStudioRevokeSupportGrantDefaultImplementation(e, "/studio/support-grants/{grantId}/revoke", uriBuilder_.Path, grantId, supportGrantRevoke);
                Events.ExecuteOnErrorStudioRevokeSupportGrant(e);
                throw;
            }
        }

        /// <summary>
        /// The credential link body is required and has no Option wrapper, so null is always
        /// rejected here.
        /// </summary>
        private void ValidateStudioSendCredentialLink(CredentialLinkRequest credentialLinkRequest)
        {
            if (credentialLinkRequest == null)
                throw new ArgumentNullException(nameof(credentialLinkRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="userId"></param>
        /// <param name="credentialLinkRequest"></param>
        private void AfterStudioSendCredentialLinkDefaultImplementation(IStudioSendCredentialLinkApiResponse apiResponseLocalVar, Guid userId, CredentialLinkRequest credentialLinkRequest)
        {
            // Same completion log as the other operations: elapsed seconds padded to nine
            // characters, status and path. The user id is not included.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="userId"></param>
        /// <param name="credentialLinkRequest"></param>
        private void OnErrorStudioSendCredentialLinkDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid userId, CredentialLinkRequest credentialLinkRequest)
        {
            // Fixed failure message. The user id and request passed in are not written to the log.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IStudioSendCredentialLinkApiResponse> StudioSendCredentialLinkOrDefaultAsync(Guid userId, CredentialLinkRequest credentialLinkRequest, CancellationToken cancellationToken = default)
        {
            // The wrapped call logs and raises its error event before this catch converts the
            // failure.
            try
            {
                return await StudioSendCredentialLinkAsync(userId, credentialLinkRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure, including cancellation, becomes null for the caller.
                return default;
            }
        }

        /// <summary>
        /// Send credential link to an account.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="credentialLinkRequest"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <exception cref="OperationCanceledException">Thrown when the request is cancelled.</exception>
        /// <exception cref="HttpRequestException">Thrown when the requests fails.</exception>
        /// <exception cref="JsonException">Thrown when the json deserialization fails.</exception>
        /// <exception cref="ApiException">Thrown when the client can't connect to the endpoint.</exception>
        /// <returns></returns>
        public async Task<IStudioSendCredentialLinkApiResponse> StudioSendCredentialLinkAsync(Guid userId, CredentialLinkRequest credentialLinkRequest, CancellationToken cancellationToken = default)
        {
            // Read by the catch block, so it must be declared before the try.
            var uriBuilder_ = new UriBuilder();

            try
            {
                // Rejects a null request before the base address is read or a token is fetched.
                ValidateStudioSendCredentialLink(credentialLinkRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilder_.Host = HttpClient.BaseAddress.Host;
                    uriBuilder_.Port = HttpClient.BaseAddress.Port;
                    uriBuilder_.Scheme = HttpClient.BaseAddress.Scheme;
                    // Template "/studio/accounts/{userId}/credential-link", joined to the base
                    // path without a doubled slash.
                    uriBuilder_.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/accounts/{userId}/credential-link" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/accounts/{userId}/credential-link";
                    // Substitutes the user id into the brace-escaped placeholder left by the Path
                    // setter.
                    uriBuilder_.Path = uriBuilder_.Path.Replace("%7BuserId%7D", Uri.EscapeDataString(userId.ToString()));

                    // The body is always attached because the request is required. The
                    // FileParameter check keeps stream uploads possible, and other values are
                    // serialized as JSON.
                    httpRequestMessageLocalVar.Content = ((credentialLinkRequest as object) is FileParameter fileParameter) ? (HttpContent)new StreamContent(fileParameter.Content) : new StringContent(JsonSerializer.Serialize(credentialLinkRequest, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Staff token again, even though the target is a user account rather than a
                    // staff member.
                    ApiKeyToken apiKeyTokenLocalVar0 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar0);
                    apiKeyTokenLocalVar0.UseInHeader(httpRequestMessageLocalVar);


                    httpRequestMessageLocalVar.RequestUri = uriBuilder_.Uri;

                    // Content is never null on this path, so the JSON content type is applied
                    // whenever ClientUtils returns one.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // Accepts plain JSON and problem+json replies.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST sends the serialized link request to the account's credential-link
                    // path.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The response is disposed when this block ends, after its body has been read
                    // and passed to the returned object.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The path template, not the built path with the user id, is what the
                        // response object receives.
                        StudioSendCredentialLinkApiResponse apiResponseLocalVar = new StudioSendCredentialLinkApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/studio/accounts/{userId}/credential-link", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging, then Events, then the 429 check, as in the other operations.
                        AfterStudioSendCredentialLinkDefaultImplementation(apiResponseLocalVar, userId, credentialLinkRequest);

                        Events.ExecuteOnStudioSendCredentialLink(apiResponseLocalVar);

                        // On a 429, BeginRateLimit is called on each token in tokenBaseLocalVars;
                        // the response is still returned.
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
                // Error hook first, then the error event, then the rethrow, so both see the
                // exception before the caller does.
                OnErrorStudioSendCredentialLinkDefaultImplementation(e, "/studio/accounts/{userId}/credential-link", uriBuilder_.Path, userId, credentialLinkRequest);
                Events.ExecuteOnErrorStudioSendCredentialLink(e);
                throw;
            }
        }

        /// <summary>
        /// Null is rejected for this required staff link request.
        /// </summary>
        private void ValidateStudioSendStaffLink(StaffLinkRequest staffLinkRequest)
        {
            if (staffLinkRequest == null)
                throw new ArgumentNullException(nameof(staffLinkRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="staffId"></param>
        /// <param name="staffLinkRequest"></param>
        private void AfterStudioSendStaffLinkDefaultImplementation(IStudioSendStaffLinkApiResponse apiResponseLocalVar, Guid staffId, StaffLinkRequest staffLinkRequest)
        {
            // Completion entry for the staff link call. The staff id and request body are not part
            // of it.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="staffId"></param>
        /// <param name="staffLinkRequest"></param>
        private void OnErrorStudioSendStaffLinkDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid staffId, StaffLinkRequest staffLinkRequest)
        {
            // Only the exception and fixed text are logged; the path and staff id arguments go
            // unused here.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IStudioSendStaffLinkApiResponse> StudioSendStaffLinkOrDefaultAsync(Guid staffId, StaffLinkRequest staffLinkRequest, CancellationToken cancellationToken = default)
        {
            // Delegates to StudioSendStaffLinkAsync, which already handles logging and events on
            // failure.
            try
            {
                return await StudioSendStaffLinkAsync(staffId, staffLinkRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Null stands for any failure of the staff link call, cancellation included.
                return default;
            }
        }

        /// <summary>
        /// Send credential link to a staff member.
        /// </summary>
        /// <param name="staffId"></param>
        /// <param name="staffLinkRequest"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <exception cref="OperationCanceledException">Thrown when the request is cancelled.</exception>
        /// <exception cref="HttpRequestException">Thrown when the requests fails.</exception>
        /// <exception cref="JsonException">Thrown when the json deserialization fails.</exception>
        /// <exception cref="ApiException">Thrown when the client can't connect to the endpoint.</exception>
        /// <returns></returns>
        public async Task<IStudioSendStaffLinkApiResponse> StudioSendStaffLinkAsync(Guid staffId, StaffLinkRequest staffLinkRequest, CancellationToken cancellationToken = default)
        {
            // The catch block reads this builder's path, so it lives outside the try.
            var uriBuilder_ = new UriBuilder();

            try
            {
                // A null request throws here and goes through the same logging and error event as
                // a network failure.
                ValidateStudioSendStaffLink(staffLinkRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilder_.Host = HttpClient.BaseAddress.Host;
                    uriBuilder_.Port = HttpClient.BaseAddress.Port;
                    uriBuilder_.Scheme = HttpClient.BaseAddress.Scheme;
                    // Template "/studio/staff/{staffId}/credential-link". A base path of "/" uses
                    // it as is, and any other base path is trimmed and prefixed.
                    uriBuilder_.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/staff/{staffId}/credential-link" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/staff/{staffId}/credential-link";
                    // The staff id replaces the escaped {staffId} placeholder.
                    uriBuilder_.Path = uriBuilder_.Path.Replace("%7BstaffId%7D", Uri.EscapeDataString(staffId.ToString()));

                    // Always attached, since the request is required, and serialized with the
                    // shared JSON options unless it is a FileParameter.
                    httpRequestMessageLocalVar.Content = ((staffLinkRequest as object) is FileParameter fileParameter) ? (HttpContent)new StreamContent(fileParameter.Content) : new StringContent(JsonSerializer.Serialize(staffLinkRequest, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The staff token header is applied before the URI and content headers are
                    // set. Any token lookup failure goes to the catch.
                    ApiKeyToken apiKeyTokenLocalVar0 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar0);
                    apiKeyTokenLocalVar0.UseInHeader(httpRequestMessageLocalVar);


                    httpRequestMessageLocalVar.RequestUri = uriBuilder_.Uri;

                    // Overrides the StringContent default media type with the JSON type
                    // ClientUtils selects.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // Same Accept list as the account credential link call.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST carries the staff link request body.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // UTC send time passed to the response for the elapsed-seconds log.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The body text is read before the using block disposes the response.
                        StudioSendStaffLinkApiResponse apiResponseLocalVar = new StudioSendStaffLinkApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/studio/staff/{staffId}/credential-link", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logs before Events, so an exception from the Events call also produces
                        // an error log after the completion entry.
                        AfterStudioSendStaffLinkDefaultImplementation(apiResponseLocalVar, staffId, staffLinkRequest);

                        Events.ExecuteOnStudioSendStaffLink(apiResponseLocalVar);

                        // A 429 starts rate limiting on the staff token used and still returns the
                        // response.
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
                // Gets the staff link template and the escaped path as it stood when the exception
                // was thrown.
                OnErrorStudioSendStaffLinkDefaultImplementation(e, "/studio/staff/{staffId}/credential-link", uriBuilder_.Path, staffId, staffLinkRequest);
                Events.ExecuteOnErrorStudioSendStaffLink(e);
                // Rethrows the original exception after logging and the error event.
                throw;
            }
        }

        /// <summary>
        /// The password request is required, and null is always rejected.
        /// </summary>
        private void ValidateStudioSetAccountPassword(StudioAccountPasswordRequest studioAccountPasswordRequest)
        {
            if (studioAccountPasswordRequest == null)
                throw new ArgumentNullException(nameof(studioAccountPasswordRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="userId"></param>
        /// <param name="studioAccountPasswordRequest"></param>
        private void AfterStudioSetAccountPasswordDefaultImplementation(IStudioSetAccountPasswordApiResponse apiResponseLocalVar, Guid userId, StudioAccountPasswordRequest studioAccountPasswordRequest)
        {
            // Completion log for the password call, with elapsed seconds, status and path. The
            // password request passed in is not logged.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="userId"></param>
        /// <param name="studioAccountPasswordRequest"></param>
        private void OnErrorStudioSetAccountPasswordDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid userId, StudioAccountPasswordRequest studioAccountPasswordRequest)
        {
            // Fixed failure text. The request passed in, which holds password data, is not written
            // to the log.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, $"An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IStudioSetAccountPasswordApiResponse> StudioSetAccountPasswordOrDefaultAsync(Guid userId, StudioAccountPasswordRequest studioAccountPasswordRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // The wrapped password call does its own logging and error reporting before this
                // catch sees the exception.
                return await StudioSetAccountPasswordAsync(userId, studioAccountPasswordRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure of the password call, including cancellation, is returned as null.
                return default;
            }
        }
    }
}
