/*
 * Wraps seven HTTP calls on a project's work breakdown tree (add, archive, clear samples, read,
 * restore, set area, update) as async methods over one injected HttpClient. Each call checks its
 * arguments for null, builds an absolute URI from the client's BaseAddress plus an escaped route,
 * then attaches a bearer token, Accept headers and, where there is one, a JSON body. It sends the
 * request, reads the whole body into a string and wraps it in a per-call response object, which
 * maps status codes to typed bodies parsed on demand. A timing log, a success event and a
 * rate-limit check follow; any exception is logged, raised as an error event and rethrown.
 */
namespace Talrara.Generated.Api;

using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Polly;

using System.ComponentModel.DataAnnotations;
using System.Text.Json;

using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed class WbsApi : IWbsApi
{
    /// <summary>
    /// The logger <see cref="Microsoft.Extensions.Logging.ILogger{WbsApi}"/>
    /// </summary>
    public Microsoft.Extensions.Logging.ILogger<WbsApi> Logger { get; }

    /// <summary>
    /// The <see cref="System.Net.Http.HttpClient"/>.
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// The <see cref="JsonSerializerOptions"/> used for requests and responses.
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// The event delegates of this instance.
    /// </summary>
    public WbsApiEvents Events { get; }

    /// <summary>
    /// The token provider <see cref="TokenProvider{ApiKeyToken}"/>
    /// </summary>
    public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

    /// <summary>
    /// The token provider <see cref="TokenProvider{BearerToken}"/>
    /// </summary>
    public TokenProvider<BearerToken> BearerTokenProvider { get; }

    /// <summary>
    /// Initializes a new instance of <see cref="WbsApi" />
    /// </summary>
    /// <param name="logger">The logger.</param>
    /// <param name="httpClient">An instance of <see cref="HttpClient"/>.</param>
    /// <param name="jsonSerializerOptionsProvider">An instance of <see cref="JsonSerializerOptionsProvider"/>.</param>
    /// <param name="wbsApiEvents">The events.</param>
    /// <param name="apiKeyProvider">An instance of <see cref="TokenProvider{ApiKeyToken}"/>.</param>
    /// <param name="bearerTokenProvider">An instance of <see cref="TokenProvider{BearerToken}"/>.</param>
    public WbsApi(ILogger<WbsApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, WbsApiEvents wbsApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
    {
        // The options object is read once from the provider and then shared by every request body
        // serialized here and by every response object built here, so one object governs both
        // directions. A null provider throws right here, while a null client or token provider
        // only fails later, inside a request's try block, where it is logged and rethrown.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        Logger = logger;
        // The client is stored as given. Each request copies scheme, host, port and base path from
        // its BaseAddress, so BaseAddress must be set before any call; a null BaseAddress throws
        // inside the request's try block and surfaces through the error log and error event.
        HttpClient = httpClient;
        Events = wbsApiEvents;
        ApiKeyProvider = apiKeyProvider;
        BearerTokenProvider = bearerTokenProvider;
    }
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateAddWbsNode(string projectId, string idempotencyKey, WbsNodeDraft wbsNodeDraft)
    {
        // Only nulls are rejected. An empty projectId passes and leaves an empty route segment,
        // giving "/projects//wbs/nodes". Because this runs inside AddWbsNodeAsync's try block, the
        // ArgumentNullException is also logged and raised as an error event before it reaches the
        // caller.
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new System.ArgumentNullException(nameof(idempotencyKey));

        if (wbsNodeDraft == null)
            throw new System.ArgumentNullException(nameof(wbsNodeDraft));
    }

    /// <summary>
    /// Processes the response before returning it to the caller.
    /// </summary>
    private void AfterAddWbsNodeDefaultImplementation(IAddWbsNodeApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, WbsNodeDraft wbsNodeDraft)
    {
        // Writes one pipe-separated line: elapsed seconds from RequestedAt to DownloadedAt, the
        // status code and the path. The first value is left-aligned in a nine-character field, so
        // 0.5 seconds prints as "0.5" followed by six spaces. No status check precedes the call to
        // this method, so the line is written for 4xx and 5xx replies as well as for 200.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the exception if the request faults.
    /// </summary>
    private void OnErrorAddWbsNodeDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, WbsNodeDraft wbsNodeDraft)
    {
        // This default writes the exception under the failed-request event with a fixed message.
        // The route template, the partly built path and the call arguments are passed in but are
        // not part of the logged text.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Adds a WBS node (Work Breakdown Structure item) to a project. An Idempotency-Key header is required.
    /// </summary>
    /// <param name="idempotencyKey">Client-supplied token sent in the Idempotency-Key header.</param>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    public async Task<IAddWbsNodeApiResponse?> AddWbsNodeOrDefaultAsync(string projectId, string idempotencyKey, WbsNodeDraft wbsNodeDraft, CancellationToken cancellationToken = default)
    {
        // Every exception from the inner call becomes null here, including cancellation and
        // argument validation. By then the inner method has already logged it and raised the error
        // event, so a null still leaves a log entry. Non-success statuses such as 404 or 429 do
        // not throw and come back as a response object, so null means no response was produced,
        // not that the server refused the request.
        try
        {
            return await AddWbsNodeAsync(projectId, idempotencyKey, wbsNodeDraft, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Adds a WBS node (Work Breakdown Structure item) to a project. An Idempotency-Key header is required.
    /// </summary>
    /// <exception cref="System.Threading.Tasks.TaskCanceledException">Fired if the request is canceled.</exception>
    /// <param name="idempotencyKey">Client-supplied token sent in the Idempotency-Key header.</param>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>Task containing <see cref="IAddWbsNodeApiResponse"/></returns>
    public async Task<IAddWbsNodeApiResponse> AddWbsNodeAsync(string projectId, string idempotencyKey, WbsNodeDraft wbsNodeDraft, CancellationToken cancellationToken = default)
    {
        // Declared before the try so that the catch block can report whatever path had been built
        // when the failure happened. If validation throws, the builder has not yet been given the
        // base address or route.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            // Validation is the first step inside the try, so a null argument takes the same route
            // as a network failure: error log, error event, then rethrow.
            ValidateAddWbsNode(projectId, idempotencyKey, wbsNodeDraft);

            // Disposing the request also disposes its content. The send and the body read are both
            // awaited inside this block, so the body has been sent before disposal.
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // Scheme, host and port are copied one by one rather than resolving a relative URI
                // against BaseAddress, so any query or fragment on the base address is dropped and
                // only its path survives as a prefix.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // The base path becomes a prefix. A root path of "/" uses the route as is, while a
                // base path of "/v1/" is trimmed to "/v1" and yields
                // "/v1/projects/{projectId}/wbs/nodes", with no doubled slash.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                    ? "/projects/{projectId}/wbs/nodes"
                    : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/wbs/nodes";
                // Setting UriBuilder.Path percent-escapes the braces, so the placeholder is
                // searched for in its escaped form. The id goes through EscapeDataString, so "a/b"
                // becomes "a%2Fb" and stays one path segment instead of adding a level, and "a b"
                // becomes "a%20b".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                // A FileParameter body is streamed as is; anything else is serialized to JSON with
                // the shared options. StringContent built from a string starts with a text/plain
                // content type, which is replaced further down when a JSON content type is
                // selected.
                httpRequestMessageLocalVar.Content = (wbsNodeDraft as object) is FileParameter fileParameter
                    ? new StreamContent(fileParameter.Content)
                    : new StringContent(JsonSerializer.Serialize(wbsNodeDraft, _jsonSerializerOptions));
                // ClientUtils.IsContentHeader decides whether the Idempotency-Key goes onto
                // content headers or request headers. Request headers reject names that belong to
                // content and content headers reject request names by throwing, so the check must
                // come before the Add. The content branch uses a null-conditional and would skip
                // the header silently if no content were attached.
                if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));


                // Holds every token attached to this request so that a 429 reply can put each one
                // into rate-limit mode; in this call the bearer token is the only entry.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                // The URI is copied from the builder here, after the path substitution; later
                // changes to the builder would not reach the request, though the catch block still
                // reads the builder's path.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                // The caller's cancellation token is passed to the provider too, so obtaining the
                // token is part of the cancellable work. A failure there is logged and rethrown
                // the same way as a send failure, and nothing has been sent yet.
                var bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                
                // The token is written onto this request message after the URI and body are in
                // place and before the send.
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                // Only one candidate is offered. When a type comes back and a body exists, it
                // overwrites StringContent's default text/plain, so the server receives the
                // serialized draft labelled as JSON.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] 
                {
                    "application/json"
                });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                }
                // Both plain JSON and problem+json are advertised, so error replies in problem
                // format are accepted alongside normal results; the response classes parse either
                // kind from the same raw string.
                foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                }
                // The method is set last; the body, the Idempotency-Key, the token and the Accept
                // headers are already attached.
                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // RequestedAt is taken in UTC right before sending, so the logged duration covers
                // the network exchange and the body download but not URI building or token
                // retrieval.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                // Without an HttpCompletionOption argument, SendAsync waits until the response
                // body is buffered before it returns. The response message is disposed when this
                // block exits, after the wrapper object has been built from the string read below.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // Reading the body into a string lets the response object keep it after the
                    // HTTP message is disposed, so Ok() and the other readers can parse it later.
                    // A large body is held in memory in full.
                    string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The route template, not the filled path, is handed to the response object,
                    // so the completion log line shows "/projects/{projectId}/wbs/nodes" without
                    // ids.
                    var apiResponseLocalVar = new AddWbsNodeApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/projects/{projectId}/wbs/nodes", requestedAtLocalVar, _jsonSerializerOptions);
                    // Logging runs before the success event, so the timing line is written even if
                    // a handler throws. An exception from either step lands in the catch below and
                    // is reported as a failed request, although the server did answer.
                    AfterAddWbsNodeDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, wbsNodeDraft);

                    // The event fires for every received response, error statuses included;
                    // handlers must check the status themselves.
                    Events.ExecuteOnAddWbsNode(apiResponseLocalVar);

                    // On 429 each token used for this request is told to begin its rate limit. The
                    // response is still returned, not thrown, so the caller sees IsTooManyRequests
                    // set to true.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    // Returning from inside the using blocks disposes the response message and
                    // then the request before the caller resumes; the returned object works from
                    // the string read above.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The catch receives both the route template and the builder's current path; the path
            // holds the escaped id only if the failure happened after substitution, for example
            // during the token fetch or the send.
            OnErrorAddWbsNodeDefaultImplementation(e, "/projects/{projectId}/wbs/nodes", uriBuilderLocalVar.Path, projectId, idempotencyKey, wbsNodeDraft);
            Events.ExecuteOnErrorAddWbsNode(e);
            // A bare throw keeps the original exception and stack trace; AddWbsNodeOrDefaultAsync
            // is where it becomes null instead.
            throw;
        }
    }
    
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateArchiveWbsNode(string projectId, string nodeId)
    {
        // Both ids must be non-null. Empty strings pass, so nodeId "" produces
        // "/projects/p1/wbs/nodes//archive".
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (nodeId == null)
            throw new System.ArgumentNullException(nameof(nodeId));
    }

    /// <summary>
    /// Processes the response before returning it to the caller.
    /// </summary>
    private void AfterArchiveWbsNodeDefaultImplementation(IArchiveWbsNodeApiResponse apiResponseLocalVar, string projectId, string nodeId)
    {
        // Same timing line as the other calls: 0.125 seconds from request to download prints as
        // "0.125" padded to nine characters, then the status and the archive route template.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the exception if the request faults.
    /// </summary>
    private void OnErrorArchiveWbsNodeDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string nodeId)
    {
        // Writes the exception under the failed-request event; the ids passed in are not part of
        // the message.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Archives a WBS node.
    /// </summary>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="nodeId">The unique identifier of the node.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    public async Task<IArchiveWbsNodeApiResponse?> ArchiveWbsNodeOrDefaultAsync(string projectId, string nodeId, CancellationToken cancellationToken = default)
    {
        // Cancellation, null ids, a missing base address and network errors all become null here,
        // after the inner method has logged them; a 404 for an unknown node comes back as a
        // response, not as null.
        try
        {
            return await ArchiveWbsNodeAsync(projectId, nodeId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Archives a WBS node.
    /// </summary>
    /// <exception cref="System.Threading.Tasks.TaskCanceledException">Fired if the request is canceled.</exception>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="nodeId">The unique identifier of the node.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>Task containing <see cref="IArchiveWbsNodeApiResponse"/></returns>
    public async Task<IArchiveWbsNodeApiResponse> ArchiveWbsNodeAsync(string projectId, string nodeId, CancellationToken cancellationToken = default)
    {
        // Kept outside the try so that the catch can pass along however much of the path had been
        // built.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateArchiveWbsNode(projectId, nodeId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // With a base path of "/api" this gives
                // "/api/projects/{projectId}/wbs/nodes/{nodeId}/archive"; the trim only strips
                // trailing slashes, so "/api" and "/api/" give the same result.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                    ? "/projects/{projectId}/wbs/nodes/{nodeId}/archive"
                    : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/wbs/nodes/{nodeId}/archive";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                // projectId is substituted before nodeId. Since EscapeDataString turns "%" into
                // "%25", a projectId holding the text "%7BnodeId%7D" becomes "%257BnodeId%257D"
                // and cannot match the node placeholder in the second replace.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BnodeId%7D", System.Uri.EscapeDataString(nodeId.ToString()));



                // Archive attaches no body, so neither a content type nor any content header is
                // set; the token list again holds only the bearer token.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                var bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                }
                // Archiving is sent as a POST to a sub-path with an empty body, and the same
                // response shape as an add is expected.
                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The archive response object offers no conflict reader, so a 409 from this
                    // route is seen only through its status and raw content.
                    var apiResponseLocalVar = new ArchiveWbsNodeApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/projects/{projectId}/wbs/nodes/{nodeId}/archive", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterArchiveWbsNodeDefaultImplementation(apiResponseLocalVar, projectId, nodeId);

                    Events.ExecuteOnArchiveWbsNode(apiResponseLocalVar);

                    // As in the other calls, a 429 marks every token used here for rate limiting
                    // and the response is still returned to the caller.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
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
            // The node template and the possibly partial path are reported along with both ids
            // before the error event fires and the exception is rethrown.
            OnErrorArchiveWbsNodeDefaultImplementation(e, "/projects/{projectId}/wbs/nodes/{nodeId}/archive", uriBuilderLocalVar.Path, projectId, nodeId);
            Events.ExecuteOnErrorArchiveWbsNode(e);
            throw;
        }
    }
    
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateClearSampleNodes(string projectId)
    {
        // Only projectId is checked; the route names the whole project's sample nodes and takes no
        // node id.
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));
    }

    /// <summary>
    /// Processes the response before returning it to the caller.
    /// </summary>
    private void AfterClearSampleNodesDefaultImplementation(IClearSampleNodesApiResponse apiResponseLocalVar, string projectId)
    {
        // Logs the clear call's duration, status and route template in the same padded format as
        // the other calls.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the exception if the request faults.
    /// </summary>
    private void OnErrorClearSampleNodesDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
    {
        // Writes the exception under the failed-request event; the project id passed in is not
        // part of the message.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Clears the sample WBS nodes of a project.
    /// </summary>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    public async Task<IClearSampleNodesApiResponse?> ClearSampleNodesOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
    {
        // Turns any thrown exception into null after the inner call has logged it and raised the
        // error event. A 404 for an unknown project still returns a response object.
        try
        {
            return await ClearSampleNodesAsync(projectId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Clears the sample WBS nodes of a project.
    /// </summary>
    /// <exception cref="System.Threading.Tasks.TaskCanceledException">Fired if the request is canceled.</exception>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>Task containing <see cref="IClearSampleNodesApiResponse"/></returns>
    public async Task<IClearSampleNodesApiResponse> ClearSampleNodesAsync(string projectId, CancellationToken cancellationToken = default)
    {
        // Declared before the try so that the catch can report the path built so far.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateClearSampleNodes(projectId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // With a root base path this gives "/projects/{projectId}/wbs/samples/clear"
                // before substitution; projectId "p 1" then becomes
                // "/projects/p%201/wbs/samples/clear".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                    ? "/projects/{projectId}/wbs/samples/clear"
                    : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/wbs/samples/clear";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));



                // This POST carries no body, so no content type is selected and no Idempotency-Key
                // is added; the bearer token is the only entry in the list.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                var bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                }
                // Clearing is sent as a body-less POST, not a DELETE, and the reply is read as a
                // write outcome.
                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The response is tagged with the clear route template, which is also what the
                    // completion log line prints.
                    var apiResponseLocalVar = new ClearSampleNodesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/projects/{projectId}/wbs/samples/clear", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterClearSampleNodesDefaultImplementation(apiResponseLocalVar, projectId);

                    Events.ExecuteOnClearSampleNodes(apiResponseLocalVar);

                    // A 429 here puts the bearer token into rate-limit mode, which affects later
                    // calls that use that token.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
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
            // Reports the clear route template and the current builder path, then raises the error
            // event and rethrows.
            OnErrorClearSampleNodesDefaultImplementation(e, "/projects/{projectId}/wbs/samples/clear", uriBuilderLocalVar.Path, projectId);
            Events.ExecuteOnErrorClearSampleNodes(e);
            throw;
        }
    }
    
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateGetWbs(string projectId)
    {
        // Only projectId is checked; archived is an Option and needs no check, since an unset
        // Option just omits the query parameter.
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));
    }

    /// <summary>
    /// Processes the response before returning it to the caller.
    /// </summary>
    private void AfterGetWbsDefaultImplementation(IGetWbsApiResponse apiResponseLocalVar, string projectId, Option<bool> archived)
    {
        // Logs duration, status and route template for the read; the archived filter is not
        // included in the line.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the exception if the request faults.
    /// </summary>
    private void OnErrorGetWbsDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<bool> archived)
    {
        // Writes the exception under the failed-request event; the archived flag passed in is not
        // logged.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Returns the WBS tree for a project.
    /// </summary>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="archived">Optional archived filter, sent as a query parameter when set.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    public async Task<IGetWbsApiResponse?> GetWbsOrDefaultAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default)
    {
        // Returns null for any thrown failure, after logging. A successful read with an empty tree
        // is a normal response, not null.
        try
        {
            return await GetWbsAsync(projectId, archived, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Returns the WBS tree for a project.
    /// </summary>
    /// <exception cref="System.Threading.Tasks.TaskCanceledException">Fired if the request is canceled.</exception>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="archived">Optional archived filter, sent as a query parameter when set.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>Task containing <see cref="IGetWbsApiResponse"/></returns>
    public async Task<IGetWbsApiResponse> GetWbsAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default)
    {
        // Kept outside the try so the catch can include the partly built path, which at that point
        // may already carry the query.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateGetWbs(projectId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // With a root base path this gives "/projects/{projectId}/wbs"; the GET uses the
                // shortest route of the seven calls.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                    ? "/projects/{projectId}/wbs"
                    : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/wbs";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                // ParseQueryString on an empty string gives an empty collection whose ToString
                // emits URL-encoded key=value pairs joined by "&", so it serves as a small query
                // builder.
                var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                // The parameter is added only when the Option is set. An unset Option sends no
                // archived parameter at all, which is not the same request as sending false.
                if (archived.IsSet)
                    parseQueryStringLocalVar["archived"] = ClientUtils.ParameterToString(archived.Value, "o");

                // An empty query leaves the URI without a "?"; with archived set, the query holds
                // the single archived pair.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();



                // A GET has no body here, so only the bearer token is collected and no content
                // type is chosen.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                var bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                }
                // The only GET among the seven calls; all the others use POST, PUT or PATCH.
                httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The read's wrapper parses its 200 body as a read outcome, unlike the write
                    // outcome the other six wrappers expect.
                    var apiResponseLocalVar = new GetWbsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/projects/{projectId}/wbs", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterGetWbsDefaultImplementation(apiResponseLocalVar, projectId, archived);

                    Events.ExecuteOnGetWbs(apiResponseLocalVar);

                    // A 429 on a read marks the bearer token for rate limiting just as a write
                    // does, since the same token serves all seven calls.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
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
            // Passes the archived Option to the error hook along with the template and path, then
            // raises the error event and rethrows.
            OnErrorGetWbsDefaultImplementation(e, "/projects/{projectId}/wbs", uriBuilderLocalVar.Path, projectId, archived);
            Events.ExecuteOnErrorGetWbs(e);
            throw;
        }
    }
    
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateRestoreWbsNode(string projectId, string nodeId)
    {
        // Both ids must be non-null; empty strings pass and produce empty path segments.
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (nodeId == null)
            throw new System.ArgumentNullException(nameof(nodeId));
    }

    /// <summary>
    /// Processes the response before returning it to the caller.
    /// </summary>
    private void AfterRestoreWbsNodeDefaultImplementation(IRestoreWbsNodeApiResponse apiResponseLocalVar, string projectId, string nodeId)
    {
        // Same padded timing line, with the restore route template as the path.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the exception if the request faults.
    /// </summary>
    private void OnErrorRestoreWbsNodeDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string nodeId)
    {
        // Writes the exception under the failed-request event; the node and project ids are not
        // part of the message.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Restores an archived WBS node.
    /// </summary>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="nodeId">The unique identifier of the node.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    public async Task<IRestoreWbsNodeApiResponse?> RestoreWbsNodeOrDefaultAsync(string projectId, string nodeId, CancellationToken cancellationToken = default)
    {
        try
        {
            // Null here means the restore threw; a 404 for a node that does not exist returns a
            // response object instead.
            return await RestoreWbsNodeAsync(projectId, nodeId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Restores an archived WBS node.
    /// </summary>
    /// <exception cref="System.Threading.Tasks.TaskCanceledException">Fired if the request is canceled.</exception>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="nodeId">The unique identifier of the node.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>Task containing <see cref="IRestoreWbsNodeApiResponse"/></returns>
    public async Task<IRestoreWbsNodeApiResponse> RestoreWbsNodeAsync(string projectId, string nodeId, CancellationToken cancellationToken = default)
    {
        // Kept before the try so that the catch can report the path built so far.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateRestoreWbsNode(projectId, nodeId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // With a base path of "/api/" this gives
                // "/api/projects/{projectId}/wbs/nodes/{nodeId}/restore" before the ids are
                // escaped into place.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                    ? "/projects/{projectId}/wbs/nodes/{nodeId}/restore"
                    : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/wbs/nodes/{nodeId}/restore";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                // Substitution order matches the archive call; each escaped id fills exactly one
                // segment.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BnodeId%7D", System.Uri.EscapeDataString(nodeId.ToString()));



                // Restore has no body; the token list holds only the bearer token, which a 429
                // below will rate-limit.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                var bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                }
                // Restore is a body-less POST to a sub-path, the counterpart of the archive call.
                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The restore wrapper reads 200 as a write outcome and 401, 404 and 429 as
                    // problem bodies.
                    var apiResponseLocalVar = new RestoreWbsNodeApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/projects/{projectId}/wbs/nodes/{nodeId}/restore", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterRestoreWbsNodeDefaultImplementation(apiResponseLocalVar, projectId, nodeId);

                    Events.ExecuteOnRestoreWbsNode(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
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
            // Reports the restore template and partial path, then raises the error event and
            // rethrows the original exception.
            OnErrorRestoreWbsNodeDefaultImplementation(e, "/projects/{projectId}/wbs/nodes/{nodeId}/restore", uriBuilderLocalVar.Path, projectId, nodeId);
            Events.ExecuteOnErrorRestoreWbsNode(e);
            throw;
        }
    }
    
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateSetWbsNodeArea(string projectId, string nodeId, WbsAreaDraft wbsAreaDraft)
    {
        // All three arguments must be non-null; the draft's own contents are not checked here.
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (nodeId == null)
            throw new System.ArgumentNullException(nameof(nodeId));

        if (wbsAreaDraft == null)
            throw new System.ArgumentNullException(nameof(wbsAreaDraft));
    }

    /// <summary>
    /// Processes the response before returning it to the caller.
    /// </summary>
    private void AfterSetWbsNodeAreaDefaultImplementation(ISetWbsNodeAreaApiResponse apiResponseLocalVar, string projectId, string nodeId, WbsAreaDraft wbsAreaDraft)
    {
        // Logs the area call's duration, status and route template in the shared format.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the exception if the request faults.
    /// </summary>
    private void OnErrorSetWbsNodeAreaDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string nodeId, WbsAreaDraft wbsAreaDraft)
    {
        // Writes the exception under the failed-request event; the area draft is not serialized
        // into the log.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Sets the area assignment on a WBS node.
    /// </summary>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="nodeId">The unique identifier of the node.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    public async Task<ISetWbsNodeAreaApiResponse?> SetWbsNodeAreaOrDefaultAsync(string projectId, string nodeId, WbsAreaDraft wbsAreaDraft, CancellationToken cancellationToken = default)
    {
        // Turns thrown failures into null after the inner call has logged them; non-200 replies
        // come back as response objects.
        try
        {
            return await SetWbsNodeAreaAsync(projectId, nodeId, wbsAreaDraft, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Sets the area assignment on a WBS node.
    /// </summary>
    /// <exception cref="System.Threading.Tasks.TaskCanceledException">Fired if the request is canceled.</exception>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="nodeId">The unique identifier of the node.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>Task containing <see cref="ISetWbsNodeAreaApiResponse"/></returns>
    public async Task<ISetWbsNodeAreaApiResponse> SetWbsNodeAreaAsync(string projectId, string nodeId, WbsAreaDraft wbsAreaDraft, CancellationToken cancellationToken = default)
    {
        // Kept before the try so that the catch can report the path reached so far.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateSetWbsNodeArea(projectId, nodeId, wbsAreaDraft);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // With a root base path this gives "/projects/{projectId}/wbs/nodes/{nodeId}/area"
                // before substitution.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                    ? "/projects/{projectId}/wbs/nodes/{nodeId}/area"
                    : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/wbs/nodes/{nodeId}/area";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BnodeId%7D", System.Uri.EscapeDataString(nodeId.ToString()));

                // The area draft is serialized to JSON unless it is a FileParameter, in which case
                // its stream is sent unchanged. Unlike the add call, no Idempotency-Key header is
                // attached here.
                httpRequestMessageLocalVar.Content = (wbsAreaDraft as object) is FileParameter fileParameter
                    ? new StreamContent(fileParameter.Content)
                    : new StringContent(JsonSerializer.Serialize(wbsAreaDraft, _jsonSerializerOptions));


                // Only the bearer token is collected, so it is the one put into rate-limit mode on
                // a 429.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                var bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                // Replaces StringContent's default text/plain with the selected JSON type, but
                // only when a body exists.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] 
                {
                    "application/json"
                });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                }
                foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                }
                // PUT, so the whole area assignment is sent in one body and no partial form is
                // used here.
                httpRequestMessageLocalVar.Method = new HttpMethod("PUT");

                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The area wrapper reads a 200 body as a write outcome.
                    var apiResponseLocalVar = new SetWbsNodeAreaApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/projects/{projectId}/wbs/nodes/{nodeId}/area", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterSetWbsNodeAreaDefaultImplementation(apiResponseLocalVar, projectId, nodeId, wbsAreaDraft);

                    Events.ExecuteOnSetWbsNodeArea(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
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
            // Passes the area draft to the error hook with the template and path, then raises the
            // error event and rethrows.
            OnErrorSetWbsNodeAreaDefaultImplementation(e, "/projects/{projectId}/wbs/nodes/{nodeId}/area", uriBuilderLocalVar.Path, projectId, nodeId, wbsAreaDraft);
            Events.ExecuteOnErrorSetWbsNodeArea(e);
            throw;
        }
    }
    
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateUpdateWbsNode(string projectId, string nodeId, WbsNodePatch wbsNodePatch)
    {
        // All three arguments must be non-null; an empty patch object passes and is still sent.
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (nodeId == null)
            throw new System.ArgumentNullException(nameof(nodeId));

        if (wbsNodePatch == null)
            throw new System.ArgumentNullException(nameof(wbsNodePatch));
    }

    /// <summary>
    /// Processes the response before returning it to the caller.
    /// </summary>
    private void AfterUpdateWbsNodeDefaultImplementation(IUpdateWbsNodeApiResponse apiResponseLocalVar, string projectId, string nodeId, WbsNodePatch wbsNodePatch)
    {
        // Logs the update's duration, status and route template in the shared padded format.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the exception if the request faults.
    /// </summary>
    private void OnErrorUpdateWbsNodeDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string nodeId, WbsNodePatch wbsNodePatch)
    {
        // Writes the exception under the failed-request event; the patch body is not included in
        // the log.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Partially updates a WBS node.
    /// </summary>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="nodeId">The unique identifier of the node.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    public async Task<IUpdateWbsNodeApiResponse?> UpdateWbsNodeOrDefaultAsync(string projectId, string nodeId, WbsNodePatch wbsNodePatch, CancellationToken cancellationToken = default)
    {
        try
        {
            // Null means the update threw before a response was produced; a 404 or 429 returns a
            // response object instead.
            return await UpdateWbsNodeAsync(projectId, nodeId, wbsNodePatch, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Partially updates a WBS node.
    /// </summary>
    /// <exception cref="System.Threading.Tasks.TaskCanceledException">Fired if the request is canceled.</exception>
    /// <param name="projectId">The unique identifier of the project.</param>
    /// <param name="nodeId">The unique identifier of the node.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>Task containing <see cref="IUpdateWbsNodeApiResponse"/></returns>
    public async Task<IUpdateWbsNodeApiResponse> UpdateWbsNodeAsync(string projectId, string nodeId, WbsNodePatch wbsNodePatch, CancellationToken cancellationToken = default)
    {
        // Kept outside the try so that the catch can report whatever path was built.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateUpdateWbsNode(projectId, nodeId, wbsNodePatch);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // With a root base path this gives "/projects/{projectId}/wbs/nodes/{nodeId}", the
                // node's own route, which the archive, restore and area calls extend.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                    ? "/projects/{projectId}/wbs/nodes/{nodeId}"
                    : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/wbs/nodes/{nodeId}";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BnodeId%7D", System.Uri.EscapeDataString(nodeId.ToString()));

                // The patch is serialized with the shared options, so which of its properties
                // appear in the body depends on those options, not on this method.
                httpRequestMessageLocalVar.Content = (wbsNodePatch as object) is FileParameter fileParameter
                    ? new StreamContent(fileParameter.Content)
                    : new StringContent(JsonSerializer.Serialize(wbsNodePatch, _jsonSerializerOptions));


                // Only the bearer token is collected; the update carries no Idempotency-Key.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                var bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] 
                {
                    "application/json"
                });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                }
                foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                }
                // PATCH sends a partial update to the node route, unlike the full PUT used for the
                // area.
                httpRequestMessageLocalVar.Method = new HttpMethod("PATCH");

                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The update wrapper reads a 200 body as a write outcome, like the add,
                    // archive, restore, area and clear wrappers.
                    var apiResponseLocalVar = new UpdateWbsNodeApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/projects/{projectId}/wbs/nodes/{nodeId}", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterUpdateWbsNodeDefaultImplementation(apiResponseLocalVar, projectId, nodeId, wbsNodePatch);

                    Events.ExecuteOnUpdateWbsNode(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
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
            // Reports the update template and partial path with the patch, raises the error event
            // and rethrows.
            OnErrorUpdateWbsNodeDefaultImplementation(e, "/projects/{projectId}/wbs/nodes/{nodeId}", uriBuilderLocalVar.Path, projectId, nodeId, wbsNodePatch);
            Events.ExecuteOnErrorUpdateWbsNode(e);
            throw;
        }
    }

    /// <summary>
    /// The AddWbsNode response details.
    /// </summary>
    public class AddWbsNodeApiResponse : ApiResponse, IAddWbsNodeApiResponse
    {
        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<WbsApi> Logger { get; }

        
        /// <summary>
        /// The AddWbsNode response
        /// </summary>
        public AddWbsNodeApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage,  HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The string constructor is the one the add call uses: the body has already been read
            // into a string before this object exists. Besides the base data, the only thing
            // stored here is the logger, which the Try methods use to report parse failures.
            Logger = logger;
        }

        /// <summary>
        /// The AddWbsNode response
        /// </summary>
        public AddWbsNodeApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // This overload hands a content stream to the base class instead of a string. The add
            // call does not use it, since it always passes the string it has already read.
            Logger = logger;
        }
        #nullable enable

        /// <summary>
        /// Returns true if the response was successful operation.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// Deserializes the OK response.
        /// </summary>
        public Talrara.Generated.Model.WriteOutcomeWbsNode? Ok()
        {
            // The loop body runs a single time, because the counter is set to 1 on entry, so the
            // result is exactly what DefaultOk returns.
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.WriteOutcomeWbsNode? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                variableAtOrNullLocalVar = DefaultOk();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.WriteOutcomeWbsNode? DefaultOk()
        {
            // Status gate: any reply other than 200 yields null without touching the body, so a
            // null from Ok() alone does not tell a wrong status apart from a JSON null body.
            if (!IsOk)
            {
                return null;
            }

            // Deserialize throws JsonException for an empty or malformed body. Ok() lets that
            // exception reach the caller, while TryOk catches it.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeWbsNode>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize a successful response to <see cref="Talrara.Generated.Model.WriteOutcomeWbsNode"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeWbsNode? result)
        {
            // result starts as null, so any failure leaves the out value null and the method
            // returns false.
            result = default;

            try
            {
                // Every exception is caught here, not only JsonException. It is logged with the
                // 200 status being read, and the caller sees only false.
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was unauthorized.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// Unauthorized
        /// </summary>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            // Runs DefaultUnauthorized once and returns its result: null for any status but 401,
            // otherwise the parsed problem body.
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                variableAtOrNullLocalVar = DefaultUnauthorized();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // A 401 with an empty body makes Deserialize throw, so TryUnauthorized returns false
            // even though IsUnauthorized is true.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                // The logged status is the one the reader expected, which equals the actual status
                // here, since a mismatch returns null before any parsing.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was 404.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;
        /// <summary>
        /// Not found
        /// </summary>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // Single pass through DefaultNotFound: null unless the status is 404.
                variableAtOrNullLocalVar = DefaultNotFound();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // The 404 body is parsed as a problem object with the same options as the success
            // body.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                // Logs the parse failure under 404 and lets TryNotFound return false with a null
                // result.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was conflict.
        /// </summary>
        public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;
        /// <summary>
        /// Conflict
        /// </summary>
        public Talrara.Generated.Model.Problem? Conflict()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // Only the add wrapper has a conflict reader; a 409 from the other six calls is
                // seen only through the status and raw content.
                variableAtOrNullLocalVar = DefaultConflict();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultConflict()
        {
            if (!IsConflict)
            {
                return null;
            }

            // The 409 body is parsed as a problem object; an empty or non-JSON body throws, and
            // that exception escapes Conflict() but not TryConflict().
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = Conflict();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was too many requests.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
        /// <summary>
        /// Too Many Requests
        /// </summary>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // Single pass through DefaultTooManyRequests: null unless the status is 429. The
                // operation method has already rate-limited the tokens by the time a caller reads
                // this.
                variableAtOrNullLocalVar = DefaultTooManyRequests();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // Parses the 429 body as a problem object; nothing here reads retry hints from the
            // headers.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch(Exception e)
            {
                // A malformed 429 body is logged under TooManyRequests and reported as false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // "{code}" is a named placeholder filled with the status enum, so a structured log
            // gets a "code" property such as "NotFound".
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
	}

    /// <summary>
    /// The ArchiveWbsNode response details.
    /// </summary>
    public class ArchiveWbsNodeApiResponse : ApiResponse, IArchiveWbsNodeApiResponse
    {
        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<WbsApi> Logger { get; }

        
        /// <summary>
        /// The ArchiveWbsNode response
        /// </summary>
        public ArchiveWbsNodeApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage,  HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stores the logger for parse-failure reports; the body string and route template go
            // to the base class.
            Logger = logger;
        }

        /// <summary>
        /// The ArchiveWbsNode response
        /// </summary>
        public ArchiveWbsNodeApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The stream overload is not used by the archive call, which always passes the string
            // it has read.
            Logger = logger;
        }
        #nullable enable

        /// <summary>
        /// Returns true if the response was successful operation.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// Deserializes the OK response.
        /// </summary>
        public Talrara.Generated.Model.WriteOutcomeWbsNode? Ok()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.WriteOutcomeWbsNode? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultOk, so the result is the parsed archive outcome or null.
                variableAtOrNullLocalVar = DefaultOk();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.WriteOutcomeWbsNode? DefaultOk()
        {
            // Any status but 200 returns null before the body is touched, so a 429 or 500 yields
            // null here rather than an exception.
            if (!IsOk)
            {
                return null;
            }

            // An archive reply with status 200 must carry a JSON write outcome; an empty body
            // throws JsonException from this call.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeWbsNode>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize a successful response to <see cref="Talrara.Generated.Model.WriteOutcomeWbsNode"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeWbsNode? result)
        {
            result = default;

            try
            {
                // Catches any exception from Ok(), logs it under status 200 and leaves result
                // null.
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was unauthorized.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// Unauthorized
        /// </summary>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultUnauthorized; null unless the archive call got a 401.
                variableAtOrNullLocalVar = DefaultUnauthorized();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // The problem body of an archive 401 is parsed from the same raw string as any other
            // status.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                // A failed parse is logged under 401 and TryUnauthorized returns false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was 404.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;
        /// <summary>
        /// Not found
        /// </summary>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultNotFound; null unless the status is 404.
                variableAtOrNullLocalVar = DefaultNotFound();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // The 404 problem body is parsed with the shared options; a JSON null body gives null
            // and so false from TryNotFound.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                // Logs the 404 parse failure with this wrapper's logger and reports false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was too many requests.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
        /// <summary>
        /// Too Many Requests
        /// </summary>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultTooManyRequests; null unless the status is 429.
                variableAtOrNullLocalVar = DefaultTooManyRequests();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // The archive wrapper ends with the 429 reader; it has no 409 reader, unlike the add
            // wrapper.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch(Exception e)
            {
                // Any exception while reading the 429 body is logged and turned into false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The status is passed as the value for the "code" placeholder in the structured log
            // entry.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
	}

    /// <summary>
    /// The ClearSampleNodes response details.
    /// </summary>
    public class ClearSampleNodesApiResponse : ApiResponse, IClearSampleNodesApiResponse
    {
        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<WbsApi> Logger { get; }

        
        /// <summary>
        /// The ClearSampleNodes response
        /// </summary>
        public ClearSampleNodesApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage,  HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stores the logger; the clear call passes the string body and the clear route
            // template to the base class.
            Logger = logger;
        }

        /// <summary>
        /// The ClearSampleNodes response
        /// </summary>
        public ClearSampleNodesApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The stream overload is not used by the clear call.
            Logger = logger;
        }
        #nullable enable

        /// <summary>
        /// Returns true if the response is OK.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// Deserializes the OK response.
        /// </summary>
        public Talrara.Generated.Model.WriteOutcomeWbsNode? Ok()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.WriteOutcomeWbsNode? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultOk: the parsed write outcome for a 200, otherwise null.
                variableAtOrNullLocalVar = DefaultOk();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.WriteOutcomeWbsNode? DefaultOk()
        {
            // Status gate: a 204 or any other non-200 reply gives null without reading the body.
            if (!IsOk)
            {
                return null;
            }

            // The cleared result is parsed as a write outcome from the string kept at
            // construction.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeWbsNode>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize a successful response to <see cref="Talrara.Generated.Model.WriteOutcomeWbsNode"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeWbsNode? result)
        {
            result = default;

            try
            {
                // Exceptions from Ok() are caught, logged under 200, and reported as false with a
                // null result.
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was unauthorized.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// Unauthorized
        /// </summary>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultUnauthorized; null unless the status is 401.
                variableAtOrNullLocalVar = DefaultUnauthorized();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // The 401 problem body is parsed with the same options as the success body.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                // A failed parse is logged under 401 and reported as false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was 404.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;
        /// <summary>
        /// Not found
        /// </summary>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultNotFound; null unless the status is 404.
                variableAtOrNullLocalVar = DefaultNotFound();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // The 404 problem body is parsed; an empty body throws from NotFound() and is caught
            // by TryNotFound().
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                // Logs the 404 parse failure and reports false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was too many requests.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
        /// <summary>
        /// Too Many Requests
        /// </summary>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultTooManyRequests; null unless the status is 429.
                variableAtOrNullLocalVar = DefaultTooManyRequests();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // The 429 problem body is parsed from the kept string; the token rate limit has
            // already been set by the operation method.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch(Exception e)
            {
                // A failed 429 parse is logged and turned into false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Writes the failure under the deserialization event with the expected status as
            // "code".
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
	}

    /// <summary>
    /// The GetWbs response details.
    /// </summary>
    public class GetWbsApiResponse : ApiResponse, IGetWbsApiResponse
    {
        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<WbsApi> Logger { get; }

        
        /// <summary>
        /// The GetWbs response
        /// </summary>
        public GetWbsApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage,  HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stores the logger; the read call passes the string body and the
            // "/projects/{projectId}/wbs" template to the base class.
            Logger = logger;
        }

        /// <summary>
        /// The GetWbs response
        /// </summary>
        public GetWbsApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The stream overload is not used by the read call.
            Logger = logger;
        }
        #nullable enable

        /// <summary>
        /// Returns true if the response is OK.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// Deserializes the OK response.
        /// </summary>
        public Talrara.Generated.Model.ReadOutcomeWbsNode? Ok()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.ReadOutcomeWbsNode? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultOk: a parsed read outcome for a 200, otherwise null.
                variableAtOrNullLocalVar = DefaultOk();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.ReadOutcomeWbsNode? DefaultOk()
        {
            // Any status but 200 returns null without parsing, so a 401 shows up here as null and
            // through IsUnauthorized.
            if (!IsOk)
            {
                return null;
            }

            // Unlike the other six wrappers, a successful read is parsed as a read outcome; the
            // body type is the only thing that differs from them.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeWbsNode>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize a successful response to <see cref="Talrara.Generated.Model.ReadOutcomeWbsNode"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.ReadOutcomeWbsNode? result)
        {
            result = default;

            try
            {
                // Any exception from parsing the read outcome is caught, logged under 200, and
                // reported as false.
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was unauthorized.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// Unauthorized
        /// </summary>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultUnauthorized; null unless the read got a 401.
                variableAtOrNullLocalVar = DefaultUnauthorized();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // The 401 problem body is parsed with the shared options.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                // A failed 401 parse is logged and TryUnauthorized returns false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was 404.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;
        /// <summary>
        /// Not found
        /// </summary>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultNotFound; null unless the status is 404.
                variableAtOrNullLocalVar = DefaultNotFound();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // A 404 on the read is parsed as a problem object, for example when the project id
            // does not match a project.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                // Logs a failed 404 parse and reports false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was too many requests.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
        /// <summary>
        /// Too Many Requests
        /// </summary>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultTooManyRequests; null unless the status is 429.
                variableAtOrNullLocalVar = DefaultTooManyRequests();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // The 429 problem body is parsed; the read call has already marked its bearer token
            // for rate limiting.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch(Exception e)
            {
                // A failed 429 parse is logged under TooManyRequests and reported as false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The expected status fills the "code" placeholder of the deserialization-failed
            // entry.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
	}

    /// <summary>
    /// The RestoreWbsNode response details.
    /// </summary>
    public class RestoreWbsNodeApiResponse : ApiResponse, IRestoreWbsNodeApiResponse
    {
        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<WbsApi> Logger { get; }

        
        /// <summary>
        /// The RestoreWbsNode response
        /// </summary>
        public RestoreWbsNodeApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage,  HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stores the logger; the restore call passes its string body and route template to the
            // base class.
            Logger = logger;
        }

        /// <summary>
        /// The RestoreWbsNode response
        /// </summary>
        public RestoreWbsNodeApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The stream overload is not used by the restore call.
            Logger = logger;
        }
        #nullable enable

        /// <summary>
        /// Returns true if the response was successful operation.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// Deserializes the OK response.
        /// </summary>
        public Talrara.Generated.Model.WriteOutcomeWbsNode? Ok()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.WriteOutcomeWbsNode? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultOk; the restored node's write outcome for a 200,
                // otherwise null.
                variableAtOrNullLocalVar = DefaultOk();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.WriteOutcomeWbsNode? DefaultOk()
        {
            // Status gate: anything but 200 yields null before the body is read.
            if (!IsOk)
            {
                return null;
            }

            // Parses the restore reply as a write outcome; a malformed body throws from Ok().
            return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeWbsNode>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize a successful response to <see cref="Talrara.Generated.Model.WriteOutcomeWbsNode"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeWbsNode? result)
        {
            result = default;

            try
            {
                // Catches any exception from Ok(), logs it under 200, and returns false with a
                // null result.
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was unauthorized.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// Unauthorized
        /// </summary>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultUnauthorized; null unless the status is 401.
                variableAtOrNullLocalVar = DefaultUnauthorized();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // The 401 problem body is parsed from the kept string.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                // A failed 401 parse is logged and reported as false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was 404.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;
        /// <summary>
        /// Not found
        /// </summary>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultNotFound; null unless the status is 404.
                variableAtOrNullLocalVar = DefaultNotFound();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // A 404 on restore is parsed as a problem object, for example when no node with that
            // id exists.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                // Logs the 404 parse failure and reports false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was too many requests.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
        /// <summary>
        /// Too Many Requests
        /// </summary>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultTooManyRequests; null unless the status is 429.
                variableAtOrNullLocalVar = DefaultTooManyRequests();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // The 429 problem body is parsed; header-based retry data is not read here.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch(Exception e)
            {
                // A failed 429 parse is logged and turned into false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Logs with the expected status as the "code" value.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
	}

    /// <summary>
    /// The SetWbsNodeArea response details.
    /// </summary>
    public class SetWbsNodeAreaApiResponse : ApiResponse, ISetWbsNodeAreaApiResponse
    {
        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<WbsApi> Logger { get; }

        
        /// <summary>
        /// The SetWbsNodeArea response
        /// </summary>
        public SetWbsNodeAreaApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage,  HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stores the logger; the area call passes its string body and route template to the
            // base class.
            Logger = logger;
        }

        /// <summary>
        /// The SetWbsNodeArea response
        /// </summary>
        public SetWbsNodeAreaApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The stream overload is not used by the area call.
            Logger = logger;
        }
        #nullable enable

        /// <summary>
        /// Returns true if the response was successful operation.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// Deserializes the OK response.
        /// </summary>
        public Talrara.Generated.Model.WriteOutcomeWbsNode? Ok()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.WriteOutcomeWbsNode? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultOk; the write outcome for a 200, otherwise null.
                variableAtOrNullLocalVar = DefaultOk();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.WriteOutcomeWbsNode? DefaultOk()
        {
            // Status gate: a non-200 reply to the PUT gives null without parsing.
            if (!IsOk)
            {
                return null;
            }

            // The area reply is parsed as a write outcome with the shared options.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeWbsNode>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize a successful response to <see cref="Talrara.Generated.Model.WriteOutcomeWbsNode"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeWbsNode? result)
        {
            result = default;

            try
            {
                // Exceptions from Ok() are caught, logged under 200, and reported as false.
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was unauthorized.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// Unauthorized
        /// </summary>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultUnauthorized; null unless the status is 401.
                variableAtOrNullLocalVar = DefaultUnauthorized();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // The 401 problem body is parsed from the kept string.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                // A failed 401 parse is logged and reported as false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was 404.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;
        /// <summary>
        /// Not found
        /// </summary>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultNotFound; null unless the status is 404.
                variableAtOrNullLocalVar = DefaultNotFound();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // A 404 on the area call is parsed as a problem object.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                // Logs the 404 parse failure and reports false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was too many requests.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
        /// <summary>
        /// Too Many Requests
        /// </summary>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultTooManyRequests; null unless the status is 429.
                variableAtOrNullLocalVar = DefaultTooManyRequests();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // The 429 problem body is parsed; the token was already rate-limited when the response
            // arrived.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch(Exception e)
            {
                // A failed 429 parse is logged and turned into false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The expected status fills the "code" placeholder.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
	}

    /// <summary>
    /// The UpdateWbsNode response details.
    /// </summary>
    public class UpdateWbsNodeApiResponse : ApiResponse, IUpdateWbsNodeApiResponse
    {
        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<WbsApi> Logger { get; }

        
        /// <summary>
        /// The UpdateWbsNode response
        /// </summary>
        public UpdateWbsNodeApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage,  HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stores the logger; the update call passes its string body and route template to the
            // base class.
            Logger = logger;
        }

        /// <summary>
        /// The UpdateWbsNode response
        /// </summary>
        public UpdateWbsNodeApiResponse(ILogger<WbsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The stream overload is not used by the update call.
            Logger = logger;
        }
        #nullable enable

        /// <summary>
        /// Returns true if the response was successful operation.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        /// <summary>
        /// Deserializes the OK response.
        /// </summary>
        public Talrara.Generated.Model.WriteOutcomeWbsNode? Ok()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.WriteOutcomeWbsNode? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultOk; the write outcome for a 200, otherwise null.
                variableAtOrNullLocalVar = DefaultOk();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.WriteOutcomeWbsNode? DefaultOk()
        {
            // Status gate: a non-200 reply to the PATCH yields null without reading the body.
            if (!IsOk)
            {
                return null;
            }

            // The patched node's outcome is parsed from the kept string; an empty 200 body throws
            // JsonException from Ok().
            return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeWbsNode>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize a successful response to <see cref="Talrara.Generated.Model.WriteOutcomeWbsNode"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeWbsNode? result)
        {
            result = default;

            try
            {
                // Catches any exception from Ok(), logs it under 200, and reports false with a
                // null result.
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was unauthorized.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
        /// <summary>
        /// Unauthorized
        /// </summary>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultUnauthorized; null unless the status is 401.
                variableAtOrNullLocalVar = DefaultUnauthorized();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // The 401 problem body is parsed with the shared options.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                // A failed 401 parse is logged and reported as false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was 404.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;
        /// <summary>
        /// Not found
        /// </summary>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultNotFound; null unless the status is 404.
                variableAtOrNullLocalVar = DefaultNotFound();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // A 404 on the update is parsed as a problem object.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                // Logs the 404 parse failure and reports false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            return result != null;
        }
        /// <summary>
        /// Returns true if the response was too many requests.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
        /// <summary>
        /// Too Many Requests
        /// </summary>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            int variableAtOrNullAttemptLocalVar = default;
            Talrara.Generated.Model.Problem? variableAtOrNullLocalVar = default;
            while (variableAtOrNullAttemptLocalVar == 0)
            {
                variableAtOrNullAttemptLocalVar = 1;
                // One pass through DefaultTooManyRequests; null unless the status is 429.
                variableAtOrNullLocalVar = DefaultTooManyRequests();
            }
            return variableAtOrNullLocalVar;
        }
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // The last reader of the update wrapper parses a 429 problem body. A status none of
            // these readers covers, such as 400 or 500, leaves every Is property false and every
            // reader null, with the body reachable only as raw content.
            return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize an <see href="https://datatracker.ietf.org/doc/html/rfc9457">RFC 9457 Problem Details</see> to <see cref="Talrara.Generated.Model.Problem"/>
        /// </summary>
        /// <returns>true when the result is not null</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch(Exception e)
            {
                // A failed 429 parse is logged under TooManyRequests and reported as false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Logs the failure with the expected status as "code", so the entry shows which reader
            // failed.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
	}
}
