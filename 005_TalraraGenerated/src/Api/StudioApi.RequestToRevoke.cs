/*
 * Sends authenticated POST calls for Studio staff operations and wraps each server reply in a
 * typed response object. Each call builds its URI from the HttpClient base address plus a path
 * template, fills in any id placeholder, and attaches a JSON body where the operation has one. It
 * then adds the staff API key header, sends the request and reads the whole reply into a string.
 * After that it logs the elapsed time, raises the matching event and, on HTTP 429, puts every
 * token it used into rate limiting. On any exception it logs, raises an error event and rethrows;
 * the OrDefault variants turn that into a null result.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Issue support grant Creates an expiring internal token. Allowed actions:  - &#x60;realms:read&#x60; - &#x60;realms:write&#x60; - &#x60;realms:usage:read&#x60; - &#x60;realms:audit:read&#x60;
        /// </summary>
        /// <param name="supportGrantRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <exception cref="ArgumentNullException"><paramref name="supportGrantRequest"/> is <c>null</c>.</exception>
        /// <returns>IStudioRequestSupportGrantApiResponse</returns>
        public async Task<IStudioRequestSupportGrantApiResponse> StudioRequestSupportGrantAsync(SupportGrantRequest supportGrantRequest, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can report whatever path had been built
            // when the failure happened.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try, so a null body is logged and raises the error
                // event before the ArgumentNullException reaches the caller.
                ValidateStudioRequestSupportGrant(supportGrantRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host, port and path are copied from BaseAddress, so any query
                    // string on the base address is not carried over. A null BaseAddress fails
                    // here and goes through the catch block.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base path is kept as a prefix. For example, base path "/v1/" is trimmed to
                    // "/v1" and becomes "/v1/studio/support-grants", while a bare "/" gives just
                    // "/studio/support-grants" with no double slash.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/support-grants" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/support-grants";
                    // A FileParameter body is streamed as it stands. Any other object is
                    // serialized to JSON with the shared serializer options.
                    httpRequestMessageLocalVar.Content = (supportGrantRequest as object) is FileParameter supportGrantRequestAsFileParameter
                        ? new System.Net.Http.StreamContent(supportGrantRequestAsFileParameter.Content)
                        : new System.Net.Http.StringContent(JsonSerializer.Serialize(supportGrantRequest, _jsonSerializerOptions));

                    // Collects every token attached to this request so that all of them can be put
                    // into rate limiting if the server answers 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The provider is asked for the key registered under the staff token header
                    // name. The cancellation token is passed on, so a cancelled wait also ends in
                    // the catch block.
                    ApiKeyToken tokenLocalVarapiKey = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarapiKey);
                    tokenLocalVarapiKey.UseInHeader(httpRequestMessageLocalVar);

                    // Set only after the path is final, because UriBuilder.Uri reflects the
                    // builder's state at the moment it is read.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The content type is applied only when a header value was selected and there
                    // is a body to carry it, which avoids a null dereference on Content.
                    string contentTypelocalVarHttpContentType = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypelocalVarHttpContentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypelocalVarHttpContentType);

                    // The request advertises both plain JSON and problem+json, so error payloads
                    // in problem format can also be returned.
                    foreach (var hostHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(hostHeaderValue);

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Captured just before sending, so the elapsed time logged later covers both
                    // the network round trip and the body download.
                    DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read fully into a string while the response is still inside
                        // its using block. The response object built next therefore never needs
                        // the disposed stream.
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path template, not the expanded path, is stored on the response, so
                        // log lines group calls by endpoint rather than by id.
                        var apiResponseLocalVar = new StudioRequestSupportGrantApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/studio/support-grants", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the public event, so the completion line is written
                        // even if an event handler throws. Such an exception would still go
                        // through the catch block.
                        AfterStudioRequestSupportGrantDefaultImplementation(apiResponseLocalVar, supportGrantRequest);

                        Events.ExecuteOnStudioRequestSupportGrant(apiResponseLocalVar);

                        // Non-success status codes do not throw; they are returned to the caller
                        // in the response object. Only 429 triggers extra client-side action here.
                        switch (apiResponseLocalVar.StatusCode)
                        {
                            case System.Net.HttpStatusCode.TooManyRequests:
                                // Every token in the list starts its rate-limit period, not only
                                // the one that last failed.
                                foreach (TokenBase token in tokenBaseLocalVars)
                                    token.BeginRateLimit();
                                break;
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Receives both the template and the path actually built. If the failure came
                // before the path was set, this is whatever the fresh UriBuilder held.
                OnErrorStudioRequestSupportGrantDefaultImplementation(e, "/studio/support-grants", uriBuilderLocalVar.Path, supportGrantRequest);
                Events.ExecuteOnErrorStudioRequestSupportGrant(e);
                // A bare throw rethrows the caught exception with its original stack trace after
                // logging and the event.
                throw;
            }
        }

        /// <summary>
        /// Reset Studio staff authenticator Marks the shared Studio staff authenticator used for TOTP, backup codes, and step-up recovery.
        /// </summary>
        /// <param name="staffId"></param>
        /// <param name="studioReason"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async Task<IStudioResetStaffMfaApiResponse?> StudioResetStaffMfaOrDefaultAsync(Guid staffId, StudioReason studioReason, CancellationToken cancellationToken = default)
        {
            try
            {
                // Delegates to the throwing variant, so the request steps, logging and events are
                // the same in both versions.
                return await StudioResetStaffMfaAsync(staffId, studioReason, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception, including argument validation failures and cancellation, becomes
                // a null result. Callers cannot tell a failed send from a bad argument.
                return default;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="studioReason"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateStudioResetStaffMfa(StudioReason studioReason)
        {
            // Only a null body is rejected; the fields inside the reason object are not checked on
            // the client.
            if (studioReason == null)
                throw new ArgumentNullException(nameof(studioReason));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="staffId"></param>
        /// <param name="studioReason"></param>
        private void AfterStudioResetStaffMfaDefaultImplementation(IStudioResetStaffMfaApiResponse apiResponseLocalVar, Guid staffId, StudioReason studioReason)
        {
            // The format pads the elapsed seconds to a left-aligned nine-character column, then
            // adds the status code and the path template. For example, 0.25 seconds for a 200
            // reply logs "0.25      | OK | /studio/staff/{staffId}/reset-2fa".
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="staffId"></param>
        /// <param name="studioReason"></param>
        private void OnErrorStudioResetStaffMfaDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid staffId, StudioReason studioReason)
        {
            // Only the exception and a fixed message are logged; the path and argument parameters
            // are accepted but not used in this default implementation.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Reset Studio staff authenticator Marks the shared Studio staff authenticator used for TOTP, backup codes, and step-up recovery.
        /// </summary>
        /// <param name="staffId"></param>
        /// <param name="studioReason"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <exception cref="ArgumentNullException"><paramref name="studioReason"/> is <c>null</c>.</exception>
        /// <returns>IStudioResetStaffMfaApiResponse</returns>
        public async Task<IStudioResetStaffMfaApiResponse> StudioResetStaffMfaAsync(Guid staffId, StudioReason studioReason, CancellationToken cancellationToken = default)
        {
            // Builds the same URI as the support-grant call, except that one id segment must be
            // filled in after the template path is set.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Only the body is validated, because a Guid parameter cannot be null.
                ValidateStudioResetStaffMfa(studioReason);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template keeps its literal braces, so the staff id is substituted on the
                    // next line, after this assignment.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/staff/{staffId}/reset-2fa" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/staff/{staffId}/reset-2fa";
                    // The UriBuilder Path setter percent-encodes the braces, so the placeholder
                    // has to be matched in its encoded form "%7BstaffId%7D". The Guid's hyphenated
                    // hex text needs no escaping, but EscapeDataString keeps the substitution safe
                    // for path use.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstaffId%7D", Uri.EscapeDataString(staffId.ToString()));
                    // The reason object is sent as the request body, even though the id travels in
                    // the path.
                    httpRequestMessageLocalVar.Content = (studioReason as object) is FileParameter studioReasonAsFileParameter
                        ? new System.Net.Http.StreamContent(studioReasonAsFileParameter.Content)
                        : new System.Net.Http.StringContent(JsonSerializer.Serialize(studioReason, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Uses the same staff token header as the other calls, so a 429 here also
                    // rate-limits the key that those calls share through the provider.
                    ApiKeyToken tokenLocalVarapiKey = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarapiKey);
                    tokenLocalVarapiKey.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string contentTypelocalVarHttpContentType = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypelocalVarHttpContentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypelocalVarHttpContentType);

                    foreach (var hostHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(hostHeaderValue);

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Timing starts only after all headers and the body are prepared, so
                    // client-side setup is left out of the logged duration.
                    DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The stored path is the brace template, so Path on the response never
                        // contains the concrete staff id.
                        var apiResponseLocalVar = new StudioResetStaffMfaApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/studio/staff/{staffId}/reset-2fa", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioResetStaffMfaDefaultImplementation(apiResponseLocalVar, staffId, studioReason);

                        Events.ExecuteOnStudioResetStaffMfa(apiResponseLocalVar);

                        // Any status other than 429, success or not, falls through and is returned
                        // unchanged.
                        switch (apiResponseLocalVar.StatusCode)
                        {
                            case System.Net.HttpStatusCode.TooManyRequests:
                                foreach (TokenBase token in tokenBaseLocalVars)
                                    token.BeginRateLimit();
                                break;
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The expanded path passed here includes the substituted staff id when the failure
                // came after the replacement step.
                OnErrorStudioResetStaffMfaDefaultImplementation(e, "/studio/staff/{staffId}/reset-2fa", uriBuilderLocalVar.Path, staffId, studioReason);
                Events.ExecuteOnErrorStudioResetStaffMfa(e);
                throw;
            }
        }

        /// <summary>
        /// Revoke activation code Revokes an unredeemed code. Redeemed codes cannot be revoked silently.
        /// </summary>
        /// <param name="codeId"></param>
        /// <param name="reasonRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async Task<IStudioRevokeActivationCodeApiResponse?> StudioRevokeActivationCodeOrDefaultAsync(Guid codeId, ReasonRequest reasonRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards the code id and reason unchanged; all request construction happens in
                // the throwing variant.
                return await StudioRevokeActivationCodeAsync(codeId, reasonRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null return covers network errors, validation errors and cancellation alike.
                return default;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="reasonRequest"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateStudioRevokeActivationCode(ReasonRequest reasonRequest)
        {
            // A null reason is rejected before any URI work or token lookup, but the rejection
            // still passes through the error logging and event path.
            if (reasonRequest == null)
                throw new ArgumentNullException(nameof(reasonRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="codeId"></param>
        /// <param name="reasonRequest"></param>
        private void AfterStudioRevokeActivationCodeDefaultImplementation(IStudioRevokeActivationCodeApiResponse apiResponseLocalVar, Guid codeId, ReasonRequest reasonRequest)
        {
            // Duration is computed from the response's DownloadedAt minus the RequestedAt value
            // captured just before sending.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="codeId"></param>
        /// <param name="reasonRequest"></param>
        private void OnErrorStudioRevokeActivationCodeDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid codeId, ReasonRequest reasonRequest)
        {
            // Same fixed error log as the other operations; the code id and reason are not
            // included in the message.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Revoke activation code Revokes an unredeemed code. Redeemed codes cannot be revoked silently.
        /// </summary>
        /// <param name="codeId"></param>
        /// <param name="reasonRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <exception cref="ArgumentNullException"><paramref name="reasonRequest"/> is <c>null</c>.</exception>
        /// <returns>IStudioRevokeActivationCodeApiResponse</returns>
        public async Task<IStudioRevokeActivationCodeApiResponse> StudioRevokeActivationCodeAsync(Guid codeId, ReasonRequest reasonRequest, CancellationToken cancellationToken = default)
        {
            // The shape is the same as the other body-carrying calls: validate, build the path,
            // substitute the id, serialize the body, authenticate, send and wrap the reply.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateStudioRevokeActivationCode(reasonRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path such as "/api", this gives
                    // "/api/studio/activation-codes/{codeId}/revoke" before substitution.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/activation-codes/{codeId}/revoke" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/activation-codes/{codeId}/revoke";
                    // Matches the percent-encoded placeholder that the Path setter produced. If
                    // the template name and this search text ever differ, the placeholder would
                    // stay in the URI.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BcodeId%7D", Uri.EscapeDataString(codeId.ToString()));
                    // The reason request becomes the JSON body unless it is a FileParameter, in
                    // which case its stream is sent raw.
                    httpRequestMessageLocalVar.Content = (reasonRequest as object) is FileParameter reasonRequestAsFileParameter
                        ? new System.Net.Http.StreamContent(reasonRequestAsFileParameter.Content)
                        : new System.Net.Http.StringContent(JsonSerializer.Serialize(reasonRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The token is fetched after the body is built, so a provider failure still
                    // leaves a path set for the error log.
                    ApiKeyToken tokenLocalVarapiKey = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarapiKey);
                    tokenLocalVarapiKey.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string contentTypelocalVarHttpContentType = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypelocalVarHttpContentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypelocalVarHttpContentType);

                    foreach (var hostHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(hostHeaderValue);

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    // The response is disposed when this block exits, after the typed response
                    // object has copied what it needs.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new StudioRevokeActivationCodeApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/studio/activation-codes/{codeId}/revoke", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioRevokeActivationCodeDefaultImplementation(apiResponseLocalVar, codeId, reasonRequest);

                        Events.ExecuteOnStudioRevokeActivationCode(apiResponseLocalVar);

                        switch (apiResponseLocalVar.StatusCode)
                        {
                            case System.Net.HttpStatusCode.TooManyRequests:
                                foreach (TokenBase token in tokenBaseLocalVars)
                                    token.BeginRateLimit();
                                break;
                        }

                        // The caller gets the typed response for every status code that reaches
                        // this point, including error statuses.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Passes the code id and reason to the error hook, which its default
                // implementation does not use.
                OnErrorStudioRevokeActivationCodeDefaultImplementation(e, "/studio/activation-codes/{codeId}/revoke", uriBuilderLocalVar.Path, codeId, reasonRequest);
                Events.ExecuteOnErrorStudioRevokeActivationCode(e);
                throw;
            }
        }

        /// <summary>
        /// Revoke a staff passkey Revokes a passkey owned by the current staff member.
        /// </summary>
        /// <param name="passkeyId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async Task<IStudioRevokePasskeyApiResponse?> StudioRevokePasskeyOrDefaultAsync(Guid passkeyId, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards only the passkey id, because this operation sends no body.
                return await StudioRevokePasskeyAsync(passkeyId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure of the underlying call is reduced to null here.
                return default;
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="passkeyId"></param>
        private void AfterStudioRevokePasskeyDefaultImplementation(IStudioRevokePasskeyApiResponse apiResponseLocalVar, Guid passkeyId)
        {
            // Logs the same duration, status and template triple as the other operations, so
            // entries line up in one column format.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="passkeyId"></param>
        private void OnErrorStudioRevokePasskeyDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid passkeyId)
        {
            // Uses the shared failure event id and message; the passkey id is not written to the
            // log.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Revoke a staff passkey Revokes a passkey owned by the current staff member.
        /// </summary>
        /// <param name="passkeyId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>IStudioRevokePasskeyApiResponse</returns>
        public async Task<IStudioRevokePasskeyApiResponse> StudioRevokePasskeyAsync(Guid passkeyId, CancellationToken cancellationToken = default)
        {
            // Has no validation step, because the only argument is a Guid and there is no body to
            // check.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // No Content is assigned to this request, so the POST goes out with an empty body
                // and no content-type header.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/me/passkeys/{passkeyId}/revoke" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/me/passkeys/{passkeyId}/revoke";
                    // Substitutes the passkey id into the encoded "%7BpasskeyId%7D" placeholder
                    // that the Path setter left behind.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpasskeyId%7D", Uri.EscapeDataString(passkeyId.ToString()));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    ApiKeyToken tokenLocalVarapiKey = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarapiKey);
                    tokenLocalVarapiKey.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Only problem+json is accepted, which matches an operation that returns no
                    // JSON payload on success.
                    foreach (var hostHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(hostHeaderValue);

                    // POST is used even without a body, as the method this revoke endpoint
                    // expects.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // Reads the body even for an empty success reply, which yields an empty
                        // string for the response object.
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new StudioRevokePasskeyApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/studio/me/passkeys/{passkeyId}/revoke", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioRevokePasskeyDefaultImplementation(apiResponseLocalVar, passkeyId);

                        Events.ExecuteOnStudioRevokePasskey(apiResponseLocalVar);

                        // The same 429 handling as the other calls: all tokens used for this
                        // request enter rate limiting.
                        switch (apiResponseLocalVar.StatusCode)
                        {
                            case System.Net.HttpStatusCode.TooManyRequests:
                                foreach (TokenBase token in tokenBaseLocalVars)
                                    token.BeginRateLimit();
                                break;
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the template and the expanded path with the passkey id, for logging
                // only.
                OnErrorStudioRevokePasskeyDefaultImplementation(e, "/studio/me/passkeys/{passkeyId}/revoke", uriBuilderLocalVar.Path, passkeyId);
                Events.ExecuteOnErrorStudioRevokePasskey(e);
                throw;
            }
        }

        /// <summary>
        /// Revoke a staff session Revokes one staff session. A self-session target uses &#x60;studio.auth.logout.self&#x60;.
        /// </summary>
        /// <param name="staffId"></param>
        /// <param name="sessionId"></param>
        /// <param name="studioReason"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async Task<IStudioRevokeStaffSessionApiResponse?> StudioRevokeStaffSessionOrDefaultAsync(Guid staffId, Guid sessionId, Option<StudioReason?> studioReason = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // The optional reason is passed on as given, so an unset Option stays unset.
                return await StudioRevokeStaffSessionAsync(staffId, sessionId, studioReason, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Returns null for any exception thrown by the throwing variant.
                return default;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="studioReason"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateStudioRevokeStaffSession(Option<StudioReason?> studioReason)
        {
            // An unset Option passes, but an Option explicitly set to null is rejected. Leaving
            // out the reason is allowed; supplying a null reason is not.
            if (studioReason.IsSet && studioReason.Value == null)
                throw new ArgumentNullException(nameof(studioReason));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="staffId"></param>
        /// <param name="sessionId"></param>
        /// <param name="studioReason"></param>
        private void AfterStudioRevokeStaffSessionDefaultImplementation(IStudioRevokeStaffSessionApiResponse apiResponseLocalVar, Guid staffId, Guid sessionId, Option<StudioReason?> studioReason)
        {
            // Same completion log format; neither the staff id nor the session id appears in the
            // line.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="staffId"></param>
        /// <param name="sessionId"></param>
        /// <param name="studioReason"></param>
        private void OnErrorStudioRevokeStaffSessionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid staffId, Guid sessionId, Option<StudioReason?> studioReason)
        {
            // Logs only the exception; the session identifiers and the optional reason are ignored
            // by this default implementation.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    }
}
