using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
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
    public sealed partial class BillingApi : IBillingApi
    {
        /// <summary>
        /// Save the request-based Business corporate profile.
        /// </summary>
        /// <exception cref="TalraraApiException">Thrown when fails to make API call</exception>
        /// <param name="corporateProfile">Business identity, authority, and signatory fields.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>System.Threading.Tasks.Task&lt;ISaveCorporateProfileApiResponse&gt;</returns>
        public async Task<ISaveCorporateProfileApiResponse> SaveCorporateProfileAsync(CorporateProfile corporateProfile, CancellationToken cancellationToken = default)
        {
            // The builder is created outside the try so that the catch block can report its Path.
            // If the failure happens before the path is set, for example on validation, the catch
            // sees the builder's default path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateSaveCorporateProfile(corporateProfile);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/billing/corporate" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/billing/corporate";

                    // A FileParameter body is streamed as it is. Any other value is serialized
                    // with the shared JSON options, so a null profile that passes validation is
                    // sent as the JSON text "null".
                    httpRequestMessageLocalVar.Content = (corporateProfile as object) is FileParameter corporateProfileAsFileParameter
                        ? new StreamContent(corporateProfileAsFileParameter.Content)
                        : new StringContent(JsonSerializer.Serialize(corporateProfile, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = [];

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync(
                        "",
                        cancellationToken
                    ).ConfigureAwait(false);

                    // Each token attached to the request is recorded here so that the 429 branch
                    // can start a rate limit on exactly those tokens.
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType([
                        "application/json"
                    ]);
                    if (contentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);
                    }

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray([
                        "application/json",
                        "application/problem+json"
                    ]))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Put;
                    // The timestamp is taken just before sending, so the logged duration covers
                    // the send and the full body read.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The body is read fully into a string before the response is disposed.
                        // The typed accessors deserialize from this string, never from the live
                        // stream.
                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        SaveCorporateProfileApiResponse apiResponseLocalVar = new SaveCorporateProfileApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/billing/corporate", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logging and event handlers run before the rate-limit check. They
                        // therefore see 429 responses too.
                        AfterSaveCorporateProfileDefaultImplementation(apiResponseLocalVar, corporateProfile);

                        Events.ExecuteOnSaveCorporateProfile(apiResponseLocalVar);

                        // A 429 is returned to the caller as a normal response, not thrown. Before
                        // it is returned, every token used on this request is put into its
                        // rate-limit state, so later calls through the token provider can wait.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Failures are logged and published as an error event, and then rethrown with the
                // original stack. This covers validation errors, token lookup, transport errors
                // and cancellation.
                OnErrorSaveCorporateProfileDefaultImplementation(e, "/billing/corporate", uriBuilderLocalVar.Path, corporateProfile);
                Events.ExecuteOnErrorSaveCorporateProfile(e);
                throw;
            }
        }

        /// <summary>
        /// Save a workflow config into the caller's current scope (tenant or org).
        /// </summary>
        /// <exception cref="TalraraApiException">Thrown when fails to make API call</exception>
        /// <param name="kind"></param>
        /// <param name="workflowConfig"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ISaveWorkflowApiResponse?> SaveWorkflowOrDefaultAsync(WorkflowKind kind, WorkflowConfig workflowConfig, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception becomes null here, including argument validation failures and
                // cancellation. Callers cannot tell these apart from a network failure.
                // Non-success status codes are still returned as responses.
                return await SaveWorkflowAsync(kind, workflowConfig, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Save a workflow config into the caller's current scope (tenant or org).
        /// </summary>
        /// <exception cref="TalraraApiException">Thrown when fails to make API call</exception>
        /// <param name="kind"></param>
        /// <param name="workflowConfig"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>System.Threading.Tasks.Task&lt;ISaveWorkflowApiResponse&gt;</returns>
        public async Task<ISaveWorkflowApiResponse> SaveWorkflowAsync(WorkflowKind kind, WorkflowConfig workflowConfig, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateSaveWorkflow(workflowConfig);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template keeps "{kind}" here. The next line substitutes it.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/billing/workflows/{kind}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/billing/workflows/{kind}";
                    // Setting UriBuilder.Path escapes the braces in the template, so the
                    // placeholder has to be matched in its escaped form "%7Bkind%7D". Matching the
                    // literal "{kind}" would leave the template untouched in the URL. The enum
                    // name is data-escaped before it is spliced in.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bkind%7D", System.Uri.EscapeDataString(kind.ToString()));

                    httpRequestMessageLocalVar.Content = (workflowConfig as object) is FileParameter workflowConfigAsFileParameter
                        ? new StreamContent(workflowConfigAsFileParameter.Content)
                        : new StringContent(JsonSerializer.Serialize(workflowConfig, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = [];

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync(
                        "",
                        cancellationToken
                    ).ConfigureAwait(false);

                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The token is applied to the request before it is sent. The empty header
                    // argument is passed through unchanged.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType([
                        "application/json"
                    ]);
                    if (contentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);
                    }

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray([
                        "application/json",
                        "application/problem+json"
                    ]))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Put;
                    // The request timestamp is taken after headers are set, so the measured time
                    // covers only the exchange.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // The response is disposed when this block exits. The returned object relies
                    // on the string already read from it.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        SaveWorkflowApiResponse apiResponseLocalVar = new SaveWorkflowApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/billing/workflows/{kind}", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterSaveWorkflowDefaultImplementation(apiResponseLocalVar, kind, workflowConfig);

                        Events.ExecuteOnSaveWorkflow(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorSaveWorkflowDefaultImplementation(e, "/billing/workflows/{kind}", uriBuilderLocalVar.Path, kind, workflowConfig);
                Events.ExecuteOnErrorSaveWorkflow(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="workflowConfig"></param>
        /// <returns></returns>
        private void ValidateSaveWorkflow(WorkflowConfig workflowConfig)
        {
            // Null is rejected before any request is built. The catch in the caller still logs it
            // and raises the error event.
            if (workflowConfig == null)
                throw new ArgumentNullException(nameof(workflowConfig));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="kind"></param>
        /// <param name="workflowConfig"></param>
        private void AfterSaveWorkflowDefaultImplementation(ISaveWorkflowApiResponse apiResponseLocalVar, WorkflowKind kind, WorkflowConfig workflowConfig)
        {
            // The elapsed time is written in seconds, left-aligned in a nine-character column. For
            // example, 0.25 is logged as "0.25     " followed by the status and the path template.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="kind"></param>
        /// <param name="workflowConfig"></param>
        private void OnErrorSaveWorkflowDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, WorkflowKind kind, WorkflowConfig workflowConfig)
        {
            // Only the exception is logged. The path arguments and request values are accepted but
            // not written out.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Designate or transfer billing-admin ownership for a user in the caller's organization, or globally for tenant owners.
        /// </summary>
        /// <exception cref="TalraraApiException">Thrown when fails to make API call</exception>
        /// <param name="userId">The workspace user receiving billing-admin ownership.</param>
        /// <param name="billingAdminRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ISetBillingAdminApiResponse?> SetBillingAdminOrDefaultAsync(Guid userId, BillingAdminRequest billingAdminRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception, including a null request or cancellation, is reported as null.
                // HTTP error statuses still come back as a response object.
                return await SetBillingAdminAsync(userId, billingAdminRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Designate or transfer billing-admin ownership for a user in the caller&#39;s organization, or globally for tenant owners.
        /// </summary>
        /// <exception cref="TalraraApiException">Thrown when fails to make API call</exception>
        /// <param name="userId">The workspace user receiving billing-admin ownership.</param>
        /// <param name="billingAdminRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>System.Threading.Tasks.Task&lt;ISetBillingAdminApiResponse&gt;</returns>
        public async Task<ISetBillingAdminApiResponse> SetBillingAdminAsync(Guid userId, BillingAdminRequest billingAdminRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateSetBillingAdmin(billingAdminRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template keeps "{userId}" until the replacement that follows.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/billing/admins/{userId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/billing/admins/{userId}";
                    // The placeholder is matched as "%7BuserId%7D" because the Path setter already
                    // escaped the braces. Guid.ToString() gives the 36-character hyphenated form,
                    // which needs no escaping.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BuserId%7D", System.Uri.EscapeDataString(userId.ToString()));

                    httpRequestMessageLocalVar.Content = (billingAdminRequest as object) is FileParameter billingAdminRequestAsFileParameter
                        ? new StreamContent(billingAdminRequestAsFileParameter.Content)
                        : new StringContent(JsonSerializer.Serialize(billingAdminRequest, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = [];

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync(
                        "",
                        cancellationToken
                    ).ConfigureAwait(false);

                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType([
                        "application/json"
                    ]);
                    if (contentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);
                    }

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray([
                        "application/json",
                        "application/problem+json"
                    ]))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Put;
                    // The request timestamp marks the start of the logged duration.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // A 429 here is returned normally after the rate-limit step, not thrown.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        SetBillingAdminApiResponse apiResponseLocalVar = new SetBillingAdminApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/billing/admins/{userId}", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterSetBillingAdminDefaultImplementation(apiResponseLocalVar, userId, billingAdminRequest);

                        Events.ExecuteOnSetBillingAdmin(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorSetBillingAdminDefaultImplementation(e, "/billing/admins/{userId}", uriBuilderLocalVar.Path, userId, billingAdminRequest);
                Events.ExecuteOnErrorSetBillingAdmin(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="billingAdminRequest"></param>
        /// <returns></returns>
        private void ValidateSetBillingAdmin(BillingAdminRequest billingAdminRequest)
        {
            // Null is rejected up front, so the JSON "null" body is never sent for this endpoint.
            if (billingAdminRequest == null)
                throw new ArgumentNullException(nameof(billingAdminRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="userId"></param>
        /// <param name="billingAdminRequest"></param>
        private void AfterSetBillingAdminDefaultImplementation(ISetBillingAdminApiResponse apiResponseLocalVar, Guid userId, BillingAdminRequest billingAdminRequest)
        {
            // The logged path is the template with "{userId}", not the concrete user id.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="userId"></param>
        /// <param name="billingAdminRequest"></param>
        private void OnErrorSetBillingAdminDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid userId, BillingAdminRequest billingAdminRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Removes a seat assignment while preserving the historical occupant identity for audit.
        /// </summary>
        /// <exception cref="TalraraApiException">Thrown when fails to make API call</exception>
        /// <param name="seatId">The seat assignment identifier.</param>
        /// <param name="idempotencyKey">The idempotency token for the request.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<IUnassignSeatApiResponse?> UnassignSeatOrDefaultAsync(Guid seatId, string idempotencyKey, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception, including a null key or cancellation, yields null. Server-side
                // errors still arrive as a response.
                return await UnassignSeatAsync(seatId, idempotencyKey, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Removes a seat assignment while preserving the historical occupant identity for audit.
        /// </summary>
        /// <exception cref="TalraraApiException">Thrown when fails to make API call</exception>
        /// <param name="seatId">The seat assignment identifier.</param>
        /// <param name="idempotencyKey">The idempotency token for the request.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>System.Threading.Tasks.Task&lt;IUnassignSeatApiResponse&gt;</returns>
        public async Task<IUnassignSeatApiResponse> UnassignSeatAsync(Guid seatId, string idempotencyKey, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateUnassignSeat(idempotencyKey);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template keeps "{seatId}" until the replacement that follows.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/billing/seats/{seatId}/unassign" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/billing/seats/{seatId}/unassign";
                    // The placeholder is matched in its escaped form "%7BseatId%7D". The seat Guid
                    // goes into the middle of the path, before "/unassign".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BseatId%7D", System.Uri.EscapeDataString(seatId.ToString()));

                    // The idempotency key is added as a header on every call. A caller that
                    // retries with the same key lets the server recognise the repeat.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    List<TokenBase> tokenBaseLocalVars = [];

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync(
                        "",
                        cancellationToken
                    ).ConfigureAwait(false);

                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray([
                        "application/json",
                        "application/problem+json"
                    ]))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // POST is sent with no body. Only the path and the Idempotency-Key header
                    // identify the operation.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // Cancellation during send or read surfaces as an exception, which the catch
                    // logs and rethrows.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        UnassignSeatApiResponse apiResponseLocalVar = new UnassignSeatApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/billing/seats/{seatId}/unassign", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterUnassignSeatDefaultImplementation(apiResponseLocalVar, seatId, idempotencyKey);

                        Events.ExecuteOnUnassignSeat(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorUnassignSeatDefaultImplementation(e, "/billing/seats/{seatId}/unassign", uriBuilderLocalVar.Path, seatId, idempotencyKey);
                Events.ExecuteOnErrorUnassignSeat(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="idempotencyKey"></param>
        /// <returns></returns>
        private void ValidateUnassignSeat(string idempotencyKey)
        {
            // Only null is rejected. An empty or whitespace key passes validation and is sent.
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="seatId"></param>
        /// <param name="idempotencyKey"></param>
        private void AfterUnassignSeatDefaultImplementation(IUnassignSeatApiResponse apiResponseLocalVar, Guid seatId, string idempotencyKey)
        {
            // The logged path is the template, so the seat id does not appear in this line.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="seatId"></param>
        /// <param name="idempotencyKey"></param>
        private void OnErrorUnassignSeatDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid seatId, string idempotencyKey)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A typed HTTP response
        /// </summary>
        public class AssignSeatApiResponse : ApiResponse, IAssignSeatApiResponse
        {
            /// <summary>
            /// Returns the current logger.
            /// </summary>
            public ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The logger passed into the constructor is used for deserialization exceptions.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AssignSeatApiResponse(ILogger<BillingApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for deserialization error reporting in the Try methods.
                Logger = logger;
            }

            /// <summary>
            /// The logger passed into the constructor is used for deserialization exceptions.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AssignSeatApiResponse(ILogger<BillingApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream overload passes its content on to the base class unchanged. Only the
                // logger is stored here.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 200 Ok
            /// </summary>
            /// <returns></returns>
            public SeatAssignment? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Non-200 responses return null without being parsed. A 200 whose body is the JSON
            /// literal null also yields null.
            /// </summary>
            private SeatAssignment? DefaultOk()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<SeatAssignment>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 200 Ok and the deserialized response is not null
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out SeatAssignment? result)
            {
                // Deserialization exceptions are logged and swallowed, so the method reports false
                // instead of throwing. The result stays null on failure.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False means either a non-200 status or a body that deserialized to null or
                // failed to parse.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is the default response type
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Deserializes the response if the response is the default response type
            /// </summary>
            /// <returns></returns>
            public Problem? Default()
            {
                return DefaultDefault();
            }

            private Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                // A non-200 body is parsed as a Problem, whatever content type the server sent.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is the default response type and the deserialized response is not null
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // No single status code applies to the default branch, so the zero value of
                    // HttpStatusCode is logged.
                    OnDeserializationErrorDefaultImplementation(e, default(HttpStatusCode));
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status code is passed as a structured log value named "code".
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A typed HTTP response
        /// </summary>
        public partial class ChooseBillingPlanApiResponse : ApiResponse, IChooseBillingPlanApiResponse
        {
            /// <summary>
            /// Returns the current logger.
            /// </summary>
            public ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The logger passed into the constructor is used for deserialization exceptions.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ChooseBillingPlanApiResponse(ILogger<BillingApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is stored for use when deserialization fails.
                Logger = logger;
            }

            /// <summary>
            /// The logger passed into the constructor is used for deserialization exceptions.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ChooseBillingPlanApiResponse(ILogger<BillingApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 200 Ok
            /// </summary>
            /// <returns></returns>
            public BillingOverview? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// A BillingOverview is parsed only for 200. Any other status returns null without
            /// parsing.
            /// </summary>
            private BillingOverview? DefaultOk()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<BillingOverview>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 200 Ok and the deserialized response is not null
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out BillingOverview? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is the default response type
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Deserializes the response if the response is the default response type
            /// </summary>
            /// <returns></returns>
            public Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Only non-200 responses are parsed as Problem. A 200 returns null here.
            /// </summary>
            private Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }
        }
    }
}
