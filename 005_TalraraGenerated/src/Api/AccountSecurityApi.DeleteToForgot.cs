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

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class AccountSecurityApi : IAccountSecurityApi, IApi
    {
        /// <summary>
        /// Create a support or help request for known account-recovery and access problems. Authentication is optional. When a Bearer token is supplied it must correspond to a User account; JWT tokens bound to a Guest account are rejected. If no authentication is supplied, paNote: This method is marked {Experimental} and may change or be removed in the future. For currently supported methods, please refer to the main documentation.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="supportRequestDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<ICreateSupportRequestApiResponse> CreateSupportRequestAsync(Model.SupportRequestDraft supportRequestDraft, CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try, so a null draft is logged and raised as an error
                // event before the ArgumentNullException reaches the caller.
                ValidateCreateSupportRequest(supportRequestDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/support/requests" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/support/requests";

                    // The draft is cast to object so the FileParameter pattern compiles against a
                    // model type. A FileParameter is sent as its raw stream, and anything else is
                    // sent as JSON serialized with the shared options.
                    httpRequestMessageLocalVar.Content = (supportRequestDraft as object) is Client.FileParameter fileParameterLocalVar ? new StreamContent(fileParameterLocalVar.Content) : new StringContent(JsonSerializer.Serialize(supportRequestDraft, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    TokenBase tokenBase;

                    tokenBase = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // The cast assumes the provider hands back a BearerToken. Any other TokenBase
                    // makes the cast throw, which the catch below logs, raises as an error event
                    // and rethrows.
                    tokenBaseLocalVars.Add((BearerToken)tokenBase);
                    // The token is added to the list before it is applied to the header, so it can
                    // be paused if this call is rate-limited.
                    tokenBase.UseInHeader(httpRequestMessageLocalVar, "");

                    string contentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeHeaderLocalVar != null)
                        if (httpRequestMessageLocalVar.Content != null)
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    // The start time is taken after all headers are built and just before sending.
                    // The elapsed time logged later therefore covers the send plus the full body
                    // read, not request preparation.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage responseLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = responseLocalVar.StatusCode;

                        // The body is read to a string while the response is still open, because
                        // the response object is disposed when the using block ends.
                        string responseContentLocalVar = await responseLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        CreateSupportRequestApiResponse apiResponseLocalVar = new CreateSupportRequestApiResponse(Logger, httpRequestMessageLocalVar, responseLocalVar, responseContentLocalVar, "/support/requests", requestedAtLocalVar, _jsonSerializerOptions);

                        // Order matters here: the completion log first, then the subscriber event,
                        // then the rate-limit pause. If an event handler throws, the tokens are
                        // not paused and the catch reports the call as failed even though the
                        // server answered.
                        AfterCreateSupportRequestDefaultImplementation(apiResponseLocalVar, supportRequestDraft);

                        Events.ExecuteOnCreateSupportRequest(apiResponseLocalVar);

                        // Only the tokens attached to this request are paused, and only on 429.
                        // Other non-success codes are returned to the caller without an exception.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        // Non-success responses come back as a normal response object. Only
                        // transport, validation, token or handler failures reach the catch.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The URI builder is declared outside the try so the catch can still report a
                // path. If validation failed, the path is reported before it was ever set.
                OnErrorCreateSupportRequestDefaultImplementation(exceptionLocalVar, "/support/requests", uriBuilderLocalVar.Path, supportRequestDraft);
                Events.ExecuteOnErrorCreateSupportRequest(exceptionLocalVar);
                // A bare throw keeps the original stack trace after logging and raising the error
                // event.
                throw;
            }
        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="accountDeleteRequest"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateDeleteAccount(Model.AccountDeleteRequest accountDeleteRequest)
        {
            // A null request is rejected before any token is fetched or any request is sent.
            if (accountDeleteRequest == null)
                throw new ArgumentNullException(nameof(accountDeleteRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="accountDeleteRequest"></param>
        private void AfterDeleteAccountDefaultImplementation(IDeleteAccountApiResponse apiResponseLocalVar, Model.AccountDeleteRequest accountDeleteRequest)
        {
            // The elapsed time is in seconds from the request timestamp to the response download
            // time. For example, 0.42 means 420 ms.
            double elapsedTimeLocalVar = (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds;
            // The -9 alignment pads the elapsed time to nine characters so the status and path
            // line up across log lines.
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", elapsedTimeLocalVar, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the api exception
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="accountDeleteRequest"></param>
        private void OnErrorDeleteAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Model.AccountDeleteRequest accountDeleteRequest)
        {
            // The path and request arguments are accepted but not written. Only the exception and
            // a fixed message are logged, so request fields never reach the log.
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Permanently deletes the authenticated user and the owned data set defined by the product contract, including profile, identities, devices, tokens, consents, subscriptions, provider links, and MFA state. Shared patient records are not deleted by default. An optional acknowledgement must match the normalized email address.
        /// </summary>
        /// <param name="accountDeleteRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="Task{T}"/> containing the <see cref="IDeleteAccountApiResponse"/>, or null if the request fails.</returns>
        public async Task<IDeleteAccountApiResponse> DeleteAccountOrDefaultAsync(Model.AccountDeleteRequest accountDeleteRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // The inner call has already logged the failure and raised the error event before
                // this wrapper turns it into null.
                return await DeleteAccountAsync(accountDeleteRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception maps to null, including cancellation and failures after the
                // request was sent. A null result therefore cannot tell the caller whether the
                // deletion reached the server.
                return null;
            }
        }

        /// <summary>
        /// Permanently deletes the authenticated user and the owned data set defined by the product contract, including profile, identities, devices, tokens, consents, subscriptions, provider links, and MFA state. Shared patient records are not deleted by default. An optional acknowledgement must match the normalized email address.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="accountDeleteRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IDeleteAccountApiResponse> DeleteAccountAsync(Model.AccountDeleteRequest accountDeleteRequest, CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try so a null request is logged and raised as an
                // error event as well as thrown.
                ValidateDeleteAccount(accountDeleteRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/account/delete" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/account/delete";

                    httpRequestMessageLocalVar.Content = (accountDeleteRequest as object) is Client.FileParameter fileParameterLocalVar ? new StreamContent(fileParameterLocalVar.Content) : new StringContent(JsonSerializer.Serialize(accountDeleteRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    TokenBase tokenBase;

                    // A bearer token is always attached. The call is rejected by the token
                    // provider or the cast before anything is sent if no usable token is
                    // available.
                    tokenBase = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add((BearerToken)tokenBase);
                    tokenBase.UseInHeader(httpRequestMessageLocalVar, "");

                    string contentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeHeaderLocalVar != null)
                        if (httpRequestMessageLocalVar.Content != null)
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The request is disposed after the response is built. The response object
                    // holds the request and response for logging, so it should be used while still
                    // inside this method's result lifetime.
                    using (HttpResponseMessage responseLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = responseLocalVar.StatusCode;

                        string responseContentLocalVar = await responseLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The fixed path template, not the full URI, is stored on the response.
                        // Logs then show "/account/delete" without the base path.
                        DeleteAccountApiResponse apiResponseLocalVar = new DeleteAccountApiResponse(Logger, httpRequestMessageLocalVar, responseLocalVar, responseContentLocalVar, "/account/delete", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDeleteAccountDefaultImplementation(apiResponseLocalVar, accountDeleteRequest);

                        Events.ExecuteOnDeleteAccount(apiResponseLocalVar);

                        // A 429 pauses only the token used for this call.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The request is passed through, but the error logger does not write it.
                OnErrorDeleteAccountDefaultImplementation(exceptionLocalVar, "/account/delete", uriBuilderLocalVar.Path, accountDeleteRequest);
                Events.ExecuteOnErrorDeleteAccount(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="reauthRequest"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateDisableMfa(Model.ReauthRequest reauthRequest)
        {
            // A null reauthentication request is rejected before the token is fetched.
            if (reauthRequest == null)
                throw new ArgumentNullException(nameof(reauthRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="reauthRequest"></param>
        private void AfterDisableMfaDefaultImplementation(IDisableMfaApiResponse apiResponseLocalVar, Model.ReauthRequest reauthRequest)
        {
            double elapsedTimeLocalVar = (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds;
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", elapsedTimeLocalVar, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the api exception
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="reauthRequest"></param>
        private void OnErrorDisableMfaDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Model.ReauthRequest reauthRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Disables MFA for the authenticated user. Because MFA disable is a high-risk account-security operation, it must use the existing strong reauthentication flow. The request may include the account email for continued compatibility, but the email must match the authenticated principal when supplied. The current password is required when the account has a local password credential; social-only users may omit it and must satisfy their provider/reauthentication policy otherwise. After disabling MFA, the API invalidates refresh-token sessions, revokes other access tokens for the user, and sends an account-security email through the existing notification pipeline.
        /// </summary>
        /// <param name="reauthRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="Task{T}"/> containing the <see cref="IDisableMfaApiResponse"/>, or null if the request fails.</returns>
        public async Task<IDisableMfaApiResponse> DisableMfaOrDefaultAsync(Model.ReauthRequest reauthRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // The inner call logs and raises the error event. This wrapper only converts the
                // exception into null.
                return await DisableMfaAsync(reauthRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Null covers every failure, including cancellation and errors after sending. The
                // caller cannot tell from null whether MFA was disabled.
                return null;
            }
        }

        /// <summary>
        /// Disables MFA for the authenticated user. Because MFA disable is a high-risk account-security operation, it must use the existing strong reauthentication flow. The request may include the account email for continued compatibility, but the email must match the authenticated principal when supplied. The current password is required when the account has a local password credential; social-only users may omit it and must satisfy their provider/reauthentication policy otherwise. After disabling MFA, the API invalidates refresh-token sessions, revokes other access tokens for the user, and sends an account-security email through the existing notification pipeline.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="reauthRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IDisableMfaApiResponse> DisableMfaAsync(Model.ReauthRequest reauthRequest, CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDisableMfa(reauthRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The path is joined the same way as the other endpoints. A base of "/api/"
                    // gives "/api/account/mfa/disable".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/account/mfa/disable" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/account/mfa/disable";

                    httpRequestMessageLocalVar.Content = (reauthRequest as object) is Client.FileParameter fileParameterLocalVar ? new StreamContent(fileParameterLocalVar.Content) : new StringContent(JsonSerializer.Serialize(reauthRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    TokenBase tokenBase;

                    tokenBase = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add((BearerToken)tokenBase);
                    tokenBase.UseInHeader(httpRequestMessageLocalVar, "");

                    string contentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeHeaderLocalVar != null)
                        if (httpRequestMessageLocalVar.Content != null)
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage responseLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = responseLocalVar.StatusCode;

                        string responseContentLocalVar = await responseLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response is built from the body string read above. Parsing and
                        // logging of parse problems happen inside the response type.
                        DisableMfaApiResponse apiResponseLocalVar = new DisableMfaApiResponse(Logger, httpRequestMessageLocalVar, responseLocalVar, responseContentLocalVar, "/account/mfa/disable", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterDisableMfaDefaultImplementation(apiResponseLocalVar, reauthRequest);

                        Events.ExecuteOnDisableMfa(apiResponseLocalVar);

                        // Only the token used here is paused on 429. Other status codes are
                        // returned unchanged.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The request is passed through, but the error logger writes only the exception
                // and a fixed message.
                OnErrorDisableMfaDefaultImplementation(exceptionLocalVar, "/account/mfa/disable", uriBuilderLocalVar.Path, reauthRequest);
                Events.ExecuteOnErrorDisableMfa(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterEnrollMfaDefaultImplementation(IEnrollMfaApiResponse apiResponseLocalVar)
        {
            // The elapsed time is in seconds between the request and download timestamps held by
            // the response.
            double elapsedTimeLocalVar = (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds;
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", elapsedTimeLocalVar, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the api exception
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        private void OnErrorEnrollMfaDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Starts MFA enrollment for the authenticated account. This endpoint generates a TOTP shared secret suitable for authenticator apps and returns recovery codes once. MFA becomes enforced only after the user verifies a code with &#x60;/mfa/verify&#x60;. The secret and recovery codes are never returned by account-status endpoints.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="Task{T}"/> containing the <see cref="IEnrollMfaApiResponse"/>, or null if the request fails.</returns>
        public async Task<IEnrollMfaApiResponse> EnrollMfaOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // The inner call has already logged the failure and raised the error event.
                return await EnrollMfaAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception, including cancellation, comes back as null.
                return null;
            }
        }

        /// <summary>
        /// Starts MFA enrollment for the authenticated account. This endpoint generates a TOTP shared secret suitable for authenticator apps and returns recovery codes once. MFA becomes enforced only after the user verifies a code with &#x60;/mfa/verify&#x60;. The secret and recovery codes are never returned by account-status endpoints.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IEnrollMfaApiResponse> EnrollMfaAsync(CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Enrollment sends no body, so no content or content type is set. Only the token
                // and the Accept headers are added.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/account/mfa/enroll" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/account/mfa/enroll";

                    // The token list holds the single bearer token so a 429 can pause it.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    TokenBase tokenBase;

                    tokenBase = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add((BearerToken)tokenBase);
                    tokenBase.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage responseLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = responseLocalVar.StatusCode;

                        string responseContentLocalVar = await responseLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        EnrollMfaApiResponse apiResponseLocalVar = new EnrollMfaApiResponse(Logger, httpRequestMessageLocalVar, responseLocalVar, responseContentLocalVar, "/account/mfa/enroll", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterEnrollMfaDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnEnrollMfa(apiResponseLocalVar);

                        // On 429 the token used for enrollment is paused.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorEnrollMfaDefaultImplementation(exceptionLocalVar, "/account/mfa/enroll", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorEnrollMfa(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="forgotPasswordRequest"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateForgotPassword(Model.ForgotPasswordRequest forgotPasswordRequest)
        {
            // A null request is rejected before anything is sent. Because validation runs inside
            // the try, the failure is also logged and raised as an error event.
            if (forgotPasswordRequest == null)
                throw new ArgumentNullException(nameof(forgotPasswordRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="forgotPasswordRequest"></param>
        private void AfterForgotPasswordDefaultImplementation(IForgotPasswordApiResponse apiResponseLocalVar, Model.ForgotPasswordRequest forgotPasswordRequest)
        {
            double elapsedTimeLocalVar = (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds;
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", elapsedTimeLocalVar, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the api exception
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="forgotPasswordRequest"></param>
        private void OnErrorForgotPasswordDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Model.ForgotPasswordRequest forgotPasswordRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Requests a password reset email. The endpoint always returns 202 regardless of whether the email is registered.
        /// </summary>
        /// <param name="forgotPasswordRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="Task{T}"/> containing the <see cref="IForgotPasswordApiResponse"/>, or null if the request fails.</returns>
        public async Task<IForgotPasswordApiResponse> ForgotPasswordOrDefaultAsync(Model.ForgotPasswordRequest forgotPasswordRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // The inner call has already logged the failure and raised the error event before
                // this wrapper returns null.
                return await ForgotPasswordAsync(forgotPasswordRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure, including cancellation, is reported as null rather than thrown.
                return null;
            }
        }

        /// <summary>
        /// Requests a password reset email. The endpoint always returns 202 regardless of whether the email is registered.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="forgotPasswordRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns></returns>
        public async Task<IForgotPasswordApiResponse> ForgotPasswordAsync(Model.ForgotPasswordRequest forgotPasswordRequest, CancellationToken cancellationToken = default)
        {

            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try so a null request is logged and raised as an
                // error event before it is rethrown.
                ValidateForgotPassword(forgotPasswordRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/auth/password/forgot" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/auth/password/forgot";

                    httpRequestMessageLocalVar.Content = (forgotPasswordRequest as object) is Client.FileParameter fileParameterLocalVar ? new StreamContent(fileParameterLocalVar.Content) : new StringContent(JsonSerializer.Serialize(forgotPasswordRequest, _jsonSerializerOptions));

                    // No bearer token is fetched or attached here. The request goes out with only
                    // content and Accept headers.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string contentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeHeaderLocalVar != null)
                        if (httpRequestMessageLocalVar.Content != null)
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage responseLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = responseLocalVar.StatusCode;

                        string responseContentLocalVar = await responseLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        ForgotPasswordApiResponse apiResponseLocalVar = new ForgotPasswordApiResponse(Logger, httpRequestMessageLocalVar, responseLocalVar, responseContentLocalVar, "/auth/password/forgot", requestedAtLocalVar, _jsonSerializerOptions);

                        // The completion log records the elapsed time, status and path only. The
                        // request's fields are not written.
                        AfterForgotPasswordDefaultImplementation(apiResponseLocalVar, forgotPasswordRequest);

                        Events.ExecuteOnForgotPassword(apiResponseLocalVar);

                        // No token list exists here, so a 429 is returned without pausing any
                        // token.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The request is passed through, but the error logger does not write it.
                OnErrorForgotPasswordDefaultImplementation(exceptionLocalVar, "/auth/password/forgot", uriBuilderLocalVar.Path, forgotPasswordRequest);
                Events.ExecuteOnErrorForgotPassword(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="linkInfoRequest"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateGetLinkInfo(Model.LinkInfoRequest linkInfoRequest)
        {
            // A null request is rejected with ArgumentNullException.
            if (linkInfoRequest == null)
                throw new ArgumentNullException(nameof(linkInfoRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="linkInfoRequest"></param>
        private void AfterGetLinkInfoDefaultImplementation(IGetLinkInfoApiResponse apiResponseLocalVar, Model.LinkInfoRequest linkInfoRequest)
        {
            double elapsedTimeLocalVar = (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds;
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", elapsedTimeLocalVar, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the api exception
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="linkInfoRequest"></param>
        private void OnErrorGetLinkInfoDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Model.LinkInfoRequest linkInfoRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Gets available account provider links.
        /// </summary>
        /// <param name="linkInfoRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>A <see cref="Task{T}"/> containing the <see cref="IGetLinkInfoApiResponse"/>, or null if the request fails.</returns>
        public async Task<IGetLinkInfoApiResponse> GetLinkInfoOrDefaultAsync(Model.LinkInfoRequest linkInfoRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // The inner call handles logging and events. Any exception it throws becomes null
                // here.
                return await GetLinkInfoAsync(linkInfoRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Null covers every failure, including cancellation.
                return null;
            }
        }
    }
}
