/*
 * Sends the organization operations of this API through a shared HttpClient and returns typed
 * response wrappers. Operations come as a throwing ...Async method plus an ...OrDefaultAsync
 * wrapper that turns any exception into null. The ...Async method checks required arguments,
 * builds the URI from HttpClient.BaseAddress and a fixed route, and adds a bearer token from
 * BearerTokenProvider along with the Accept and Content-Type headers. It then sends the request,
 * reads the body into a string and wraps it. After the response it logs timing, raises the
 * operation's event on Events and, on HTTP 429, calls BeginRateLimit on the token it used. On any
 * exception it logs, raises the error event and rethrows.
 */
#nullable enable

#pragma warning disable CS0618 // Type or member is obsolete

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class OrgApi : IOrgApi
    {
        /// <summary>
        /// Writes one completion line per call: the seconds between RequestedAt and DownloadedAt,
        /// left-aligned in a nine-character column by the {0,-9} format, then the status code and
        /// the path. For example, a response downloaded 0.25 s after it was requested logs 0.25
        /// followed by padding to nine characters.
        /// </summary>
        private void AfterGetOrgClosureDefaultImplementation(IGetOrgClosureApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt-apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the failure with the exception attached under the ApiRequestFailed event id and a
        /// fixed message. The caller still rethrows after this, so logging does not end the
        /// failure.
        /// </summary>
        private void OnErrorGetOrgClosureDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Fetch close/delete request
        /// </summary>
        /// <remarks>
        /// Returns the current close/delete request (accepted for close or soft-deleted org), or a 404 error. 
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IGetOrgClosureApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetOrgClosureApiResponse> GetOrgClosureOrDefaultAsync(
            System.Threading.CancellationToken cancellationToken = default        )
        {
            // Any exception from GetOrgClosureAsync is swallowed here: a token lookup error, a
            // transport error, cancellation or a throwing event handler. The inner method has
            // already logged the error and raised its error event before rethrowing, so the
            // failure is still recorded once.
            try
            {
                return await GetOrgClosureAsync(
                    cancellationToken
                ).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // The default of an interface type is null, so callers of this wrapper must check
                // for null rather than expect an exception.
                return default;
            }
        }

        /// <summary>
        /// Fetch close/delete request
        /// </summary>
        /// <remarks>
        /// Returns the current close/delete request (accepted for close or soft-deleted org), or a 404 error. 
        /// </remarks>
        /// <exception cref="AuthorizationException">Thrown when a required authorization is invalid or empty.</exception>
        /// <exception cref="JsonException">Thrown when fails to make API call</exception>
        /// <exception cref="System.Threading.Tasks.TaskCanceledException"></exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IGetOrgClosureApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetOrgClosureApiResponse> GetOrgClosureAsync(
            System.Threading.CancellationToken cancellationToken = default        )
        {
            // Declared before the try so the catch block can pass its Path to the error logger. If
            // the failure happens before the path is assigned, the catch sees the builder's
            // initial path, not the route.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Disposing the request message at the end of this block also disposes any content
                // attached to it.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {


                    // Only scheme, host, port and path are copied from BaseAddress, so a query or
                    // fragment on the base address does not reach the request URI. If BaseAddress
                    // is null this access throws, and the catch logs and rethrows it.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Joins the base path and the route without doubling the slash. A base path of
                    // / gives /org/close-request, while /v1/ is trimmed to /v1 and gives
                    // /v1/org/close-request.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/close-request" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/close-request";

                    // Holds every token applied to this request so that a 429 response can put all
                    // of them into rate-limit state. In this method it only ever holds the one
                    // bearer token.
                    var authenticationLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched for every request with the caller's cancellation token.
                    // Cancelling while it is being fetched ends the call before anything is sent,
                    // through the catch below.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    authenticationLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // Offers both plain JSON and problem-details JSON, so error bodies can come
                    // back in the problem+json form.
                    String[] acceptLocalVars = [
                        "application/json",
                        "application/problem+json"
                    ];

                    // Each media type that ClientUtils.SelectHeaderAcceptArray yields for the list
                    // is added as its own Accept entry.
                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(acceptLocalVars))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);
                    }





                    // The method is set last; nothing before SendAsync depends on it.
                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // The timing that is logged later starts here, after token retrieval and
                    // header setup, so it does not include the time spent getting the token.
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // SendAsync returns for any HTTP status. A 4xx or 5xx comes back inside the
                    // response object, and only transport failures, timeouts or cancellation reach
                    // the catch.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                                                // The whole body is read into a string first. The
                                                // wrapper therefore does not rely on the response
                                                // content stream, which is disposed when this using
                                                // block ends.
                                                var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The wrapper receives the logger, the request and response, the body
                        // text, the route, the start time and the class's serializer options.
                        GetOrgClosureApiResponse apiResponseLocalVar = new GetOrgClosureApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/close-request", requestedAtLocalVar, _jsonSerializerOptions);

                        

                        // Logging runs before the event hook, so the completion line is written
                        // even if a subscriber throws. A throwing handler sends control to the
                        // catch, and the call then fails.
                        AfterGetOrgClosureDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnGetOrgClosure(apiResponseLocalVar);

                        

                          // A 429 response is still returned to the caller like any other status.
                          // The only extra step is to put each token used for this request into
                          // rate-limit state, which happens after logging and the event.
                          if(apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                          {
                              foreach (TokenBase authentication in authenticationLocalVars)
                              {
                                  authentication.BeginRateLimit();
                              }
                          }

                        

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error is logged first and the error event is raised second. The bare throw
                // then rethrows the original exception with its stack trace intact, so callers of
                // the throwing method see the real cause.
                OnErrorGetOrgClosureDefaultImplementation(e, "/org/close-request", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetOrgClosure(e);
                throw;
            }
        }

        /// <summary>
        /// Writes the same completion line as the closure operation, with elapsed seconds, status
        /// and path for the settings call.
        /// </summary>
        private void AfterGetSettingsDefaultImplementation(IGetSettingsApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt-apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the settings failure with its exception and a fixed message before the caller
        /// rethrows.
        /// </summary>
        private void OnErrorGetSettingsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Fetch organization preferences and flags
        /// </summary>
        /// <remarks>
        /// Returns regulatory flags, visibility policy, and mutable preferences for the signed-in member.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IGetSettingsApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetSettingsApiResponse> GetSettingsOrDefaultAsync(
            System.Threading.CancellationToken cancellationToken = default        )
        {
            // Any failure of GetSettingsAsync, including cancellation, becomes a null result. The
            // logging and error event have already happened inside the throwing method.
            try
            {
                return await GetSettingsAsync(
                    cancellationToken
                ).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Fetch organization preferences and flags
        /// </summary>
        /// <remarks>
        /// Returns regulatory flags, visibility policy, and mutable preferences for the signed-in member.
        /// </remarks>
        /// <exception cref="AuthorizationException">Thrown when a required authorization is invalid or empty.</exception>
        /// <exception cref="JsonException">Thrown when fails to make API call</exception>
        /// <exception cref="System.Threading.Tasks.TaskCanceledException"></exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IGetSettingsApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetSettingsApiResponse> GetSettingsAsync(
            System.Threading.CancellationToken cancellationToken = default        )
        {
            // Kept outside the try so the catch can report whatever path was assigned before the
            // failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {


                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of /api/, the trimmed result is /api/org/settings; with a
                    // bare / it is /org/settings.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/settings" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/settings";

                    var authenticationLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched before the Accept headers are set, so a failure or
                    // cancellation here skips the send entirely.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    authenticationLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    String[] acceptLocalVars = [
                        "application/json",
                        "application/problem+json"
                    ];

                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(acceptLocalVars))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);
                    }





                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    var requestedAtLocalVar = DateTime.UtcNow;
                    // This is a GET with no content, so only the Accept header and the bearer
                    // token describe the request.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                                                var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The settings wrapper gets the body as a string together with the route
                        // /org/settings and the time taken just before sending.
                        GetSettingsApiResponse apiResponseLocalVar = new GetSettingsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/settings", requestedAtLocalVar, _jsonSerializerOptions);

                        

                        AfterGetSettingsDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnGetSettings(apiResponseLocalVar);

                        

                          // Rate limiting applies only to the token list built for this call, and
                          // only on status 429. Other error statuses leave the token untouched.
                          if(apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                          {
                              foreach (TokenBase authentication in authenticationLocalVars)
                              {
                                  authentication.BeginRateLimit();
                              }
                          }

                        

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs the failure, raises the settings error event and rethrows. The OrDefault
                // wrapper is the only place here that turns this into null.
                OnErrorGetSettingsDefaultImplementation(e, "/org/settings", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetSettings(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when a required parameter is null.</exception>
        /// <param name="supportGrantOffer"></param>
        private void ValidateGrantOrgSupportAccess(SupportGrantOffer supportGrantOffer)
        {
            // Only null is rejected; no other check is made on the offer here. Because the call
            // sits inside the try of GrantOrgSupportAccessAsync, a null offer is logged and raises
            // the error event before the ArgumentNullException leaves that method.
            if (supportGrantOffer == null)
                throw new System.ArgumentNullException(nameof(supportGrantOffer));
        }

        /// <summary>
        /// Receives the offer but writes only timing, status and path, so the offer's fields are
        /// not put into the log line.
        /// </summary>
        private void AfterGrantOrgSupportAccessDefaultImplementation(IGrantOrgSupportAccessApiResponse apiResponseLocalVar, SupportGrantOffer supportGrantOffer)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt-apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The offer is passed along with the exception, but the logged text is the same fixed
        /// failure message as in the other operations.
        /// </summary>
        private void OnErrorGrantOrgSupportAccessDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, SupportGrantOffer supportGrantOffer)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Grant time-boxed support access
        /// </summary>
        /// <remarks>
        /// Admins only — anonymized counts + tiny id slices.
        /// </remarks>
        /// <param name="supportGrantOffer"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IGrantOrgSupportAccessApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGrantOrgSupportAccessApiResponse?> GrantOrgSupportAccessOrDefaultAsync(
            SupportGrantOffer supportGrantOffer,
            System.Threading.CancellationToken cancellationToken = default        )
        {
            // Passing a null offer traces as follows: the validator throws ArgumentNullException,
            // the inner catch logs and rethrows it, and this catch returns null. A null argument
            // therefore gives a null result here instead of an exception.
            try
            {
                return await GrantOrgSupportAccessAsync(supportGrantOffer, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Grant time-boxed support access
        /// </summary>
        /// <remarks>
        /// Admins only — anonymized counts + tiny id slices.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">Thrown when a required parameter is null.</exception>
        /// <exception cref="AuthorizationException">Thrown when a required authorization is invalid or empty.</exception>
        /// <exception cref="JsonException">Thrown when fails to make API call</exception>
        /// <exception cref="System.Threading.Tasks.TaskCanceledException"></exception>
        /// <param name="supportGrantOffer"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IGrantOrgSupportAccessApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGrantOrgSupportAccessApiResponse> GrantOrgSupportAccessAsync(
            SupportGrantOffer supportGrantOffer,
            System.Threading.CancellationToken cancellationToken = default        )
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
            // Validation runs inside the try, so argument errors take the same logging and
            // error-event path as transport errors.
            ValidateGrantOrgSupportAccess(supportGrantOffer);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // If the offer object is a FileParameter, its stream is sent as is; otherwise
                    // the offer is serialized to JSON text with the shared serializer options.
                    // StringContent starts with a text/plain content type, which the Content-Type
                    // step below can replace.
                    httpRequestMessageLocalVar.Content = ((supportGrantOffer as object) as FileParameter) == null
                        ? new StringContent(JsonSerializer.Serialize(supportGrantOffer, _jsonSerializerOptions))
                        : new StreamContent(((FileParameter)(object)supportGrantOffer).Content);


                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The route is appended to the trimmed base path in the same way, for example
                    // /v1 plus /org/support-access.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/support-access" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/support-access";

                    var authenticationLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // A bearer token is attached to this POST just as for the GET operations, and
                    // the same single token is later rate-limited on 429.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    authenticationLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    String[]  contentTypeLocalVars = [
                        "application/json"
                    ];

                    // Picks a content type from the single JSON entry through
                    // ClientUtils.SelectHeaderContentType. A null result leaves the body's
                    // existing content type in place.
                    String? localVarContentType = ClientUtils.SelectHeaderContentType(contentTypeLocalVars);

                    // The header is set only when a type was selected and a body exists. Setting
                    // it replaces the content type the content object already carried.
                    if (localVarContentType != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(localVarContentType);
                    }

                    // The response may be plain JSON or problem-details JSON, and both are
                    // advertised.
                    String[] acceptLocalVars = [
                        "application/json",
                        "application/problem+json"
                    ];

                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(acceptLocalVars))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);
                    }





                    // POST is set after all headers and before the start time is taken, just
                    // before sending.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    var requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                                                var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The body text is captured before the using block disposes the response,
                        // so the wrapper keeps a readable copy.
                        GrantOrgSupportAccessApiResponse apiResponseLocalVar = new GrantOrgSupportAccessApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/support-access", requestedAtLocalVar, _jsonSerializerOptions);

                        

                        // The offer is passed to the completion logger only as an argument; the
                        // logged line does not include it.
                        AfterGrantOrgSupportAccessDefaultImplementation(apiResponseLocalVar, supportGrantOffer);

                        Events.ExecuteOnGrantOrgSupportAccess(apiResponseLocalVar);

                        

                          // On 429 the grant response is still returned, and the bearer token is
                          // moved into rate-limit state for later calls.
                          if(apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                          {
                              foreach (TokenBase authentication in authenticationLocalVars)
                              {
                                  authentication.BeginRateLimit();
                              }
                          }

                        

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The route, the current builder path and the offer go to the error logger, then
                // the error event fires and the exception is rethrown.
                OnErrorGrantOrgSupportAccessDefaultImplementation(e, "/org/support-access", uriBuilderLocalVar.Path, supportGrantOffer);
                Events.ExecuteOnErrorGrantOrgSupportAccess(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when a required parameter is null.</exception>
        /// <param name="idempotencyKey"></param>
        /// <param name="inviteDraft"></param>
        private void ValidateInvitePerson(string idempotencyKey, InviteDraft inviteDraft)
        {
            // The key is checked before the draft, so when both are null the exception names
            // idempotencyKey.
            if (idempotencyKey == null)
                throw new System.ArgumentNullException(nameof(idempotencyKey));

            if (inviteDraft == null)
                throw new System.ArgumentNullException(nameof(inviteDraft));
        }

        /// <summary>
        /// Receives the key and the draft but logs only elapsed time, status and path.
        /// </summary>
        private void AfterInvitePersonDefaultImplementation(IInvitePersonApiResponse apiResponseLocalVar, string idempotencyKey, InviteDraft inviteDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt-apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the invite failure with a fixed message; the key and draft are passed in but are
        /// not part of the message text.
        /// </summary>
        private void OnErrorInvitePersonDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string idempotencyKey, InviteDraft inviteDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Invite by username
        /// </summary>
        /// <remarks>
        /// Admins only. Uses an invite-specific limiter budget.
        /// </remarks>
        /// <param name="idempotencyKey"></param>
        /// <param name="inviteDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IInvitePersonApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IInvitePersonApiResponse?> InvitePersonOrDefaultAsync(
            string idempotencyKey,
            InviteDraft inviteDraft,
            System.Threading.CancellationToken cancellationToken = default        )
        {
            try
            {
                // A null key or draft, a failed send, a cancellation or a throwing handler all end
                // in the catch below, which returns null.
                return await InvitePersonAsync(idempotencyKey, inviteDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Invite by username
        /// </summary>
        /// <remarks>
        /// Admins only. Uses an invite-specific limiter budget.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">Thrown when a required parameter is null.</exception>
        /// <exception cref="AuthorizationException">Thrown when a required authorization is invalid or empty.</exception>
        /// <exception cref="JsonException">Thrown when fails to make API call</exception>
        /// <exception cref="System.Threading.Tasks.TaskCanceledException"></exception>
        /// <param name="idempotencyKey"></param>
        /// <param name="inviteDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IInvitePersonApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IInvitePersonApiResponse> InvitePersonAsync(
            string idempotencyKey,
            InviteDraft inviteDraft,
            System.Threading.CancellationToken cancellationToken = default        )
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
            // Both arguments are checked inside the try, so a null key is logged and raises the
            // invite error event before it propagates.
            ValidateInvitePerson(idempotencyKey, inviteDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // The draft is sent as JSON text, unless it is a FileParameter, in which case
                    // its stream is sent.
                    httpRequestMessageLocalVar.Content = ((inviteDraft as object) as FileParameter) == null
                        ? new StringContent(JsonSerializer.Serialize(inviteDraft, _jsonSerializerOptions))
                        : new StreamContent(((FileParameter)(object)inviteDraft).Content);

                    // Idempotency-Key goes on the content headers when ClientUtils.IsContentHeader
                    // says so, and on the request headers otherwise. The body is attached above,
                    // so the content branch has headers to add to.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        // The key is converted by ClientUtils.ParameterToString with the "o"
                        // format argument before it is added to the request headers.
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }

                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With base path / this gives /org/invites; with /v2/ it gives
                    // /v2/org/invites.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/invites" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/invites";

                    var authenticationLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is requested after the idempotency header is set. A cancellation
                    // here still leaves nothing sent.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    authenticationLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    String[]  contentTypeLocalVars = [
                        "application/json"
                    ];

                    // Chooses the JSON content type for the draft body; when one is chosen it
                    // replaces the StringContent default below.
                    String? localVarContentType = ClientUtils.SelectHeaderContentType(contentTypeLocalVars);

                    if (localVarContentType != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(localVarContentType);
                    }

                    // Accept offers JSON and problem-details JSON for the invite response.
                    String[] acceptLocalVars = [
                        "application/json",
                        "application/problem+json"
                    ];

                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(acceptLocalVars))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);
                    }





                    // The invite is sent as a POST that carries the body, the idempotency header
                    // and the bearer token.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    var requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                                                var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The invite wrapper gets the body text, the route /org/invites and the
                        // time taken just before sending.
                        InvitePersonApiResponse apiResponseLocalVar = new InvitePersonApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/invites", requestedAtLocalVar, _jsonSerializerOptions);

                        

                        // The completion log is written before the invite event hook runs.
                        AfterInvitePersonDefaultImplementation(apiResponseLocalVar, idempotencyKey, inviteDraft);

                        Events.ExecuteOnInvitePerson(apiResponseLocalVar);

                        

                          // A 429 from the invite endpoint puts the bearer token into rate-limit
                          // state but still returns the response.
                          if(apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                          {
                              foreach (TokenBase authentication in authenticationLocalVars)
                              {
                                  authentication.BeginRateLimit();
                              }
                          }

                        

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The key and draft are passed to the error logger, then the invite error event
                // fires, and the original exception is rethrown.
                OnErrorInvitePersonDefaultImplementation(e, "/org/invites", uriBuilderLocalVar.Path, idempotencyKey, inviteDraft);
                Events.ExecuteOnErrorInvitePerson(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when a required parameter is null.</exception>
        /// <param name="lifecycleReauth"></param>
        private void ValidateLeaveOrg(LifecycleReauth lifecycleReauth)
        {
            // Rejects only a null reauth body; its contents are not inspected here.
            if (lifecycleReauth == null)
                throw new System.ArgumentNullException(nameof(lifecycleReauth));
        }

        /// <summary>
        /// Takes the reauth body but writes only elapsed time, status and path to the log.
        /// </summary>
        private void AfterLeaveOrgDefaultImplementation(ILeaveOrgApiResponse apiResponseLocalVar, LifecycleReauth lifecycleReauth)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt-apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorLeaveOrgDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, LifecycleReauth lifecycleReauth)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Leave organization (self-service)
        /// </summary>
        /// <remarks>
        /// Removes the authenticated member and writes the user-left group event.
        /// </remarks>
        /// <param name="lifecycleReauth"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="ILeaveOrgApiResponse"/></returns>
        public async System.Threading.Tasks.Task<ILeaveOrgApiResponse?> LeaveOrgOrDefaultAsync(
            LifecycleReauth lifecycleReauth,
            System.Threading.CancellationToken cancellationToken = default        )
        {
            try
            {
                // Any exception from LeaveOrgAsync, including an ArgumentNullException for a null
                // body, becomes a null result.
                return await LeaveOrgAsync(lifecycleReauth, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Leave organization (self-service)
        /// </summary>
        /// <remarks>
        /// Removes the authenticated member and writes the user-left group event.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">Thrown when a required parameter is null.</exception>
        /// <exception cref="AuthorizationException">Thrown when a required authorization is invalid or empty.</exception>
        /// <exception cref="JsonException">Thrown when fails to make API call</exception>
        /// <exception cref="System.Threading.Tasks.TaskCanceledException"></exception>
        /// <param name="lifecycleReauth"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="ILeaveOrgApiResponse"/></returns>
        public async System.Threading.Tasks.Task<ILeaveOrgApiResponse> LeaveOrgAsync(
            LifecycleReauth lifecycleReauth,
            System.Threading.CancellationToken cancellationToken = default        )
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
            // The check sits inside the try, so a null body goes through the same error logging
            // and event path as a failed send.
            ValidateLeaveOrg(lifecycleReauth);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // The reauth body is serialized to JSON text, or streamed if it is a
                    // FileParameter.
                    httpRequestMessageLocalVar.Content = ((lifecycleReauth as object) as FileParameter) == null
                        ? new StringContent(JsonSerializer.Serialize(lifecycleReauth, _jsonSerializerOptions))
                        : new StreamContent(((FileParameter)(object)lifecycleReauth).Content);


                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // For a base path of / the URI path is /org/leave; a base such as /v1/ gives
                    // /v1/org/leave.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/leave" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/leave";

                    var authenticationLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The bearer token is fetched and applied before the content type and Accept
                    // headers are set.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    authenticationLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    String[]  contentTypeLocalVars = [
                        "application/json"
                    ];

                    // The JSON content type replaces the StringContent default when one is
                    // selected and a body is present.
                    String? localVarContentType = ClientUtils.SelectHeaderContentType(contentTypeLocalVars);

                    if (localVarContentType != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(localVarContentType);
                    }

                    // Unlike the other operations shown, only problem-details JSON is offered in
                    // Accept for this call.
                    String[] acceptLocalVars = [
                        "application/problem+json"
                    ];

                    foreach (var _mediaType in ClientUtils.SelectHeaderAcceptArray(acceptLocalVars))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType);
                    }





                    // Sent as a POST carrying the reauth body.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    var requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                                                var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The leave wrapper gets the body text, even when it is empty, along with
                        // the route /org/leave and the start time.
                        LeaveOrgApiResponse apiResponseLocalVar = new LeaveOrgApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/leave", requestedAtLocalVar, _jsonSerializerOptions);

                        

                        // Logs completion first, so the line is written even if the leave event
                        // handler throws.
                        AfterLeaveOrgDefaultImplementation(apiResponseLocalVar, lifecycleReauth);

                        Events.ExecuteOnLeaveOrg(apiResponseLocalVar);

                        

                          // On 429 the token used for leaving is put into rate-limit state, and
                          // the response is still returned.
                          if(apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                          {
                              foreach (TokenBase authentication in authenticationLocalVars)
                              {
                                  authentication.BeginRateLimit();
                              }
                          }

                        

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the route, the current builder path and the reauth body to the error
                // logger, raises the leave error event, then rethrows.
                OnErrorLeaveOrgDefaultImplementation(e, "/org/leave", uriBuilderLocalVar.Path, lifecycleReauth);
                Events.ExecuteOnErrorLeaveOrg(e);
                throw;
            }
        }

        /// <summary>
        /// Writes the completion line for the exports listing: elapsed seconds, status and path.
        /// </summary>
        private void AfterListOrgExportsDefaultImplementation(IListOrgExportsApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt-apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed exports listing with its exception and the fixed failure message.
        /// </summary>
        private void OnErrorListOrgExportsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Defer archive export to Jobs
        /// </summary>
        /// <remarks>
        /// Identifiers plus UNAVAILABLE-safe labels, in the organization default locale.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IListOrgExportsApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IListOrgExportsApiResponse> ListOrgExportsOrDefaultAsync(
            System.Threading.CancellationToken cancellationToken = default        )
        {
            try
            {
                // Passes only the cancellation token; any exception from ListOrgExportsAsync is
                // caught below.
                return await ListOrgExportsAsync(
                    cancellationToken
                ).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Returns null for any failure, so callers must null-check even though the
                // declared return type is not marked nullable.
                return default;
            }
        }
    }
}
