/*
 * Wraps a set of POST endpoints for cost statements, cost lines, receipts, project clients and
 * duplicate checks in typed async methods over one injected HttpClient. Each operation follows the
 * same path: a Validate method rejects null arguments, then the Async method does the work. It
 * builds an absolute URI from the client's BaseAddress, attaches an optional JSON body, an
 * Idempotency-Key header, a bearer token and Accept types, then sends the request and wraps the
 * response. It logs the timing, raises the success event and starts rate limiting on 429. Any
 * failure is logged, raised through the error event and rethrown, while each OrDefault method
 * turns that failure into null. The constructor sets the logger, client, serializer options,
 * events and token providers once, and every request shares them.
 */
using System.Net.Mime;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class CostPlusApi : ICostPlusApi
{
    /// <summary>
    /// Taken once from the provider in the constructor. The same instance serializes request bodies
    /// and is passed to every response object built here, so outgoing and incoming JSON use one
    /// configuration.
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// Logger
    /// </summary>
    public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

    /// <summary>
    /// The <see cref="System.Net.Http.HttpClient" />.
    /// </summary>
    public System.Net.Http.HttpClient HttpClient { get; }

    /// <summary>
    /// Get the events triggered
    /// </summary>
    public CostPlusApiEvents Events { get; }

    /// <summary>
    /// Provider to access the optional access APIKey.
    /// </summary>
    public TokenProvider<Talrara.Generated.Client.ApiKeyToken> ApiKeyProvider { get; }

    /// <summary>
    /// Provider to access the optional access Bearer.
    /// </summary>
    public TokenProvider<Talrara.Generated.Client.BearerToken> BearerTokenProvider { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="CostPlusApi"/> class
    /// using Dependency Injection.
    /// </summary>
    /// <param name="logger">An instance of ILogger</param>
    /// <param name="httpClient">An instance of HttpClient (this the default client with no host, needed to resolved the full path)</param>
    /// <param name="jsonSerializerOptionsProvider">Configuration object that provides access to the JsonSerializerOptions used to configure the <seealso cref="System.Text.Json.JsonSerializer"/>.</param>
    /// <param name="costPlusApiEvents">Events for CostPlusApi.</param>
    /// <param name="apiKeyProvider">Token provider to use for the API key authenticationOptional.</param>
    /// <param name="bearerTokenProvider">Token provider to use for the Bearer authenticationOptional.</param>
    public CostPlusApi(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpClient httpClient, Talrara.Generated.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, CostPlusApiEvents costPlusApiEvents, Talrara.Generated.TokenProvider<Talrara.Generated.Client.ApiKeyToken> apiKeyProvider, Talrara.Generated.TokenProvider<Talrara.Generated.Client.BearerToken> bearerTokenProvider)
    {
        // Only the options provider is dereferenced during construction. The other dependencies
        // are stored as given, so a null one only surfaces when a request method first touches it.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        Logger = logger;
        HttpClient = httpClient;
        Events = costPlusApiEvents;
        ApiKeyProvider = apiKeyProvider;
        BearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// Runs first inside the caller's try, before any URI or request exists. An
    /// ArgumentNullException thrown here is therefore also logged and raised through the error
    /// event before it reaches the caller. Empty strings are not rejected.
    /// </summary>
    private void ValidateApproveCostStatement(string statementId, string idempotencyKey)
    {
        if (statementId == null)
            throw new ArgumentNullException(nameof(statementId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));
    }

    private void AfterApproveCostStatementDefaultImplementation(IApproveCostStatementApiResponse apiResponseLocalVar, string statementId, string idempotencyKey)
    {
        // Writes the elapsed seconds left-aligned in a nine-character column, then the status code
        // and the path given to the response, which is the template. For example, RequestedAt
        // 10:00:00.000 and DownloadedAt 10:00:00.250 log "0.25" then the status and
        // /cost-statements/{statementId}/approve.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    private void OnErrorApproveCostStatementDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string statementId, string idempotencyKey)
    {
        // Only the exception and a fixed message are written. The template, built path and
        // arguments are accepted but do not appear in this log entry.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Approve a cost statement
    /// </summary>
    /// <param name="statementId">The identifier of the cost statement.</param>
    /// <param name="idempotencyKey">Client-generated key; a retry with the same key and body replays the original response without re-executing.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IApproveCostStatementApiResponse</returns>
    public async Task<IApproveCostStatementApiResponse?> ApproveCostStatementOrDefaultAsync(string statementId, string idempotencyKey, CancellationToken cancellationToken = default)
    {
        // Any exception becomes a null result. This includes an ArgumentNullException from
        // validation, cancellation through the token and failures in event handlers. The inner
        // method has already logged it and raised the error event, so the caller loses only the
        // exception object.
        try
        {
            return await ApproveCostStatementAsync(statementId, idempotencyKey, cancellationToken).ConfigureAwait(false);
        } catch (Exception) { return null; }
    }

        /// <summary>
    /// Approve a cost statement
    /// </summary>
    /// <param name="statementId">The identifier of the cost statement.</param>
    /// <param name="idempotencyKey">Client-generated key; a retry with the same key and body replays the original response without re-executing.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IApproveCostStatementApiResponse</returns>
    public async Task<IApproveCostStatementApiResponse> ApproveCostStatementAsync(string statementId, string idempotencyKey, CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch block can pass on whatever path had been built
        // when the failure happened. If validation throws, the builder still holds its default
        // path.
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateApproveCostStatement(statementId, idempotencyKey);

            // Disposing the request at the end of this block also disposes any content attached to
            // it. This happens only after the response body has been read into the response
            // object.
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
            // Scheme, host and port are copied from HttpClient.BaseAddress, so BaseAddress must be
            // an absolute URI set before any call. The finished RequestUri is absolute, so the
            // client's own base-address joining is not used.
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/cost-statements/{statementId}/approve" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-statements/{statementId}/approve";
            // Assigning UriBuilder.Path escapes the braces, which is why the placeholder is
            // searched for as %7BstatementId%7D. With id 42,
            // /api/cost-statements/%7BstatementId%7D/approve becomes
            // /api/cost-statements/42/approve.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstatementId%7D", System.Uri.EscapeDataString(statementId.ToString()));

            // ClientUtils.IsContentHeader decides whether the key is added to the content headers
            // or to the request headers. The null-conditional call protects the content branch
            // when no body has been attached.
            if (ClientUtils.IsContentHeader("Idempotency-Key"))
                httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            else
                httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                // Gathers every token applied to this request so that a 429 response can start
                // rate limiting on all of them. Here it only ever holds the bearer token.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                // Assigned only after every placeholder has been replaced, because reading Uri
                // freezes the current path.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Fetched from the provider for each call, with an empty-string argument and the
                // caller's cancellation token. A cancellation or failure here throws inside the
                // try and is reported like a send failure.
                BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);

                // The token writes itself into the request headers, before the request is sent.
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                // ClientUtils chooses which of the two media types to offer, and each one it
                // returns is appended to Accept. Both plain JSON results and problem+json error
                // bodies can then come back.
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                }

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // Captured in UTC just before sending. The logged duration is the response's
                // DownloadedAt minus this value, so it covers the send, the server time and
                // reading the body.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // SendAsync does not throw for non-success status codes. A 4xx or 5xx comes back
                // inside the response object for the caller to inspect, and only transport errors
                // or cancellation reach the catch.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    _ = httpResponseMessageLocalVar.StatusCode;


                    // The body is read completely into a string before the response object is
                    // built, because the HttpResponseMessage is disposed when this using block
                    // ends. The recorded path is the template, not the filled-in URI.
                    ApproveCostStatementApiResponse apiResponseLocalVar = new(logger: Logger, httpRequestMessage: httpRequestMessageLocalVar, httpResponseMessage: httpResponseMessageLocalVar, rawContent: await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), path: "/cost-statements/{statementId}/approve", requestedAt: requestedAtLocalVar, jsonSerializerOptions: _jsonSerializerOptions);

                    // Logging runs before the event, and both run inside the try. An exception
                    // thrown by an event subscriber is therefore logged as a request failure,
                    // raised through the error event and rethrown.
                    AfterApproveCostStatementDefaultImplementation(apiResponseLocalVar, statementId, idempotencyKey);
                    Events.ExecuteOnApproveCostStatement(apiResponseLocalVar);

                    // Only status 429 triggers this. Every collected token has BeginRateLimit
                    // called, and the response is still returned normally, not thrown.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Receives the template and the path as built so far. The bare throw afterwards
            // rethrows the original exception with its stack trace, once logging and the error
            // event are done.
            OnErrorApproveCostStatementDefaultImplementation(e, "/cost-statements/{statementId}/approve", uriBuilderLocalVar.Path, statementId, idempotencyKey);
            Events.ExecuteOnErrorApproveCostStatement(e);
            throw;
        }
    }

    /// <summary>
    /// Three values are required here, including the archive body. A null body is rejected before
    /// the request is built, not serialized as JSON null.
    /// </summary>
    private void ValidateArchiveCostLine(string lineId, string idempotencyKey, Talrara.Generated.Model.CostLineArchive costLineArchive)
    {
        if (lineId == null)
            throw new ArgumentNullException(nameof(lineId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));

        if (costLineArchive == null)
            throw new ArgumentNullException(nameof(costLineArchive));
    }

    private void AfterArchiveCostLineDefaultImplementation(IArchiveCostLineApiResponse apiResponseLocalVar, string lineId, string idempotencyKey, Talrara.Generated.Model.CostLineArchive costLineArchive)
    {
        // Same timing log as the other operations. The path column shows
        // /cost-lines/{lineId}/archive whatever line id was used.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    private void OnErrorArchiveCostLineDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string lineId, string idempotencyKey, Talrara.Generated.Model.CostLineArchive costLineArchive)
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Archive a cost line (soft delete)
    /// </summary>
    /// <param name="lineId">The identifier of the cost line.</param>
    /// <param name="idempotencyKey">Client-generated key; a retry with the same key and body replays the original response without re-executing.</param>
    /// <param name="costLineArchive"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IArchiveCostLineApiResponse</returns>
    public async Task<IArchiveCostLineApiResponse?> ArchiveCostLineOrDefaultAsync(string lineId, string idempotencyKey, Talrara.Generated.Model.CostLineArchive costLineArchive, CancellationToken cancellationToken = default)
    {
        try
        {
            // Same null-on-failure wrapper. A missing costLineArchive, a network error and a
            // 4xx-triggered handler failure all look alike to the caller: a null result.
            return await ArchiveCostLineAsync(lineId, idempotencyKey, costLineArchive, cancellationToken).ConfigureAwait(false);
        } catch (Exception) { return null; }
    }

        /// <summary>
    /// Archive a cost line (soft delete)
    /// </summary>
    /// <param name="lineId">The identifier of the cost line.</param>
    /// <param name="idempotencyKey">Client-generated key; a retry with the same key and body replays the original response without re-executing.</param>
    /// <param name="costLineArchive"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IArchiveCostLineApiResponse</returns>
    public async Task<IArchiveCostLineApiResponse> ArchiveCostLineAsync(string lineId, string idempotencyKey, Talrara.Generated.Model.CostLineArchive costLineArchive, CancellationToken cancellationToken = default)
    {
        // Kept outside the try so the catch can log how far URI building got.
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateArchiveCostLine(lineId, idempotencyKey, costLineArchive);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/cost-lines/{lineId}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-lines/{lineId}/archive";
            // The line id is escaped with EscapeDataString and replaces the escaped placeholder.
            // For example, "L-7" yields /cost-lines/L-7/archive, since '-' needs no escaping.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BlineId%7D", System.Uri.EscapeDataString(lineId.ToString()));

            // A run-time FileParameter is sent as its raw stream. Any other value is serialized to
            // JSON with the shared options into a StringContent. That StringContent starts with a
            // text/plain content type, which the content-type step below replaces.
            httpRequestMessageLocalVar.Content = ((object)costLineArchive as Talrara.Generated.Client.FileParameter) == null ?
                new StringContent(System.Text.Json.JsonSerializer.Serialize(costLineArchive, _jsonSerializerOptions)) :
                new StreamContent(((Talrara.Generated.Client.FileParameter)(object)costLineArchive).Content);


            // Placed after the body is attached. If ClientUtils treats the key as a content
            // header, Content is then non-null and actually receives it.
            if (ClientUtils.IsContentHeader("Idempotency-Key"))
                httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            else
                httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Awaited before sending. If the provider has no token ready, this call decides
                // how long the request waits or whether it fails.
                BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);

                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                // A non-null choice from ClientUtils overwrites the content's default type, here
                // with application/json. If ClientUtils returns null, the StringContent keeps its
                // own header.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                if (contentTypeLocalVar != null)
                {
                    if (httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                }

                // Accept is built the same way as for statement approval, so problem+json error
                // bodies are still accepted.
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                }

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // Taken after all headers are in place, so header work is not counted in the
                // logged duration.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    _ = httpResponseMessageLocalVar.StatusCode;


                    // The response object keeps the raw string and the shared serializer options,
                    // and it is returned after the HTTP response itself is disposed.
                    ArchiveCostLineApiResponse apiResponseLocalVar = new(logger: Logger, httpRequestMessage: httpRequestMessageLocalVar, httpResponseMessage: httpResponseMessageLocalVar, rawContent: await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), path: "/cost-lines/{lineId}/archive", requestedAt: requestedAtLocalVar, jsonSerializerOptions: _jsonSerializerOptions);

                    AfterArchiveCostLineDefaultImplementation(apiResponseLocalVar, lineId, idempotencyKey, costLineArchive);
                    // Subscribers see every completed response here, including non-success status
                    // codes, because no status check comes before this call.
                    Events.ExecuteOnArchiveCostLine(apiResponseLocalVar);

                    // A 429 starts rate limiting on the bearer token used, and the caller still
                    // gets the response.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The path argument reflects the built URI only if the failure came after URI
            // building, for example during sending. A validation failure passes the builder's
            // default path.
            OnErrorArchiveCostLineDefaultImplementation(e, "/cost-lines/{lineId}/archive", uriBuilderLocalVar.Path, lineId, idempotencyKey, costLineArchive);
            Events.ExecuteOnErrorArchiveCostLine(e);
            throw;
        }
    }

    /// <summary>
    /// All three strings are required. The project and user ids each fill a path segment, and the
    /// key becomes a header.
    /// </summary>
    private void ValidateArchiveProjectClient(string projectId, string userId, string idempotencyKey)
    {
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

        if (userId == null)
            throw new ArgumentNullException(nameof(userId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));
    }

    private void AfterArchiveProjectClientDefaultImplementation(IArchiveProjectClientApiResponse apiResponseLocalVar, string projectId, string userId, string idempotencyKey)
    {
        // Logs with the two-placeholder template /projects/{projectId}/clients/{userId}/archive,
        // not the concrete ids.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    private void OnErrorArchiveProjectClientDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string userId, string idempotencyKey)
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Archive a project client (soft un-select)
    /// </summary>
    /// <param name="projectId">The ProjectId.</param>
    /// <param name="userId">The UserId.</param>
    /// <param name="idempotencyKey">Client-generated key; a retry with the same key and body replays the original response without re-executing.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IArchiveProjectClientApiResponse</returns>
    public async Task<IArchiveProjectClientApiResponse?> ArchiveProjectClientOrDefaultAsync(string projectId, string userId, string idempotencyKey, CancellationToken cancellationToken = default)
    {
        try
        {
            // Returns null instead of throwing for any failure, including a missing userId.
            return await ArchiveProjectClientAsync(projectId, userId, idempotencyKey, cancellationToken).ConfigureAwait(false);
        } catch (Exception) { return null; }
    }

        /// <summary>
    /// Archive a project client (soft un-select)
    /// </summary>
    /// <param name="projectId">The ProjectId.</param>
    /// <param name="userId">The UserId.</param>
    /// <param name="idempotencyKey">Client-generated key; a retry with the same key and body replays the original response without re-executing.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IArchiveProjectClientApiResponse</returns>
    public async Task<IArchiveProjectClientApiResponse> ArchiveProjectClientAsync(string projectId, string userId, string idempotencyKey, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateArchiveProjectClient(projectId, userId, idempotencyKey);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/clients/{userId}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/clients/{userId}/archive";
            // Each placeholder has a distinct name, so the two replacements can run in either
            // order. For example, projectId "p1" and userId "u2" give
            // /api/projects/p1/clients/u2/archive.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BuserId%7D", System.Uri.EscapeDataString(userId.ToString()));

            // This operation sends no body, so the key's placement depends only on what
            // IsContentHeader reports. The null-conditional call covers the content branch.
            if (ClientUtils.IsContentHeader("Idempotency-Key"))
                httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            else
                httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // One bearer token per request, retrieved under the caller's cancellation token.
                BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);

                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                }

                // Sent as POST with no body.
                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    _ = httpResponseMessageLocalVar.StatusCode;


                    // The body text is captured before disposal. The template path lets logs group
                    // all archive calls for project clients together.
                    ArchiveProjectClientApiResponse apiResponseLocalVar = new(logger: Logger, httpRequestMessage: httpRequestMessageLocalVar, httpResponseMessage: httpResponseMessageLocalVar, rawContent: await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), path: "/projects/{projectId}/clients/{userId}/archive", requestedAt: requestedAtLocalVar, jsonSerializerOptions: _jsonSerializerOptions);

                    AfterArchiveProjectClientDefaultImplementation(apiResponseLocalVar, projectId, userId, idempotencyKey);
                    Events.ExecuteOnArchiveProjectClient(apiResponseLocalVar);

                    // On 429 each token in the list, here the bearer token alone, enters rate
                    // limiting.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Logs the failure and raises the project-client error event before rethrowing. The
            // ids are passed along but the default logger does not write them.
            OnErrorArchiveProjectClientDefaultImplementation(e, "/projects/{projectId}/clients/{userId}/archive", uriBuilderLocalVar.Path, projectId, userId, idempotencyKey);
            Events.ExecuteOnErrorArchiveProjectClient(e);
            throw;
        }
    }

    /// <summary>
    /// Requires the line id, the idempotency key and the receipt draft. Each missing value produces
    /// an ArgumentNullException naming that parameter.
    /// </summary>
    private void ValidateAttachCostReceipt(string lineId, string idempotencyKey, Talrara.Generated.Model.CostReceiptDraft costReceiptDraft)
    {
        if (lineId == null)
            throw new ArgumentNullException(nameof(lineId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));

        if (costReceiptDraft == null)
            throw new ArgumentNullException(nameof(costReceiptDraft));
    }

    private void AfterAttachCostReceiptDefaultImplementation(IAttachCostReceiptApiResponse apiResponseLocalVar, string lineId, string idempotencyKey, Talrara.Generated.Model.CostReceiptDraft costReceiptDraft)
    {
        // Duration is measured from just before sending to the response's DownloadedAt, so a large
        // receipt upload lengthens it.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    private void OnErrorAttachCostReceiptDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string lineId, string idempotencyKey, Talrara.Generated.Model.CostReceiptDraft costReceiptDraft)
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Attach a receipt to a cost line
    /// </summary>
    /// <param name="lineId">The identifier of the cost line.</param>
    /// <param name="idempotencyKey">Client-generated key; a retry with the same key and body replays the original response without re-executing.</param>
    /// <param name="costReceiptDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IAttachCostReceiptApiResponse</returns>
    public async Task<IAttachCostReceiptApiResponse?> AttachCostReceiptOrDefaultAsync(string lineId, string idempotencyKey, Talrara.Generated.Model.CostReceiptDraft costReceiptDraft, CancellationToken cancellationToken = default)
    {
        try
        {
            // Wraps AttachCostReceiptAsync. Every exception it rethrows becomes null here.
            return await AttachCostReceiptAsync(lineId, idempotencyKey, costReceiptDraft, cancellationToken).ConfigureAwait(false);
        } catch (Exception) { return null; }
    }

        /// <summary>
    /// Attach a receipt to a cost line
    /// </summary>
    /// <param name="lineId">The identifier of the cost line.</param>
    /// <param name="idempotencyKey">Client-generated key; a retry with the same key and body replays the original response without re-executing.</param>
    /// <param name="costReceiptDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IAttachCostReceiptApiResponse</returns>
    public async Task<IAttachCostReceiptApiResponse> AttachCostReceiptAsync(string lineId, string idempotencyKey, Talrara.Generated.Model.CostReceiptDraft costReceiptDraft, CancellationToken cancellationToken = default)
    {
        // Outside the try so the catch can read the partly built path.
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateAttachCostReceipt(lineId, idempotencyKey, costReceiptDraft);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/cost-lines/{lineId}/receipts" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-lines/{lineId}/receipts";
            // For lineId "42" the escaped placeholder is replaced to give /cost-lines/42/receipts.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BlineId%7D", System.Uri.EscapeDataString(lineId.ToString()));

            // A draft that is a FileParameter at run time is streamed from its Content as-is.
            // Otherwise it is serialized to JSON. In both cases the content-type step below sets
            // application/json when ClientUtils returns it.
            httpRequestMessageLocalVar.Content = ((object)costReceiptDraft as Talrara.Generated.Client.FileParameter) == null ?
                new StringContent(System.Text.Json.JsonSerializer.Serialize(costReceiptDraft, _jsonSerializerOptions)) :
                new StreamContent(((Talrara.Generated.Client.FileParameter)(object)costReceiptDraft).Content);


            // The body is attached first so the content-header branch, if chosen, has a content
            // object to write to.
            if (ClientUtils.IsContentHeader("Idempotency-Key"))
                httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            else
                httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);

                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                // The only offered request type is application/json. The header is set only when
                // both a type is returned and content exists.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                if (contentTypeLocalVar != null)
                {
                    if (httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                }

                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                }

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // UTC timestamp paired with the response's DownloadedAt for the completion log.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    _ = httpResponseMessageLocalVar.StatusCode;


                    // The response object is built from the fully read body string, since the HTTP
                    // response is disposed on leaving this block.
                    AttachCostReceiptApiResponse apiResponseLocalVar = new(logger: Logger, httpRequestMessage: httpRequestMessageLocalVar, httpResponseMessage: httpResponseMessageLocalVar, rawContent: await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), path: "/cost-lines/{lineId}/receipts", requestedAt: requestedAtLocalVar, jsonSerializerOptions: _jsonSerializerOptions);

                    AfterAttachCostReceiptDefaultImplementation(apiResponseLocalVar, lineId, idempotencyKey, costReceiptDraft);
                    Events.ExecuteOnAttachCostReceipt(apiResponseLocalVar);

                    // A 429 from the receipts endpoint starts rate limiting on the bearer token.
                    // The response is still returned.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Reports the receipts template and the path built so far, raises the receipt error
            // event, then rethrows.
            OnErrorAttachCostReceiptDefaultImplementation(e, "/cost-lines/{lineId}/receipts", uriBuilderLocalVar.Path, lineId, idempotencyKey, costReceiptDraft);
            Events.ExecuteOnErrorAttachCostReceipt(e);
            throw;
        }
    }

    /// <summary>
    /// No idempotency key is taken for this operation. Only the project id and the check body must
    /// be non-null.
    /// </summary>
    private void ValidateCheckCostLineDuplicate(string projectId, Talrara.Generated.Model.CpDuplicateCheck cpDuplicateCheck)
    {
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

        if (cpDuplicateCheck == null)
            throw new ArgumentNullException(nameof(cpDuplicateCheck));
    }

    private void AfterCheckCostLineDuplicateDefaultImplementation(ICheckCostLineDuplicateApiResponse apiResponseLocalVar, string projectId, Talrara.Generated.Model.CpDuplicateCheck cpDuplicateCheck)
    {
        // Completion log for the duplicate check, with the elapsed seconds, status and path
        // template.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    private void OnErrorCheckCostLineDuplicateDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Talrara.Generated.Model.CpDuplicateCheck cpDuplicateCheck)
    {
        // Only the exception is written, with the shared failure event id.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Check a cost line for duplicates
    /// </summary>
    /// <param name="projectId">The ProjectId.</param>
    /// <param name="cpDuplicateCheck"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ICheckCostLineDuplicateApiResponse</returns>
    public async Task<ICheckCostLineDuplicateApiResponse?> CheckCostLineDuplicateOrDefaultAsync(string projectId, Talrara.Generated.Model.CpDuplicateCheck cpDuplicateCheck, CancellationToken cancellationToken = default)
    {
        try
        {
            // Delegates to CheckCostLineDuplicateAsync and turns any exception it throws,
            // including validation and cancellation, into a null result.
            return await CheckCostLineDuplicateAsync(projectId, cpDuplicateCheck, cancellationToken).ConfigureAwait(false);
        } catch (Exception) { return null; }
    }
}
