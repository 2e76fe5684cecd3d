/*
 * Sends the four queue operations (list, discard, retry, resolve a conflict) to an HTTP service
 * and wraps each reply in a typed response object. Every public Async method follows the same
 * path. It validates its arguments, builds the URI from HttpClient.BaseAddress plus a route, and
 * attaches a bearer token and Accept headers. It then sends the request, reads the whole body into
 * a string and builds the response wrapper. After that it logs, raises the matching QueueApiEvents
 * callback and, on a 429, starts a rate limit on the token used. Failures anywhere in that path
 * are logged, raised as error events and rethrown; the OrDefault variants turn them into null. The
 * nested response classes check the status code and deserialize the stored body into the model for
 * that status.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api;

/// <inheritdoc />
public sealed class QueueApi : IQueueApi
{
    /// <summary>
    /// The logger
    /// </summary>
    public ILogger<QueueApi> Logger { get; }

    /// <summary>
    /// The HttpClient
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// Provides events for when a QueueApi responds
    /// </summary>
    public QueueApiEvents Events { get; }

   /// <inheritdoc cref="TokenProvider{Talrara_Generated_Client_ApiKeyToken}"/>
    public TokenProvider<Talrara.Generated.Client.ApiKeyToken> ApiKeyProvider { get; }

    /// <inheritdoc cref="TokenProvider{Talrara_Generated_Client_BearerToken}"/>
    public TokenProvider<Talrara.Generated.Client.BearerToken> BearerTokenProvider { get; }

    /// <summary>
    /// A holder for JsonSerializerOptions
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// Initializes a new instance of the <see cref="QueueApi"/> class.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpClient"></param>
    /// <param name="jsonSerializerOptionsProvider"></param>
    /// <param name="queueApiEvents"></param>
    /// <param name="apiKeyProvider"></param>
    /// <param name="bearerTokenProvider"></param>
    public QueueApi(ILogger<QueueApi> logger, HttpClient httpClient, Talrara.Generated.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, QueueApiEvents queueApiEvents, TokenProvider<Talrara.Generated.Client.ApiKeyToken> apiKeyProvider, TokenProvider<Talrara.Generated.Client.BearerToken> bearerTokenProvider)
    {
        // The options are read once here and reused for request bodies and for every response
        // wrapper built by this instance, so serializer settings must be configured before
        // construction.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        Logger = logger;
        HttpClient = httpClient;
        Events = queueApiEvents;
        ApiKeyProvider = apiKeyProvider;
        // Every operation in this class draws its bearer token from this provider on each call; no
        // token is cached on the QueueApi itself.
        BearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="queueId"></param>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateDiscardQueued(string queueId)
    {
        // Only null is rejected. This runs inside DiscardQueuedAsync's try block, so the
        // ArgumentNullException is logged and raised through Events.ExecuteOnErrorDiscardQueued
        // before it reaches the caller, and no HTTP request is made.
        if (queueId == null)
            throw new ArgumentNullException(nameof(queueId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="queueId"></param>
    private void AfterDiscardQueuedDefaultImplementation(IDiscardQueuedApiResponse apiResponseLocalVar, string queueId)
    {
        // Writes elapsed seconds (DownloadedAt minus RequestedAt) left-aligned in a nine-character
        // column, then the status code and the route template. For example, a reply that took 0.25
        // seconds to a 200 on "/queue/{queueId}" gives "0.25      | OK | /queue/{queueId}". The
        // concrete queueId does not appear in this line.
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

   /// <summary>
   /// Processes the server error response
   /// </summary>
   /// <param name="exceptionLocalVar"></param>
   /// <param name="pathFormatLocalVar"></param>
   /// <param name="pathLocalVar"></param>
   /// <param name="queueId"></param>
    private void OnErrorDiscardQueuedDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string queueId)
    {
        // Only the exception and a fixed message reach the log; the route template, expanded path
        // and queueId passed in are not written out by this handler.
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Discard this queued request. Exceptions are caught and null is returned.
    /// </summary>
    /// <param name="queueId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ArgumentNullException">Thrown when required parameters are null</exception>
    /// <returns>IDiscardQueuedApiResponse?</returns>
    public async Task<IDiscardQueuedApiResponse?> DiscardQueuedOrDefaultAsync(string queueId, CancellationToken cancellationToken = default)
    {
        // Delegates to DiscardQueuedAsync, so all logging and error events still happen before any
        // exception is swallowed here.
        try
        {
            return await DiscardQueuedAsync(queueId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Every exception type ends up here, including ArgumentNullException from validation
            // and OperationCanceledException from the token. A caller therefore sees null both for
            // a failed call and for a cancelled one, and HTTP error statuses still arrive as a
            // non-null response.
            return null;
        }
    }

    /// <summary>
    /// Discard this queued request
    /// </summary>
    /// <param name="queueId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ArgumentNullException">Thrown when required parameters are null</exception>
    /// <returns>Task of IDiscardQueuedApiResponse</returns>
    public async Task<IDiscardQueuedApiResponse> DiscardQueuedAsync(string queueId, CancellationToken cancellationToken = default)
    {
        // Declared before the try so the catch block can report whatever path the builder held
        // when the failure happened; a validation failure leaves it untouched because no path has
        // been assigned yet.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Validation sits inside the try so that null arguments go through the same error
            // logging and event path as transport failures.
            ValidateDiscardQueued(queueId);

            // The request message is disposed when this block exits, after the response wrapper
            // has been built and returned.
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // Only scheme, host, port and path are taken from BaseAddress, so any query string
                // or fragment on the base address is not carried into the request URI. A null
                // BaseAddress throws here, inside the try, and follows the error path.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? $"/queue/{{queueId}}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/queue/{{queueId}}";
                // Setting UriBuilder.Path escapes the braces, which is why the placeholder is
                // searched for as "%7BqueueId%7D" rather than "{queueId}". The id is data-escaped
                // before insertion; with base "/api/" and id "abc", the path becomes
                // "/api/queue/abc".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BqueueId%7D", Uri.EscapeDataString(queueId.ToString()));

                // Collects every token attached to this request so that a 429 reply can start a
                // rate limit on each of them.
                List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();

                // The URI is read from the builder only after the path substitution is complete,
                // so the request targets the concrete id.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is awaited per request and honours the cancellation token. A
                // cancellation here throws inside the try and is logged and raised as an error
                // like any other failure.
                Talrara.Generated.Client.BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                // The token writes its own header onto this request message. Because it is applied
                // before the Accept headers, both end up on the same message sent below.
                tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                // The candidate media types pass through ClientUtils.SelectHeaderAcceptArray, and
                // each value it returns is added to the Accept header.
                foreach (var headerItemLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(
                    new string[] { 
                        "application/json", 
                        "application/problem+json" }
                ))
                    httpRequestMessageLocalVar.Headers.Accept.Add(headerItemLocalVar);
                // The verb is set last. HttpRequestMessage defaults to GET, so this assignment is
                // what makes the discard a DELETE.
                httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                // Taken in UTC just before sending; the wrapper keeps it as RequestedAt, and
                // AfterDiscardQueuedDefaultImplementation logs the difference to DownloadedAt.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // SendAsync returns normally for any HTTP status, so 401, 404 and 429 replies
                // reach the wrapper below rather than the catch block. Only transport failures,
                // timeouts and cancellation throw.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is read fully into a string while the response is still open,
                    // because the using block disposes it when the method returns. The route
                    // template, not the expanded path, is stored as the wrapper's Path.
                    DiscardQueuedApiResponse apiResponseLocalVar = new DiscardQueuedApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/queue/{queueId}", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging runs before the event callback, so the completion line is written
                    // even if a subscriber throws.
                    AfterDiscardQueuedDefaultImplementation(apiResponseLocalVar, queueId);

                    // If a subscriber throws, the exception lands in the catch below. That logs it
                    // as a request failure, rethrows it and skips the rate-limit step, even though
                    // the HTTP call itself succeeded.
                    Events.ExecuteOnDiscardQueued(apiResponseLocalVar);

                    // A 429 is not thrown; it starts a rate limit on each collected token and is
                    // still returned to the caller as a normal response.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();

                    // The returned wrapper outlives the disposed HttpResponseMessage; its
                    // deserializing methods work from the stored string body.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The error handler is given both the route template and whatever the builder path was
            // at the moment of failure, followed by the error event for subscribers.
            OnErrorDiscardQueuedDefaultImplementation(e, "/queue/{queueId}", uriBuilderLocalVar.Path, queueId);
            Events.ExecuteOnErrorDiscardQueued(e);
            // A bare throw keeps the original stack trace, so callers of DiscardQueuedAsync see
            // the exception as it was first raised.
            throw;
        }
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    private void AfterListQueueDefaultImplementation(IListQueueApiResponse apiResponseLocalVar)
    {
        // Same log format as the other operations; Path here is always the fixed "/queue" route
        // because this operation has no path parameters.
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

   /// <summary>
   /// Processes the server error response
   /// </summary>
   /// <param name="exceptionLocalVar"></param>
   /// <param name="pathFormatLocalVar"></param>
   /// <param name="pathLocalVar"></param>
    private void OnErrorListQueueDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        // Receives the route and built path but logs only the exception with a fixed message.
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// List the request queue (metadata only). Exceptions are caught and null is returned.
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ArgumentNullException">Thrown when required parameters are null</exception>
    /// <returns>IListQueueApiResponse?</returns>
    public async Task<IListQueueApiResponse?> ListQueueOrDefaultAsync(CancellationToken cancellationToken = default)
    {
        // Delegates to ListQueueAsync, which has already logged and raised its error event by the
        // time an exception reaches this catch.
        try
        {
            return await ListQueueAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Null here means the call failed or was cancelled; a 401 or 429 reply still comes
            // back as a non-null response with the matching Is flag set.
            return null;
        }
    }

    /// <summary>
    /// List the request queue (metadata only)
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ArgumentNullException">Thrown when required parameters are null</exception>
    /// <returns>Task of IListQueueApiResponse</returns>
    public async Task<IListQueueApiResponse> ListQueueAsync(CancellationToken cancellationToken = default)
    {
        // Kept outside the try so the error handler can read the path it had reached.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // No validation step precedes this block because the operation takes no arguments
            // besides the cancellation token.
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? $"/queue" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/queue";

                List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Fetched after the URI is built and before the Accept headers; a cancellation
                // during this wait is reported through the error path.
                Talrara.Generated.Client.BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (var headerItemLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(
                    new string[] { 
                        "application/json", 
                        "application/problem+json" }
                ))
                    httpRequestMessageLocalVar.Headers.Accept.Add(headerItemLocalVar);
                // Set explicitly even though GET is the HttpRequestMessage default, so the verb
                // does not depend on that default.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                // Captured immediately before SendAsync so the logged duration covers the exchange
                // and not the token fetch.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The wrapper receives the fully read body, the "/queue" route and the
                    // timestamp. ListQueueApiResponse has no NotFound accessors, so a 404 here can
                    // only be detected through the base StatusCode.
                    ListQueueApiResponse apiResponseLocalVar = new ListQueueApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/queue", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterListQueueDefaultImplementation(apiResponseLocalVar);

                    // Runs after logging; an exception from a subscriber goes to the catch below
                    // and is rethrown to the caller.
                    Events.ExecuteOnListQueue(apiResponseLocalVar);

                    // Rate limiting is applied only after the event callback has returned without
                    // throwing.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();

                    // Returned for every HTTP status, not only 200; callers should branch on IsOk
                    // or the other Is flags.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The path argument is "/queue" once the builder has been assigned, because nothing is
            // substituted into it.
            OnErrorListQueueDefaultImplementation(e, "/queue", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorListQueue(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="queueId"></param>
    /// <param name="resolveConflictRequest"></param>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateResolveConflict(string queueId, Model.ResolveConflictRequest resolveConflictRequest)
    {
        // Checks run in parameter order, so when both arguments are null the exception names
        // queueId.
        if (queueId == null)
            throw new ArgumentNullException(nameof(queueId));

        // A null body is rejected before any URI or content is built, which keeps the serializer
        // below from ever receiving null.
        if (resolveConflictRequest == null)
            throw new ArgumentNullException(nameof(resolveConflictRequest));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="queueId"></param>
    /// <param name="resolveConflictRequest"></param>
    private void AfterResolveConflictDefaultImplementation(IResolveConflictApiResponse apiResponseLocalVar, string queueId, Model.ResolveConflictRequest resolveConflictRequest)
    {
        // The request body is passed in but not logged; only duration, status and route template
        // are written.
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

   /// <summary>
   /// Processes the server error response
   /// </summary>
   /// <param name="exceptionLocalVar"></param>
   /// <param name="pathFormatLocalVar"></param>
   /// <param name="pathLocalVar"></param>
   /// <param name="queueId"></param>
   /// <param name="resolveConflictRequest"></param>
    private void OnErrorResolveConflictDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string queueId, Model.ResolveConflictRequest resolveConflictRequest)
    {
        // Like the other error handlers, only the exception reaches the log; the request body
        // passed here is not serialized or written.
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Resolve a delayed request's hash conflict — queue the request anyway or discard it (discarded is the default when required fields are missing or invalid). Exceptions are caught and null is returned.
    /// </summary>
    /// <param name="queueId"></param>
    /// <param name="resolveConflictRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ArgumentNullException">Thrown when required parameters are null</exception>
    /// <returns>IResolveConflictApiResponse?</returns>
    public async Task<IResolveConflictApiResponse?> ResolveConflictOrDefaultAsync(string queueId, Model.ResolveConflictRequest resolveConflictRequest, CancellationToken cancellationToken = default)
    {
        // The request body is forwarded unchanged; validation and serialization both happen inside
        // ResolveConflictAsync.
        try
        {
            return await ResolveConflictAsync(queueId, resolveConflictRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Serialization errors, null arguments, transport failures and cancellation all
            // collapse into null here after being logged by ResolveConflictAsync.
            return null;
        }
    }

    /// <summary>
    /// Resolve a delayed request's hash conflict — queue the request anyway or discard it (discarded is the default when required fields are missing or invalid)
    /// </summary>
    /// <param name="queueId"></param>
    /// <param name="resolveConflictRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ArgumentNullException">Thrown when required parameters are null</exception>
    /// <returns>Task of IResolveConflictApiResponse</returns>
    public async Task<IResolveConflictApiResponse> ResolveConflictAsync(string queueId, Model.ResolveConflictRequest resolveConflictRequest, CancellationToken cancellationToken = default)
    {
        // Outside the try so the error handler can report the path even when serialization of the
        // body fails.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Both arguments are validated before the request message is created, so a null body
            // never allocates HTTP objects.
            ValidateResolveConflict(queueId, resolveConflictRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? $"/queue/{{queueId}}/resolve" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/queue/{{queueId}}/resolve";
                // The escaped placeholder is replaced once, so for id "abc" the final path is
                // "/api/queue/abc/resolve".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BqueueId%7D", Uri.EscapeDataString(queueId.ToString()));

                // The body is cast to object and tested against FileParameter. When that test
                // succeeds, the parameter's Content stream is sent as is; otherwise the request is
                // serialized to JSON as a string with the shared options.
                httpRequestMessageLocalVar.Content = (object)resolveConflictRequest as Talrara.Generated.Client.FileParameter != null ? new StreamContent(((Talrara.Generated.Client.FileParameter)(object)resolveConflictRequest).Content) : new StringContent(System.Text.Json.JsonSerializer.Serialize(resolveConflictRequest, _jsonSerializerOptions));
                List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The bearer token is attached after the body is set; the token touches request
                // headers, not content headers.
                Talrara.Generated.Client.BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                // The candidate content types are passed through
                // ClientUtils.SelectHeaderContentType, which may return null.
                string? contentTypeHeaderLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(
                    new string[] {
                        "application/json"
                    }
                );

                // The Content-Type is replaced only when a type was selected and a body exists;
                // otherwise StringContent or StreamContent keeps its own default header.
                if (contentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                foreach (var headerItemLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(
                    new string[] { 
                        "application/json", 
                        "application/problem+json" }
                ))
                    httpRequestMessageLocalVar.Headers.Accept.Add(headerItemLocalVar);
                // POST is assigned last, after content and headers, so the message is complete
                // before it is sent.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The reply body is read as a string even for error statuses, so Problem
                    // details stay available after the response is disposed.
                    ResolveConflictApiResponse apiResponseLocalVar = new ResolveConflictApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/queue/{queueId}/resolve", requestedAtLocalVar, _jsonSerializerOptions);

                    // The request body is handed to the logging hook along with the id, though
                    // only timing, status and route are written.
                    AfterResolveConflictDefaultImplementation(apiResponseLocalVar, queueId, resolveConflictRequest);

                    Events.ExecuteOnResolveConflict(apiResponseLocalVar);

                    // A 429 puts the single bearer token collected above into rate limiting, the
                    // same as the other operations.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Both the id and the request body reach the error handler, then subscribers are
            // notified before the rethrow below.
            OnErrorResolveConflictDefaultImplementation(e, "/queue/{queueId}/resolve", uriBuilderLocalVar.Path, queueId, resolveConflictRequest);
            Events.ExecuteOnErrorResolveConflict(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="queueId"></param>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateRetryQueued(string queueId)
    {
        // Only null is rejected, and the throw happens inside RetryQueuedAsync's try so it is
        // logged and evented.
        if (queueId == null)
            throw new ArgumentNullException(nameof(queueId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="queueId"></param>
    private void AfterRetryQueuedDefaultImplementation(IRetryQueuedApiResponse apiResponseLocalVar, string queueId)
    {
        // The line is written once per completed HTTP exchange, whatever the status code.
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

   /// <summary>
   /// Processes the server error response
   /// </summary>
   /// <param name="exceptionLocalVar"></param>
   /// <param name="pathFormatLocalVar"></param>
   /// <param name="pathLocalVar"></param>
   /// <param name="queueId"></param>
    private void OnErrorRetryQueuedDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string queueId)
    {
        // Logs the exception under the ApiRequestFailed event id; the id and paths are not
        // included.
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Re-attempt a queued request now, ahead of its automatic retry (static requests only). Exceptions are caught and null is returned.
    /// </summary>
    /// <param name="queueId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ArgumentNullException">Thrown when required parameters are null</exception>
    /// <returns>IRetryQueuedApiResponse?</returns>
    public async Task<IRetryQueuedApiResponse?> RetryQueuedOrDefaultAsync(string queueId, CancellationToken cancellationToken = default)
    {
        try
        {
            // The retry runs through RetryQueuedAsync, so a null result here hides an error that
            // was still logged and raised as an event.
            return await RetryQueuedAsync(queueId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Returns null for any failure, including a null queueId, instead of letting the
            // ArgumentNullException propagate.
            return null;
        }
    }

    /// <summary>
    /// Re-attempt a queued request now, ahead of its automatic retry (static requests only)
    /// </summary>
    /// <param name="queueId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ArgumentNullException">Thrown when required parameters are null</exception>
    /// <returns>Task of IRetryQueuedApiResponse</returns>
    public async Task<IRetryQueuedApiResponse> RetryQueuedAsync(string queueId, CancellationToken cancellationToken = default)
    {
        // The builder starts empty; if validation fails, the error handler receives the path it
        // had before any route was assigned.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Runs before the request message is created, so a null id costs no HTTP allocation.
            ValidateRetryQueued(queueId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                // The route ends in "/retry"; with base path "/" it is "/queue/{queueId}/retry"
                // before the id is substituted.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? $"/queue/{{queueId}}/retry" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/queue/{{queueId}}/retry";
                // For id "abc" on base path "/", the final path is "/queue/abc/retry".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BqueueId%7D", Uri.EscapeDataString(queueId.ToString()));

                List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // As elsewhere, the token is fetched fresh for each call and added to the list
                // that the 429 handling walks.
                Talrara.Generated.Client.BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (var headerItemLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(
                    new string[] { 
                        "application/json", 
                        "application/problem+json" }
                ))
                    httpRequestMessageLocalVar.Headers.Accept.Add(headerItemLocalVar);
                // This POST carries no body, so no Content-Type is selected, unlike
                // ResolveConflictAsync.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                // UTC timestamp stored as RequestedAt on the wrapper for the duration in the
                // completion log.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The wrapper keeps the "/queue/{queueId}/retry" template as its Path, not the
                    // concrete id.
                    RetryQueuedApiResponse apiResponseLocalVar = new RetryQueuedApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/queue/{queueId}/retry", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterRetryQueuedDefaultImplementation(apiResponseLocalVar, queueId);

                    Events.ExecuteOnRetryQueued(apiResponseLocalVar);

                    // Reached only when logging and the event callback both returned normally.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Subscribers are notified of the error after it is logged and before it is rethrown,
            // the same order as the other operations.
            OnErrorRetryQueuedDefaultImplementation(e, "/queue/{queueId}/retry", uriBuilderLocalVar.Path, queueId);
            Events.ExecuteOnErrorRetryQueued(e);
            // Rethrows the original exception; RetryQueuedOrDefaultAsync is the only caller in
            // this class that swallows it.
            throw;
        }
    }

    /// <inheritdoc cref="WriteOutcomeNull" />
    public class DiscardQueuedApiResponse : Talrara.Generated.Client.ApiResponse, IDiscardQueuedApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<QueueApi> Logger { get; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscardQueuedApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="path"></param>
        /// <param name="rawContent"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public DiscardQueuedApiResponse(ILogger<QueueApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, 
            string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // QueueApi always uses this string constructor, passing the body it has already read.
            Logger = logger;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscardQueuedApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public DiscardQueuedApiResponse(ILogger<QueueApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, 
            Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Takes a stream instead of a string; QueueApi does not call this overload itself.
            Logger = logger;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.OK"/>.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        #endregion Properties

        /// <returns><see cref="WriteOutcomeNull"/></returns>
        public Model.WriteOutcomeNull? Ok()
        {
            // Returns null when the status is not 200, and throws if the body is not valid JSON
            // for WriteOutcomeNull; TryOk is the non-throwing form.
            return DefaultOk();
        }

        /// <returns><see cref="Model.WriteOutcomeNull"/></returns>
        private Model.WriteOutcomeNull? DefaultOk()
        {
            // The status check comes first, so the body of a 401 or 404 is never parsed as a
            // WriteOutcomeNull.
            if (!IsOk)
                return default;

            // Parses the stored body with the serializer options the response was built with. A
            // body consisting of the JSON literal null yields null here without an exception.
            return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomeNull>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.WriteOutcomeNull? result)
        {
            // Reset before the call so that a throw inside Ok leaves the out value null.
            result = default;

            try
            {
                // Ok already returns null for other statuses, so TryOk on a non-200 response
                // returns false without logging.
                result = Ok();
            }
            catch (Exception e)
            {
                // Only parse failures reach here; they are logged with the status the caller
                // expected and then swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            // False covers three cases: wrong status, a JSON null body, or a parse error. Only the
            // last one is logged.
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.Unauthorized"/>.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? Unauthorized()
        {
            // Same pattern as Ok: null unless the status is 401, otherwise the body parsed as a
            // Problem.
            return DefaultUnauthorized();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            // The 401 body is read as a Problem using the same options as the success model.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            // A true result guarantees a non-null Problem, matching the NotNullWhen(true)
            // attribute on the out parameter.
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.NotFound"/>.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? NotFound()
        {
            return DefaultNotFound();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultNotFound()
        {
            // A discard aimed at an unknown id is expected to come back as 404 and is handled here
            // rather than thrown.
            if (!IsNotFound)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            // False when the status is not 404 or the body could not be parsed as a Problem.
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/>.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultTooManyRequests()
        {
            // The status checked here is the same 429 that made DiscardQueuedAsync start rate
            // limiting on its token.
            if (!IsTooManyRequests)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }

            // Parse errors on the 429 body are logged and reported as false, like the other Try
            // methods.
            return result != null;
        }

                /// <summary>
                /// Logs an exception that occurs during deserialization of the response.
                /// </summary>
                /// <param name="exception"></param>
                /// <param name="httpStatusCode">The documented status code.</param>
                private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
                {
                    // Uses the ApiDeserializationFailed event id and includes the expected status
                    // in the message, so failures can be told apart from transport errors logged
                    // under ApiRequestFailed.
                    Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
                }
    }


    /// <inheritdoc cref="ReadOutcomeQueueItemList" />
    public class ListQueueApiResponse : Talrara.Generated.Client.ApiResponse, IListQueueApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<QueueApi> Logger { get; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ListQueueApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="path"></param>
        /// <param name="rawContent"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ListQueueApiResponse(ILogger<QueueApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, 
            string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // QueueApi builds this wrapper through this overload after reading the body into a
            // string.
            Logger = logger;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListQueueApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ListQueueApiResponse(ILogger<QueueApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, 
            Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Stream overload, not used by ListQueueAsync.
            Logger = logger;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.OK"/>.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        #endregion Properties

        /// <returns><see cref="ReadOutcomeQueueItemList"/></returns>
        public Model.ReadOutcomeQueueItemList? Ok()
        {
            // Returns the queue listing only when the status is 200; any other status yields null.
            return DefaultOk();
        }

        /// <returns><see cref="Model.ReadOutcomeQueueItemList"/></returns>
        private Model.ReadOutcomeQueueItemList? DefaultOk()
        {
            if (!IsOk)
                return default;

            // The whole listing is parsed from the stored string each time Ok is called; nothing
            // is cached.
            return System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeQueueItemList>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ReadOutcomeQueueItemList? result)
        {
            // Cleared first so the out parameter is null if parsing throws.
            result = default;

            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            // True only for a 200 whose body parsed to a non-null ReadOutcomeQueueItemList.
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.Unauthorized"/>.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            // Parses the 401 body as a Problem; other statuses return null before parsing.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            // False when the status is not 401, the body is a JSON null, or parsing failed.
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/>.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            // The 429 body is parsed as a Problem; this wrapper has no 404 branch.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }

            // False for any status other than 429 and for an unparseable body.
            return result != null;
        }

                /// <summary>
                /// Logs an exception that occurs during deserialization of the response.
                /// </summary>
                /// <param name="exception"></param>
                /// <param name="httpStatusCode">The documented status code.</param>
                private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
                {
                    // Logs the expected status, not the actual one; the Try methods only call this
                    // after their own status check passed.
                    Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
                }
    }


    /// <inheritdoc cref="WriteOutcomeQueueItem" />
    public class ResolveConflictApiResponse : Talrara.Generated.Client.ApiResponse, IResolveConflictApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<QueueApi> Logger { get; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolveConflictApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="path"></param>
        /// <param name="rawContent"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ResolveConflictApiResponse(ILogger<QueueApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, 
            string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // String-body overload, the one ResolveConflictAsync uses.
            Logger = logger;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolveConflictApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ResolveConflictApiResponse(ILogger<QueueApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, 
            Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Stream-body overload; ResolveConflictAsync passes the string body instead.
            Logger = logger;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.OK"/>.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        #endregion Properties

        /// <returns><see cref="WriteOutcomeQueueItem"/></returns>
        public Model.WriteOutcomeQueueItem? Ok()
        {
            return DefaultOk();
        }

        /// <returns><see cref="Model.WriteOutcomeQueueItem"/></returns>
        private Model.WriteOutcomeQueueItem? DefaultOk()
        {
            if (!IsOk)
                return default;

            // On a 200 the body is parsed as a WriteOutcomeQueueItem; the same model is returned
            // by the retry operation.
            return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomeQueueItem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.WriteOutcomeQueueItem? result)
        {
            result = default;

            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            // True only for a 200 with a body that parsed to a non-null WriteOutcomeQueueItem.
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.Unauthorized"/>.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            // Other statuses return null before parsing, so the 401 body is the only one ever read
            // as a Problem here.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.NotFound"/>.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? NotFound()
        {
            return DefaultNotFound();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            // A resolve against an id the service does not know is expected as 404 and parsed as a
            // Problem here.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            // False when the status is not 404 or the Problem could not be parsed; only the latter
            // is logged.
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/>.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            // Parses the 429 body; the caller's token has already been put into rate limiting by
            // ResolveConflictAsync.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }

            // True only for a 429 with a non-null Problem body.
            return result != null;
        }

                /// <summary>
                /// Logs an exception that occurs during deserialization of the response.
                /// </summary>
                /// <param name="exception"></param>
                /// <param name="httpStatusCode">The documented status code.</param>
                private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
                {
                    // Logged under ApiDeserializationFailed together with the expected status
                    // code.
                    Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
                }
    }


    /// <inheritdoc cref="WriteOutcomeQueueItem" />
    public class RetryQueuedApiResponse : Talrara.Generated.Client.ApiResponse, IRetryQueuedApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<QueueApi> Logger { get; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RetryQueuedApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="path"></param>
        /// <param name="rawContent"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public RetryQueuedApiResponse(ILogger<QueueApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, 
            string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // String-body overload, used by RetryQueuedAsync with the already-read body.
            Logger = logger;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RetryQueuedApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public RetryQueuedApiResponse(ILogger<QueueApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, 
            Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
            base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Stream overload, not called by RetryQueuedAsync.
            Logger = logger;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.OK"/>.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
        #endregion Properties

        /// <returns><see cref="WriteOutcomeQueueItem"/></returns>
        public Model.WriteOutcomeQueueItem? Ok()
        {
            return DefaultOk();
        }

        /// <returns><see cref="Model.WriteOutcomeQueueItem"/></returns>
        private Model.WriteOutcomeQueueItem? DefaultOk()
        {
            if (!IsOk)
                return default;

            // Same WriteOutcomeQueueItem model as the resolve operation; parsed only when the
            // status is 200.
            return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomeQueueItem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.WriteOutcomeQueueItem? result)
        {
            result = default;

            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            // False for non-200 statuses, JSON null bodies and parse errors.
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.Unauthorized"/>.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            // Parsed as a Problem only when the status is 401; otherwise null is returned first.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.NotFound"/>.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? NotFound()
        {
            return DefaultNotFound();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            // A true result means the 404 body parsed to a non-null Problem.
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/>.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        /// <returns><see cref="Model.Problem"/></returns>
        private Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            // Parses the 429 Problem body; by this point RetryQueuedAsync has already started the
            // token's rate limit.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <param name="result"></param>
        /// <returns><see cref="bool"/></returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
        {
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }

            // False when the status is not 429 or the body could not be parsed.
            return result != null;
        }

                /// <summary>
                /// Logs an exception that occurs during deserialization of the response.
                /// </summary>
                /// <param name="exception"></param>
                /// <param name="httpStatusCode">The documented status code.</param>
                private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
                {
                    // Writes the parse exception with the status the caller asked for, using the
                    // ApiDeserializationFailed event id.
                    Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
                }
    }

}
