using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using System.Net.Http.Headers;
using System.Net;
using System.Web;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Polly;
using Polly.Timeout;
using Polly.Extensions.Http;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

#nullable enable

/// <summary>
/// Client for the journal endpoints. Every operation follows the same order: validate the
/// arguments, build the URI from BaseAddress, attach the body and headers, fetch the bearer token,
/// send, read the body, wrap it, log it, raise the event, and start the rate limit on a 429. On any
/// exception, it logs, raises the error event and rethrows. Non-success statuses never throw;
/// callers inspect the returned response.
/// </summary>
public sealed class JournalApi : IJournalApi
{
    private readonly ILogger<JournalApi> _logger;
    private readonly HttpClient _httpClient;
    private readonly JournalApiEvents _journalApiEvents;
    private readonly TokenProvider<ApiKeyToken> _apiKeyProvider;
    private readonly TokenProvider<BearerToken> _bearerTokenProvider;
    public ILogger<JournalApi> Logger => _logger;

    public HttpClient HttpClient => _httpClient;

    public JournalApiEvents Events => _journalApiEvents;

    public TokenProvider<ApiKeyToken> ApiKeyProvider => _apiKeyProvider;

    public TokenProvider<BearerToken> BearerTokenProvider => _bearerTokenProvider;

    /// <summary>
    /// The <see cref="JsonSerializerOptions"/> used when serializing and deserializing
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;


