using System.Text.Json;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Http;
using Polly;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class AttachmentsApi : IAttachmentsApi
    {
        /// <summary>
        /// Assigned once in the constructor from the provider and reused for every response this
        /// client builds, so option changes made on the provider afterwards are not seen here.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// A logger for this client.
        /// </summary>
        public ILogger<AttachmentsApi> Logger { get; }

        /// <summary>
        /// A <see cref="HttpClient"/> instance for this client.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// The <see cref="AttachmentsApiEvents"/> containing any attached event handlers.
        /// </summary>
        public AttachmentsApiEvents Events { get; }

        /// <summary>
        /// The token provider for <see cref="ApiKeyToken"/>
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// The token provider for <see cref="BearerToken"/>
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AttachmentsApi" /> class.
        /// </summary>
        /// <param name="logger">A logger for this client.</param>
        /// <param name="httpClient">An instance of <see cref="HttpClient"/>.</param>
        /// <param name="jsonSerializerOptionsProvider">A provider for the <see cref="JsonSerializerOptions" />.</param>
        /// <param name="attachmentsApiEvents">The <see cref="AttachmentsApiEvents"/> containing any event handlers that will be attached to the <see cref="AttachmentsApi"/>.</param>
        /// <param name="apiKeyProvider">A token provider.</param>
        /// <param name="bearerTokenProvider">A token provider.</param>
        public AttachmentsApi(ILogger<AttachmentsApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, AttachmentsApiEvents attachmentsApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            Logger = logger;
            HttpClient = httpClient;
            Events = attachmentsApiEvents;
            ApiKeyProvider = apiKeyProvider;
            BearerTokenProvider = bearerTokenProvider;
        }

        /// <summary>
        /// Checks only for null. Empty strings and a zero-length file pass through and are left for
        /// the server to accept or reject.
        /// </summary>
        private void ValidateUploadAttachment(string projectId, string idempotencyKey, FileParameter file)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (file == null)
                throw new ArgumentNullException(nameof(file));
        }

        /// <summary>
        /// Processes the server response following this operation.
        /// </summary>
        /// <param name="apiResponseLocalVar">The API response created following the operation.</param>
        /// <param name="projectId">Project internal id (cuid), used up the hierarchy</param>
        /// <param name="idempotencyKey">Client-generated UUID v4/v7</param>
        /// <param name="file">Binary content of the attachment</param>
        /// <param name="kind">Semantic category of the attachment</param>
        /// <param name="durationMs">Recording duration in milliseconds (optional, nullable)</param>
        private void AfterUploadAttachmentDefaultImplementation(IUploadAttachmentApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, FileParameter file, AttachmentKind kind, Option<int> durationMs)
        {
            // Elapsed time is DownloadedAt minus RequestedAt in seconds. For example, a request at
            // 10:00:00.000 downloaded at 10:00:01.250 logs 1.25, left-aligned and padded to nine
            // characters, then the status code and the path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response error following a call to this operation.
        /// </summary>
        /// <param name="exceptionLocalVar">The exception created following the operation.</param>
        /// <param name="pathFormatLocalVar">Used during the remote call.</param>
        /// <param name="pathLocalVar">Used during the remote call.</param>
        /// <param name="projectId">Project internal id (cuid), used up the hierarchy</param>
        /// <param name="idempotencyKey">Client-generated UUID v4/v7</param>
        /// <param name="file">Binary content of the attachment</param>
        /// <param name="kind">Semantic category of the attachment</param>
        /// <param name="durationMs">Recording duration in milliseconds (optional, nullable)</param>
        private void OnErrorUploadAttachmentDefaultImplementation(
            Exception exceptionLocalVar,
            string pathFormatLocalVar,
            string pathLocalVar,
            string projectId, string idempotencyKey, FileParameter file, AttachmentKind kind, Option<int> durationMs)
        {
            // Runs on every exception the upload throws, including validation failures and
            // cancellation, before the error event is raised and the exception is rethrown.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Upload an attachment (photo, audio, attachment) to a project. Binary body is stored as content-addressed blob (sha256 dedup) and a row is persisted. Retry-safe via Idempotency-Key — second POST with same key returns the original row + 200 with `data.duplicate=true`.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId">Project internal id (cuid), used up the hierarchy</param>
        /// <param name="idempotencyKey">Client-generated UUID v4/v7</param>
        /// <param name="file">Binary content of the attachment</param>
        /// <param name="kind">Semantic category of the attachment</param>
        /// <param name="durationMs">Recording duration in milliseconds (optional, nullable) (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>of <see cref="IUploadAttachmentApiResponse"/></returns>
        public async Task<IUploadAttachmentApiResponse> UploadAttachmentOrDefaultAsync(string projectId, string idempotencyKey, FileParameter file, AttachmentKind kind, Option<int> durationMs = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception, including a failed null check or a cancellation, becomes a null
                // result here. Callers therefore cannot tell a transport failure from a missing
                // argument.
                return await UploadAttachmentAsync(projectId, idempotencyKey, file, kind, durationMs, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Upload an attachment (photo, audio, attachment) to a project. Binary body is stored as content-addressed blob (sha256 dedup) and a row is persisted. Retry-safe via Idempotency-Key — second POST with same key returns the original row + 200 with `data.duplicate=true`.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId">Project internal id (cuid), used up the hierarchy</param>
        /// <param name="idempotencyKey">Client-generated UUID v4/v7</param>
        /// <param name="file">Binary content of the attachment</param>
        /// <param name="kind">Semantic category of the attachment</param>
        /// <param name="durationMs">Recording duration in milliseconds (optional, nullable) (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>of <see cref="IUploadAttachmentApiResponse"/></returns>
        public async Task<IUploadAttachmentApiResponse> UploadAttachmentAsync(string projectId, string idempotencyKey, FileParameter file, AttachmentKind kind, Option<int> durationMs = default, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch block can still log whatever path had been
            // built when the failure happened.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateUploadAttachment(projectId, idempotencyKey, file);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port, scheme and path are copied from BaseAddress. Any query or
                    // fragment on the base address is not carried over, and a null BaseAddress
                    // throws here and goes through the error path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base path such as "/api/" is trimmed to "/api", so the result is
                    // "/api/projects/{projectId}/attachments" with no doubled slash.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                        ? "/projects/{projectId}/attachments"
                        : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/attachments";
                    // UriBuilder percent-encodes the braces in the template when Path is set, so
                    // the replace has to look for "%7BprojectId%7D". A projectId of "a/b" is
                    // inserted as "a%2Fb" and stays a single path segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    var multipartContent = new MultipartFormDataContent();
                    // The multipart body is attached before any parts are added, because the
                    // Idempotency-Key branch below may add a header to this content.
                    httpRequestMessageLocalVar.Content = (multipartContent);
                    List<KeyValuePair<string, string>> formParams = new List<KeyValuePair<string, string>>();

                    // The caller's stream is read from its current position and is not rewound, so
                    // a stream that was already consumed uploads nothing.
                    var fileStreamContent = new StreamContent(file.Content);
                    fileStreamContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(file.ContentType);
                    // "file" is the form field name. The file name falls back to "file" when
                    // FileName is null.
                    multipartContent.Add(fileStreamContent, "file", file.FileName ?? "file");
                    formParams.Add(new KeyValuePair<string, string>("kind", ClientUtils.ParameterToString(kind)));
                    // durationMs is sent only when explicitly set, so an unset option leaves the
                    // form field out entirely.
                    if (durationMs.IsSet)
                    {
                        formParams.Add(new KeyValuePair<string, string>("durationMs", ClientUtils.ParameterToString(durationMs.Value)));
                    }

                    // Text fields are added after the file part, so the body order is file, kind,
                    // then durationMs. A null value is sent as an empty string.
                    foreach (var formParam in formParams)
                    {
                        multipartContent.Add(new StringContent(formParam.Value ?? string.Empty), formParam.Key);
                    }

                    // Idempotency-Key goes on the content headers only when ClientUtils classes it
                    // as a content header. Otherwise it goes on the request headers. Reusing the
                    // same key is what makes a retried POST return the original row.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey)); // header parameter - sometimes a content header
                    }
                    else
                    {
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey)); // header parameter
                    }
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token is fetched only after the body and headers are built, so a call
                    // that fails validation never touches the provider. The empty string is passed
                    // as given.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // The token is kept here so that a 429 response below can pause exactly the
                    // tokens this request used.
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // This list is not applied to the request. The multipart content sets its own
                    // Content-Type and boundary.
                    string[] contentTypes = new string[] {
                        "multipart/form-data"
                    };

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    // UTC timestamp taken just before sending. It is the start of the elapsed time
                    // logged once the response is complete.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseStatusCode = (int)httpResponseMessageLocalVar.StatusCode;
                        // The whole response body is read into a string before the response is
                        // disposed, so the typed accessors later deserialize from RawContent and
                        // not from the network.
                        UploadAttachmentApiResponse apiResponseLocalVar = new UploadAttachmentApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/attachments", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log line and the success event run for every status code that comes
                        // back, including 401, 404, 409 and 429. Only an exception leads to the
                        // error path.
                        AfterUploadAttachmentDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, file, kind, durationMs);

                        Events.ExecuteOnUploadAttachment(apiResponseLocalVar);

                        // On 429 each token used by this request begins its rate limit, so later
                        // calls through the provider can hold back. The response is still returned
                        // normally and is not thrown.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The path logged is whatever had been built so far. It can be empty when
                // validation fails before the URI is set.
                OnErrorUploadAttachmentDefaultImplementation(e, "/projects/{projectId}/attachments", uriBuilderLocalVar.Path, projectId, idempotencyKey, file, kind, durationMs);
                Events.ExecuteOnErrorUploadAttachment(e);
                // Rethrown unchanged after logging and the error event, so the caller sees the
                // original exception.
                throw;
            }
        }

        /// <summary>
        /// A Response containing a <see cref="WriteOutcomeAttachment"/> as the result
        /// </summary>
        public class UploadAttachmentApiResponse : Client.ApiResponse, IUploadAttachmentApiResponse
        {
            /// <summary>
            /// The <see cref="ILogger"/> associated with this API.
            /// </summary>
            public ILogger<AttachmentsApi> Logger { get; }

            /// <summary>
            /// The <see cref="UploadAttachmentApiResponse"/> class
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public UploadAttachmentApiResponse(ILogger<AttachmentsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="UploadAttachmentApiResponse"/> class
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public UploadAttachmentApiResponse(ILogger<AttachmentsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <inheritdoc />
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <inheritdoc />
            public WriteOutcomeAttachment Ok()
            {
                // The switch on a constant always takes the default branch. The structure is the
                // same for each status accessor.
                const int localVarStatusCode = (int) HttpStatusCode.OK;

                WriteOutcomeAttachment localVarResponse;

                switch (localVarStatusCode)
                {
                    default:
                        localVarResponse = DefaultOk();
                        break;
                }

                return localVarResponse;
            }

            private WriteOutcomeAttachment DefaultOk()
            {
                // Calling Ok on a response with a different status returns null rather than
                // throwing. Check IsOk or use TryOk first.
                if (!IsOk)
                {
                    return default;
                }

                // Deserialization uses the options handed to the base class, which are the
                // client's options. Malformed JSON throws from here.
                return JsonSerializer.Deserialize<WriteOutcomeAttachment>(RawContent, _jsonSerializerOptions); ;
            }

            /// <inheritdoc />
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeAttachment? result)
            {
                // Returns false both when the status is not 200 and when the body fails to
                // deserialize. Only the second case is logged.
                result = default;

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
            /// <inheritdoc />
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <inheritdoc />
            public Problem Unauthorized()
            {
                const int localVarStatusCode = (int) HttpStatusCode.Unauthorized;

                Problem localVarResponse;

                switch (localVarStatusCode)
                {
                    default:
                        localVarResponse = DefaultUnauthorized();
                        break;
                }

                return localVarResponse;
            }

            private Problem DefaultUnauthorized()
            {
                // The same rule holds for every Problem accessor: a mismatched status gives null,
                // and a matching status with a bad body throws.
                if (!IsUnauthorized)
                {
                    return default;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions); ;
            }

            /// <inheritdoc />
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <inheritdoc />
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <inheritdoc />
            public Problem NotFound()
            {
                const int localVarStatusCode = (int) HttpStatusCode.NotFound;

                Problem localVarResponse;

                switch (localVarStatusCode)
                {
                    default:
                        localVarResponse = DefaultNotFound();
                        break;
                }

                return localVarResponse;
            }

            private Problem DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return default;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions); ;
            }

            /// <inheritdoc />
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <inheritdoc />
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            /// <inheritdoc />
            public Problem Conflict()
            {
                const int localVarStatusCode = (int) HttpStatusCode.Conflict;

                Problem localVarResponse;

                switch (localVarStatusCode)
                {
                    default:
                        localVarResponse = DefaultConflict();
                        break;
                }

                return localVarResponse;
            }

            private Problem DefaultConflict()
            {
                if (!IsConflict)
                {
                    return default;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions); ;
            }

            /// <inheritdoc />
            public bool TryConflict([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                return result != null;
            }
            /// <inheritdoc />
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <inheritdoc />
            public Problem TooManyRequests()
            {
                const int localVarStatusCode = (int) HttpStatusCode.TooManyRequests;

                Problem localVarResponse;

                switch (localVarStatusCode)
                {
                    default:
                        localVarResponse = DefaultTooManyRequests();
                        break;
                }

                return localVarResponse;
            }

            private Problem DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return default;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions); ;
            }

            /// <inheritdoc />
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            /// <summary>
            /// Logs the failure and swallows it, so the matching Try method returns false and the
            /// caller gets no exception.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
