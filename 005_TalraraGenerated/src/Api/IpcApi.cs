/*
 * Sends authenticated POST requests to a REST service for work on a project's IPCs: archiving an
 * advance payment, and certifying, creating, settling or discarding an IPC. A request method first
 * validates its arguments. It then builds the URI from HttpClient.BaseAddress plus a path template
 * with escaped ids, and attaches a bearer token and an Accept header; the two create calls also
 * add a JSON body and an Idempotency-Key header. The reply becomes an operation-specific response
 * object, which is logged, handed to the matching IpcApiEvents callback and, on HTTP 429, used to
 * start a rate limit on the token that was sent. Exceptions are logged, reported to the error
 * event and rethrown, while the ...OrDefaultAsync wrappers turn every exception into a null
 * result.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

// ReSharper disable once CheckNamespace
/// <summary>
/// Client API for Ipc
/// </summary>
public sealed partial class IpcApi : IIpcApi, IApi
{
    /// <summary>
    /// The logger
    /// </summary>
    public ILogger<IpcApi> Logger { get; }

    /// <summary>
    /// The <see cref="HttpClient"/>
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// The class containing the events
    /// </summary>
    public IpcApiEvents Events { get; }

    /// <summary>
    /// A token provider
    /// </summary>
    public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

    /// <summary>
    /// A token provider
    /// </summary>
    public TokenProvider<BearerToken> BearerTokenProvider { get; }

    /// <summary>
    /// Read once from the provider in the constructor. The same instance serializes request bodies
    /// and is passed to each response object built from a reply.
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// Initializes a new instance of the <see cref="IpcApi"/> class
    /// </summary>
    /// <param name="httpClient">An instance of HttpClient</param>
    /// <param name="ipcApiEvents">Events</param>
    public IpcApi(
        ILogger<IpcApi> logger,
        HttpClient httpClient,
        JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
        IpcApiEvents ipcApiEvents,
        TokenProvider<ApiKeyToken> apiKeyProvider,
        TokenProvider<BearerToken> bearerTokenProvider
    )
    {
        // Options is read once here, so this instance keeps using that options object for all
        // requests. The other dependencies are stored as given, so a null HttpClient only surfaces
        // later, when a request reads BaseAddress, and then goes through that request's error
        // path.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        Logger = logger;
        HttpClient = httpClient;
        Events = ipcApiEvents;
        ApiKeyProvider = apiKeyProvider;
        BearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateArchiveAdvancePayment(string projectId, string advanceId)
    {
        // Only null is rejected, with ArgumentNullException, before any URI is built. An empty id
        // passes and yields an empty path segment, so projectId "" with advanceId "a1" gives
        // "/projects//advance-payments/a1/archive".
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

        if (advanceId == null)
            throw new ArgumentNullException(nameof(advanceId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterArchiveAdvancePaymentDefaultImplementation(IArchiveAdvancePaymentApiResponse apiResponseLocalVar, string projectId, string advanceId)
    {
        // Writes one information line per completed request. It shows the seconds between
        // RequestedAt and DownloadedAt, left-aligned in nine characters, then the status code and
        // Path. For example, a reply taking 250 ms starts the line with "0.25" followed by five
        // spaces.
        Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the api error
    /// </summary>
    private void OnErrorArchiveAdvancePaymentDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string advanceId)
    {
        // Called only from the catch block of ArchiveAdvancePaymentAsync. It records the exception
        // under the request-failed event id before the error event is raised and the exception
        // rethrown.
        Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Archive an advance payment
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Archive Advance Payment Api Response, or null when the request fails</returns>
    public async Task<IArchiveAdvancePaymentApiResponse> ArchiveAdvancePaymentOrDefaultAsync(string projectId, string advanceId, CancellationToken cancellationToken = default)
    {
        // Any exception from ArchiveAdvancePaymentAsync becomes a null result, including
        // ArgumentNullException for a null id and cancellation. An error status such as 404 is not
        // an exception, so it still comes back as a response object. The inner call's logging and
        // error event have already run by the time null is returned.
        try
        {
            return await ArchiveAdvancePaymentAsync(projectId, advanceId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Archive an advance payment
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Archive Advance Payment Api Response</returns>
    public async Task<IArchiveAdvancePaymentApiResponse> ArchiveAdvancePaymentAsync(string projectId, string advanceId, CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch block can log whatever path had been set before
        // the failure. If validation throws, no path has been assigned yet.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            // Validation sits inside the try, so a null argument is logged and reported to
            // ExecuteOnErrorArchiveAdvancePayment just like a network failure before being
            // rethrown.
            ValidateArchiveAdvancePayment(projectId, advanceId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // Only host, port and scheme are copied from BaseAddress, so its query and
                // fragment are dropped. If BaseAddress is null this throws NullReferenceException,
                // which takes the error path below.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/advance-payments/{advanceId}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/advance-payments/{advanceId}/archive";
                // Assigning Path escapes the braces, which is why the placeholders are searched
                // for in their escaped form, "%7BprojectId%7D". Each value goes through
                // Uri.EscapeDataString, so a "/" inside an id becomes "%2F" rather than starting a
                // new path segment.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BadvanceId%7D", Uri.EscapeDataString(advanceId.ToString()));

                // Collects every token put on this request so that a 429 reply starts a rate limit
                // on exactly those tokens. Here it only ever holds the bearer token.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is fetched per call, after the URI is set. If cancellation or the
                // provider throws, the call ends in the catch block without sending anything.
                BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);

                tokenBaseLocalVars.Add(bearerToken);

                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                // to determine the Accept header
                string[] accepts = new string[] {
                    "application/json",
                    "application/problem+json"                };
                // Each media type that ClientUtils.SelectHeaderAcceptArray returns for the JSON
                // and problem+json candidates is added. Error bodies in problem form are therefore
                // accepted alongside normal JSON replies.
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(accepts))
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                // Archive is a POST with no body, so the request carries no Content and no
                // Content-Type header.
                HttpMethod httpMethod = new HttpMethod("POST");
                httpRequestMessageLocalVar.Method = httpMethod;
                // Taken just before SendAsync and passed to the response object; the logged
                // elapsed time is measured from this moment.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                // SendAsync does not throw on error statuses, so 4xx and 5xx replies continue
                // below and are returned. Only transport failures, timeouts and cancellation reach
                // the catch block. The response message is disposed when this block ends.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    _ = httpResponseMessageLocalVar.StatusCode;

                    // The body is read fully into a string before the response is disposed, so the
                    // returned object keeps its content after the using block closes. The unfilled
                    // template path is passed here, not the concrete URI.
                    ArchiveAdvancePaymentApiResponse apiResponseLocalVar = new ArchiveAdvancePaymentApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/advance-payments/{advanceId}/archive", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging runs first, then the success event, then the 429 check. Subscribers
                    // therefore see every reply, including rate-limited ones.
                    AfterArchiveAdvancePaymentDefaultImplementation(apiResponseLocalVar, projectId, advanceId);

                    Events.ExecuteOnArchiveAdvancePayment(apiResponseLocalVar);

                    // A 429 reply is still returned as a normal response. Its only extra effect is
                    // that BeginRateLimit is called on each token in the list.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach(TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The failure is logged, then reported to the error event. The bare throw then
            // rethrows it, so the caller gets the original exception with its stack trace.
            OnErrorArchiveAdvancePaymentDefaultImplementation(e, "/projects/{projectId}/advance-payments/{advanceId}/archive", uriBuilderLocalVar.Path, projectId, advanceId);
            Events.ExecuteOnErrorArchiveAdvancePayment(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateCertifyIpc(string projectId)
    {
        // Only projectId can be null. ipcNo is an int and is not range-checked, so 0 or a negative
        // number is sent as given.
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterCertifyIpcDefaultImplementation(ICertifyIpcApiResponse apiResponseLocalVar, string projectId, int ipcNo)
    {
        // Uses the same completion log format as the other operations. projectId and ipcNo are
        // accepted, but only the response's timing, status and path are written.
        Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the api error
    /// </summary>
    private void OnErrorCertifyIpcDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo)
    {
        // Invoked only from CertifyIpcAsync's catch block, before ExecuteOnErrorCertifyIpc runs.
        Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Certify an IPC of a project
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Certify Ipc Api Response, or null when the request fails</returns>
    public async Task<ICertifyIpcApiResponse> CertifyIpcOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default)
    {
        try
        {
            // A response of any status passes through unchanged. Any thrown exception becomes
            // null, so callers cannot tell a null-argument error from a network failure or a
            // cancellation.
            return await CertifyIpcAsync(projectId, ipcNo, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Certify an IPC of a project
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Certify Ipc Api Response</returns>
    public async Task<ICertifyIpcApiResponse> CertifyIpcAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateCertifyIpc(projectId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/certify" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/certify";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                // The number is turned into text with ToString before escaping. With projectId
                // "p1", ipcNo 7 and a "/" base path, the path becomes
                // "/projects/p1/ipcs/7/certify".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", Uri.EscapeDataString(ipcNo.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Requested from the provider on every call rather than held by this class.
                BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);

                tokenBaseLocalVars.Add(bearerToken);

                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                // to determine the Accept header
                string[] accepts = new string[] {
                    "application/json",
                    "application/problem+json"                };
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(accepts))
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                // Certify is a POST without a body, like archive, so no Content-Type is set.
                HttpMethod httpMethod = new HttpMethod("POST");
                httpRequestMessageLocalVar.Method = httpMethod;
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    _ = httpResponseMessageLocalVar.StatusCode;

                    // CertifyIpcApiResponse receives the logger, both messages, the body text, the
                    // path template, the start time and the shared serializer options.
                    CertifyIpcApiResponse apiResponseLocalVar = new CertifyIpcApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/ipcs/{ipcNo}/certify", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterCertifyIpcDefaultImplementation(apiResponseLocalVar, projectId, ipcNo);

                    Events.ExecuteOnCertifyIpc(apiResponseLocalVar);

                    // On 429 only the bearer token used here is put into its rate limit; the
                    // response is still returned to the caller.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach(TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The template, the built path and the arguments go to the error logger.
            // ExecuteOnErrorCertifyIpc then runs and the exception is rethrown unchanged.
            OnErrorCertifyIpcDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/certify", uriBuilderLocalVar.Path, projectId, ipcNo);
            Events.ExecuteOnErrorCertifyIpc(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateCreateIpc(string projectId, string idempotencyKey, IpcCreateDraft ipcCreateDraft)
    {
        // All three values are required: the project id, the idempotency key and the draft body.
        // They are checked in this order, and the first null found is named in the exception.
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));

        if (ipcCreateDraft == null)
            throw new ArgumentNullException(nameof(ipcCreateDraft));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterCreateIpcDefaultImplementation(ICreateIpcApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, IpcCreateDraft ipcCreateDraft)
    {
        // Writes the same timing, status and path line as the other operations; the key and the
        // draft are not logged.
        Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the api error
    /// </summary>
    private void OnErrorCreateIpcDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, IpcCreateDraft ipcCreateDraft)
    {
        Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Create an IPC draft for a project
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Create Ipc Api Response, or null when the request fails</returns>
    public async Task<ICreateIpcApiResponse> CreateIpcOrDefaultAsync(string projectId, string idempotencyKey, IpcCreateDraft ipcCreateDraft, CancellationToken cancellationToken = default)
    {
        // Because the inner call is caught wholesale, a null here can also mean that the
        // Idempotency-Key or the draft was null, in which case the request was never sent.
        try
        {
            return await CreateIpcAsync(projectId, idempotencyKey, ipcCreateDraft, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Create an IPC draft for a project
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Create Ipc Api Response</returns>
    public async Task<ICreateIpcApiResponse> CreateIpcAsync(string projectId, string idempotencyKey, IpcCreateDraft ipcCreateDraft, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateCreateIpc(projectId, idempotencyKey, ipcCreateDraft);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                // The URI is fixed before the body is built. The (object) cast lets the
                // FileParameter test compile whatever the draft's static type. A FileParameter
                // sends its stream as is; anything else is serialized to JSON with the shared
                // options into a StringContent.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // handle content
                if ((object)ipcCreateDraft is FileParameter fileParameterLocalVar)
                    httpRequestMessageLocalVar.Content = new StreamContent(fileParameterLocalVar.Content);
                else
                    httpRequestMessageLocalVar.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(ipcCreateDraft, _jsonSerializerOptions));

                // ClientUtils.IsContentHeader decides where the key goes: on the content headers
                // if it counts as a content header, otherwise on the request headers. Content is
                // always set above, so the ?. never skips the header here.
                if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                // The token is fetched after the body is built, so a serialization error fails the
                // call before the provider is asked.
                BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);

                tokenBaseLocalVars.Add(bearerToken);

                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                // select the Content-Type header
                string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]
                {
                            "application/json"                });
                // StringContent starts out typed as text/plain. This line replaces that with the
                // selected JSON type; the header is left as it was only when the selection returns
                // null.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // to determine the Accept header
                string[] accepts = new string[] {
                    "application/json",
                    "application/problem+json"                };
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(accepts))
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                // The body and its headers go out with this POST and are disposed along with the
                // request message.
                HttpMethod httpMethod = new HttpMethod("POST");
                httpRequestMessageLocalVar.Method = httpMethod;
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    _ = httpResponseMessageLocalVar.StatusCode;

                    // The response records the template "/projects/{projectId}/ipcs", not the
                    // escaped path with the real id.
                    CreateIpcApiResponse apiResponseLocalVar = new CreateIpcApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/ipcs", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterCreateIpcDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, ipcCreateDraft);

                    Events.ExecuteOnCreateIpc(apiResponseLocalVar);

                    // A 429 here is returned, not retried; the only extra effect is that the
                    // token's rate limit is started.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach(TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The draft and the key go to the error logger along with the template and the built
            // path. If validation failed, that path is whatever the fresh UriBuilder holds.
            OnErrorCreateIpcDefaultImplementation(e, "/projects/{projectId}/ipcs", uriBuilderLocalVar.Path, projectId, idempotencyKey, ipcCreateDraft);
            Events.ExecuteOnErrorCreateIpc(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateCreateSettlementIpc(string projectId, string idempotencyKey, SettlementDraft settlementDraft)
    {
        // ipcNo is not checked because it is an int; only the id, the key and the draft can be
        // null.
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));

        if (settlementDraft == null)
            throw new ArgumentNullException(nameof(settlementDraft));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterCreateSettlementIpcDefaultImplementation(ICreateSettlementIpcApiResponse apiResponseLocalVar, string projectId, int ipcNo, string idempotencyKey, SettlementDraft settlementDraft)
    {
        // For example, a RequestedAt and a DownloadedAt 1.5 seconds apart put "1.5" in the first
        // column of the log line.
        Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the api error
    /// </summary>
    private void OnErrorCreateSettlementIpcDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo, string idempotencyKey, SettlementDraft settlementDraft)
    {
        Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Create a settlement for an IPC of a project
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Create Settlement Ipc Api Response, or null when the request fails</returns>
    public async Task<ICreateSettlementIpcApiResponse> CreateSettlementIpcOrDefaultAsync(string projectId, int ipcNo, string idempotencyKey, SettlementDraft settlementDraft, CancellationToken cancellationToken = default)
    {
        // Returns null on any exception. Callers that need the reason should call
        // CreateSettlementIpcAsync and catch the exception instead.
        try
        {
            return await CreateSettlementIpcAsync(projectId, ipcNo, idempotencyKey, settlementDraft, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Create a settlement for an IPC of a project
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Create Settlement Ipc Api Response</returns>
    public async Task<ICreateSettlementIpcApiResponse> CreateSettlementIpcAsync(string projectId, int ipcNo, string idempotencyKey, SettlementDraft settlementDraft, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateCreateSettlementIpc(projectId, idempotencyKey, settlementDraft);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // The template has two placeholders, with the ipcNo segment between "ipcs" and
                // "settlement".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/settlement" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/settlement";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                // Runs after the projectId replacement. For example, project "p1" and IPC 3 give
                // "/projects/p1/ipcs/3/settlement".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", Uri.EscapeDataString(ipcNo.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                // Body handling matches CreateIpcAsync: the SettlementDraft is serialized to JSON
                // unless it is a FileParameter, whose stream is sent directly.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // handle content
                if ((object)settlementDraft is FileParameter fileParameterLocalVar)
                    httpRequestMessageLocalVar.Content = new StreamContent(fileParameterLocalVar.Content);
                else
                    httpRequestMessageLocalVar.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(settlementDraft, _jsonSerializerOptions));

                // The key is added after the body exists, because when it counts as a content
                // header it can only be attached to Content.
                if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);

                tokenBaseLocalVars.Add(bearerToken);

                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                // select the Content-Type header
                string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]
                {
                            "application/json"                });
                // Content is never null at this point, so the JSON type is applied whenever a type
                // was selected.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // to determine the Accept header
                string[] accepts = new string[] {
                    "application/json",
                    "application/problem+json"                };
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(accepts))
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                HttpMethod httpMethod = new HttpMethod("POST");
                httpRequestMessageLocalVar.Method = httpMethod;
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    _ = httpResponseMessageLocalVar.StatusCode;

                    // The settlement response keeps the body text and the unfilled template path,
                    // like the other operations.
                    CreateSettlementIpcApiResponse apiResponseLocalVar = new CreateSettlementIpcApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/ipcs/{ipcNo}/settlement", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterCreateSettlementIpcDefaultImplementation(apiResponseLocalVar, projectId, ipcNo, idempotencyKey, settlementDraft);

                    Events.ExecuteOnCreateSettlementIpc(apiResponseLocalVar);

                    // Rate-limit handling matches the other calls: on 429 the bearer token's rate
                    // limit starts and the response is still returned.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach(TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The error logger also receives ipcNo and the draft. The event runs after logging,
            // and the exception is then rethrown.
            OnErrorCreateSettlementIpcDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/settlement", uriBuilderLocalVar.Path, projectId, ipcNo, idempotencyKey, settlementDraft);
            Events.ExecuteOnErrorCreateSettlementIpc(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateDiscardIpc(string projectId)
    {
        // Only projectId is checked; ipcNo is an int and cannot be null.
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterDiscardIpcDefaultImplementation(IDiscardIpcApiResponse apiResponseLocalVar, string projectId, int ipcNo)
    {
        // Logs a completed discard request with the same timing, status and path format as the
        // other operations.
        Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the api error
    /// </summary>
    private void OnErrorDiscardIpcDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo)
    {
        // Used for a failed discard request; writes the exception under the request-failed event
        // id.
        Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Discard an IPC of a project
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Discard Ipc Api Response, or null when the request fails</returns>
    public async Task<IDiscardIpcApiResponse> DiscardIpcOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default)
    {
        // Returns DiscardIpcAsync's response for any status. Any exception it throws becomes null,
        // so a discard that could not be sent looks the same as a cancelled one.
        try
        {
            return await DiscardIpcAsync(projectId, ipcNo, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }
}