    /// <summary>
    /// A class containing all the optional parameters and events that could be set within <see cref="IJournalApi"/>
    /// </summary>
    /// <param name="logger"><see cref="ILogger{JournalApi}"/>.</param>
    /// <param name="httpClient"><see cref="HttpClient"/>.</param>
    /// <param name="jsonSerializerOptionsProvider">Provides the JsonSerializerOptions expected by the generated HttpClient.</param>
    /// <param name="journalApiEvents">Provides the events from <see cref="JournalApi"/>.</param>
    /// <param name="apiKeyProvider">Provides a value for the ApiKey header</param>
    /// <param name="bearerTokenProvider">Provides a value for the Authorization header</param>
    public JournalApi(ILogger<JournalApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, JournalApiEvents journalApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
    {
        // The options are read from the provider once, here. Every request body and every response
        // wrapper built by this instance uses this same object.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        _logger = logger;
        _httpClient = httpClient;
        _journalApiEvents = journalApiEvents;
        _apiKeyProvider = apiKeyProvider;
        _bearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="entryId"></param>
    private void ValidateArchiveJournalEntry(string entryId)
    {
        // Only null is rejected. An empty id passes and leaves an empty segment, giving
        // "/journal//archive".
        if (entryId == null)
            throw new ArgumentNullException(nameof(entryId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="entryId"></param>
    private void AfterArchiveJournalEntryDefaultImplementation(IArchiveJournalEntryApiResponse apiResponseLocalVar, string entryId)
    {
        // The log line holds the elapsed seconds left-aligned in nine columns, the status code and
        // the path. For example, 0.125 seconds is written as "0.125" followed by four spaces. The
        // path is the one the response was built with, and callers pass the unfilled template, so
        // entry ids do not reach this line through it.
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    /// <param name="entryId"></param>
    private void OnErrorArchiveJournalEntryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string entryId)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /journal/{entryId}/archive
    /// </summary>
    /// <remarks>
    /// Archives a journal entry. Idempotent: re-archiving returns the current state.
    /// </remarks>
    /// <param name="entryId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeJournalEntry)</returns>
    public async Task<IArchiveJournalEntryApiResponse?> ArchiveJournalEntryOrDefaultAsync(string entryId, CancellationToken cancellationToken = default)
    {
        // Every exception becomes null here: a null argument, a missing BaseAddress, cancellation,
        // a timeout or a transport error. Status codes are not exceptions, so 401, 404 and 429
        // still return a response. A null result therefore means no response was obtained; the
        // inner method has already logged the exception and raised the error event.
        try
        {
            return await ArchiveJournalEntryAsync(entryId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /journal/{entryId}/archive
    /// </summary>
    /// <remarks>
    /// Archives a journal entry. Idempotent: re-archiving returns the current state.
    /// </remarks>
    /// <param name="entryId"></param>
    /// <returns>Task of ArchiveJournalEntryApiResponse</returns>
    public async Task<IArchiveJournalEntryApiResponse> ArchiveJournalEntryAsync(string entryId, CancellationToken cancellationToken = default)
    {
        // The builder is created outside the try so the catch can read its path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateArchiveJournalEntry(entryId);

            // Disposing the request at the end of this block also disposes its content.
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                // BaseAddress has to be set and absolute. A null BaseAddress throws
                // NullReferenceException and a relative one makes Host throw
                // InvalidOperationException; both reach the catch below, are logged, raise the
                // error event and are rethrown. Every operation in this class starts the same way.
                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/journal/{entryId}/archive" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/journal/{entryId}/archive";
                // The UriBuilder.Path setter percent-escapes the braces in the template, so the
                // placeholder has to be matched in its escaped form "%7BentryId%7D"; searching for
                // "{entryId}" would find nothing and leave the placeholder in the URL.
                // Uri.EscapeDataString keeps the id inside one path segment, so an id "a/b" is
                // sent as "a%2Fb" rather than as two segments.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BentryId%7D", Uri.EscapeDataString(entryId.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                // A token is fetched for every call, after the URI is built. It is kept in the
                // list so a 429 starts the rate limit on exactly the tokens this request used. If
                // cancellation happens while waiting for the token, the request is never sent, and
                // the cancellation goes through the catch below.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                // Both JSON and problem+json are accepted because error responses are read as
                // Problem through the Unauthorized, NotFound and TooManyRequests accessors.
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // POST with no body; the entry is identified only by the path.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                // The start time is taken after the token fetch and the header setup, just before
                // SendAsync, so the logged duration does not include token acquisition.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // SendAsync buffers the response body before it completes by default. HttpClient
                // timeouts and cancellation surface here as TaskCanceledException, which the catch
                // below logs and rethrows.
                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is read completely into a string while the HTTP response is still
                    // open. The wrapper keeps that text, so Ok() and the other accessors can
                    // deserialize it after this using block has disposed the response.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    ArchiveJournalEntryApiResponse apiResponseLocalVar = new ArchiveJournalEntryApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/journal/{entryId}/archive", requestedAtLocalVar, _jsonSerializerOptions);
                    // Logging runs before the event so that the completion line is written even
                    // when a handler throws.
                    AfterArchiveJournalEntryDefaultImplementation(apiResponseLocalVar, entryId);

                    // Handlers run inline, inside the using block and before the response is
                    // returned. An exception from a handler lands in the catch below, so the error
                    // is logged and the error event raised even though the server did answer, and
                    // the caller gets the exception instead of the response.
                    _journalApiEvents.ExecuteOnArchiveJournalEntry(apiResponseLocalVar);

                    // A 429 is handed back as a normal response, not thrown. Every token used for
                    // this request begins its rate limit, so later requests that fetch the same
                    // token back off. This runs after the log line and the event, so a handler
                    // that throws skips it.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    // The response is returned whatever its status; the using block disposes the
                    // HTTP response, and the wrapper already holds the body text.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The builder is created before the try so this catch can report its path. If the
            // failure came before the path was assigned (for example, a null argument), this is
            // the builder's initial path and not the request's.
            OnErrorArchiveJournalEntryDefaultImplementation(e, "/journal/{entryId}/archive", uriBuilderLocalVar.Path, entryId);
            _journalApiEvents.ExecuteOnErrorArchiveJournalEntry(e);
            // A bare throw rethrows the original exception with its stack trace intact, after
            // logging and the error event.
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="entryId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalCorrection"></param>
    private void ValidateCorrectJournalEntry(string entryId, string idempotencyKey, JournalCorrection journalCorrection)
    {
        // Only nulls are rejected. Empty ids or an empty idempotency key pass through and are sent
        // as they are.
        if (entryId == null)
            throw new ArgumentNullException(nameof(entryId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));

        if (journalCorrection == null)
            throw new ArgumentNullException(nameof(journalCorrection));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="entryId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalCorrection"></param>
    private void AfterCorrectJournalEntryDefaultImplementation(ICorrectJournalEntryApiResponse apiResponseLocalVar, string entryId, string idempotencyKey, JournalCorrection journalCorrection)
    {
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    /// <param name="entryId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalCorrection"></param>
    private void OnErrorCorrectJournalEntryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string entryId, string idempotencyKey, JournalCorrection journalCorrection)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /journal/{entryId}/correct
    /// </summary>
    /// <remarks>
    /// Issues a new journal entry that negates the target and optionally replaces it.
    /// </remarks>
    /// <param name="entryId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalCorrection"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeJournalEntry)</returns>
    public async Task<ICorrectJournalEntryApiResponse?> CorrectJournalEntryOrDefaultAsync(string entryId, string idempotencyKey, JournalCorrection journalCorrection, CancellationToken cancellationToken = default)
    {
        try
        {
            // Also returns null when validation fails, so a null argument here is
            // indistinguishable from a network failure.
            return await CorrectJournalEntryAsync(entryId, idempotencyKey, journalCorrection, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /journal/{entryId}/correct
    /// </summary>
    /// <remarks>
    /// Issues a new journal entry that negates the target and optionally replaces it.
    /// </remarks>
    /// <param name="entryId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalCorrection"></param>
    /// <returns>Task of CorrectJournalEntryApiResponse</returns>
    public async Task<ICorrectJournalEntryApiResponse> CorrectJournalEntryAsync(string entryId, string idempotencyKey, JournalCorrection journalCorrection, CancellationToken cancellationToken = default)
    {
        // Created before the try so the catch can log the path reached before any failure.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateCorrectJournalEntry(entryId, idempotencyKey, journalCorrection);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/journal/{entryId}/correct" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/journal/{entryId}/correct";
                // Same escaped-placeholder replacement as the archive call. The id is escaped, so
                // reserved characters stay inside the segment.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BentryId%7D", Uri.EscapeDataString(entryId.ToString()));

                // A body that is a FileParameter is streamed unchanged; any other body is
                // serialized to JSON with the shared options. StreamContent disposes its stream
                // when the request is disposed, so the caller's stream is not usable after this
                // call.
                httpRequestMessageLocalVar.Content = ((journalCorrection as object) is FileParameter fileParameter) ? new StreamContent(fileParameter.Content) : new StringContent(JsonSerializer.Serialize(journalCorrection, _jsonSerializerOptions));
                // The key goes into the content headers or the request headers depending on
                // IsContentHeader. Content has to be assigned first, because the first branch
                // writes to the content headers. Headers.Add validates the value, and a value it
                // rejects throws into the catch before anything is sent.
                if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                // The token list is built after the idempotency key is added; the order of header
                // additions has no effect on the 429 handling, which only looks at this list.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // One token per request, fetched after the body is built. If the fetch fails or is
                // cancelled, no request is sent, though the body has already been serialized.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new [] { "application/json" });
                // When no content type is selected, StringContent keeps its default of text/plain
                // with UTF-8 and StreamContent has none. Assigning ContentType replaces any
                // earlier value instead of adding a second one.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // POST. Correcting issues a new entry, so the idempotency key is what lets a
                // retried call be recognised.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The response keeps the template path, the start time and the options so that
                    // later deserialization and logging do not need this client.
                    CorrectJournalEntryApiResponse apiResponseLocalVar = new CorrectJournalEntryApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/journal/{entryId}/correct", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterCorrectJournalEntryDefaultImplementation(apiResponseLocalVar, entryId, idempotencyKey, journalCorrection);

                    _journalApiEvents.ExecuteOnCorrectJournalEntry(apiResponseLocalVar);

                    // The 429 branch runs after the correction event, so handlers see the
                    // rate-limited response before the tokens start backing off.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The idempotency key and the correction body are passed to the error hook but are not
            // written by the default implementation; only the exception is logged.
            OnErrorCorrectJournalEntryDefaultImplementation(e, "/journal/{entryId}/correct", uriBuilderLocalVar.Path, entryId, idempotencyKey, journalCorrection);
            _journalApiEvents.ExecuteOnErrorCorrectJournalEntry(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalDraft"></param>
    private void ValidateCreateJournalEntry(string projectId, string idempotencyKey, JournalDraft journalDraft)
    {
        // Only nulls are rejected. An empty projectId passes and gives "/projects//journal".
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));

        if (journalDraft == null)
            throw new ArgumentNullException(nameof(journalDraft));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalDraft"></param>
    private void AfterCreateJournalEntryDefaultImplementation(ICreateJournalEntryApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, JournalDraft journalDraft)
    {
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalDraft"></param>
    private void OnErrorCreateJournalEntryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, JournalDraft journalDraft)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /projects/{projectId}/journal
    /// </summary>
    /// <remarks>
    /// Writes a new posted journal entry. Required Idempotency-Key header.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeJournalEntry)</returns>
    public async Task<ICreateJournalEntryApiResponse?> CreateJournalEntryOrDefaultAsync(string projectId, string idempotencyKey, JournalDraft journalDraft, CancellationToken cancellationToken = default)
    {
        try
        {
            // Swallows every exception, including cancellation requested by the caller's token,
            // and returns null.
            return await CreateJournalEntryAsync(projectId, idempotencyKey, journalDraft, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /projects/{projectId}/journal
    /// </summary>
    /// <remarks>
    /// Writes a new posted journal entry. Required Idempotency-Key header.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="journalDraft"></param>
    /// <returns>Task of CreateJournalEntryApiResponse</returns>
    public async Task<ICreateJournalEntryApiResponse> CreateJournalEntryAsync(string projectId, string idempotencyKey, JournalDraft journalDraft, CancellationToken cancellationToken = default)
    {
        // Built outside the try so the path is available to the error hook.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateCreateJournalEntry(projectId, idempotencyKey, journalDraft);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                // Same base-path rule as the other calls: "/" means no prefix, and anything else
                // is trimmed of trailing slashes and prefixed.
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/journal" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/journal";
                // The project id is escaped as data, so "a/b" becomes one segment "a%2Fb".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                // The draft is serialized with the shared options. A FileParameter body is
                // streamed and is disposed along with the request.
                httpRequestMessageLocalVar.Content = ((journalDraft as object) is FileParameter fileParameter) ? new StreamContent(fileParameter.Content) : new StringContent(JsonSerializer.Serialize(journalDraft, _jsonSerializerOptions));
                // The key must be added after Content is set, or the content-header branch would
                // have nothing to add it to.
                if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is fetched after the body is serialized, so a serialization exception
                // means no token is requested.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                // The same JSON content-type selection as the other bodied calls. If it yields
                // null, the StringContent default stays.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new [] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // POST to the collection path; the same path with GET lists entries.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The template path "/projects/{projectId}/journal" is shared with
                    // ListJournalAsync, so log lines from the two calls differ only in status and
                    // timing.
                    CreateJournalEntryApiResponse apiResponseLocalVar = new CreateJournalEntryApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/journal", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterCreateJournalEntryDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, journalDraft);

                    _journalApiEvents.ExecuteOnCreateJournalEntry(apiResponseLocalVar);

                    // The tokens are rate-limited only when this exact status comes back; other
                    // 4xx and 5xx statuses leave them alone.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The error hook gets the unfilled template and the builder path; the default
            // implementation logs only the exception.
            OnErrorCreateJournalEntryDefaultImplementation(e, "/projects/{projectId}/journal", uriBuilderLocalVar.Path, projectId, idempotencyKey, journalDraft);
            _journalApiEvents.ExecuteOnErrorCreateJournalEntry(e);
            throw;
        }
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    private void AfterDailyLogVocabularyDefaultImplementation(IDailyLogVocabularyApiResponse apiResponseLocalVar)
    {
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    private void OnErrorDailyLogVocabularyDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /daily-log/vocabulary
    /// </summary>
    /// <remarks>
    /// Returns the daily log vocabularies.
    /// </remarks>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (ReadOutcomeDailyLogVocabulary)</returns>
    public async Task<IDailyLogVocabularyApiResponse?> DailyLogVocabularyOrDefaultAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // Returns null on any exception, including cancellation.
            return await DailyLogVocabularyAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /daily-log/vocabulary
    /// </summary>
    /// <remarks>
    /// Returns the daily log vocabularies.
    /// </remarks>
    /// <returns>Task of DailyLogVocabularyApiResponse</returns>
    public async Task<IDailyLogVocabularyApiResponse> DailyLogVocabularyAsync(CancellationToken cancellationToken = default)
    {
        // This call takes no arguments, so there is no validation step before the request is
        // built.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                // Same base-path rule, with no placeholders to replace.
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/daily-log/vocabulary" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/daily-log/vocabulary";

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                // The token is still required even though the call has no parameters.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // GET with no body, so no content type is set.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The wrapper is built from the buffered text; the HTTP response is disposed
                    // when the block exits.
                    DailyLogVocabularyApiResponse apiResponseLocalVar = new DailyLogVocabularyApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/daily-log/vocabulary", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterDailyLogVocabularyDefaultImplementation(apiResponseLocalVar);

                    _journalApiEvents.ExecuteOnDailyLogVocabulary(apiResponseLocalVar);

                    // Same 429 handling as every other call.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Only the template and the builder path are available to the error hook, since there
            // are no arguments.
            OnErrorDailyLogVocabularyDefaultImplementation(e, "/daily-log/vocabulary", uriBuilderLocalVar.Path);
            _journalApiEvents.ExecuteOnErrorDailyLogVocabulary(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="projectId"></param>
    private void ValidateGetDailyLog(string projectId)
    {
        // Only null is rejected. An empty projectId passes and leaves an empty segment before
        // "/daily-log/".
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    private void AfterGetDailyLogDefaultImplementation(IGetDailyLogApiResponse apiResponseLocalVar, string projectId, DateOnly day)
    {
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    private void OnErrorGetDailyLogDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, DateOnly day)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /projects/{projectId}/daily-log/{day}
    /// </summary>
    /// <remarks>
    /// Returns a single daily log, including its derived state.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (ReadOutcomeDailyLog)</returns>
    public async Task<IGetDailyLogApiResponse?> GetDailyLogOrDefaultAsync(string projectId, DateOnly day, CancellationToken cancellationToken = default)
    {
        try
        {
            // Returns null on any exception, including a null projectId.
            return await GetDailyLogAsync(projectId, day, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /projects/{projectId}/daily-log/{day}
    /// </summary>
    /// <remarks>
    /// Returns a single daily log, including its derived state.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <returns>Task of GetDailyLogApiResponse</returns>
    public async Task<IGetDailyLogApiResponse> GetDailyLogAsync(string projectId, DateOnly day, CancellationToken cancellationToken = default)
    {
        // Built before the try so the catch can read its path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateGetDailyLog(projectId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/daily-log/{day}" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/daily-log/{day}";
                // The project id is replaced first, then the day; the two placeholders do not
                // overlap, so the order does not matter.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                // The day is formatted as yyyy-MM-dd with the invariant culture, so the text of
                // this segment does not depend on the culture of the calling thread.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bday%7D", Uri.EscapeDataString(day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                // One bearer token per call, kept in the list for the 429 branch.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // GET; reading a daily log sends no body.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The template path contains both placeholders; the filled path is only in the
                    // request URI.
                    GetDailyLogApiResponse apiResponseLocalVar = new GetDailyLogApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/daily-log/{day}", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterGetDailyLogDefaultImplementation(apiResponseLocalVar, projectId, day);

                    _journalApiEvents.ExecuteOnGetDailyLog(apiResponseLocalVar);

                    // Same 429 rule as every call in this class.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The day is passed to the error hook as a DateOnly value, not as the
            // formatted segment.
            OnErrorGetDailyLogDefaultImplementation(e, "/projects/{projectId}/daily-log/{day}", uriBuilderLocalVar.Path, projectId, day);
            _journalApiEvents.ExecuteOnErrorGetDailyLog(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    private void ValidateIssueDailyLog(string projectId, string idempotencyKey)
    {
        // Only nulls are rejected. An empty projectId or key is sent as it is.
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    private void AfterIssueDailyLogDefaultImplementation(IIssueDailyLogApiResponse apiResponseLocalVar, string projectId, DateOnly day, string idempotencyKey)
    {
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    private void OnErrorIssueDailyLogDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, DateOnly day, string idempotencyKey)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /projects/{projectId}/daily-log/{day}/issue
    /// </summary>
    /// <remarks>
    /// Issues a draft daily log. Required Idempotency-Key header.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeDailyLog)</returns>
    public async Task<IIssueDailyLogApiResponse?> IssueDailyLogOrDefaultAsync(string projectId, DateOnly day, string idempotencyKey, CancellationToken cancellationToken = default)
    {
        try
        {
            // Returns null on any exception; a 409 is still returned as a response, not as null.
            return await IssueDailyLogAsync(projectId, day, idempotencyKey, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /projects/{projectId}/daily-log/{day}/issue
    /// </summary>
    /// <remarks>
    /// Issues a draft daily log. Required Idempotency-Key header.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <returns>Task of IssueDailyLogApiResponse</returns>
    public async Task<IIssueDailyLogApiResponse> IssueDailyLogAsync(string projectId, DateOnly day, string idempotencyKey, CancellationToken cancellationToken = default)
    {
        // Built before the try so the catch can read its path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateIssueDailyLog(projectId, idempotencyKey);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                // Same base-path rule as the other calls.
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/daily-log/{day}/issue" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/daily-log/{day}/issue";
                // The project id is escaped as data.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                // The day segment is formatted as yyyy-MM-dd with the invariant culture, as in
                // GetDailyLogAsync, so issue and read calls build the same segment.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bday%7D", Uri.EscapeDataString(day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));

                // This request has no body, so Content is null here and the first branch adds
                // nothing because of the null-conditional access. The key is only sent when the
                // request-header branch runs.
                if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                // RequestUri is read from the builder after both replacements, so it carries the
                // filled path.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is fetched after the idempotency header has been added.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // POST with no body and no content type; the day to issue is taken from the path.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The wrapper exposes Conflict(), which the read wrapper does not.
                    IssueDailyLogApiResponse apiResponseLocalVar = new IssueDailyLogApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/daily-log/{day}/issue", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterIssueDailyLogDefaultImplementation(apiResponseLocalVar, projectId, day, idempotencyKey);

                    _journalApiEvents.ExecuteOnIssueDailyLog(apiResponseLocalVar);

                    // The tokens start their rate limit only on 429.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The idempotency key is passed to the error hook but not logged by the default
            // implementation.
            OnErrorIssueDailyLogDefaultImplementation(e, "/projects/{projectId}/daily-log/{day}/issue", uriBuilderLocalVar.Path, projectId, day, idempotencyKey);
            _journalApiEvents.ExecuteOnErrorIssueDailyLog(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="projectId"></param>
    private void ValidateListJournal(string projectId)
    {
        // Only null is rejected. An empty projectId gives "/projects//journal".
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    /// <param name="archived"></param>
    private void AfterListJournalDefaultImplementation(IListJournalApiResponse apiResponseLocalVar, string projectId, Option<bool> archived)
    {
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    /// <param name="projectId"></param>
    /// <param name="archived"></param>
    private void OnErrorListJournalDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<bool> archived)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /projects/{projectId}/journal
    /// </summary>
    /// <remarks>
    /// Returns the journal entries for a project.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="archived">Include archived rows. Omitted = false. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (ReadOutcomeJournalEntryList)</returns>
    public async Task<IListJournalApiResponse?> ListJournalOrDefaultAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default)
    {
        try
        {
            // Returns null on any exception; an unset archived option is passed through unchanged.
            return await ListJournalAsync(projectId, archived, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /projects/{projectId}/journal
    /// </summary>
    /// <remarks>
    /// Returns the journal entries for a project.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="archived">Include archived rows. Omitted = false. (optional)</param>
    /// <returns>Task of ListJournalApiResponse</returns>
    public async Task<IListJournalApiResponse> ListJournalAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default)
    {
        // Built before the try so the catch can read its path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateListJournal(projectId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                // Same base-path rule; this template is the same one CreateJournalEntryAsync posts
                // to.
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/journal" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/journal";
                // The project id is escaped as data, so reserved characters stay inside one
                // segment.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));


                // An empty NameValueCollection from ParseQueryString has a ToString() that
                // URL-encodes and joins its entries. With nothing added, it yields an empty string
                // and the URL has no query.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                // The query parameter is only sent when archived.IsSet. An unset option leaves the
                // choice to the server, while an explicit false is still sent.
                if (archived.IsSet)
                        parseQueryStringLocalVar["archived"] = ClientUtils.ParameterToString(archived.Value, "o");
                // The query is assigned before RequestUri is read from the builder; assigning it
                // afterwards would not reach the request.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                // RequestUri is taken after the query is set, so the archived flag is included.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                // One token per request, used for the 429 branch below.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // GET; no body and no content type.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The response keeps the template path without the query.
                    ListJournalApiResponse apiResponseLocalVar = new ListJournalApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/journal", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterListJournalDefaultImplementation(apiResponseLocalVar, projectId, archived);

                    _journalApiEvents.ExecuteOnListJournal(apiResponseLocalVar);

                    // Same 429 rule as every call.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The archived option is passed to the error hook as it is, set or not.
            OnErrorListJournalDefaultImplementation(e, "/projects/{projectId}/journal", uriBuilderLocalVar.Path, projectId, archived);
            _journalApiEvents.ExecuteOnErrorListJournal(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="entryId"></param>
    private void ValidateRestoreJournalEntry(string entryId)
    {
        // Only null is rejected. An empty id gives "/journal//restore".
        if (entryId == null)
            throw new ArgumentNullException(nameof(entryId));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="entryId"></param>
    private void AfterRestoreJournalEntryDefaultImplementation(IRestoreJournalEntryApiResponse apiResponseLocalVar, string entryId)
    {
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    /// <param name="entryId"></param>
    private void OnErrorRestoreJournalEntryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string entryId)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /journal/{entryId}/restore
    /// </summary>
    /// <remarks>
    /// Restores the most recently archived journal entry matching (projectId, date, placeId).
    /// </remarks>
    /// <param name="entryId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeJournalEntry)</returns>
    public async Task<IRestoreJournalEntryApiResponse?> RestoreJournalEntryOrDefaultAsync(string entryId, CancellationToken cancellationToken = default)
    {
        try
        {
            // Returns null on any exception.
            return await RestoreJournalEntryAsync(entryId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /journal/{entryId}/restore
    /// </summary>
    /// <remarks>
    /// Restores the most recently archived journal entry matching (projectId, date, placeId).
    /// </remarks>
    /// <param name="entryId"></param>
    /// <returns>Task of RestoreJournalEntryApiResponse</returns>
    public async Task<IRestoreJournalEntryApiResponse> RestoreJournalEntryAsync(string entryId, CancellationToken cancellationToken = default)
    {
        // Built before the try so the catch can read its path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateRestoreJournalEntry(entryId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                // Same base-path rule as archive, with the "/restore" suffix.
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/journal/{entryId}/restore" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/journal/{entryId}/restore";
                // The id is escaped as data and replaces the escaped placeholder.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BentryId%7D", Uri.EscapeDataString(entryId.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                
                // One token per call; no idempotency key is sent for restore.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // POST with no body; the target is taken only from the path.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The response wrapper has no Conflict accessor; a 409 would match none of its
                    // Is checks.
                    RestoreJournalEntryApiResponse apiResponseLocalVar = new RestoreJournalEntryApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/journal/{entryId}/restore", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterRestoreJournalEntryDefaultImplementation(apiResponseLocalVar, entryId);

                    _journalApiEvents.ExecuteOnRestoreJournalEntry(apiResponseLocalVar);

                    // Same 429 rule.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The default hook logs only the exception.
            OnErrorRestoreJournalEntryDefaultImplementation(e, "/journal/{entryId}/restore", uriBuilderLocalVar.Path, entryId);
            _journalApiEvents.ExecuteOnErrorRestoreJournalEntry(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="dailyLogDraft"></param>
    private void ValidateSaveDailyLog(string projectId, string idempotencyKey, DailyLogDraft dailyLogDraft)
    {
        // Only nulls are rejected. Empty strings pass, and the draft is serialized whatever its
        // contents.
        if (projectId == null)
            throw new ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new ArgumentNullException(nameof(idempotencyKey));

        if (dailyLogDraft == null)
            throw new ArgumentNullException(nameof(dailyLogDraft));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="dailyLogDraft"></param>
    private void AfterSaveDailyLogDefaultImplementation(ISaveDailyLogApiResponse apiResponseLocalVar, string projectId, DateOnly day, string idempotencyKey, DailyLogDraft dailyLogDraft)
    {
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="dailyLogDraft"></param>
    private void OnErrorSaveDailyLogDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, DateOnly day, string idempotencyKey, DailyLogDraft dailyLogDraft)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /projects/{projectId}/daily-log/{day}
    /// </summary>
    /// <remarks>
    /// Replaces the draft day note editable payload. Required Idempotency-Key header.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="dailyLogDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeDailyLog)</returns>
    public async Task<ISaveDailyLogApiResponse?> SaveDailyLogOrDefaultAsync(string projectId, DateOnly day, string idempotencyKey, DailyLogDraft dailyLogDraft, CancellationToken cancellationToken = default)
    {
        try
        {
            // Returns null on any exception, including a null draft.
            return await SaveDailyLogAsync(projectId, day, idempotencyKey, dailyLogDraft, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /projects/{projectId}/daily-log/{day}
    /// </summary>
    /// <remarks>
    /// Replaces the draft day note editable payload. Required Idempotency-Key header.
    /// </remarks>
    /// <param name="projectId"></param>
    /// <param name="day"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="dailyLogDraft"></param>
    /// <returns>Task of SaveDailyLogApiResponse</returns>
    public async Task<ISaveDailyLogApiResponse> SaveDailyLogAsync(string projectId, DateOnly day, string idempotencyKey, DailyLogDraft dailyLogDraft, CancellationToken cancellationToken = default)
    {
        // Built before the try so the catch can read its path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateSaveDailyLog(projectId, idempotencyKey, dailyLogDraft);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                // Same template as GetDailyLogAsync; only the method differs (PUT versus GET).
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/daily-log/{day}" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/daily-log/{day}";
                // The project id is replaced first, then the day.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                // Same invariant day formatting as GetDailyLogAsync; save, read and issue for one
                // day hit one URL.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bday%7D", Uri.EscapeDataString(day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));

                // The draft is serialized with the shared options. A FileParameter body is
                // streamed and disposed along with the request.
                httpRequestMessageLocalVar.Content = ((dailyLogDraft as object) is FileParameter fileParameter) ? new StreamContent(fileParameter.Content) : new StringContent(JsonSerializer.Serialize(dailyLogDraft, _jsonSerializerOptions));
                // Content is already set, so either header branch has somewhere to put the key.
                if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is fetched after the body is serialized.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                // The same JSON content-type selection as the other bodied calls.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new [] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // PUT to the same path that GET reads, so the body replaces the stored payload.
                httpRequestMessageLocalVar.Method = HttpMethod.Put;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The wrapper exposes Conflict(), like the issue response.
                    SaveDailyLogApiResponse apiResponseLocalVar = new SaveDailyLogApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/daily-log/{day}", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterSaveDailyLogDefaultImplementation(apiResponseLocalVar, projectId, day, idempotencyKey, dailyLogDraft);

                    _journalApiEvents.ExecuteOnSaveDailyLog(apiResponseLocalVar);

                    // Same 429 rule.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The day and the draft are passed to the error hook; only the exception is logged.
            OnErrorSaveDailyLogDefaultImplementation(e, "/projects/{projectId}/daily-log/{day}", uriBuilderLocalVar.Path, projectId, day, idempotencyKey, dailyLogDraft);
            _journalApiEvents.ExecuteOnErrorSaveDailyLog(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="entryId"></param>
    /// <param name="journalPatch"></param>
    private void ValidateUpdateJournalEntry(string entryId, JournalPatch journalPatch)
    {
        // Only nulls are rejected. An empty id targets "/journal/".
        if (entryId == null)
            throw new ArgumentNullException(nameof(entryId));

        if (journalPatch == null)
            throw new ArgumentNullException(nameof(journalPatch));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="entryId"></param>
    /// <param name="journalPatch"></param>
    private void AfterUpdateJournalEntryDefaultImplementation(IUpdateJournalEntryApiResponse apiResponseLocalVar, string entryId, JournalPatch journalPatch)
    {
        _logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="exceptionLocalVar">The exception thrown during the request.</param>
    /// <param name="pathFormatLocalVar">The path used to make the request.</param>
    /// <param name="pathLocalVar">The path after replacing path parameter substitutions.</param>
    /// <param name="entryId"></param>
    /// <param name="journalPatch"></param>
    private void OnErrorUpdateJournalEntryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string entryId, JournalPatch journalPatch)
    {
        _logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// /journal/{entryId}
    /// </summary>
    /// <remarks>
    /// Patches the editable payload of a journal entry.
    /// </remarks>
    /// <param name="entryId"></param>
    /// <param name="journalPatch"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeJournalEntry)</returns>
    public async Task<IUpdateJournalEntryApiResponse?> UpdateJournalEntryOrDefaultAsync(string entryId, JournalPatch journalPatch, CancellationToken cancellationToken = default)
    {
        try
        {
            // Returns null on any exception.
            return await UpdateJournalEntryAsync(entryId, journalPatch, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// /journal/{entryId}
    /// </summary>
    /// <remarks>
    /// Patches the editable payload of a journal entry.
    /// </remarks>
    /// <param name="entryId"></param>
    /// <param name="journalPatch"></param>
    /// <returns>Task of UpdateJournalEntryApiResponse</returns>
    public async Task<IUpdateJournalEntryApiResponse> UpdateJournalEntryAsync(string entryId, JournalPatch journalPatch, CancellationToken cancellationToken = default)
    {
        // Built before the try so the catch can read its path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateUpdateJournalEntry(entryId, journalPatch);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {

                uriBuilderLocalVar.Host = _httpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = _httpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = _httpClient.BaseAddress.Scheme;
                // Same base-path rule; this is the shortest template, with no action suffix.
                uriBuilderLocalVar.Path = _httpClient.BaseAddress.AbsolutePath == "/" ? "/journal/{entryId}" : _httpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/journal/{entryId}";
                // The id is escaped as data.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BentryId%7D", Uri.EscapeDataString(entryId.ToString()));

                // This PATCH sends no Idempotency-Key header, unlike the create, correct, save and
                // issue calls.
                httpRequestMessageLocalVar.Content = ((journalPatch as object) is FileParameter fileParameter) ? new StreamContent(fileParameter.Content) : new StringContent(JsonSerializer.Serialize(journalPatch, _jsonSerializerOptions));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is fetched after the body is serialized.
                BearerToken token1BearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(token1BearerTokenLocalVar);
                token1BearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                
                // The content type is selected only after the token is applied; the order does not
                // affect the body.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new [] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                
                // PATCH is the only method here that sends a partial payload; the body is the
                // serialized patch object as a whole.
                httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await _httpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The response wrapper has no Conflict accessor.
                    UpdateJournalEntryApiResponse apiResponseLocalVar = new UpdateJournalEntryApiResponse(_logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/journal/{entryId}", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterUpdateJournalEntryDefaultImplementation(apiResponseLocalVar, entryId, journalPatch);

                    _journalApiEvents.ExecuteOnUpdateJournalEntry(apiResponseLocalVar);

                    // Same 429 rule.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The patch body is passed to the error hook but is not logged.
            OnErrorUpdateJournalEntryDefaultImplementation(e, "/journal/{entryId}", uriBuilderLocalVar.Path, entryId, journalPatch);
            _journalApiEvents.ExecuteOnErrorUpdateJournalEntry(e);
            throw;
        }
    }
    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class ArchiveJournalEntryApiResponse : ApiResponse, IArchiveJournalEntryApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// JournalApi uses this string-body constructor with text it has already read. The stream
        /// constructor passes the stream on to the base.
        /// </summary>
        public ArchiveJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public ArchiveJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        /// <summary>
        /// Each Is check compares exactly one status. A 201 or a 204 matches none of them, and
        /// every accessor then returns null.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public WriteOutcomeJournalEntry? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Returns null without reading the body when the status differs. When it matches,
        /// Deserialize throws JsonException on an empty or malformed body and returns null for a
        /// literal JSON null.
        /// </summary>
        private WriteOutcomeJournalEntry? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<WriteOutcomeJournalEntry>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type WriteOutcomeJournalEntry, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out WriteOutcomeJournalEntry? result)
        {
            result = default;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // The code passed is the branch's own status. Deserialization only runs when the
                // status matches, so it equals the actual status.
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result != null;
        }
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns a Problem only for a 401; any other status gives null without touching the body.
        /// </summary>
        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            // A 401 whose body is not JSON, such as an empty body, throws JsonException here; the
            // Try variant turns that into false.
            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns null for any status other than 404.
        /// </summary>
        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Returns null for any status other than 429.
        /// </summary>
        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// The status is logged as the structured property "code", at error level.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class CorrectJournalEntryApiResponse : ApiResponse, ICorrectJournalEntryApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// Wraps the correct response; JournalApi uses the string-body constructor.
        /// </summary>
        public CorrectJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public CorrectJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        /// <summary>
        /// Only 200 counts as OK; any other 2xx matches no accessor.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public WriteOutcomeJournalEntry? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Null for a different status; JsonException for an unreadable body.
        /// </summary>
        private WriteOutcomeJournalEntry? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<WriteOutcomeJournalEntry>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type WriteOutcomeJournalEntry, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out WriteOutcomeJournalEntry? result)
        {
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
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region Conflict
        /// <summary>
        /// Conflict exists on the correct, create, issue and save wrappers only.
        /// </summary>
        public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

        public Problem? Conflict()
        {
            return DefaultConflict();
        }

        /// <summary>
        /// Returns null unless the status is 409; a 409 body must parse as a Problem.
        /// </summary>
        private Problem? DefaultConflict()
        {
            if (!IsConflict)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryConflict([NotNullWhen(true)] out Problem? result)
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
        #endregion Conflict

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// Logs at error level with the code as a structured property.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class CreateJournalEntryApiResponse : ApiResponse, ICreateJournalEntryApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// Wraps the create response; JournalApi uses the string-body constructor.
        /// </summary>
        public CreateJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public CreateJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        /// <summary>
        /// Only 200 counts; a 201 from a create call would match no accessor here.
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public WriteOutcomeJournalEntry? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Null for a different status; JsonException for an empty or malformed body.
        /// </summary>
        private WriteOutcomeJournalEntry? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<WriteOutcomeJournalEntry>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type WriteOutcomeJournalEntry, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out WriteOutcomeJournalEntry? result)
        {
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
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region Conflict
        /// <summary>
        /// A 409 from create is read as a Problem.
        /// </summary>
        public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

        public Problem? Conflict()
        {
            return DefaultConflict();
        }

        private Problem? DefaultConflict()
        {
            if (!IsConflict)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryConflict([NotNullWhen(true)] out Problem? result)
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
        #endregion Conflict

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// Logs at error level with the code as a structured property.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class DailyLogVocabularyApiResponse : ApiResponse, IDailyLogVocabularyApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// Wraps the vocabulary response; JournalApi uses the string-body constructor.
        /// </summary>
        public DailyLogVocabularyApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public DailyLogVocabularyApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public ReadOutcomeDailyLogVocabulary? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Null for a status other than 200; JsonException for an unreadable body.
        /// </summary>
        private ReadOutcomeDailyLogVocabulary? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<ReadOutcomeDailyLogVocabulary>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type ReadOutcomeDailyLogVocabulary, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out ReadOutcomeDailyLogVocabulary? result)
        {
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
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// Logs at error level with the code as a structured property.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class GetDailyLogApiResponse : ApiResponse, IGetDailyLogApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// Wraps the single daily log read; JournalApi uses the string-body constructor.
        /// </summary>
        public GetDailyLogApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public GetDailyLogApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public ReadOutcomeDailyLog? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Null for a status other than 200; JsonException for an unreadable body.
        /// </summary>
        private ReadOutcomeDailyLog? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<ReadOutcomeDailyLog>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type ReadOutcomeDailyLog, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out ReadOutcomeDailyLog? result)
        {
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
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        /// <summary>
        /// A missing log for the day arrives as a 404 and is read here as a Problem.
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// Logs at error level with the code as a structured property.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class IssueDailyLogApiResponse : ApiResponse, IIssueDailyLogApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// Wraps the issue response; JournalApi uses the string-body constructor.
        /// </summary>
        public IssueDailyLogApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public IssueDailyLogApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public WriteOutcomeDailyLog? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Null for a status other than 200; JsonException for an unreadable body.
        /// </summary>
        private WriteOutcomeDailyLog? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<WriteOutcomeDailyLog>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type WriteOutcomeDailyLog, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out WriteOutcomeDailyLog? result)
        {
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
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region Conflict
        public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

        public Problem? Conflict()
        {
            return DefaultConflict();
        }

        /// <summary>
        /// Null unless the status is 409.
        /// </summary>
        private Problem? DefaultConflict()
        {
            if (!IsConflict)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryConflict([NotNullWhen(true)] out Problem? result)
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
        #endregion Conflict

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// Logs at error level with the code as a structured property.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class ListJournalApiResponse : ApiResponse, IListJournalApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// Wraps the list response; JournalApi uses the string-body constructor.
        /// </summary>
        public ListJournalApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public ListJournalApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public ReadOutcomeJournalEntryList? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Null for a status other than 200; JsonException for an unreadable body.
        /// </summary>
        private ReadOutcomeJournalEntryList? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<ReadOutcomeJournalEntryList>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type ReadOutcomeJournalEntryList, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out ReadOutcomeJournalEntryList? result)
        {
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
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// Logs at error level with the code as a structured property.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class RestoreJournalEntryApiResponse : ApiResponse, IRestoreJournalEntryApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// Wraps the restore response; JournalApi uses the string-body constructor.
        /// </summary>
        public RestoreJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public RestoreJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public WriteOutcomeJournalEntry? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Null for a status other than 200; JsonException for an unreadable body.
        /// </summary>
        private WriteOutcomeJournalEntry? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<WriteOutcomeJournalEntry>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type WriteOutcomeJournalEntry, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out WriteOutcomeJournalEntry? result)
        {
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
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// Logs at error level with the code as a structured property.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class SaveDailyLogApiResponse : ApiResponse, ISaveDailyLogApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// Wraps the save response; JournalApi uses the string-body constructor.
        /// </summary>
        public SaveDailyLogApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public SaveDailyLogApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public WriteOutcomeDailyLog? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Null for a status other than 200; JsonException for an unreadable body.
        /// </summary>
        private WriteOutcomeDailyLog? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<WriteOutcomeDailyLog>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type WriteOutcomeDailyLog, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out WriteOutcomeDailyLog? result)
        {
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
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region Conflict
        public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

        public Problem? Conflict()
        {
            return DefaultConflict();
        }

        /// <summary>
        /// Null unless the status is 409.
        /// </summary>
        private Problem? DefaultConflict()
        {
            if (!IsConflict)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryConflict([NotNullWhen(true)] out Problem? result)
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
        #endregion Conflict

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// Logs at error level with the code as a structured property.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// An event triggered upon receiving a response. You may consider using Events from <see cref="JournalApiEvents"/> instead.
    /// </summary>
    public class UpdateJournalEntryApiResponse : ApiResponse, IUpdateJournalEntryApiResponse
    {
        public ILogger<JournalApi> Logger { get; }

        /// <summary>
        /// Wraps the patch response; JournalApi uses the string-body constructor.
        /// </summary>
        public UpdateJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        public UpdateJournalEntryApiResponse(ILogger<JournalApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

        #region Ok
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        public WriteOutcomeJournalEntry? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Null for a status other than 200; JsonException for an unreadable body.
        /// </summary>
        private WriteOutcomeJournalEntry? DefaultOk()
        {
            if (!IsOk)
                return default;

            return JsonSerializer.Deserialize<WriteOutcomeJournalEntry>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type WriteOutcomeJournalEntry, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryOk([NotNullWhen(true)] out WriteOutcomeJournalEntry? result)
        {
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
        #endregion Ok

        #region Unauthorized
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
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
        #endregion Unauthorized

        #region NotFound
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        public Problem? NotFound()
        {
            return DefaultNotFound();
        }

        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryNotFound([NotNullWhen(true)] out Problem? result)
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
        #endregion NotFound

        #region TooManyRequests
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries parsing the response  as type Problem, a default value will be assigned if the expected type does not match
        /// </summary>
        /// <param name="result"></param>
        public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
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
        #endregion TooManyRequests

        /// <summary>
        /// Logs at error level with the code as a structured property.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
}
#nullable restore
