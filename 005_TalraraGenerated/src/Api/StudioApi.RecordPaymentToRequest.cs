/*
 * Builds, sends and wraps staff-authenticated HTTP calls for studio operations: recording an org
 * payment, renaming a passkey, renewing the session, replying to a contact request and requesting
 * a support grant. Each Async method here follows the same sequence. It checks its body,
 * serializes it and fills in headers, then resolves the route against HttpClient.BaseAddress and
 * attaches the staff API key. It then sends, reads the reply as text, logs, raises the success
 * event and flags its tokens on HTTP 429. Any exception along the way is logged, reported through
 * the matching error event and rethrown. The OrDefault variants call into this path and turn every
 * exception into a null result.
 */
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi, IApi
    {
        /// <summary>
        /// Record a staff-recorded subscription payment against an org.
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="studioPaymentRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioRecordPaymentApiResponse"/>&gt;</returns>
        public async Task<IStudioRecordPaymentApiResponse> StudioRecordPaymentAsync(Guid orgId, string idempotencyKey, StudioPaymentRequest studioPaymentRequest, CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch block can report whatever path had been built
            // when the failure happened. If the failure came before the path was assigned, the
            // builder's default path is reported instead.
            UriBuilder uriBuilderLocalVar = new();
            try
            {
                // Runs inside the try, so any exception it throws still goes through the error
                // logging and the error event below before reaching the caller.
                ValidateStudioRecordPayment(idempotencyKey, studioPaymentRequest);

                using HttpRequestMessage httpRequestMessageLocalVar = new()
                {
                    Content = (studioPaymentRequest as object) is FileParameter studioPaymentRequestAsFileParameter ? new StreamContent(studioPaymentRequestAsFileParameter.Content) : new StringContent(JsonSerializer.Serialize(studioPaymentRequest, _jsonSerializerOptions))
                };

                // StringContent labels itself text/plain by default, so the JSON media type is put
                // in its place here. When the helper returns null, that default label stays.
                // Building the header from the bare type means no charset parameter is sent.
                string contentType = ClientUtils.SelectHeaderContentType(["application/json"]);
                if (contentType != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                }

                // HttpRequestHeaders.Add throws for names that belong to content headers, so the
                // key is routed to the content's collection or the request's according to
                // ClientUtils.IsContentHeader. On the content branch, a null Content means the key
                // is silently not sent.
                if (ClientUtils.IsContentHeader("Idempotency-Key"))
                {
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key",
                        ClientUtils.ParameterToString(idempotencyKey, "o"));
                }
                else
                {
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key",
                        ClientUtils.ParameterToString(idempotencyKey, "o"));
                }

                // Only host, port and scheme are copied from the base address. Its path is merged
                // on the next line, and any query or fragment it carries is dropped.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}/payments" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}/payments";

                // Setting UriBuilder.Path escapes the braces, so the placeholder is stored as
                // %7BorgId%7D and must be matched in that form. A Guid's default text is hex
                // digits and hyphens, which EscapeDataString leaves unchanged, so the path becomes
                // "/api/studio/orgs/<guid>/payments".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString()));

                // Collects every token attached to this request so that each one can be told to
                // start rate limiting if the server answers 429.
                List<TokenBase> tokenBaseLocalVars = [];

                // The key is fetched on every call, honoring the caller's cancellation token. The
                // token object then writes itself into the request headers.
                ApiKeyToken apiKeyXTalraraStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyXTalraraStaffToken);
                apiKeyXTalraraStaffToken.UseInHeader(httpRequestMessageLocalVar);

                // Assigned only after the placeholder substitution, because reading UriBuilder.Uri
                // captures the builder's state at that moment.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Each media type the helper selects is added to Accept, so the server may reply
                // with normal JSON or with a problem-details error body.
                foreach (MediaTypeWithQualityHeaderValue mediaTypeHeaderValueLocalVar in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeHeaderValueLocalVar);

                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                // Captured immediately before sending, so the elapsed time logged later covers the
                // round trip and body download but not request preparation.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // The whole body is read into a string while the response message is still alive.
                // Both messages are disposed by their using declarations when the method returns,
                // so the text is captured before that.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // Passes the route template rather than the resolved URI, along with the send time
                // and the serializer options used for the body.
                StudioRecordPaymentApiResponse apiResponseLocalVar = new StudioRecordPaymentApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/orgs/{orgId}/payments", requestedAtLocalVar, _jsonSerializerOptions);
                // Logging happens before subscribers to the success event are notified.
                AfterStudioRecordPaymentDefaultImplementation(apiResponseLocalVar, orgId, idempotencyKey, studioPaymentRequest);

                // Raised for every exchange that completed, including error status codes. Only
                // exceptions take the catch path.
                Events.ExecuteOnStudioRecordPayment(apiResponseLocalVar);

                // Rate limiting is triggered by HTTP 429 alone. Any other status is handed back to
                // the caller inside the response object.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (TokenBase tokenBase in tokenBaseLocalVars)
                        tokenBase.BeginRateLimit();
                }

                return apiResponseLocalVar;
            }
            catch(Exception exceptionLocalVar)
            {
                // Receives both the route template and the path as far as it had been built. The
                // default implementation logs only the exception.
                OnErrorStudioRecordPaymentDefaultImplementation(exceptionLocalVar, "/studio/orgs/{orgId}/payments", uriBuilderLocalVar.Path, orgId, idempotencyKey, studioPaymentRequest);
                Events.ExecuteOnErrorStudioRecordPayment(exceptionLocalVar);
                // A bare throw keeps the original stack trace, so the caller sees the real failure
                // after the logging and the error event have run.
                throw;
            }
        }

        /// <summary>
        /// Rejects only a null body. The contents of its fields are not checked here.
        /// </summary>
        private void ValidateStudioRenamePasskey(StaffPasskeyRenameRequest staffPasskeyRenameRequest)
        {
            if (staffPasskeyRenameRequest == null)
                throw new ArgumentNullException(nameof(staffPasskeyRenameRequest));
        }

        /// <summary>
        /// Formats elapsed seconds as a left-aligned, nine-character column, followed by the status
        /// and the path. Example: RequestedAt 10:00:00.000 and DownloadedAt 10:00:00.250 log as
        /// "0.25      | OK | " followed by the path. The passkey id and request body are accepted
        /// but not included in the message.
        /// </summary>
        private void AfterStudioRenamePasskeyDefaultImplementation(IStudioRenamePasskeyApiResponse apiResponseLocalVar, Guid passkeyId, StaffPasskeyRenameRequest staffPasskeyRenameRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called when the API call fails, using the default API implementation.
        /// </summary>
        private void OnErrorStudioRenamePasskeyDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid passkeyId, StaffPasskeyRenameRequest staffPasskeyRenameRequest)
        {
            // Logs under the failed-request event id with a fixed message, so the exception object
            // carries all the detail.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Rename one of the caller's passkeys.
        /// </summary>
        /// <param name="passkeyId"></param>
        /// <param name="staffPasskeyRenameRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioRenamePasskeyApiResponse"/>&gt;</returns>
        public async Task<IStudioRenamePasskeyApiResponse> StudioRenamePasskeyOrDefaultAsync(Guid passkeyId, StaffPasskeyRenameRequest staffPasskeyRenameRequest, CancellationToken cancellationToken = default)
        {
            // Any exception becomes a null result, including validation failures and cancellation.
            // By then the Async method has already logged the exception and raised its error
            // event.
            try
            {
                return await StudioRenamePasskeyAsync(passkeyId, staffPasskeyRenameRequest, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Rename one of the caller's passkeys.
        /// </summary>
        /// <param name="passkeyId"></param>
        /// <param name="staffPasskeyRenameRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioRenamePasskeyApiResponse"/>&gt;</returns>
        public async Task<IStudioRenamePasskeyApiResponse> StudioRenamePasskeyAsync(Guid passkeyId, StaffPasskeyRenameRequest staffPasskeyRenameRequest, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the same reason as in the payment call: the catch block
            // reads its Path.
            UriBuilder uriBuilderLocalVar = new();
            try
            {
                // A null rename body throws here, inside the try, so it is logged and reported in
                // the same way as a transport failure.
                ValidateStudioRenamePasskey(staffPasskeyRenameRequest);

                using HttpRequestMessage httpRequestMessageLocalVar = new()
                {
                    Content = (staffPasskeyRenameRequest as object) is FileParameter staffPasskeyRenameRequestAsFileParameter ? new StreamContent(staffPasskeyRenameRequestAsFileParameter.Content) : new StringContent(JsonSerializer.Serialize(staffPasskeyRenameRequest, _jsonSerializerOptions))
                };

                // Replaces the text/plain default of StringContent with the JSON type, as in the
                // payment call. This call adds no idempotency header.
                string contentType = ClientUtils.SelectHeaderContentType(["application/json"]);
                if (contentType != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                }

                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/me/passkeys/{passkeyId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/me/passkeys/{passkeyId}";

                // Matches the placeholder in the escaped %7B…%7D form that UriBuilder stored. The
                // Guid text needs no further escaping.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpasskeyId%7D", Uri.EscapeDataString(passkeyId.ToString()));

                List<TokenBase> tokenBaseLocalVars = [];

                ApiKeyToken apiKeyXTalraraStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyXTalraraStaffToken);
                // Uses the same staff key lookup as every other operation in this class.
                apiKeyXTalraraStaffToken.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                foreach (MediaTypeWithQualityHeaderValue mediaTypeHeaderValueLocalVar in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeHeaderValueLocalVar);

                // Method, URI and headers only have to be complete before SendAsync; their order
                // among themselves is free.
                httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // Read before the using scope ends, as in the payment call.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                StudioRenamePasskeyApiResponse apiResponseLocalVar = new StudioRenamePasskeyApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/me/passkeys/{passkeyId}", requestedAtLocalVar, _jsonSerializerOptions);
                // Logs timing, status and path ahead of the success event.
                AfterStudioRenamePasskeyDefaultImplementation(apiResponseLocalVar, passkeyId, staffPasskeyRenameRequest);

                Events.ExecuteOnStudioRenamePasskey(apiResponseLocalVar);

                // A 429 flags every token collected above; the response is still returned
                // normally.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (TokenBase tokenBase in tokenBaseLocalVars)
                        tokenBase.BeginRateLimit();
                }

                return apiResponseLocalVar;
            }
            catch(Exception exceptionLocalVar)
            {
                // Logs, raises the error event, then rethrows for the caller or the OrDefault
                // wrapper.
                OnErrorStudioRenamePasskeyDefaultImplementation(exceptionLocalVar, "/studio/me/passkeys/{passkeyId}", uriBuilderLocalVar.Path, passkeyId, staffPasskeyRenameRequest);
                Events.ExecuteOnErrorStudioRenamePasskey(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Takes only the response because the renew call has no arguments to pass along.
        /// </summary>
        private void AfterStudioRenewDefaultImplementation(IStudioRenewApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called when the API call fails, using the default API implementation.
        /// </summary>
        private void OnErrorStudioRenewDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Renew the caller's staff session.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioRenewApiResponse"/>&gt;</returns>
        public async Task<IStudioRenewApiResponse> StudioRenewOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Same null-on-any-exception rule as the other wrappers, applied to session renewal.
            try
            {
                return await StudioRenewAsync(cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Renew the caller's staff session.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioRenewApiResponse"/>&gt;</returns>
        public async Task<IStudioRenewApiResponse> StudioRenewAsync(CancellationToken cancellationToken = default)
        {
            // Renew sends no body. Content stays unset, so no Content-Type header is produced and
            // the POST goes out empty.
            UriBuilder uriBuilderLocalVar = new();
            try
            {
                using HttpRequestMessage httpRequestMessageLocalVar = new();

                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/renew" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/renew";

                List<TokenBase> tokenBaseLocalVars = [];

                // The current staff key is attached to the renewal request like any other call.
                ApiKeyToken apiKeyXTalraraStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyXTalraraStaffToken);
                apiKeyXTalraraStaffToken.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                foreach (MediaTypeWithQualityHeaderValue mediaTypeHeaderValueLocalVar in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeHeaderValueLocalVar);

                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // Content is read as text even for an empty or error body, before the response
                // object is built.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                StudioRenewApiResponse apiResponseLocalVar = new StudioRenewApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/auth/renew", requestedAtLocalVar, _jsonSerializerOptions);
                // Logged with the same elapsed-time, status and path format as the other
                // operations.
                AfterStudioRenewDefaultImplementation(apiResponseLocalVar);

                Events.ExecuteOnStudioRenew(apiResponseLocalVar);

                // 429 handling is identical to the other calls.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (TokenBase tokenBase in tokenBaseLocalVars)
                        tokenBase.BeginRateLimit();
                }

                return apiResponseLocalVar;
            }
            catch(Exception exceptionLocalVar)
            {
                // Only the template and the built path are passed, because there are no arguments.
                OnErrorStudioRenewDefaultImplementation(exceptionLocalVar, "/studio/auth/renew", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioRenew(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected; an empty reply object passes and is sent as serialized JSON.
        /// </summary>
        private void ValidateStudioReplyContactRequest(StudioTicketReply studioTicketReply)
        {
            if (studioTicketReply == null)
                throw new ArgumentNullException(nameof(studioTicketReply));
        }

        /// <summary>
        /// The request id and reply are accepted, but only timing, status and path are logged.
        /// </summary>
        private void AfterStudioReplyContactRequestDefaultImplementation(IStudioReplyContactRequestApiResponse apiResponseLocalVar, Guid requestId, StudioTicketReply studioTicketReply)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called when the API call fails, using the default API implementation.
        /// </summary>
        private void OnErrorStudioReplyContactRequestDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid requestId, StudioTicketReply studioTicketReply)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Post an operator reply to a contact request.
        /// </summary>
        /// <param name="requestId"></param>
        /// <param name="studioTicketReply"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioReplyContactRequestApiResponse"/>&gt;</returns>
        public async Task<IStudioReplyContactRequestApiResponse> StudioReplyContactRequestOrDefaultAsync(Guid requestId, StudioTicketReply studioTicketReply, CancellationToken cancellationToken = default)
        {
            // Returns null on any exception, so the caller cannot tell a null body, a network
            // failure and a cancellation apart.
            try
            {
                return await StudioReplyContactRequestAsync(requestId, studioTicketReply, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Post an operator reply to a contact request.
        /// </summary>
        /// <param name="requestId"></param>
        /// <param name="studioTicketReply"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioReplyContactRequestApiResponse"/>&gt;</returns>
        public async Task<IStudioReplyContactRequestApiResponse> StudioReplyContactRequestAsync(Guid requestId, StudioTicketReply studioTicketReply, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new();
            try
            {
                // Checked inside the try so a null reply reaches the error event as well.
                ValidateStudioReplyContactRequest(studioTicketReply);

                using HttpRequestMessage httpRequestMessageLocalVar = new()
                {
                    Content = (studioTicketReply as object) is FileParameter studioTicketReplyAsFileParameter ? new StreamContent(studioTicketReplyAsFileParameter.Content) : new StringContent(JsonSerializer.Serialize(studioTicketReply, _jsonSerializerOptions))
                };

                // Applies the JSON media type only when both the helper's result and the content
                // are non-null.
                string contentType = ClientUtils.SelectHeaderContentType(["application/json"]);
                if (contentType != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                }

                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/contact-requests/{requestId}/reply" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/contact-requests/{requestId}/reply";

                // The escaped placeholder %7BrequestId%7D is replaced with the id's default Guid
                // text.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BrequestId%7D", Uri.EscapeDataString(requestId.ToString()));

                List<TokenBase> tokenBaseLocalVars = [];

                ApiKeyToken apiKeyXTalraraStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyXTalraraStaffToken);
                apiKeyXTalraraStaffToken.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                foreach (MediaTypeWithQualityHeaderValue mediaTypeHeaderValueLocalVar in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeHeaderValueLocalVar);

                // POST, with the serialized reply as the body.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // The template string passed here is the same one used in the catch block below.
                StudioReplyContactRequestApiResponse apiResponseLocalVar = new StudioReplyContactRequestApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/contact-requests/{requestId}/reply", requestedAtLocalVar, _jsonSerializerOptions);
                AfterStudioReplyContactRequestDefaultImplementation(apiResponseLocalVar, requestId, studioTicketReply);

                Events.ExecuteOnStudioReplyContactRequest(apiResponseLocalVar);

                // Only a 429 reaches the tokens; other failures come back as ordinary responses.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (TokenBase tokenBase in tokenBaseLocalVars)
                        tokenBase.BeginRateLimit();
                }

                return apiResponseLocalVar;
            }
            catch(Exception exceptionLocalVar)
            {
                // The reply body is passed to the error hook alongside the path, though the
                // default only logs the exception.
                OnErrorStudioReplyContactRequestDefaultImplementation(exceptionLocalVar, "/studio/contact-requests/{requestId}/reply", uriBuilderLocalVar.Path, requestId, studioTicketReply);
                Events.ExecuteOnErrorStudioReplyContactRequest(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Rejects a null support grant body before any request is built.
        /// </summary>
        private void ValidateStudioRequestSupportGrant(SupportGrantRequest supportGrantRequest)
        {
            if (supportGrantRequest == null)
                throw new ArgumentNullException(nameof(supportGrantRequest));
        }

        /// <summary>
        /// The request body is passed in, but the default logs only timing, status and path.
        /// </summary>
        private void AfterStudioRequestSupportGrantDefaultImplementation(IStudioRequestSupportGrantApiResponse apiResponseLocalVar, SupportGrantRequest supportGrantRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called when the API call fails, using the default API implementation.
        /// </summary>
        private void OnErrorStudioRequestSupportGrantDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, SupportGrantRequest supportGrantRequest)
        {
            // Same fixed message and event id as every other failure in this class.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Request a support grant for acting on behalf of a member.
        /// </summary>
        /// <param name="supportGrantRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioRequestSupportGrantApiResponse"/>&gt;</returns>
        public async Task<IStudioRequestSupportGrantApiResponse> StudioRequestSupportGrantOrDefaultAsync(SupportGrantRequest supportGrantRequest, CancellationToken cancellationToken = default)
        {
            // Delegates to StudioRequestSupportGrantAsync and returns null in place of any
            // exception it throws.
            try
            {
                return await StudioRequestSupportGrantAsync(supportGrantRequest, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                return null;
            }
        }
    }
}
