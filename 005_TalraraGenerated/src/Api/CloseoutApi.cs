using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class CloseoutApi : ICloseoutApi
    {
        /// <summary>
        /// One instance sends every close-out call through the injected HttpClient. Each endpoint
        /// has two entry points: the plain form logs and rethrows on failure, and the OrDefault
        /// form returns null instead. No method here treats a status code as failure; callers
        /// branch on the Is* properties of the returned response. This options field is set only in
        /// the constructor and is used for every request body and every response.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<CloseoutApi> Logger { get; }

        /// <summary>
        /// The <see cref="System.Net.Http.HttpClient"/> instance.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides event handlers that can be used to intercept and affect behaviour created by API calls.
        /// </summary>
        public CloseoutApiEvents Events { get; }

        /// <summary>
        /// A token provider for ApiKey.
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// A token provider for BearerToken.
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CloseoutApi"/> class.
        /// </summary>
        /// <returns></returns>
        public CloseoutApi(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, CloseoutApiEvents closeoutApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
        {
            // Read once at construction. The same options object serializes request bodies and is
            // handed to each response for deserialization, so both directions follow one naming
            // and converter setup.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            Logger = logger;

            // HttpClient.BaseAddress supplies the scheme, host, port and base path of every
            // request. Every send method dereferences it, so the client must have a base address
            // before the first call.
            HttpClient = httpClient;
            // One events object receives both the per-response and the per-error callbacks for all
            // eight endpoints.
            Events = closeoutApiEvents;
            ApiKeyProvider = apiKeyProvider;
            // Every send method in this class takes its token from the bearer provider.
            BearerTokenProvider = bearerTokenProvider;
        }

        /// <summary>
        /// Only null is rejected. An empty projectId passes and produces an empty segment, as in
        /// /projects//final-account/agree. The body is checked for null only, not for its contents.
        /// </summary>
        private void ValidateAgreeFinalAccount(string projectId, FinalAgreeRequest finalAgreeRequest)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (finalAgreeRequest == null)
                throw new ArgumentNullException(nameof(finalAgreeRequest));
        }

        /// <summary>
        /// Writes one line for every answered request, whatever the status. The elapsed seconds are
        /// left-aligned in a nine-character column, followed by the status and the path. A call
        /// that took 0.25 s and returned 200 prints "0.25" followed by five spaces, then "| OK |"
        /// and the path.
        /// </summary>
        private void AfterAgreeFinalAccountDefaultImplementation(IAgreeFinalAccountApiResponse apiResponseLocalVar, string projectId, FinalAgreeRequest finalAgreeRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called only when an exception leaves the send. The entry is written at Error level with
        /// the exception attached. The path and argument parameters are not part of the message.
        /// </summary>
        private void OnErrorAgreeFinalAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, FinalAgreeRequest finalAgreeRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Agree Final Account Record agreement for a new final account revision.  POST /projects/{projectId}/final-account/agree 
        /// </summary>
        /// <remarks>
        /// Record agreement for a new final account revision.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="finalAgreeRequest"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="finalAgreeRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IAgreeFinalAccountApiResponse</returns>
        public async Task<IAgreeFinalAccountApiResponse?> AgreeFinalAccountOrDefaultAsync(string projectId, FinalAgreeRequest finalAgreeRequest, CancellationToken cancellationToken = default)
        {
            // Every exception from the call below becomes null. That includes a null argument, a
            // missing BaseAddress, a transport failure, a timeout, cancellation through
            // cancellationToken, and a serialization failure. The inner call has already logged
            // the error and fired the error event before this catch runs. An HTTP error status is
            // not an exception, so a 401, 404, 429, 500 or any other status still yields a
            // non-null response.
            try
            {
                // The same cancellationToken reaches the inner call. A cancelled call therefore
                // ends here as null and not as an OperationCanceledException.
                return await AgreeFinalAccountAsync(projectId, finalAgreeRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // This null cannot tell a failure before sending from a failure after the server
                // received the request.
                return null;
            }
        }

        /// <summary>
        /// Agree Final Account Record agreement for a new final account revision.  POST /projects/{projectId}/final-account/agree 
        /// </summary>
        /// <remarks>
        /// Record agreement for a new final account revision.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="finalAgreeRequest"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="finalAgreeRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IAgreeFinalAccountApiResponse</returns>
        public async Task<IAgreeFinalAccountApiResponse> AgreeFinalAccountAsync(string projectId, FinalAgreeRequest finalAgreeRequest, CancellationToken cancellationToken = default)
        {
            // Created outside the try so that the catch can pass its Path to the error hook. If
            // the failure comes before the path is built, for example a null argument, that Path
            // is still the builder's default and not the endpoint path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs before anything is fetched or built, so a null argument never
                // costs a token request. The ArgumentNullException is still caught below, logged
                // as a request failure and passed to the error event before it is rethrown.
                ValidateAgreeFinalAccount(projectId, finalAgreeRequest);

                // Disposing the request also disposes its Content. For a FileParameter body that
                // content is a StreamContent around the caller's stream. The caller's stream is
                // therefore disposed when this call ends and cannot be sent a second time.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host, port and path are taken from BaseAddress. A query string,
                    // fragment or user info on the base address does not reach the request URI.
                    // The ! only silences the compiler: a client without a base address throws
                    // NullReferenceException here, and the catch below logs and rethrows it.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/final-account/agree" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/final-account/agree";
                    // Setting UriBuilder.Path percent-escapes the braces of the route template, so
                    // the placeholder has to be matched in its escaped form %7BprojectId%7D. A
                    // search for the literal "{projectId}" would find nothing, and the braces
                    // would go out on the wire. The id itself goes through Uri.EscapeDataString so
                    // it stays a single path segment. For example, an id of "P 12/3" becomes
                    // "P%2012%2F3" and does not split into two segments.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                        // The request model is widened to object so that the FileParameter type
                        // test applies whatever the model's declared type is. A FileParameter is
                        // sent as its raw stream. Any other value is sent as JSON text written
                        // with the shared serializer options.
                        httpRequestMessageLocalVar.Content = (finalAgreeRequest as object) is FileParameter fileParameterfinalAgreeRequest
                            ? new StreamContent(fileParameterfinalAgreeRequest.Content)
                            : (HttpContent)new StringContent(JsonSerializer.Serialize(finalAgreeRequest, _jsonSerializerOptions));

                    // Each token is added here as it is applied to the request. This way the 429
                    // branch below reaches exactly the credentials this request carried. In the
                    // shown code that is the bearer token alone.
                    List<TokenBase>? tokenBaseLocalVars = new List<TokenBase>();

                    
                    // The request URI is absolute, so HttpClient uses it as it stands and does not
                    // combine it with BaseAddress again.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

    
                    // A token is fetched on every call, and cancellationToken is passed through to
                    // the provider. A provider failure or a cancellation during this await goes to
                    // the same catch as a failed send.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // When SelectHeaderContentType returns a value, it replaces the text/plain
                    // header that StringContent sets by default. A StreamContent body has no
                    // header until this point. The new header has no charset parameter, while the
                    // body bytes stay UTF-8 as StringContent wrote them. A null result leaves the
                    // default header in place.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    // problem+json is listed next to plain JSON because the response classes read
                    // the 401, 404, 409 and 429 bodies as Problem. The accepted types are added in
                    // the order given.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // HttpClient reads the method only when the message is sent. The order of
                    // these assignments does not matter as long as all of them happen before
                    // SendAsync.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // The clock starts after the token fetch and header setup, right before the
                    // send. The logged duration therefore measures only the round trip and the
                    // body download, not local preparation or waiting for a token.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // This SendAsync overload completes only after the whole body has been
                    // buffered. The interval measured from requestedAt therefore covers the
                    // download as well as the server's time. A 4xx or 5xx status does not throw
                    // here; it comes back as an ordinary response carrying that status. Exceptions
                    // that reach the catch are transport failures, HttpClient timeouts and
                    // cancellation.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {                                               
                        HttpStatusCode httpResponseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        // The body is read into a string while the response message is still open.
                        // The typed accessors of the response classes parse this string
                        // (RawContent) later, after the using block has disposed the
                        // HttpResponseMessage. If this read moved after the using block, there
                        // would be nothing left to read.
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The route template is passed with its placeholder unfilled as the path
                        // argument. The concrete URI stays on the request message.
                        AgreeFinalAccountApiResponse apiResponseLocalVar = new AgreeFinalAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/final-account/agree", requestedAtLocalVar, _jsonSerializerOptions);

                        // The completion line is written before any event handler runs, so it
                        // appears in the log even when a handler throws.
                        AfterAgreeFinalAccountDefaultImplementation(apiResponseLocalVar, projectId, finalAgreeRequest);

                        // Handlers run inside the try block. If a handler throws, the exception
                        // lands in the catch below: it is logged as a failed request, the error
                        // event fires, and the exception reaches the caller even though the server
                        // answered. Because of ConfigureAwait(false) on the awaits above, handlers
                        // can run on a thread-pool thread instead of the caller's context.
                        Events.ExecuteOnAgreeFinalAccount(apiResponseLocalVar);

                        // A 429 is returned to the caller like any other status, not thrown.
                        // Nothing in this method sends the request again. The only reaction is the
                        // BeginRateLimit call on each token that went out with this request. It
                        // comes after the completion log and the event, so handlers see the 429
                        // response before any token is marked.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        // The returned object outlives both using blocks. The request and response
                        // messages passed to its constructor are disposed as soon as this return
                        // completes. The typed accessors below use only StatusCode and RawContent.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exception)
            {
                // The hook receives both the template and the concrete path. The default hook logs
                // only the exception and a fixed message, not the path or the arguments.
                OnErrorAgreeFinalAccountDefaultImplementation(exception, "/projects/{projectId}/final-account/agree", uriBuilderLocalVar.Path, projectId, finalAgreeRequest);
                Events.ExecuteOnErrorAgreeFinalAccount(exception);
                // A bare throw keeps the original exception type and stack trace. Callers see the
                // ArgumentNullException, HttpRequestException or OperationCanceledException
                // itself.
                throw;
            }
        }

        /// <summary>
        /// Certify has no body, so only the id and the idempotency key are checked. An empty key
        /// passes because it is not null.
        /// </summary>
        private void ValidateCertifyFinalAccount(string projectId, string idempotencyKey)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));
        }

        private void AfterCertifyFinalAccountDefaultImplementation(ICertifyFinalAccountApiResponse apiResponseLocalVar, string projectId, string idempotencyKey)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Same default hook as the other endpoints. The idempotency key is passed in but not
        /// written to the log.
        /// </summary>
        private void OnErrorCertifyFinalAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Certify Final Account Finalize and certify the agreed final account document.  POST /projects/{projectId}/final-account/certify 
        /// </summary>
        /// <remarks>
        /// Finalize and certify the agreed final account document.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="idempotencyKey"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICertifyFinalAccountApiResponse</returns>
        public async Task<ICertifyFinalAccountApiResponse?> CertifyFinalAccountOrDefaultAsync(string projectId, string idempotencyKey, CancellationToken cancellationToken = default)
        {
            // As with the other OrDefault forms, any exception, including cancellation and a null
            // argument, becomes null. A 409 or any other status from certification still returns a
            // response object.
            try
            {
                return await CertifyFinalAccountAsync(projectId, idempotencyKey, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Certify Final Account Finalize and certify the agreed final account document.  POST /projects/{projectId}/final-account/certify 
        /// </summary>
        /// <remarks>
        /// Finalize and certify the agreed final account document.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="idempotencyKey"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICertifyFinalAccountApiResponse</returns>
        public async Task<ICertifyFinalAccountApiResponse> CertifyFinalAccountAsync(string projectId, string idempotencyKey, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so that the error hook receives whatever path was built before
            // a failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateCertifyFinalAccount(projectId, idempotencyKey);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/final-account/certify" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/final-account/certify";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // The idempotency key is sent as a header, not in the body.
                    // ClientUtils.IsContentHeader chooses the collection because
                    // HttpRequestHeaders refuses content-level header names with an
                    // InvalidOperationException. HttpHeaders.Add validates the value, so a key
                    // containing characters a header cannot carry throws, and the catch below logs
                    // and rethrows.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Filled with the bearer token below. The 429 branch walks this list.
                    List<TokenBase>? tokenBaseLocalVars = new List<TokenBase>();

                    
                    // The placeholder has been filled in the line above, so the URI taken here is
                    // final.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

    
                    // The token is fetched after the idempotency header is set. A cancellation
                    // during the fetch still goes to the catch below.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // Certify sends no body, so there is no Content-Type step, only the Accept
                    // headers.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // A POST with no content. The request is described by its path and its
                    // Idempotency-Key header alone.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Taken right before the send, so the logged time excludes the token fetch.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {                                               
                        HttpStatusCode httpResponseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        // Read before disposal. CertifyFinalAccountApiResponse parses this string
                        // for its 200, 401, 404, 409 and 429 accessors.
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Unlike the agree response, the certify response also exposes 409
                        // Conflict as a Problem.
                        CertifyFinalAccountApiResponse apiResponseLocalVar = new CertifyFinalAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/final-account/certify", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logged before the certify events run.
                        AfterCertifyFinalAccountDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey);

                        Events.ExecuteOnCertifyFinalAccount(apiResponseLocalVar);

                        // Same handling as the other endpoints: the response is returned, and each
                        // token that went out with it gets BeginRateLimit.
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
            catch(Exception exception)
            {
                // The concrete path reaches the hook only if the failure came after it was built.
                OnErrorCertifyFinalAccountDefaultImplementation(exception, "/projects/{projectId}/final-account/certify", uriBuilderLocalVar.Path, projectId, idempotencyKey);
                Events.ExecuteOnErrorCertifyFinalAccount(exception);
                throw;
            }
        }

        /// <summary>
        /// Only a null id is rejected. An empty id yields the request path
        /// /projects//final-account.
        /// </summary>
        private void ValidateGetFinalAccount(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Logs the read the same way as the write calls, with duration, status and path.
        /// </summary>
        private void AfterGetFinalAccountDefaultImplementation(IGetFinalAccountApiResponse apiResponseLocalVar, string projectId)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetFinalAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get Final Account Get active final account and snapshot counters.  GET /projects/{projectId}/final-account 
        /// </summary>
        /// <remarks>
        /// Get active final account and snapshot counters.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetFinalAccountApiResponse</returns>
        public async Task<IGetFinalAccountApiResponse?> GetFinalAccountOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Any exception from the read becomes null. A 404 for an unknown project is a status,
            // not an exception, so it returns a response.
            try
            {
                return await GetFinalAccountAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get Final Account Get active final account and snapshot counters.  GET /projects/{projectId}/final-account 
        /// </summary>
        /// <remarks>
        /// Get active final account and snapshot counters.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetFinalAccountApiResponse</returns>
        public async Task<IGetFinalAccountApiResponse> GetFinalAccountAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook, as in the other send methods.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetFinalAccount(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // GET and POST share this path. GetFinalAccount reads it and
                    // PrepareFinalAccount posts to it; only the HTTP method tells them apart.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/final-account" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/final-account";
                    // The id is escaped as a data string, so a "/" in it stays inside the single
                    // segment as %2F.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // Holds only the bearer token, for the 429 branch.
                    List<TokenBase>? tokenBaseLocalVars = new List<TokenBase>();

                    
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

    
                    // The token is fetched for each read as well; no token is kept between calls
                    // in this class.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // A GET carries no body, so no Content-Type is set before the Accept headers.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // GET is set here, after all headers, before the send.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The same buffered send as the other endpoints. A 401 or 404 comes back as a
                    // status, not as an exception.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {                                               
                        HttpStatusCode httpResponseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The 200 body of this call is parsed as ReadOutcomeFinalAccount, not as
                        // the WriteOutcomeFinalAccount of the write calls.
                        GetFinalAccountApiResponse apiResponseLocalVar = new GetFinalAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/final-account", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetFinalAccountDefaultImplementation(apiResponseLocalVar, projectId);

                        // The read event fires for every status, including 401, 404 and 429.
                        Events.ExecuteOnGetFinalAccount(apiResponseLocalVar);

                        // A throttled read marks the bearer token just like a throttled write.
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
            catch(Exception exception)
            {
                // For a null projectId the path passed here is still the builder's default.
                OnErrorGetFinalAccountDefaultImplementation(exception, "/projects/{projectId}/final-account", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetFinalAccount(exception);
                throw;
            }
        }

        /// <summary>
        /// Only a null id is rejected. An empty id yields /projects//final-account/exports.
        /// </summary>
        private void ValidateListFinalExports(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        private void AfterListFinalExportsDefaultImplementation(IListFinalExportsApiResponse apiResponseLocalVar, string projectId)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorListFinalExportsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List Final Export Jobs List final-account export jobs.  GET /projects/{projectId}/final-account/exports 
        /// </summary>
        /// <remarks>
        /// List final-account export jobs.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListFinalExportsApiResponse</returns>
        public async Task<IListFinalExportsApiResponse?> ListFinalExportsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null. An empty job list is a 200 response, not null.
            try
            {
                return await ListFinalExportsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// List Final Export Jobs List final-account export jobs.  GET /projects/{projectId}/final-account/exports 
        /// </summary>
        /// <remarks>
        /// List final-account export jobs.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListFinalExportsApiResponse</returns>
        public async Task<IListFinalExportsApiResponse> ListFinalExportsAsync(string projectId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateListFinalExports(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // RequestFinalExport uses this same path. The GET here lists jobs; the POST
                    // there requests or refreshes one.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/final-account/exports" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/final-account/exports";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // Filled with the bearer token below for the 429 branch.
                    List<TokenBase>? tokenBaseLocalVars = new List<TokenBase>();

                    
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

    
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // The list call has no body, so only the Accept headers are added.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // GET is set last, before the send.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {                                               
                        HttpStatusCode httpResponseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The 200 body is parsed as ReadOutcomeFinalExportJobList.
                        ListFinalExportsApiResponse apiResponseLocalVar = new ListFinalExportsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/final-account/exports", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterListFinalExportsDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnListFinalExports(apiResponseLocalVar);

                        // A 429 on the list marks the bearer token like any other throttled call.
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
            catch(Exception exception)
            {
                // The error hook receives the exports template and whatever concrete path was
                // built.
                OnErrorListFinalExportsDefaultImplementation(exception, "/projects/{projectId}/final-account/exports", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListFinalExports(exception);
                throw;
            }
        }

        /// <summary>
        /// All three inputs must be non-null; empty strings pass. The draft body is checked for
        /// null only.
        /// </summary>
        private void ValidatePrepareFinalAccount(string projectId, string idempotencyKey, FinalAccountDraft finalAccountDraft)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (finalAccountDraft == null)
                throw new ArgumentNullException(nameof(finalAccountDraft));
        }

        private void AfterPrepareFinalAccountDefaultImplementation(IPrepareFinalAccountApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, FinalAccountDraft finalAccountDraft)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The idempotency key and draft are passed in but not logged by the default hook.
        /// </summary>
        private void OnErrorPrepareFinalAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, FinalAccountDraft finalAccountDraft)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Prepare Final Account Create a draft final account for an existing cost_closed snapshot.  POST /projects/{projectId}/final-account 
        /// </summary>
        /// <remarks>
        /// Create a draft final account for an existing cost_closed snapshot.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="idempotencyKey"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="finalAccountDraft"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="finalAccountDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IPrepareFinalAccountApiResponse</returns>
        public async Task<IPrepareFinalAccountApiResponse?> PrepareFinalAccountOrDefaultAsync(string projectId, string idempotencyKey, FinalAccountDraft finalAccountDraft, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null, whether it happened before or after the server saw the
            // request. A 409 from preparing a draft is a status and returns a response.
            try
            {
                return await PrepareFinalAccountAsync(projectId, idempotencyKey, finalAccountDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Prepare Final Account Create a draft final account for an existing cost_closed snapshot.  POST /projects/{projectId}/final-account 
        /// </summary>
        /// <remarks>
        /// Create a draft final account for an existing cost_closed snapshot.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="idempotencyKey"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="finalAccountDraft"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="finalAccountDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IPrepareFinalAccountApiResponse</returns>
        public async Task<IPrepareFinalAccountApiResponse> PrepareFinalAccountAsync(string projectId, string idempotencyKey, FinalAccountDraft finalAccountDraft, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidatePrepareFinalAccount(projectId, idempotencyKey, finalAccountDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/final-account" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/final-account";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                        // A FileParameter draft is sent as its raw stream. Any other draft is
                        // serialized with the shared options, and that stream is disposed when the
                        // request is disposed.
                        httpRequestMessageLocalVar.Content = (finalAccountDraft as object) is FileParameter fileParameterfinalAccountDraft
                            ? new StreamContent(fileParameterfinalAccountDraft.Content)
                            : (HttpContent)new StringContent(JsonSerializer.Serialize(finalAccountDraft, _jsonSerializerOptions));
                    // The body is assigned just before this header. So if ClientUtils classes the
                    // key as a content header, Content already exists to take it. The key is
                    // validated for null only; an empty key passes and goes out as an empty header
                    // value.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Filled with the bearer token for the 429 branch.
                    List<TokenBase>? tokenBaseLocalVars = new List<TokenBase>();

                    
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

    
                    // The token is fetched after the body and the idempotency header are in place.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // The body is never null at this point, so the header is applied whenever
                    // ClientUtils returns a type.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // POST is set last, before the send.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Taken right before the send, so serialization time is not part of the logged
                    // duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {                                               
                        HttpStatusCode httpResponseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The prepare response exposes 200, 401, 404, 409 and 429. Only 200 counts
                        // as success, so a 201 from a create call would leave IsOk false.
                        PrepareFinalAccountApiResponse apiResponseLocalVar = new PrepareFinalAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/final-account", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterPrepareFinalAccountDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, finalAccountDraft);

                        Events.ExecuteOnPrepareFinalAccount(apiResponseLocalVar);

                        // The response is returned even when throttled; only the token is marked.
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
            catch(Exception exception)
            {
                // The hook receives the draft too, though the default hook logs only the
                // exception.
                OnErrorPrepareFinalAccountDefaultImplementation(exception, "/projects/{projectId}/final-account", uriBuilderLocalVar.Path, projectId, idempotencyKey, finalAccountDraft);
                Events.ExecuteOnErrorPrepareFinalAccount(exception);
                throw;
            }
        }

        /// <summary>
        /// All three inputs must be non-null. An empty idempotency key passes.
        /// </summary>
        private void ValidateReleaseRetention(string projectId, string idempotencyKey, RetentionReleaseRequest retentionReleaseRequest)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (retentionReleaseRequest == null)
                throw new ArgumentNullException(nameof(retentionReleaseRequest));
        }

        /// <summary>
        /// Completion line as for the other endpoints.
        /// </summary>
        private void AfterReleaseRetentionDefaultImplementation(IReleaseRetentionApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, RetentionReleaseRequest retentionReleaseRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorReleaseRetentionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, RetentionReleaseRequest retentionReleaseRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Release Retention Create a retention release.  POST /projects/{projectId}/final-account/retention-releases 
        /// </summary>
        /// <remarks>
        /// Create a retention release.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="idempotencyKey"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="retentionReleaseRequest"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="retentionReleaseRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IReleaseRetentionApiResponse</returns>
        public async Task<IReleaseRetentionApiResponse?> ReleaseRetentionOrDefaultAsync(string projectId, string idempotencyKey, RetentionReleaseRequest retentionReleaseRequest, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null. A 409 for a release the server refuses still returns a
            // response object.
            try
            {
                return await ReleaseRetentionAsync(projectId, idempotencyKey, retentionReleaseRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Release Retention Create a retention release.  POST /projects/{projectId}/final-account/retention-releases 
        /// </summary>
        /// <remarks>
        /// Create a retention release.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="idempotencyKey"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="retentionReleaseRequest"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="retentionReleaseRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IReleaseRetentionApiResponse</returns>
        public async Task<IReleaseRetentionApiResponse> ReleaseRetentionAsync(string projectId, string idempotencyKey, RetentionReleaseRequest retentionReleaseRequest, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateReleaseRetention(projectId, idempotencyKey, retentionReleaseRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Retention releases are created under the final-account path of the project.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/final-account/retention-releases" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/final-account/retention-releases";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                        // A FileParameter request is sent as its raw stream; any other request is
                        // sent as JSON.
                        httpRequestMessageLocalVar.Content = (retentionReleaseRequest as object) is FileParameter fileParameterretentionReleaseRequest
                            ? new StreamContent(fileParameterretentionReleaseRequest.Content)
                            : (HttpContent)new StringContent(JsonSerializer.Serialize(retentionReleaseRequest, _jsonSerializerOptions));
                    // The body is set first, so a content-classed key has Content to attach to.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Filled with the bearer token for the 429 branch.
                    List<TokenBase>? tokenBaseLocalVars = new List<TokenBase>();

                    
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

    
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // The body is set, so the JSON media type replaces the default content header.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // POST is set last, before the send.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {                                               
                        HttpStatusCode httpResponseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The 200 body is parsed as WriteOutcomeRetentionRelease. The reverse call
                        // returns the same type.
                        ReleaseRetentionApiResponse apiResponseLocalVar = new ReleaseRetentionApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/final-account/retention-releases", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterReleaseRetentionDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, retentionReleaseRequest);

                        Events.ExecuteOnReleaseRetention(apiResponseLocalVar);

                        // A throttled release marks the bearer token. The request itself is not
                        // repeated here.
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
            catch(Exception exception)
            {
                OnErrorReleaseRetentionDefaultImplementation(exception, "/projects/{projectId}/final-account/retention-releases", uriBuilderLocalVar.Path, projectId, idempotencyKey, retentionReleaseRequest);
                Events.ExecuteOnErrorReleaseRetention(exception);
                throw;
            }
        }

        /// <summary>
        /// This call takes no idempotency key; only the id and the body are checked for null.
        /// </summary>
        private void ValidateRequestFinalExport(string projectId, FinalExportRequest finalExportRequest)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (finalExportRequest == null)
                throw new ArgumentNullException(nameof(finalExportRequest));
        }

        private void AfterRequestFinalExportDefaultImplementation(IRequestFinalExportApiResponse apiResponseLocalVar, string projectId, FinalExportRequest finalExportRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorRequestFinalExportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, FinalExportRequest finalExportRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Request Final Export Request or refresh final-account export job.  POST /projects/{projectId}/final-account/exports 
        /// </summary>
        /// <remarks>
        /// Request or refresh final-account export job.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="finalExportRequest"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="finalExportRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRequestFinalExportApiResponse</returns>
        public async Task<IRequestFinalExportApiResponse?> RequestFinalExportOrDefaultAsync(string projectId, FinalExportRequest finalExportRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await RequestFinalExportAsync(projectId, finalExportRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Request Final Export Request or refresh final-account export job.  POST /projects/{projectId}/final-account/exports 
        /// </summary>
        /// <remarks>
        /// Request or refresh final-account export job.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="finalExportRequest"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="finalExportRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRequestFinalExportApiResponse</returns>
        public async Task<IRequestFinalExportApiResponse> RequestFinalExportAsync(string projectId, FinalExportRequest finalExportRequest, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateRequestFinalExport(projectId, finalExportRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Same path as ListFinalExports. POST here requests or refreshes a job; GET
                    // there lists them.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/final-account/exports" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/final-account/exports";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                        // A FileParameter request is sent as its raw stream; any other request is
                        // sent as JSON.
                        httpRequestMessageLocalVar.Content = (finalExportRequest as object) is FileParameter fileParameterfinalExportRequest
                            ? new StreamContent(fileParameterfinalExportRequest.Content)
                            : (HttpContent)new StringContent(JsonSerializer.Serialize(finalExportRequest, _jsonSerializerOptions));

                    // Filled with the bearer token for the 429 branch.
                    List<TokenBase>? tokenBaseLocalVars = new List<TokenBase>();

                    
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

    
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // With a body present, the JSON media type replaces the StringContent default.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // POST is set last, before the send.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {                                               
                        HttpStatusCode httpResponseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The 200 body is parsed as WriteOutcomeFinalExportJob. There is no 409
                        // accessor for this call.
                        RequestFinalExportApiResponse apiResponseLocalVar = new RequestFinalExportApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/final-account/exports", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterRequestFinalExportDefaultImplementation(apiResponseLocalVar, projectId, finalExportRequest);

                        Events.ExecuteOnRequestFinalExport(apiResponseLocalVar);

                        // A throttled export request marks the bearer token.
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
            catch(Exception exception)
            {
                OnErrorRequestFinalExportDefaultImplementation(exception, "/projects/{projectId}/final-account/exports", uriBuilderLocalVar.Path, projectId, finalExportRequest);
                Events.ExecuteOnErrorRequestFinalExport(exception);
                throw;
            }
        }

        /// <summary>
        /// All four inputs must be non-null. An empty releaseId passes and produces the path
        /// /projects/{id}/retention-releases//reverse.
        /// </summary>
        private void ValidateReverseRetentionRelease(string projectId, string releaseId, string idempotencyKey, RetentionReversalRequest retentionReversalRequest)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (releaseId == null)
                throw new ArgumentNullException(nameof(releaseId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (retentionReversalRequest == null)
                throw new ArgumentNullException(nameof(retentionReversalRequest));
        }

        private void AfterReverseRetentionReleaseDefaultImplementation(IReverseRetentionReleaseApiResponse apiResponseLocalVar, string projectId, string releaseId, string idempotencyKey, RetentionReversalRequest retentionReversalRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The release id and key are passed to the hook but are not logged by default.
        /// </summary>
        private void OnErrorReverseRetentionReleaseDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string releaseId, string idempotencyKey, RetentionReversalRequest retentionReversalRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Reverse Retention Release Reverse a retention release.  POST /projects/{projectId}/retention-releases/{releaseId}/reverse 
        /// </summary>
        /// <remarks>
        /// Reverse a retention release.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="releaseId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="idempotencyKey"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="retentionReversalRequest"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="releaseId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="retentionReversalRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IReverseRetentionReleaseApiResponse</returns>
        public async Task<IReverseRetentionReleaseApiResponse?> ReverseRetentionReleaseOrDefaultAsync(string projectId, string releaseId, string idempotencyKey, RetentionReversalRequest retentionReversalRequest, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null. A 404 for an unknown release or a 409 still returns a
            // response.
            try
            {
                return await ReverseRetentionReleaseAsync(projectId, releaseId, idempotencyKey, retentionReversalRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reverse Retention Release Reverse a retention release.  POST /projects/{projectId}/retention-releases/{releaseId}/reverse 
        /// </summary>
        /// <remarks>
        /// Reverse a retention release.
        /// </remarks>
        /// <exception cref="JsonException"/>
        /// <exception cref="ArgumentNullException"><paramref name="projectId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="releaseId"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="idempotencyKey"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="retentionReversalRequest"/> is <see langword="null"/>.</exception>
        /// <param name="projectId"></param>
        /// <param name="releaseId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="retentionReversalRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IReverseRetentionReleaseApiResponse</returns>
        public async Task<IReverseRetentionReleaseApiResponse> ReverseRetentionReleaseAsync(string projectId, string releaseId, string idempotencyKey, RetentionReversalRequest retentionReversalRequest, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateReverseRetentionRelease(projectId, releaseId, idempotencyKey, retentionReversalRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // This route lives under /projects/{projectId}/retention-releases, not under
                    // final-account where ReleaseRetention creates the release. A base path on
                    // BaseAddress is still prefixed, just as for the other endpoints.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/retention-releases/{releaseId}/reverse" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/retention-releases/{releaseId}/reverse";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                    // The two placeholders are replaced one after the other, each in its escaped
                    // form. With projectId "P1" and releaseId "R-7", the path ends in
                    // /projects/P1/retention-releases/R-7/reverse, after any base path prefix.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BreleaseId%7D", System.Uri.EscapeDataString(releaseId.ToString()));

                        // A FileParameter request is sent as its raw stream; any other request is
                        // sent as JSON.
                        httpRequestMessageLocalVar.Content = (retentionReversalRequest as object) is FileParameter fileParameterretentionReversalRequest
                            ? new StreamContent(fileParameterretentionReversalRequest.Content)
                            : (HttpContent)new StringContent(JsonSerializer.Serialize(retentionReversalRequest, _jsonSerializerOptions));
                    // The body is set first, so a content-classed key has Content to attach to.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Filled with the bearer token for the 429 branch.
                    List<TokenBase>? tokenBaseLocalVars = new List<TokenBase>();

                    
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

    
                    // The token is fetched after both placeholders, the body and the key are in
                    // place.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // With a body present, the JSON media type replaces the StringContent default.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // POST is set last, before the send.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {                                               
                        HttpStatusCode httpResponseStatusCode = httpResponseMessageLocalVar.StatusCode;
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response gets the two-placeholder template, not the filled path.
                        ReverseRetentionReleaseApiResponse apiResponseLocalVar = new ReverseRetentionReleaseApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/retention-releases/{releaseId}/reverse", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterReverseRetentionReleaseDefaultImplementation(apiResponseLocalVar, projectId, releaseId, idempotencyKey, retentionReversalRequest);

                        Events.ExecuteOnReverseRetentionRelease(apiResponseLocalVar);

                        // A throttled reversal marks the bearer token; the reversal is not sent
                        // again here.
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
            catch(Exception exception)
            {
                // For a null releaseId the failure comes before the path is built, so the hook
                // receives the builder's default path.
                OnErrorReverseRetentionReleaseDefaultImplementation(exception, "/projects/{projectId}/retention-releases/{releaseId}/reverse", uriBuilderLocalVar.Path, projectId, releaseId, idempotencyKey, retentionReversalRequest);
                Events.ExecuteOnErrorReverseRetentionRelease(exception);
                throw;
            }
        }

        /// <summary>
        /// Represents a response of type <see href="AgreeFinalAccount">AgreeFinalAccount</see>.
        /// </summary>
        public class AgreeFinalAccountApiResponse : ApiResponse, IAgreeFinalAccountApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CloseoutApi> Logger { get; }

            /// <summary>
            /// The <see cref="AgreeFinalAccount"/> constructor
            /// </summary>
            /// <returns></returns>
            public AgreeFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Holds the outcome of one agree call. There are accessors for 200
                // (WriteOutcomeFinalAccount) and for 401, 404 and 429 (Problem). Any other status,
                // 409 and 500 included, has no typed accessor and leaves every Is* property false;
                // RawContent is then the only way to read the body. The logger is used only by the
                // Try* methods when parsing fails.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="AgreeFinalAccount"/> constructor
            /// </summary>
            /// <returns></returns>
            public AgreeFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream form of the constructor. The send methods in this class build responses
                // from the already-read string instead.
                Logger = logger;
            }
            #region IOk

            /// <summary>
            /// Check if the <see href="WriteOutcomeFinalAccount"/> code has Ok content.
            /// </summary>
            /// <returns>True if the response has content for the 200 status code.</returns>
            public bool IsOk  => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeFinalAccount)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public WriteOutcomeFinalAccount? Ok()
            {
                // Parses RawContent on every call and caches nothing, so each call deserializes
                // again and returns a new object.
                return DefaultOk();
            }

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private WriteOutcomeFinalAccount? DefaultOk()
            {
                // Returns null without parsing when the status is not 200. On a 200, malformed
                // JSON or an empty body throws JsonException out of Ok(). A body that is the JSON
                // literal null returns null.
                return IsOk ? JsonSerializer.Deserialize<WriteOutcomeFinalAccount>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeFinalAccount)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeFinalAccount? result)
            {
                // Set first so the out value is defined on every path, including the catch.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // A failed parse is logged and not rethrown; the caller only sees false.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only when the status is 200 and the body parsed to a non-null value. False
                // covers three cases the return value cannot tell apart: another status, a JSON
                // null body, and a parse failure. Only the parse failure is logged.
                return result != null;
            }
            #endregion IOk
            #region IUnauthorized<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Unauthorized content.
            /// </summary>
            /// <returns>True if the response has content for the 401 status code.</returns>
            public bool IsUnauthorized  => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultUnauthorized()
            {
                // Parsed only when the status is exactly 401. A 403 has no accessor and returns
                // null here.
                return IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    // The log entry names 401 as the status whose body failed to parse.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                // True only for a 401 whose body parsed to a Problem.
                return result != null;
            }
            #endregion IUnauthorized
            #region INotFound<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has NotFound content.
            /// </summary>
            /// <returns>True if the response has content for the 404 status code.</returns>
            public bool IsNotFound  => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultNotFound()
            {
                // Parsed only when the status is exactly 404.
                return IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                // True only for a 404 whose body parsed to a Problem.
                return result != null;
            }
            #endregion INotFound
            #region ITooManyRequests<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has TooManyRequests content.
            /// </summary>
            /// <returns>True if the response has content for the 429 status code.</returns>
            public bool IsTooManyRequests  => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultTooManyRequests()
            {
                // A 429 body is parsed here after the send method has already marked the token.
                return IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                // True only for a 429 whose body parsed to a Problem.
                return result != null;
            }
            #endregion ITooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status is a structured value named code. For example, a bad 200 body logs
                // "An error occurred while deserializing the OK response."
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of type <see href="CertifyFinalAccount">CertifyFinalAccount</see>.
        /// </summary>
        public class CertifyFinalAccountApiResponse : ApiResponse, ICertifyFinalAccountApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CloseoutApi> Logger { get; }

            /// <summary>
            /// The <see cref="CertifyFinalAccount"/> constructor
            /// </summary>
            /// <returns></returns>
            public CertifyFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Certify outcome. 200 is parsed as WriteOutcomeFinalAccount; 401, 404, 409 and
                // 429 are parsed as Problem. No other status has a typed accessor.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="CertifyFinalAccount"/> constructor
            /// </summary>
            /// <returns></returns>
            public CertifyFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream form; the send method uses the string form.
                Logger = logger;
            }
            #region IOk

            /// <summary>
            /// Check if the <see href="WriteOutcomeFinalAccount"/> code has Ok content.
            /// </summary>
            /// <returns>True if the response has content for the 200 status code.</returns>
            public bool IsOk  => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeFinalAccount)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public WriteOutcomeFinalAccount? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private WriteOutcomeFinalAccount? DefaultOk()
            {
                // Returns null for any status but 200. A malformed 200 body throws JsonException
                // from Ok().
                return IsOk ? JsonSerializer.Deserialize<WriteOutcomeFinalAccount>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeFinalAccount)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeFinalAccount? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null parsed body.
                return result != null;
            }
            #endregion IOk
            #region IUnauthorized<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Unauthorized content.
            /// </summary>
            /// <returns>True if the response has content for the 401 status code.</returns>
            public bool IsUnauthorized  => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion IUnauthorized
            #region INotFound<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has NotFound content.
            /// </summary>
            /// <returns>True if the response has content for the 404 status code.</returns>
            public bool IsNotFound  => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultNotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion INotFound
            #region IConflict<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Conflict content.
            /// </summary>
            /// <returns>True if the response has content for the 409 status code.</returns>
            public bool IsConflict  => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> and <see cref="TryConflict(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            /// <summary>
            /// Returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultConflict()
            {
                // Parsed only for exactly 409. This accessor is absent from the agree, get, list
                // and export responses.
                return IsConflict ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> and <see cref="TryConflict(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Conflict);
                }

                // True only for a 409 whose body parsed to a Problem.
                return result != null;
            }
            #endregion IConflict
            #region ITooManyRequests<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has TooManyRequests content.
            /// </summary>
            /// <returns>True if the response has content for the 429 status code.</returns>
            public bool IsTooManyRequests  => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion ITooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Same logging as the other responses, with the status as the code value.
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of type <see href="GetFinalAccount">GetFinalAccount</see>.
        /// </summary>
        public class GetFinalAccountApiResponse : ApiResponse, IGetFinalAccountApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CloseoutApi> Logger { get; }

            /// <summary>
            /// The <see cref="GetFinalAccount"/> constructor
            /// </summary>
            /// <returns></returns>
            public GetFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Read outcome for the final account. 200 is parsed as ReadOutcomeFinalAccount;
                // 401, 404 and 429 are parsed as Problem. There is no 409 accessor for this read.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="GetFinalAccount"/> constructor
            /// </summary>
            /// <returns></returns>
            public GetFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #region IOk

            /// <summary>
            /// Check if the <see href="ReadOutcomeFinalAccount"/> code has Ok content.
            /// </summary>
            /// <returns>True if the response has content for the 200 status code.</returns>
            public bool IsOk  => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="ReadOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out ReadOutcomeFinalAccount)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public ReadOutcomeFinalAccount? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="ReadOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private ReadOutcomeFinalAccount? DefaultOk()
            {
                // Returns null for any status but 200. Malformed JSON on a 200 throws from Ok().
                return IsOk ? JsonSerializer.Deserialize<ReadOutcomeFinalAccount>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 200 (OK) response as <see href="ReadOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out ReadOutcomeFinalAccount)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeFinalAccount? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null parsed body; a JSON null body gives false
                // without a log entry.
                return result != null;
            }
            #endregion IOk
            #region IUnauthorized<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Unauthorized content.
            /// </summary>
            /// <returns>True if the response has content for the 401 status code.</returns>
            public bool IsUnauthorized  => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion IUnauthorized
            #region INotFound<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has NotFound content.
            /// </summary>
            /// <returns>True if the response has content for the 404 status code.</returns>
            public bool IsNotFound  => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultNotFound()
            {
                // Parsed only for exactly 404.
                return IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion INotFound
            #region ITooManyRequests<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has TooManyRequests content.
            /// </summary>
            /// <returns>True if the response has content for the 429 status code.</returns>
            public bool IsTooManyRequests  => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultTooManyRequests()
            {
                // Parsed only for exactly 429.
                return IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion ITooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of type <see href="ListFinalExports">ListFinalExports</see>.
        /// </summary>
        public class ListFinalExportsApiResponse : ApiResponse, IListFinalExportsApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CloseoutApi> Logger { get; }

            /// <summary>
            /// The <see cref="ListFinalExports"/> constructor
            /// </summary>
            /// <returns></returns>
            public ListFinalExportsApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // List outcome. 200 is parsed as ReadOutcomeFinalExportJobList; 401, 404 and 429
                // are parsed as Problem.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ListFinalExports"/> constructor
            /// </summary>
            /// <returns></returns>
            public ListFinalExportsApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #region IOk

            /// <summary>
            /// Check if the <see href="ReadOutcomeFinalExportJobList"/> code has Ok content.
            /// </summary>
            /// <returns>True if the response has content for the 200 status code.</returns>
            public bool IsOk  => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="ReadOutcomeFinalExportJobList"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out ReadOutcomeFinalExportJobList)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public ReadOutcomeFinalExportJobList? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="ReadOutcomeFinalExportJobList"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private ReadOutcomeFinalExportJobList? DefaultOk()
            {
                // Returns null for any status but 200. Each call parses the list again from
                // RawContent.
                return IsOk ? JsonSerializer.Deserialize<ReadOutcomeFinalExportJobList>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 200 (OK) response as <see href="ReadOutcomeFinalExportJobList"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out ReadOutcomeFinalExportJobList)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeFinalExportJobList? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null parsed list.
                return result != null;
            }
            #endregion IOk
            #region IUnauthorized<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Unauthorized content.
            /// </summary>
            /// <returns>True if the response has content for the 401 status code.</returns>
            public bool IsUnauthorized  => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion IUnauthorized
            #region INotFound<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has NotFound content.
            /// </summary>
            /// <returns>True if the response has content for the 404 status code.</returns>
            public bool IsNotFound  => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultNotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion INotFound
            #region ITooManyRequests<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has TooManyRequests content.
            /// </summary>
            /// <returns>True if the response has content for the 429 status code.</returns>
            public bool IsTooManyRequests  => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion ITooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of type <see href="PrepareFinalAccount">PrepareFinalAccount</see>.
        /// </summary>
        public class PrepareFinalAccountApiResponse : ApiResponse, IPrepareFinalAccountApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CloseoutApi> Logger { get; }

            /// <summary>
            /// The <see cref="PrepareFinalAccount"/> constructor
            /// </summary>
            /// <returns></returns>
            public PrepareFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Prepare outcome. 200 is parsed as WriteOutcomeFinalAccount; 401, 404, 409 and
                // 429 are parsed as Problem.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="PrepareFinalAccount"/> constructor
            /// </summary>
            /// <returns></returns>
            public PrepareFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #region IOk

            /// <summary>
            /// Check if the <see href="WriteOutcomeFinalAccount"/> code has Ok content.
            /// </summary>
            /// <returns>True if the response has content for the 200 status code.</returns>
            public bool IsOk  => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeFinalAccount)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public WriteOutcomeFinalAccount? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private WriteOutcomeFinalAccount? DefaultOk()
            {
                // Returns null for any status but 200, including 201.
                return IsOk ? JsonSerializer.Deserialize<WriteOutcomeFinalAccount>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalAccount"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeFinalAccount)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeFinalAccount? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null parsed body.
                return result != null;
            }
            #endregion IOk
            #region IUnauthorized<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Unauthorized content.
            /// </summary>
            /// <returns>True if the response has content for the 401 status code.</returns>
            public bool IsUnauthorized  => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion IUnauthorized
            #region INotFound<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has NotFound content.
            /// </summary>
            /// <returns>True if the response has content for the 404 status code.</returns>
            public bool IsNotFound  => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultNotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion INotFound
            #region IConflict<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Conflict content.
            /// </summary>
            /// <returns>True if the response has content for the 409 status code.</returns>
            public bool IsConflict  => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> and <see cref="TryConflict(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            /// <summary>
            /// Returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultConflict()
            {
                // Parsed only for exactly 409.
                return IsConflict ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> and <see cref="TryConflict(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Conflict);
                }

                return result != null;
            }
            #endregion IConflict
            #region ITooManyRequests<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has TooManyRequests content.
            /// </summary>
            /// <returns>True if the response has content for the 429 status code.</returns>
            public bool IsTooManyRequests  => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion ITooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of type <see href="ReleaseRetention">ReleaseRetention</see>.
        /// </summary>
        public class ReleaseRetentionApiResponse : ApiResponse, IReleaseRetentionApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CloseoutApi> Logger { get; }

            /// <summary>
            /// The <see cref="ReleaseRetention"/> constructor
            /// </summary>
            /// <returns></returns>
            public ReleaseRetentionApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Release outcome. 200 is parsed as WriteOutcomeRetentionRelease; 401, 404, 409
                // and 429 are parsed as Problem.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ReleaseRetention"/> constructor
            /// </summary>
            /// <returns></returns>
            public ReleaseRetentionApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #region IOk

            /// <summary>
            /// Check if the <see href="WriteOutcomeRetentionRelease"/> code has Ok content.
            /// </summary>
            /// <returns>True if the response has content for the 200 status code.</returns>
            public bool IsOk  => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeRetentionRelease"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeRetentionRelease)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public WriteOutcomeRetentionRelease? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeRetentionRelease"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private WriteOutcomeRetentionRelease? DefaultOk()
            {
                // Returns null for any status but 200. A malformed 200 body throws JsonException
                // from Ok().
                return IsOk ? JsonSerializer.Deserialize<WriteOutcomeRetentionRelease>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeRetentionRelease"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeRetentionRelease)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeRetentionRelease? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null parsed body.
                return result != null;
            }
            #endregion IOk
            #region IUnauthorized<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Unauthorized content.
            /// </summary>
            /// <returns>True if the response has content for the 401 status code.</returns>
            public bool IsUnauthorized  => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion IUnauthorized
            #region INotFound<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has NotFound content.
            /// </summary>
            /// <returns>True if the response has content for the 404 status code.</returns>
            public bool IsNotFound  => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultNotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion INotFound
            #region IConflict<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Conflict content.
            /// </summary>
            /// <returns>True if the response has content for the 409 status code.</returns>
            public bool IsConflict  => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> and <see cref="TryConflict(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            /// <summary>
            /// Returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultConflict()
            {
                // Parsed only for exactly 409.
                return IsConflict ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> and <see cref="TryConflict(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Conflict);
                }

                return result != null;
            }
            #endregion IConflict
            #region ITooManyRequests<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has TooManyRequests content.
            /// </summary>
            /// <returns>True if the response has content for the 429 status code.</returns>
            public bool IsTooManyRequests  => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion ITooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of type <see href="RequestFinalExport">RequestFinalExport</see>.
        /// </summary>
        public class RequestFinalExportApiResponse : ApiResponse, IRequestFinalExportApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CloseoutApi> Logger { get; }

            /// <summary>
            /// The <see cref="RequestFinalExport"/> constructor
            /// </summary>
            /// <returns></returns>
            public RequestFinalExportApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Export request outcome. 200 is parsed as WriteOutcomeFinalExportJob; 401, 404
                // and 429 are parsed as Problem. There is no 409 accessor.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="RequestFinalExport"/> constructor
            /// </summary>
            /// <returns></returns>
            public RequestFinalExportApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #region IOk

            /// <summary>
            /// Check if the <see href="WriteOutcomeFinalExportJob"/> code has Ok content.
            /// </summary>
            /// <returns>True if the response has content for the 200 status code.</returns>
            public bool IsOk  => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalExportJob"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeFinalExportJob)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public WriteOutcomeFinalExportJob? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalExportJob"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private WriteOutcomeFinalExportJob? DefaultOk()
            {
                // Returns null for any status but 200; a 202 leaves this null.
                return IsOk ? JsonSerializer.Deserialize<WriteOutcomeFinalExportJob>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeFinalExportJob"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeFinalExportJob)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeFinalExportJob? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null parsed job.
                return result != null;
            }
            #endregion IOk
            #region IUnauthorized<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Unauthorized content.
            /// </summary>
            /// <returns>True if the response has content for the 401 status code.</returns>
            public bool IsUnauthorized  => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion IUnauthorized
            #region INotFound<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has NotFound content.
            /// </summary>
            /// <returns>True if the response has content for the 404 status code.</returns>
            public bool IsNotFound  => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultNotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion INotFound
            #region ITooManyRequests<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has TooManyRequests content.
            /// </summary>
            /// <returns>True if the response has content for the 429 status code.</returns>
            public bool IsTooManyRequests  => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion ITooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of type <see href="ReverseRetentionRelease">ReverseRetentionRelease</see>.
        /// </summary>
        public class ReverseRetentionReleaseApiResponse : ApiResponse, IReverseRetentionReleaseApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CloseoutApi> Logger { get; }

            /// <summary>
            /// The <see cref="ReverseRetentionRelease"/> constructor
            /// </summary>
            /// <returns></returns>
            public ReverseRetentionReleaseApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Reversal outcome. 200 is parsed as WriteOutcomeRetentionRelease, the same type
                // the release call returns; 401, 404, 409 and 429 are parsed as Problem.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ReverseRetentionRelease"/> constructor
            /// </summary>
            /// <returns></returns>
            public ReverseRetentionReleaseApiResponse(Microsoft.Extensions.Logging.ILogger<CloseoutApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            #region IOk

            /// <summary>
            /// Check if the <see href="WriteOutcomeRetentionRelease"/> code has Ok content.
            /// </summary>
            /// <returns>True if the response has content for the 200 status code.</returns>
            public bool IsOk  => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeRetentionRelease"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeRetentionRelease)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public WriteOutcomeRetentionRelease? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeRetentionRelease"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private WriteOutcomeRetentionRelease? DefaultOk()
            {
                // Returns null for any status but 200. A malformed 200 body throws from Ok().
                return IsOk ? JsonSerializer.Deserialize<WriteOutcomeRetentionRelease>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 200 (OK) response as <see href="WriteOutcomeRetentionRelease"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsOk"/> and <see cref="TryOk(out WriteOutcomeRetentionRelease)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeRetentionRelease? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null parsed body.
                return result != null;
            }
            #endregion IOk
            #region IUnauthorized<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Unauthorized content.
            /// </summary>
            /// <returns>True if the response has content for the 401 status code.</returns>
            public bool IsUnauthorized  => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 401 (Unauthorized) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsUnauthorized"/> and <see cref="TryUnauthorized(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion IUnauthorized
            #region INotFound<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has NotFound content.
            /// </summary>
            /// <returns>True if the response has content for the 404 status code.</returns>
            public bool IsNotFound  => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultNotFound()
            {
                return IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 404 (NotFound) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsNotFound"/> and <see cref="TryNotFound(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion INotFound
            #region IConflict<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has Conflict content.
            /// </summary>
            /// <returns>True if the response has content for the 409 status code.</returns>
            public bool IsConflict  => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> and <see cref="TryConflict(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            /// <summary>
            /// Returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultConflict()
            {
                // Parsed only for exactly 409.
                return IsConflict ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 409 (Conflict) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsConflict"/> and <see cref="TryConflict(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Conflict);
                }

                return result != null;
            }
            #endregion IConflict
            #region ITooManyRequests<Problem>

            /// <summary>
            /// Check if the <see href="Problem"/> code has TooManyRequests content.
            /// </summary>
            /// <returns>True if the response has content for the 429 status code.</returns>
            public bool IsTooManyRequests  => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> to verify the response code.</remarks>
            /// <returns>Returns the deserialized content.</returns>
            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            }

            /// <summary>
            // Tries to returns the deserialized content for the 429 (TooManyRequests) response as <see href="Problem"/>.
            /// </summary>
            /// <remarks>Use <see cref="IsTooManyRequests"/> and <see cref="TryTooManyRequests(out Problem)"/> instead of try/catch to vafaultify the response code.</remarks>
            /// <param name="result"></param>
            /// <returns>True when the deserializationn can be tried, otherwise false when the response has either no content or an un-expected status code.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion ITooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logs the status of the body that failed to parse, as the structured value code.
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
