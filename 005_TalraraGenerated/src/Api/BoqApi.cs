#pragma warning disable CS0105
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class BoqApi : IBoqApi, IApi
    {
        /// <summary>
        /// Read once from the provider in the constructor and reused from then on. Every JSON
        /// request body in this class is serialized with it, and the same instance is handed to
        /// each response object, so encoding and decoding share one set of settings.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

        /// <summary>
        /// The HttpClient to use when sending requests
        /// </summary>
        public System.Net.Http.HttpClient HttpClient { get; }

        /// <summary>
        /// The class containing the events
        /// </summary>
        public BoqApiEvents Events { get; }

        /// <summary>
        /// The <see cref="TokenProvider{ApiKeyToken}"/> to use when making requests
        /// </summary>
        public TokenProvider<Talrara.Generated.Client.ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// The <see cref="TokenProvider{BearerToken}"/> to use when making requests
        /// </summary>
        public TokenProvider<Talrara.Generated.Client.BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoqApi"/> class
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        public BoqApi(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, System.Net.Http.HttpClient httpClient, Talrara.Generated.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, BoqApiEvents boqApiEvents, TokenProvider<Talrara.Generated.Client.ApiKeyToken> apiKeyProvider, TokenProvider<Talrara.Generated.Client.BearerToken> bearerTokenProvider)
        {
            // The provider is consulted only here; later requests reuse the options object it
            // returned. The other dependencies are stored as passed and are first dereferenced
            // when a request is built.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            Logger = logger;
            HttpClient = httpClient;
            Events = boqApiEvents;
            ApiKeyProvider = apiKeyProvider;
            // Every request method in this class draws its token from this provider, passing an
            // empty string as the first argument, and records that token for the 429 handling.
            BearerTokenProvider = bearerTokenProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="boqLineDraft"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateAddBoqLine(string projectId, string idempotencyKey, BoqLineDraft boqLineDraft)
        {
            // Only null is rejected; an empty projectId passes and yields a path such as
            // /projects//boq/lines. This runs inside AddBoqLineAsync's try block, so the
            // ArgumentNullException is logged and raised as an error event before it reaches the
            // caller, and AddBoqLineOrDefaultAsync turns it into null.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // A null key stops the call here, before any token is fetched or header built; an
            // empty key is not rejected and is passed on to the header step.
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            // Without this check a null draft would be serialized as the JSON literal null and
            // sent; checking first turns it into an ArgumentNullException that names the
            // parameter.
            if (boqLineDraft == null)
                throw new ArgumentNullException(nameof(boqLineDraft));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="boqLineDraft"></param>
        private void AfterAddBoqLineDefaultImplementation(IAddBoqLineApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, BoqLineDraft boqLineDraft)
        {
            // Runs after the response object is built, for every status, not just 200. The first
            // column is DownloadedAt minus RequestedAt in seconds, padded to nine characters by
            // {0,-9}; for 0.42 s and a 200 the first two columns read "0.42      | OK", since
            // HttpStatusCode prints as its enum name.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="boqLineDraft"></param>
        private void OnErrorAddBoqLineDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, BoqLineDraft boqLineDraft)
        {
            // Called from AddBoqLineAsync's catch block for any exception, including validation
            // failures and cancellation. It writes the exception object under the ApiRequestFailed
            // event id with a fixed message; the caller rethrows afterwards, so logging never
            // swallows the error.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Add one BOQ line <br/>
        /// Append a tracking line to the current revision. Idempotency-Key is required — reuse it for the same mutation and a new key for each new change.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Client-generated unique key for this mutation; reuse it to retry safely without duplicates, or use a new key for each new change.</param>
        /// <param name="boqLineDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{AddBoqLineApiResponse}"/></returns>
        public async Task<IAddBoqLineApiResponse?> AddBoqLineOrDefaultAsync(string projectId, string idempotencyKey, BoqLineDraft boqLineDraft, CancellationToken cancellationToken = default)
        {
            try
            {
                // Delegates all the work to AddBoqLineAsync; ConfigureAwait(false) keeps the
                // continuation off any captured synchronization context, as the inner method does.
                return await AddBoqLineAsync(projectId, idempotencyKey, boqLineDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception ends here as null, including ArgumentNullException,
                // OperationCanceledException and network errors; AddBoqLineAsync has already
                // logged it and fired the error event. A non-null result does not mean success:
                // 401, 404, 409 and 429 replies still come back as response objects, so callers
                // should check IsOk or TryOk.
                return null;
            }
        }

        /// <summary>
        /// Add one BOQ line <br/>
        /// Append a tracking line to the current revision. Idempotency-Key is required — reuse it for the same mutation and a new key for each new change.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Client-generated unique key for this mutation; reuse it to retry safely without duplicates, or use a new key for each new change.</param>
        /// <param name="boqLineDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<IAddBoqLineApiResponse> AddBoqLineAsync(string projectId, string idempotencyKey, BoqLineDraft boqLineDraft, CancellationToken cancellationToken = default)
        {
            // Created outside the try block so the catch can pass its Path to the error hook. If
            // the failure comes before the path is assigned, for example a null argument or a null
            // BaseAddress, Path still holds the builder's default "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation comes first, so a null argument causes no request allocation, no
                // token fetch and no network traffic.
                ValidateAddBoqLine(projectId, idempotencyKey, boqLineDraft);
                // Disposing the request also disposes its Content once the response has been read.
                // The returned response object therefore must not rely on the request body after
                // this block.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Scheme, host and port are copied from HttpClient.BaseAddress, so the client
                    // needs an absolute base address. A null BaseAddress throws here and is
                    // handled by the catch block like any other failure.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base path of exactly "/" is replaced by the route. Any other base path has
                    // its trailing slash trimmed before the route is appended: a base path of
                    // "/v1/" gives "/v1/projects/{projectId}/boq/lines", never
                    // "/v1//projects/...".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/lines" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/lines";
                    // Setting UriBuilder.Path percent-escapes the braces, which is why the
                    // placeholder is searched for as %7BprojectId%7D. Uri.EscapeDataString encodes
                    // characters such as '/', '?' and spaces, so an id like "A/B" stays inside one
                    // segment instead of adding another.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // A draft that is itself a FileParameter is streamed as-is; any other value is
                    // serialized to JSON with the shared options. StringContent starts out as
                    // text/plain with UTF-8, and the Content-Type step below replaces that.
                    httpRequestMessageLocalVar.Content = ((object)boqLineDraft) is Talrara.Generated.Client.FileParameter fileParameterContent
                        ? new StreamContent(fileParameterContent.Content)
                        : new StringContent(JsonSerializer.Serialize(boqLineDraft, _jsonSerializerOptions));
                    // This comes after Content is assigned, so when IsContentHeader classes
                    // Idempotency-Key as a content header there is a content object to carry it;
                    // otherwise the key goes on the request headers. ParameterToString formats the
                    // value in both branches.
                    if (Talrara.Generated.Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey));

                    // Collects the tokens applied to this request so a 429 reply can put each one
                    // into its rate-limit state; in this method it only ever holds the bearer
                    // token.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Assigned only after every placeholder has been replaced; reading Uri
                    // composes the absolute address from scheme, host, port and the finished path.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The provider may await, which is why it receives the cancellation token. A
                    // cancelled or failed fetch lands in the catch block before anything is sent.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // The token is recorded before it is applied, so the 429 branch reaches the
                    // same instance that authorised this call.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Writes the token onto this request's headers; it has to happen before
                    // SendAsync, since headers cannot be added once the message is sent.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // SelectHeaderContentType chooses from the single declared type. When it
                    // returns a value and a body exists, the explicit media type replaces
                    // StringContent's text/plain default; if it returned null, the body would keep
                    // that default.
                    string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // Both application/json and application/problem+json are advertised, so error
                    // replies can carry the Problem document that the response class decodes for
                    // 401, 404, 409 and 429.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // HttpRequestMessage defaults to GET; without this assignment the draft would
                    // be sent with a GET.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Taken in UTC just before sending, so the logged duration starts after token
                    // fetch and serialization and measures only the exchange with the server.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // SendAsync without a completion option returns once the whole response body
                    // is buffered. The using disposes the response after the body has been read
                    // and the result object built.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is copied into a string while the response is still alive. That
                        // string is what the response object deserializes later, so decoding keeps
                        // working after the using blocks dispose the HTTP messages.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The route template, not the resolved path, is passed as the path
                        // argument, so the response is tagged with
                        // "/projects/{projectId}/boq/lines" rather than a concrete project id.
                        BoqApi.AddBoqLineApiResponse apiResponseLocalVar = new BoqApi.AddBoqLineApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/lines", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logging comes before the event, so the completion entry is written even
                        // if an event subscriber throws.
                        AfterAddBoqLineDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, boqLineDraft);

                        // Subscribers see every reply, including 4xx and 429. An exception from a
                        // subscriber is caught below, logged as a request failure, raised as an
                        // error event and rethrown, and the rate-limit step that follows is then
                        // skipped.
                        Events.ExecuteOnAddBoqLine(apiResponseLocalVar);

                        // 429 is the only status acted on inside this method. The response is
                        // still returned normally after each recorded token has been told to begin
                        // its rate-limit period.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Returned from inside both using blocks, so the request and response
                        // messages it references are disposed as the method exits; the string body
                        // is the part of the object that stays reliable for decoding.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // Receives the route template and whatever path the builder held at the moment of
                // failure: the filled-in path if the error came after the path was built, or "/"
                // if validation or BaseAddress failed first.
                OnErrorAddBoqLineDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/lines", uriBuilderLocalVar.Path, projectId, idempotencyKey, boqLineDraft);
                // The error event fires after logging and before the rethrow, so subscribers are
                // notified even though the caller will also see the exception.
                Events.ExecuteOnErrorAddBoqLine(exceptionLocalVar);
                // A bare throw keeps the original stack trace, so callers see where the failure
                // actually came from rather than this catch block.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateArchiveBoqLine(string projectId, string itemCode)
        {
            // Both ids are required because each fills its own path segment; a null for either is
            // rejected before any URL is built, and, as in every method here, the exception passes
            // through the error hook and event first.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (itemCode == null)
                throw new ArgumentNullException(nameof(itemCode));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        private void AfterArchiveBoqLineDefaultImplementation(IArchiveBoqLineApiResponse apiResponseLocalVar, string projectId, string itemCode)
        {
            // Writes the same three-column completion entry as the other calls: elapsed seconds,
            // status name and the path value, for every status code the archive call receives.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        private void OnErrorArchiveBoqLineDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode)
        {
            // Logs the failure once under ApiRequestFailed; ArchiveBoqLineAsync rethrows right
            // after this and after raising its error event.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Archive a BOQ line <br/>
        /// Soft delete — writes an archived event against the caller&#39;s current draft revision.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{ArchiveBoqLineApiResponse}"/></returns>
        public async Task<IArchiveBoqLineApiResponse?> ArchiveBoqLineOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards the arguments unchanged; any exception from the inner call is caught
                // below.
                return await ArchiveBoqLineAsync(projectId, itemCode, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception from ArchiveBoqLineAsync becomes null here. A 404 for an unknown
                // itemCode or a 429 still arrives as a response object, not as null, so the two
                // outcomes can be told apart.
                return null;
            }
        }

        /// <summary>
        /// Archive a BOQ line <br/>
        /// Soft delete — writes an archived event against the caller&#39;s current draft revision.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<IArchiveBoqLineApiResponse> ArchiveBoqLineAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            // Declared before the try so the error hook can report the path reached so far, or the
            // default "/" when validation fails.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Null checks run before anything is allocated; failures still flow through the
                // catch block and its logging.
                ValidateArchiveBoqLine(projectId, itemCode);
                // The request has no content for this call, so disposing it releases only the
                // message and its headers.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // The destination comes entirely from HttpClient.BaseAddress plus the route; a
                    // null BaseAddress throws here and is reported as a failed request.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same joining rule as the other routes: with a base path of "/v1/" the
                    // template becomes "/v1/projects/{projectId}/boq/lines/{itemCode}/archive".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/lines/{itemCode}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/lines/{itemCode}/archive";
                    // The project id replaces its escaped placeholder first; EscapeDataString
                    // keeps characters such as '/' from splitting the segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // The item code is substituted separately with its own escaping, so an
                    // itemCode such as "3.2/A" stays one segment instead of adding another level.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));

                    // This call attaches no body and no Idempotency-Key; the token list exists
                    // only to serve the 429 branch.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is fixed here, after both placeholders have been filled.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Fetched on every call, with the caller's cancellation token, so a cancelled
                    // fetch aborts before the archive request leaves.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // Recorded so a 429 can put this exact token into its rate-limit state.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Applied to the request headers before sending, since headers cannot change
                    // once the message is sent.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // JSON and problem+json are both accepted, matching the WriteOutcomeBoqLine
                    // success body and the Problem error bodies decoded by
                    // ArchiveBoqLineApiResponse.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // A POST with no Content: no Content-Type step is needed, and nothing is
                    // serialized.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Timestamp for the duration column of the completion log, taken in UTC just
                    // before sending.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // Buffers the full response before returning; the using releases it once the
                    // response object has been built.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body text is kept as a string so the typed accessors can parse it
                        // after the response message is disposed.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The archive route template is stored as the path instead of the resolved
                        // URL with its ids.
                        BoqApi.ArchiveBoqLineApiResponse apiResponseLocalVar = new BoqApi.ArchiveBoqLineApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/lines/{itemCode}/archive", requestedAtLocalVar, _jsonSerializerOptions);
                        // Completion logging runs for every status before the event and before the
                        // 429 check.
                        AfterArchiveBoqLineDefaultImplementation(apiResponseLocalVar, projectId, itemCode);

                        // A subscriber exception here sends control to the catch block, which
                        // logs, raises the error event and rethrows.
                        Events.ExecuteOnArchiveBoqLine(apiResponseLocalVar);

                        // A 429 reply starts the rate-limit period on the recorded token but is
                        // still returned to the caller as a normal response.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // The returned object holds disposed request and response messages; only
                        // its string body should be used for decoding.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The template and the path reached so far are passed along with both ids for this
                // failure.
                OnErrorArchiveBoqLineDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/lines/{itemCode}/archive", uriBuilderLocalVar.Path, projectId, itemCode);
                // Fired after logging so subscribers learn of the failure before the caller's
                // catch sees it.
                Events.ExecuteOnErrorArchiveBoqLine(exceptionLocalVar);
                // Rethrows the same exception object, stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateArchiveInstanceOverride(string projectId, string itemCode, string floorId, string idempotencyKey)
        {
            // All four arguments are required strings; each of projectId, itemCode and floorId
            // fills a path segment, and the idempotency key becomes a header.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // A null itemCode would leave the {itemCode} segment unfilled, so it is refused here.
            if (itemCode == null)
                throw new ArgumentNullException(nameof(itemCode));

            // floorId picks which per-floor override is archived; null is rejected, although an
            // empty string passes and yields an empty segment.
            if (floorId == null)
                throw new ArgumentNullException(nameof(floorId));

            // The key is checked last; a null key stops the call before any header is built.
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey"></param>
        private void AfterArchiveInstanceOverrideDefaultImplementation(IArchiveInstanceOverrideApiResponse apiResponseLocalVar, string projectId, string itemCode, string floorId, string idempotencyKey)
        {
            // Completion entry for the override archive call, written for any status, showing
            // elapsed seconds, status name and the path value.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey"></param>
        private void OnErrorArchiveInstanceOverrideDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode, string floorId, string idempotencyKey)
        {
            // Logged once here; ArchiveInstanceOverrideAsync then raises the error event and
            // rethrows.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Archive an instance override <br/>
        /// Remove the override. Idempotency-Key is required.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey">Client-generated unique key for this mutation; reuse it to retry safely without duplicates, or use a new key for each new change.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{ArchiveInstanceOverrideApiResponse}"/></returns>
        public async Task<IArchiveInstanceOverrideApiResponse?> ArchiveInstanceOverrideOrDefaultAsync(string projectId, string itemCode, string floorId, string idempotencyKey, CancellationToken cancellationToken = default)
        {
            try
            {
                // Same arguments, same order; only the error handling differs from calling the
                // Async method directly.
                return await ArchiveInstanceOverrideAsync(projectId, itemCode, floorId, idempotencyKey, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure, including a null argument or a cancelled token, becomes null; the
                // inner call has already logged it. A 409 or 404 reply is still a response object,
                // not null.
                return null;
            }
        }

        /// <summary>
        /// Archive an instance override <br/>
        /// Remove the override. Idempotency-Key is required.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey">Client-generated unique key for this mutation; reuse it to retry safely without duplicates, or use a new key for each new change.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<IArchiveInstanceOverrideApiResponse> ArchiveInstanceOverrideAsync(string projectId, string itemCode, string floorId, string idempotencyKey, CancellationToken cancellationToken = default)
        {
            // Held outside the try so a failure before or after the path is built can still be
            // reported with that path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs before any allocation, so a null id never produces a request.
                ValidateArchiveInstanceOverride(projectId, itemCode, floorId, idempotencyKey);
                // The request is disposed when the method leaves this block, together with the
                // response that references it.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Scheme, host and port are taken from HttpClient.BaseAddress on each call, so
                    // changing the client's base address affects later calls.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template has three placeholders; with a base path of "/" the result is
                    // "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}/archive"
                    // before substitution.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}/archive";
                    // Replacements look for the brace-escaped form because the Path setter has
                    // already percent-escaped the braces.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // itemCode is escaped on its own, so a '/' inside it cannot create a new
                    // segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));
                    // floorId is filled last, completing the override address.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BfloorId%7D", Uri.EscapeDataString(floorId.ToString()));

                    // IsContentHeader decides, per header name, whether the key belongs on the
                    // content or on the request; this call sets no content, so the key's placement
                    // depends entirely on that decision. ParameterToString formats the value.
                    if (Talrara.Generated.Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey));

                    // Holds the bearer token for the 429 branch.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is assigned only after all three placeholders have been replaced.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token fetch honours the cancellation token and, if it fails, goes
                    // through the catch block.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Writes the authorization header for this single request.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Both JSON media types are accepted so Problem bodies can be read for the
                    // error statuses.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST with no body; nothing is serialized and no Content-Type is chosen.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // UTC start time for the duration shown in the completion log.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The response is buffered in full; the using disposes it after the result
                    // object has been built.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The string copy is what the response object decodes later.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Tagged with the override-archive route template, not the resolved path.
                        BoqApi.ArchiveInstanceOverrideApiResponse apiResponseLocalVar = new BoqApi.ArchiveInstanceOverrideApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}/archive", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logs completion for every status before the event fires.
                        AfterArchiveInstanceOverrideDefaultImplementation(apiResponseLocalVar, projectId, itemCode, floorId, idempotencyKey);

                        // If a subscriber throws, control moves to the catch block and the 429
                        // step is skipped.
                        Events.ExecuteOnArchiveInstanceOverride(apiResponseLocalVar);

                        // On 429, the recorded token begins its rate-limit period and the reply is
                        // still returned.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // The caller receives the reply whatever its status; use IsOk or the Try
                        // accessors to interpret it.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // All four arguments are forwarded with the template and the path built so far.
                OnErrorArchiveInstanceOverrideDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}/archive", uriBuilderLocalVar.Path, projectId, itemCode, floorId, idempotencyKey);
                // Error subscribers are notified after the log entry is written.
                Events.ExecuteOnErrorArchiveInstanceOverride(exceptionLocalVar);
                // The original exception reaches the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="boqAssignRequest"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateAssignBoqLines(string projectId, string idempotencyKey, BoqAssignRequest boqAssignRequest)
        {
            // The three values are required; the request body object must be present because it is
            // serialized as the whole JSON payload.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // The key is mandatory for assignment; a null is refused before any header is built.
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            // A null request object would otherwise be serialized as the JSON literal null and
            // sent.
            if (boqAssignRequest == null)
                throw new ArgumentNullException(nameof(boqAssignRequest));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="boqAssignRequest"></param>
        private void AfterAssignBoqLinesDefaultImplementation(IAssignBoqLinesApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, BoqAssignRequest boqAssignRequest)
        {
            // Writes the same completion entry for the assignment call, whatever status came back.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="boqAssignRequest"></param>
        private void OnErrorAssignBoqLinesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, BoqAssignRequest boqAssignRequest)
        {
            // Exception logged under ApiRequestFailed; AssignBoqLinesAsync rethrows afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Assign BOQ lines or sections to floors <br/>
        /// Assign each BOQ line or section to the floors it applies to (multiselect). Re-sending the same body is idempotent. A section-level assignment replaces any deeper assignments under its subtree — the response lists them in evacuatedLines.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Client-generated unique key for this mutation; reuse it to retry safely without duplicates, or use a new key for each new change.</param>
        /// <param name="boqAssignRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{AssignBoqLinesApiResponse}"/></returns>
        public async Task<IAssignBoqLinesApiResponse?> AssignBoqLinesOrDefaultAsync(string projectId, string idempotencyKey, BoqAssignRequest boqAssignRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards to AssignBoqLinesAsync; the catch below absorbs every failure.
                return await AssignBoqLinesAsync(projectId, idempotencyKey, boqAssignRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Null covers validation errors, cancellation and transport errors alike; a 409 or
                // 429 reply still arrives as a response object.
                return null;
            }
        }

        /// <summary>
        /// Assign BOQ lines or sections to floors <br/>
        /// Assign each BOQ line or section to the floors it applies to (multiselect). Re-sending the same body is idempotent. A section-level assignment replaces any deeper assignments under its subtree — the response lists them in evacuatedLines.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Client-generated unique key for this mutation; reuse it to retry safely without duplicates, or use a new key for each new change.</param>
        /// <param name="boqAssignRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<IAssignBoqLinesApiResponse> AssignBoqLinesAsync(string projectId, string idempotencyKey, BoqAssignRequest boqAssignRequest, CancellationToken cancellationToken = default)
        {
            // Outside the try so the catch can report the path even when validation fails first,
            // in which case it is "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Checked before the request is created so a null argument never produces network
                // traffic.
                ValidateAssignBoqLines(projectId, idempotencyKey, boqAssignRequest);
                // Disposing the request also disposes the serialized body once the reply has been
                // read.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // The target comes from HttpClient.BaseAddress; a client without one fails
                    // here and the failure is reported like any other.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of "/api/" the result is
                    // "/api/projects/{projectId}/boq/assign"; the trailing slash is trimmed first
                    // so the segments join cleanly.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/assign" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/assign";
                    // Only one placeholder in this route; the escaped project id replaces its
                    // percent-escaped braces.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The assignment request is streamed raw only if it is a FileParameter;
                    // otherwise it is serialized to JSON with the shared options, starting as
                    // text/plain until the Content-Type step below.
                    httpRequestMessageLocalVar.Content = ((object)boqAssignRequest) is Talrara.Generated.Client.FileParameter fileParameterContent
                        ? new StreamContent(fileParameterContent.Content)
                        : new StringContent(JsonSerializer.Serialize(boqAssignRequest, _jsonSerializerOptions));
                    // Runs after Content exists, so either branch has somewhere to put the key;
                    // IsContentHeader decides which.
                    if (Talrara.Generated.Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey));

                    // Only the bearer token is added, for the 429 handling below.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is final once the project id has been substituted.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token fetch observes cancellation, so a cancelled call stops before
                    // sending.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // Recorded so a 429 reaches the same token instance.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Applies the authorization to this request's headers.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Picks application/json from the single declared type.
                    string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    // Both conditions must hold: a selected type and an existing body; then the
                    // media type replaces StringContent's text/plain default.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // Accepts JSON and problem+json so both the outcome list and Problem bodies
                    // can be read.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // Without this the request would default to GET.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // UTC start time for the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // Waits for the full response body before continuing.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body string is kept for later decoding after disposal.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response is tagged with the assign route template.
                        BoqApi.AssignBoqLinesApiResponse apiResponseLocalVar = new BoqApi.AssignBoqLinesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/assign", requestedAtLocalVar, _jsonSerializerOptions);
                        // Completion is logged for every status before subscribers run.
                        AfterAssignBoqLinesDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, boqAssignRequest);

                        // A throwing subscriber sends control to the catch block, which logs,
                        // notifies and rethrows.
                        Events.ExecuteOnAssignBoqLines(apiResponseLocalVar);

                        // On 429 the token starts its rate-limit period; the reply is still
                        // returned.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            // Each recorded token is told to begin its rate-limit period; here
                            // that is only the bearer token.
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Returned for any HTTP status; the typed accessors tell the caller what
                        // it contains.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The assign template and path are passed with the arguments so the error hook has
                // the full call context.
                OnErrorAssignBoqLinesDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/assign", uriBuilderLocalVar.Path, projectId, idempotencyKey, boqAssignRequest);
                // The error event fires after the log entry and before the rethrow.
                Events.ExecuteOnErrorAssignBoqLines(exceptionLocalVar);
                // Rethrows with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="importPreview"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateCommitImport(string projectId, ImportPreview importPreview)
        {
            // Both values are required; the preview object is the entire request body.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // A null preview would otherwise be serialized as the JSON literal null and posted.
            if (importPreview == null)
                throw new ArgumentNullException(nameof(importPreview));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="importPreview"></param>
        private void AfterCommitImportDefaultImplementation(ICommitImportApiResponse apiResponseLocalVar, string projectId, ImportPreview importPreview)
        {
            // Completion entry for the commit call, for any status.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="importPreview"></param>
        private void OnErrorCommitImportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, ImportPreview importPreview)
        {
            // Logs the commit failure; CommitImportAsync rethrows afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Commit an import preview <br/>
        /// Write the cleaned rows as one atomic snapshot. Stale previews are rejected.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="importPreview"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{CommitImportApiResponse}"/></returns>
        public async Task<ICommitImportApiResponse?> CommitImportOrDefaultAsync(string projectId, ImportPreview importPreview, CancellationToken cancellationToken = default)
        {
            try
            {
                // Passes the preview object through unchanged.
                return await CommitImportAsync(projectId, importPreview, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception becomes null here; a 404 or 429 reply is still a response object.
                return null;
            }
        }

        /// <summary>
        /// Commit an import preview <br/>
        /// Write the cleaned rows as one atomic snapshot. Stale previews are rejected.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="importPreview"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<ICommitImportApiResponse> CommitImportAsync(string projectId, ImportPreview importPreview, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the path is available to the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Null checks happen before any allocation.
                ValidateCommitImport(projectId, importPreview);
                // Disposal of the request also releases the serialized preview body.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // The destination is taken from HttpClient.BaseAddress, as for the other
                    // calls.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of "/" the route is
                    // "/projects/{projectId}/boq/import/commit"; otherwise the trimmed base path
                    // is prefixed.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/import/commit" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/import/commit";
                    // The escaped project id is the only substitution for this route.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The preview is normally serialized to JSON with the shared options; only a
                    // FileParameter value would be streamed raw.
                    httpRequestMessageLocalVar.Content = ((object)importPreview) is Talrara.Generated.Client.FileParameter fileParameterContent
                        ? new StreamContent(fileParameterContent.Content)
                        : new StringContent(JsonSerializer.Serialize(importPreview, _jsonSerializerOptions));
                    // No Idempotency-Key header is added for the commit call; the token list
                    // serves the 429 branch only.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is set once the path is complete.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched per call and honours cancellation.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // Kept so a 429 can start the rate limit on this token.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Authorization goes onto the request headers before sending.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // The one declared body type, application/json, is selected here.
                    string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    // Applied only if a type was chosen and a body exists; it replaces the
                    // text/plain default.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // JSON and problem+json are both accepted.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST is set explicitly since the message defaults to GET.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // UTC timestamp for the duration column.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The response is buffered completely before this block runs.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body string is the input for the typed accessors.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Tagged with the commit route template.
                        BoqApi.CommitImportApiResponse apiResponseLocalVar = new BoqApi.CommitImportApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/import/commit", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logs completion for any status.
                        AfterCommitImportDefaultImplementation(apiResponseLocalVar, projectId, importPreview);

                        // Events run after logging; a subscriber exception leads to the catch
                        // block.
                        Events.ExecuteOnCommitImport(apiResponseLocalVar);

                        // A 429 starts the rate-limit period before the reply is returned.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // The response is returned for any HTTP status; interpretation is left to
                        // the caller.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // Reports the failure with the commit template and the path built so far.
                OnErrorCommitImportDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/import/commit", uriBuilderLocalVar.Path, projectId, importPreview);
                // Error subscribers are notified before the rethrow.
                Events.ExecuteOnErrorCommitImport(exceptionLocalVar);
                // Rethrows the exception as caught.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="q"></param>
        /// <param name="filter"></param>
        /// <param name="node"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateGetBoqTotals(string projectId, Option<string?> q, Option<List<BoqFilter>?> filter, Option<string?> node)
        {
            // Only projectId is a plain required string; the other three are Option wrappers
            // checked below.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // Option separates "not given" from "given as null": an unset q is left out of the
            // query, while a q explicitly set to null is rejected here.
            if (q.IsSet && q.Value == null)
                throw new ArgumentNullException(nameof(q));

            // A filter explicitly set to null is refused; an unset filter simply adds no filter
            // parameter.
            if (filter.IsSet && filter.Value == null)
                throw new ArgumentNullException(nameof(filter));

            // node follows the same rule: set means it must hold a value, unset means the key is
            // omitted.
            if (node.IsSet && node.Value == null)
                throw new ArgumentNullException(nameof(node));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="q"></param>
        /// <param name="filter"></param>
        /// <param name="node"></param>
        private void AfterGetBoqTotalsDefaultImplementation(IGetBoqTotalsApiResponse apiResponseLocalVar, string projectId, Option<string?> q, Option<List<BoqFilter>?> filter, Option<string?> node)
        {
            // Completion entry for the totals read, written for any status.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="q"></param>
        /// <param name="filter"></param>
        /// <param name="node"></param>
        private void OnErrorGetBoqTotalsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<string?> q, Option<List<BoqFilter>?> filter, Option<string?> node)
        {
            // Logs the failure; GetBoqTotalsAsync rethrows afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get BOQ totals <br/>
        /// BOQ totals for the caller’s current draft revision, filtered and aggregated using the same query surface as GET /projects/{projectId}/boq.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="q">1–200 character search, matched case- and accent-insensitively against trade, package (vendor category), itemCode, type, unit, and description on the current item. Text fields match on a whole-word prefix, so a thought-through query returns exactly the rows it matches. Cannot be combined with a text conditions[] row.</param>
        /// <param name="filter">BOQ filter v2 JSON. Protected filters such as floorId, trade, and vendorCategory are stamped onto every condition and leaf node by the server. Client-supplied values must match the stamped condition.</param>
        /// <param name="node">Section itemCode to aggregate. Omit for grand totals.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{GetBoqTotalsApiResponse}"/></returns>
        public async Task<IGetBoqTotalsApiResponse?> GetBoqTotalsOrDefaultAsync(string projectId, Option<string?> q = default, Option<List<BoqFilter>?> filter = default, Option<string?> node = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // The Option arguments are forwarded as they are, so "unset" survives the wrapper.
                return await GetBoqTotalsAsync(projectId, q, filter, node, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure returns null; a 404 or 429 still comes back as a response object.
                return null;
            }
        }

        /// <summary>
        /// Get BOQ totals <br/>
        /// BOQ totals for the caller’s current draft revision, filtered and aggregated using the same query surface as GET /projects/{projectId}/boq.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="q">1–200 character search, matched case- and accent-insensitively against trade, package (vendor category), itemCode, type, unit, and description on the current item. Text fields match on a whole-word prefix, so a thought-through query returns exactly the rows it matches. Cannot be combined with a text conditions[] row.</param>
        /// <param name="filter">BOQ filter v2 JSON. Protected filters such as floorId, trade, and vendorCategory are stamped onto every condition and leaf node by the server. Client-supplied values must match the stamped condition.</param>
        /// <param name="node">Section itemCode to aggregate. Omit for grand totals.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<IGetBoqTotalsApiResponse> GetBoqTotalsAsync(string projectId, Option<string?> q = default, Option<List<BoqFilter>?> filter = default, Option<string?> node = default, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so a failure during query building can still be reported with
            // the path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Options set to null fail here, before any allocation.
                ValidateGetBoqTotals(projectId, q, filter, node);
                // A GET with no content, so disposal releases only the message.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Base scheme, host and port come from HttpClient.BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of "/" the route is "/projects/{projectId}/boq/totals";
                    // other base paths are trimmed and prefixed.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/totals" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/totals";
                    // The project id is escaped and substituted before the query is attached.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // ParseQueryString on an empty string yields an empty collection whose
                    // ToString URL-encodes its keys and values; it is used here only as a query
                    // builder.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                    // q is added only when set. For q = "floor tile" the query gets q=floor+tile,
                    // since this collection encodes spaces as '+'.
                    if (q.IsSet)
                        parseQueryStringLocalVar["q"] = Talrara.Generated.Client.ClientUtils.ParameterToString(q.Value);
                    // The filter list is turned into a single value by ParameterToString and
                    // stored under one key.
                    if (filter.IsSet)
                        parseQueryStringLocalVar["filter"] = Talrara.Generated.Client.ClientUtils.ParameterToString(filter.Value);
                    // node is included only when set; leaving it unset asks for the grand totals.
                    if (node.IsSet)
                        parseQueryStringLocalVar["node"] = Talrara.Generated.Client.ClientUtils.ParameterToString(node.Value);

                    // Keys appear in insertion order, so q="tile" and node="S1" give
                    // "q=tile&node=S1"; with nothing set the query is empty and no '?' part is
                    // produced.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // Holds the bearer token for the 429 branch.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI now includes both path and query.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token fetch honours cancellation.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // Recorded for the rate-limit step.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Authorization header for this read.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // JSON and problem+json accepted for totals and error bodies.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // GET: no body, no Content-Type and no Idempotency-Key.
                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // UTC start for the duration column.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The response is buffered before this block runs.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body string feeds ReadOutcomeBoqTotals decoding later.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Tagged with the totals route template, without the query.
                        BoqApi.GetBoqTotalsApiResponse apiResponseLocalVar = new BoqApi.GetBoqTotalsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/totals", requestedAtLocalVar, _jsonSerializerOptions);
                        // Completion logged for any status, before events fire.
                        AfterGetBoqTotalsDefaultImplementation(apiResponseLocalVar, projectId, q, filter, node);

                        // A subscriber exception moves control to the catch block.
                        Events.ExecuteOnGetBoqTotals(apiResponseLocalVar);

                        // On 429 the token enters its rate-limit state.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Any status is returned to the caller.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The Option arguments are passed to the error hook as received.
                OnErrorGetBoqTotalsDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/totals", uriBuilderLocalVar.Path, projectId, q, filter, node);
                // Error subscribers are notified before the rethrow.
                Events.ExecuteOnErrorGetBoqTotals(exceptionLocalVar);
                // Rethrows the original exception.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="q"></param>
        /// <param name="filter"></param>
        /// <param name="node"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateListBoq(string projectId, Option<string?> q, Option<List<BoqFilter>?> filter, Option<string?> node)
        {
            // projectId is required; archived is not checked here because an Option of bool can
            // never hold null.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // q explicitly set to null is refused; unset is allowed and simply omitted.
            if (q.IsSet && q.Value == null)
                throw new ArgumentNullException(nameof(q));

            // Same rule for filter: set must carry a list, unset adds nothing.
            if (filter.IsSet && filter.Value == null)
                throw new ArgumentNullException(nameof(filter));

            // node set to null is rejected; unset lists from the top level.
            if (node.IsSet && node.Value == null)
                throw new ArgumentNullException(nameof(node));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="archived"></param>
        /// <param name="q"></param>
        /// <param name="filter"></param>
        /// <param name="node"></param>
        private void AfterListBoqDefaultImplementation(IListBoqApiResponse apiResponseLocalVar, string projectId, Option<bool> archived, Option<string?> q, Option<List<BoqFilter>?> filter, Option<string?> node)
        {
            // Completion entry for the list read; archived is received here alongside the query
            // options.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="archived"></param>
        /// <param name="q"></param>
        /// <param name="filter"></param>
        /// <param name="node"></param>
        private void OnErrorListBoqDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<bool> archived, Option<string?> q, Option<List<BoqFilter>?> filter, Option<string?> node)
        {
            // Logs the list failure; ListBoqAsync rethrows afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List all BOQ items <br/>
        /// List the full BOQ for the caller’s org and project, including items from the active snapshot and any item where and: [] is true, even if no snapshots exist.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="archived"></param>
        /// <param name="q">1–200 character search, matched case- and accent-insensitively against trade, package (vendor category), itemCode, type, unit, and description on the current item. Text fields match on a whole-word prefix, so a thought-through query returns exactly the rows it matches. Cannot be combined with a text conditions[] row.</param>
        /// <param name="filter">BOQ filter v2 JSON. Protected filters such as floorId, trade, and vendorCategory are stamped onto every condition and leaf node by the server. Client-supplied values must match the stamped condition.</param>
        /// <param name="node">Section itemCode whose descendant subtree to page. Omit for top-level sections.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{ListBoqApiResponse}"/></returns>
        public async Task<IListBoqApiResponse?> ListBoqOrDefaultAsync(string projectId, Option<bool> archived = default, Option<string?> q = default, Option<List<BoqFilter>?> filter = default, Option<string?> node = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // All five query options are forwarded unchanged.
                return await ListBoqAsync(projectId, archived, q, filter, node, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure becomes null; 401, 404 and 429 replies are still response objects.
                return null;
            }
        }

        /// <summary>
        /// List all BOQ items <br/>
        /// List the full BOQ for the caller’s org and project, including items from the active snapshot and any item where and: [] is true, even if no snapshots exist.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="archived"></param>
        /// <param name="q">1–200 character search, matched case- and accent-insensitively against trade, package (vendor category), itemCode, type, unit, and description on the current item. Text fields match on a whole-word prefix, so a thought-through query returns exactly the rows it matches. Cannot be combined with a text conditions[] row.</param>
        /// <param name="filter">BOQ filter v2 JSON. Protected filters such as floorId, trade, and vendorCategory are stamped onto every condition and leaf node by the server. Client-supplied values must match the stamped condition.</param>
        /// <param name="node">Section itemCode whose descendant subtree to page. Omit for top-level sections.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<IListBoqApiResponse> ListBoqAsync(string projectId, Option<bool> archived = default, Option<string?> q = default, Option<List<BoqFilter>?> filter = default, Option<string?> node = default, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation first; archived needs no check.
                ValidateListBoq(projectId, q, filter, node);
                // A GET message with no content.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Destination taken from HttpClient.BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of "/" the route is "/projects/{projectId}/boq".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq";
                    // The escaped project id fills its placeholder.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // An empty collection used to build the query string.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                    // archived is included whenever it is set, so an explicit false is still sent
                    // as a parameter, which differs from leaving it unset.
                    if (archived.IsSet)
                        parseQueryStringLocalVar["archived"] = Talrara.Generated.Client.ClientUtils.ParameterToString(archived.Value);
                    // q is added only when set, URL-encoded by the collection.
                    if (q.IsSet)
                        parseQueryStringLocalVar["q"] = Talrara.Generated.Client.ClientUtils.ParameterToString(q.Value);
                    // The filter list is formatted by ParameterToString into one value.
                    if (filter.IsSet)
                        parseQueryStringLocalVar["filter"] = Talrara.Generated.Client.ClientUtils.ParameterToString(filter.Value);
                    // node scopes the listing to one section's subtree when set.
                    if (node.IsSet)
                        parseQueryStringLocalVar["node"] = Talrara.Generated.Client.ClientUtils.ParameterToString(node.Value);

                    // Keys follow insertion order: archived, q, filter, node; with none set the
                    // query is empty.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // Holds the bearer token for the 429 branch.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI now carries path and query.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Token fetch honours cancellation.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // Recorded for the rate-limit step.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Authorization header for this read.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // JSON and problem+json accepted.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // GET: no body or Content-Type.
                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // UTC start for the duration column.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The full response is buffered here.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body string feeds ReadOutcomeBoqLineList decoding.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Tagged with the list route template.
                        BoqApi.ListBoqApiResponse apiResponseLocalVar = new BoqApi.ListBoqApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq", requestedAtLocalVar, _jsonSerializerOptions);
                        // Completion logged before events.
                        AfterListBoqDefaultImplementation(apiResponseLocalVar, projectId, archived, q, filter, node);

                        // A subscriber exception moves control to the catch block.
                        Events.ExecuteOnListBoq(apiResponseLocalVar);

                        // On 429 the token starts its rate-limit period.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Returned for any status.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // All query options are passed to the error hook.
                OnErrorListBoqDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq", uriBuilderLocalVar.Path, projectId, archived, q, filter, node);
                // Error subscribers are notified before the rethrow.
                Events.ExecuteOnErrorListBoq(exceptionLocalVar);
                // Rethrows as caught.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="file">spreadsheet file</param>
        /// <param name="fileName">Override the uploaded filename. Defaults to the multipart/form-data &#x60;filename&#x60; header.</param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidatePreviewImport(string projectId, FileParameter file, Option<string?> fileName)
        {
            // projectId is required; the file and the optional fileName are checked below.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // The upload must be present, since its stream becomes the file part.
            if (file == null)
                throw new ArgumentNullException(nameof(file));

            // A fileName explicitly set to null is refused; unset adds no form field.
            if (fileName.IsSet && fileName.Value == null)
                throw new ArgumentNullException(nameof(fileName));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="file"></param>
        /// <param name="fileName"></param>
        private void AfterPreviewImportDefaultImplementation(IPreviewImportApiResponse apiResponseLocalVar, string projectId, FileParameter file, Option<string?> fileName)
        {
            // Completion entry for the preview upload, for any status.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="file"></param>
        /// <param name="fileName"></param>
        private void OnErrorPreviewImportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, FileParameter file, Option<string?> fileName)
        {
            // Logs the upload failure; PreviewImportAsync rethrows afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Preview a BOQ import <br/>
        /// Upload a spreadsheet. The host normalizes it (headers, floor columns, trade blocks, sections) and returns rows to review. Nothing is written to BOQ yet.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="file">spreadsheet file</param>
        /// <param name="fileName">Override the uploaded filename. Defaults to the multipart/form-data &#x60;filename&#x60; header.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{PreviewImportApiResponse}"/></returns>
        public async Task<IPreviewImportApiResponse?> PreviewImportOrDefaultAsync(string projectId, FileParameter file, Option<string?> fileName = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards the file and optional name unchanged.
                return await PreviewImportAsync(projectId, file, fileName, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure becomes null; error statuses still arrive as response objects.
                return null;
            }
        }

        /// <summary>
        /// Preview a BOQ import <br/>
        /// Upload a spreadsheet. The host normalizes it (headers, floor columns, trade blocks, sections) and returns rows to review. Nothing is written to BOQ yet.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="file">spreadsheet file</param>
        /// <param name="fileName">Override the uploaded filename. Defaults to the multipart/form-data &#x60;filename&#x60; header.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<IPreviewImportApiResponse> PreviewImportAsync(string projectId, FileParameter file, Option<string?> fileName = default, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Checks run before the multipart body is assembled.
                ValidatePreviewImport(projectId, file, fileName);
                // Disposing the request disposes the multipart content and, with it, the file
                // stream.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Destination taken from HttpClient.BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of "/" the route is
                    // "/projects/{projectId}/boq/import/preview".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/import/preview" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/import/preview";
                    // The escaped project id is substituted.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The multipart body is attached before its parts are added; parts appended
                    // later still belong to the same content object.
                    System.Net.Http.MultipartFormDataContent multipartContentLocalVar = new System.Net.Http.MultipartFormDataContent();
                    httpRequestMessageLocalVar.Content = multipartContentLocalVar;
                    // Collects the plain-text form fields that follow the file part.
                    List<KeyValuePair<string, string>> formParameterKeyValuePairsLocalVar = new List<KeyValuePair<string, string>>();

                    // The upload is streamed from file.Content; StreamContent disposes that stream
                    // when the request is disposed, so the FileParameter's stream cannot be reused
                    // after the call.
                    System.Net.Http.StreamContent fileLocalVarContent = new System.Net.Http.StreamContent(file.Content);
                    // The part's media type comes from file.ContentType; a null or unparsable
                    // value throws here and goes through the error path.
                    fileLocalVarContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(file.ContentType);
                    // The form field is named "file"; without a file name on the FileParameter,
                    // the literal "file" becomes the part's filename.
                    multipartContentLocalVar.Add(fileLocalVarContent, "file", file.FileName ?? "file");
                    // fileName is sent as a separate text field named "fileName" only when the
                    // option is set.
                    if (fileName.IsSet)
                        formParameterKeyValuePairsLocalVar.Add(new KeyValuePair<string, string>("fileName", Talrara.Generated.Client.ClientUtils.ParameterToString(fileName.Value)));

                    // Each pair becomes a text part named by its key; a null value is sent as an
                    // empty string.
                    foreach (var formParameterKeyValuePair in formParameterKeyValuePairsLocalVar)
                        multipartContentLocalVar.Add(new System.Net.Http.StringContent(formParameterKeyValuePair.Value ?? string.Empty), formParameterKeyValuePair.Key);
                    // Holds the bearer token for the 429 branch.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is fixed once the path is filled.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Token fetch honours cancellation.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // Recorded for the rate-limit step.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Authorization header for the upload.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // No Content-Type selection happens for this call: MultipartFormDataContent
                    // carries its own multipart/form-data type with the boundary parameter the
                    // parts depend on.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST for the upload.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // UTC start for the duration, which includes sending the file.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The full response is buffered here.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body string feeds PreviewOutcomeImportPreview decoding.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Tagged with the preview route template.
                        BoqApi.PreviewImportApiResponse apiResponseLocalVar = new BoqApi.PreviewImportApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/import/preview", requestedAtLocalVar, _jsonSerializerOptions);
                        // Completion logged before events.
                        AfterPreviewImportDefaultImplementation(apiResponseLocalVar, projectId, file, fileName);

                        // A subscriber exception moves control to the catch block.
                        Events.ExecuteOnPreviewImport(apiResponseLocalVar);

                        // On 429 the token starts its rate-limit period.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Returned for any status.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // File and fileName are passed to the error hook with the template and path.
                OnErrorPreviewImportDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/import/preview", uriBuilderLocalVar.Path, projectId, file, fileName);
                // Error subscribers are notified before the rethrow.
                Events.ExecuteOnErrorPreviewImport(exceptionLocalVar);
                // Rethrows as caught.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateRestoreBoqLine(string projectId, string itemCode)
        {
            // Both ids are required because each fills a path segment of the restore route.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // A null itemCode is refused before any URL is built.
            if (itemCode == null)
                throw new ArgumentNullException(nameof(itemCode));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        private void AfterRestoreBoqLineDefaultImplementation(IRestoreBoqLineApiResponse apiResponseLocalVar, string projectId, string itemCode)
        {
            // Completion entry for the restore call, for any status.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        private void OnErrorRestoreBoqLineDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode)
        {
            // Logs the restore failure; RestoreBoqLineAsync rethrows afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Restore an archived BOQ line
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{RestoreBoqLineApiResponse}"/></returns>
        public async Task<IRestoreBoqLineApiResponse?> RestoreBoqLineOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards both ids unchanged.
                return await RestoreBoqLineAsync(projectId, itemCode, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure becomes null; a 404 still returns a response object.
                return null;
            }
        }

        /// <summary>
        /// Restore an archived BOQ line
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<IRestoreBoqLineApiResponse> RestoreBoqLineAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation before allocation.
                ValidateRestoreBoqLine(projectId, itemCode);
                // No content for this call, so disposal releases only the message.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Destination from HttpClient.BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of "/" the route is
                    // "/projects/{projectId}/boq/lines/{itemCode}/restore".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/lines/{itemCode}/restore" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/lines/{itemCode}/restore";
                    // The project id is escaped and substituted first.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // The item code is escaped on its own, so a '/' in it stays within one
                    // segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));

                    // No body and no Idempotency-Key for this call; the list serves the 429
                    // branch.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is fixed after both substitutions.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Token fetch honours cancellation.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // Recorded for the rate-limit step.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Authorization header for the restore.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // JSON and problem+json accepted.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST with no body.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // UTC start for the duration column.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The full response is buffered here.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body string is used for later decoding.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Tagged with the restore route template.
                        BoqApi.RestoreBoqLineApiResponse apiResponseLocalVar = new BoqApi.RestoreBoqLineApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/lines/{itemCode}/restore", requestedAtLocalVar, _jsonSerializerOptions);
                        // Completion logged before events.
                        AfterRestoreBoqLineDefaultImplementation(apiResponseLocalVar, projectId, itemCode);

                        // A subscriber exception moves control to the catch block.
                        Events.ExecuteOnRestoreBoqLine(apiResponseLocalVar);

                        // On 429 the token starts its rate-limit period.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Returned for any status.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // Template, path and ids are passed to the error hook.
                OnErrorRestoreBoqLineDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/lines/{itemCode}/restore", uriBuilderLocalVar.Path, projectId, itemCode);
                // Error subscribers are notified before the rethrow.
                Events.ExecuteOnErrorRestoreBoqLine(exceptionLocalVar);
                // Rethrows as caught.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="instanceOverrideDraft"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateSetInstanceOverride(string projectId, string itemCode, string floorId, string idempotencyKey, InstanceOverrideDraft instanceOverrideDraft)
        {
            // Five required values: three path ids, the key header and the override body.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // A null itemCode is refused before the path is built.
            if (itemCode == null)
                throw new ArgumentNullException(nameof(itemCode));

            // floorId selects the single floor the override applies to; null is rejected.
            if (floorId == null)
                throw new ArgumentNullException(nameof(floorId));

            // The key is mandatory for this write.
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            // A null draft would otherwise be serialized as the JSON literal null and sent with
            // the PUT.
            if (instanceOverrideDraft == null)
                throw new ArgumentNullException(nameof(instanceOverrideDraft));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="instanceOverrideDraft"></param>
        private void AfterSetInstanceOverrideDefaultImplementation(ISetInstanceOverrideApiResponse apiResponseLocalVar, string projectId, string itemCode, string floorId, string idempotencyKey, InstanceOverrideDraft instanceOverrideDraft)
        {
            // Completion entry for the override write, for any status.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="instanceOverrideDraft"></param>
        private void OnErrorSetInstanceOverrideDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode, string floorId, string idempotencyKey, InstanceOverrideDraft instanceOverrideDraft)
        {
            // Logs the write failure; SetInstanceOverrideAsync rethrows afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Set an instance override <br/>
        /// Create or update an override for a single floor. Idempotency-Key is required.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey">Client-generated unique key for this mutation; reuse it to retry safely without duplicates, or use a new key for each new change.</param>
        /// <param name="instanceOverrideDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{SetInstanceOverrideApiResponse}"/></returns>
        public async Task<ISetInstanceOverrideApiResponse?> SetInstanceOverrideOrDefaultAsync(string projectId, string itemCode, string floorId, string idempotencyKey, InstanceOverrideDraft instanceOverrideDraft, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards all five values unchanged.
                return await SetInstanceOverrideAsync(projectId, itemCode, floorId, idempotencyKey, instanceOverrideDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure becomes null; a 409 reply still comes back as a response object.
                return null;
            }
        }

        /// <summary>
        /// Set an instance override <br/>
        /// Create or update an override for a single floor. Idempotency-Key is required.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="floorId"></param>
        /// <param name="idempotencyKey">Client-generated unique key for this mutation; reuse it to retry safely without duplicates, or use a new key for each new change.</param>
        /// <param name="instanceOverrideDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<ISetInstanceOverrideApiResponse> SetInstanceOverrideAsync(string projectId, string itemCode, string floorId, string idempotencyKey, InstanceOverrideDraft instanceOverrideDraft, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // All five checks run before any allocation.
                ValidateSetInstanceOverride(projectId, itemCode, floorId, idempotencyKey, instanceOverrideDraft);
                // Disposing the request releases the serialized override body as well.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Destination from HttpClient.BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of "/" the route is
                    // "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}";
                    // The project id fills its escaped placeholder.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // The item code is escaped separately.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));
                    // floorId completes the path.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BfloorId%7D", Uri.EscapeDataString(floorId.ToString()));

                    // The override is serialized to JSON with the shared options unless it is a
                    // FileParameter, in which case it is streamed raw.
                    httpRequestMessageLocalVar.Content = ((object)instanceOverrideDraft) is Talrara.Generated.Client.FileParameter fileParameterContent
                        ? new StreamContent(fileParameterContent.Content)
                        : new StringContent(JsonSerializer.Serialize(instanceOverrideDraft, _jsonSerializerOptions));
                    // Placed after Content is assigned so either branch has a target for the key.
                    if (Talrara.Generated.Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey));

                    // Holds the bearer token for the 429 branch.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is fixed after all three substitutions.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Token fetch honours cancellation.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // Recorded for the rate-limit step.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Authorization header for the PUT.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // application/json is the only declared body type.
                    string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    // Replaces the text/plain default when both a type and a body exist.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // JSON and problem+json accepted.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // PUT, unlike the POST used by the other writes in this class.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");

                    // UTC start for the duration column.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The full response is buffered here.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body string is used for later decoding.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Tagged with the override route template.
                        BoqApi.SetInstanceOverrideApiResponse apiResponseLocalVar = new BoqApi.SetInstanceOverrideApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}", requestedAtLocalVar, _jsonSerializerOptions);
                        // Completion logged before events.
                        AfterSetInstanceOverrideDefaultImplementation(apiResponseLocalVar, projectId, itemCode, floorId, idempotencyKey, instanceOverrideDraft);

                        // A subscriber exception moves control to the catch block.
                        Events.ExecuteOnSetInstanceOverride(apiResponseLocalVar);

                        // On 429 the token starts its rate-limit period.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Returned for any status.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // All five values are passed to the error hook with the template and path.
                OnErrorSetInstanceOverrideDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/lines/{itemCode}/overrides/{floorId}", uriBuilderLocalVar.Path, projectId, itemCode, floorId, idempotencyKey, instanceOverrideDraft);
                // Error subscribers are notified before the rethrow.
                Events.ExecuteOnErrorSetInstanceOverride(exceptionLocalVar);
                // Rethrows as caught.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="boqLinePatch"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateUpdateBoqLine(string projectId, string itemCode, BoqLinePatch boqLinePatch)
        {
            // projectId, itemCode and the patch body are required.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // A null itemCode is refused before the path is built.
            if (itemCode == null)
                throw new ArgumentNullException(nameof(itemCode));

            // A null patch would otherwise be serialized as the JSON literal null and sent with
            // the PATCH.
            if (boqLinePatch == null)
                throw new ArgumentNullException(nameof(boqLinePatch));

        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="boqLinePatch"></param>
        private void AfterUpdateBoqLineDefaultImplementation(IUpdateBoqLineApiResponse apiResponseLocalVar, string projectId, string itemCode, BoqLinePatch boqLinePatch)
        {
            // Completion entry for the line update, for any status.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="boqLinePatch"></param>
        private void OnErrorUpdateBoqLineDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode, BoqLinePatch boqLinePatch)
        {
            // Logs the update failure; UpdateBoqLineAsync rethrows afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Update one BOQ line <br/>
        /// Full replacement of the current tracking line&#39;s trackable fields (not additive). A false trackable value clears that field.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="boqLinePatch"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{UpdateBoqLineApiResponse}"/></returns>
        public async Task<IUpdateBoqLineApiResponse?> UpdateBoqLineOrDefaultAsync(string projectId, string itemCode, BoqLinePatch boqLinePatch, CancellationToken cancellationToken = default)
        {
            try
            {
                // Forwards the patch unchanged.
                return await UpdateBoqLineAsync(projectId, itemCode, boqLinePatch, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure becomes null; a 404 still returns a response object.
                return null;
            }
        }

        /// <summary>
        /// Update one BOQ line <br/>
        /// Full replacement of the current tracking line&#39;s trackable fields (not additive). A false trackable value clears that field.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="boqLinePatch"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/></returns>
        public async Task<IUpdateBoqLineApiResponse> UpdateBoqLineAsync(string projectId, string itemCode, BoqLinePatch boqLinePatch, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation before allocation.
                ValidateUpdateBoqLine(projectId, itemCode, boqLinePatch);
                // Disposal releases the serialized patch body too.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Destination from HttpClient.BaseAddress.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a base path of "/" the route is
                    // "/projects/{projectId}/boq/lines/{itemCode}".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/boq/lines/{itemCode}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/boq/lines/{itemCode}";
                    // The project id fills its escaped placeholder.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // The item code is escaped and substituted.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));

                    // The patch is serialized to JSON with the shared options unless it is a
                    // FileParameter.
                    httpRequestMessageLocalVar.Content = ((object)boqLinePatch) is Talrara.Generated.Client.FileParameter fileParameterContent
                        ? new StreamContent(fileParameterContent.Content)
                        : new StringContent(JsonSerializer.Serialize(boqLinePatch, _jsonSerializerOptions));
                    // No Idempotency-Key is added for this call; the list serves the 429 branch.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is fixed after both substitutions.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Token fetch honours cancellation.
                    Talrara.Generated.Client.BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    // Recorded for the rate-limit step.
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    // Authorization header for the PATCH.
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // application/json is selected for the body.
                    string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    // Replaces the text/plain default when a type and a body exist.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // JSON and problem+json accepted.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // PATCH, built from its method name.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PATCH");

                    // UTC start for the duration column.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The full response is buffered here.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body string is used for later decoding.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Tagged with the line route template.
                        BoqApi.UpdateBoqLineApiResponse apiResponseLocalVar = new BoqApi.UpdateBoqLineApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/boq/lines/{itemCode}", requestedAtLocalVar, _jsonSerializerOptions);
                        // Completion logged before events.
                        AfterUpdateBoqLineDefaultImplementation(apiResponseLocalVar, projectId, itemCode, boqLinePatch);

                        // A subscriber exception moves control to the catch block.
                        Events.ExecuteOnUpdateBoqLine(apiResponseLocalVar);

                        // On 429 the token starts its rate-limit period.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        // Returned for any status.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The patch and ids are passed to the error hook.
                OnErrorUpdateBoqLineDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/boq/lines/{itemCode}", uriBuilderLocalVar.Path, projectId, itemCode, boqLinePatch);
                // Error subscribers are notified before the rethrow.
                Events.ExecuteOnErrorUpdateBoqLine(exceptionLocalVar);
                // Rethrows as caught.
                throw;
            }
        }

        /// <summary>
        /// A Api response for addBoqLine
        /// </summary>
        public class AddBoqLineApiResponse : Talrara.Generated.Client.ApiResponse, IAddBoqLineApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AddBoqLineApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept on the response because decoding happens later, when a caller
                // asks for a typed body, and a failed decode is logged through it.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AddBoqLineApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The decoders below read RawContent, so a response built from a stream depends on
                // the base class to supply it; a null RawContent makes Deserialize throw, which
                // the Try methods catch and log.
                Logger = logger;
            }

            /// <summary>
            /// Compares the actual reply status with 200; the OK accessors all hinge on this.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Ok() always takes the 200 case because it switches on a fixed local value, not on
            /// the reply; whether anything is decoded is decided inside DefaultOk by IsOk. For a
            /// 404 reply Ok() returns null without reading the body.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeBoqLine? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.WriteOutcomeBoqLine? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeBoqLine? DefaultOk()
            {
                // The status guard: for any reply other than 200 this returns null and never
                // parses, so calling Ok() on an error reply is silent.
                if (!IsOk)
                {
                    return null;
                }

                // Parses the stored body with the serializer options taken from the base response.
                // Malformed JSON throws JsonException to whoever called Ok(); a body that is
                // exactly the JSON literal null yields null.
                Talrara.Generated.Model.WriteOutcomeBoqLine? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeBoqLine?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeBoqLine? result)
            {
                // The out value starts as null so a decode failure leaves it null.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged rather than rethrown, so TryOk does not throw for
                    // bad JSON; it returns false instead.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only when the status is 200 and the body decoded to a non-null object; a
                // 200 with body null, any other status, or a parse failure all give false, which
                // matches the NotNullWhen(true) contract on result.
                return result != null;
            }

            /// <summary>
            /// True only for 401; statuses this class has no accessor for, such as 400 or 500, make
            /// every Is property false.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Same fixed-case pattern as Ok(), but the payload is a Problem document; it returns
            /// null unless the reply status is 401.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // Any status other than 401 returns null without parsing.
                if (!IsUnauthorized)
                {
                    return null;
                }

                // The 401 body is decoded as Problem, the shape the application/problem+json
                // Accept value allows the server to send.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    // A malformed 401 body is logged with its status and TryUnauthorized reports
                    // false.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                // False covers both "not a 401" and "a 401 whose body did not decode".
                return result != null;
            }

            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the Problem for a 404 reply, or null for any other status.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                // A non-404 reply returns null without parsing.
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a 404 with a decodable, non-null Problem body.
                return result != null;
            }

            /// <summary>
            /// This call's response type exposes a 409 accessor, so a Conflict reply can be decoded
            /// as a Problem.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the Problem for a 409 reply, or null for any other status.
            /// </summary>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                HttpStatusCode statusCode = HttpStatusCode.Conflict;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 409:
                        result = DefaultConflict();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                // Only a 409 reply is parsed.
                if (!IsConflict)
                {
                    return null;
                }

                // Decodes the conflict body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Conflict"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Conflict"/> was returned from the server.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (Exception exception)
                {
                    // A malformed 409 body is logged with the Conflict status.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Conflict);
                }

                // True only when the status is 409 and the Problem decoded.
                return result != null;
            }

            /// <summary>
            /// Decoding the 429 body is separate from the rate-limit step in AddBoqLineAsync, which
            /// has already run by the time a caller holds this object.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the Problem for a 429 reply, or null for any other status.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // Only a 429 reply is parsed.
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the throttling body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    // A malformed 429 body is logged with its status.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                // True only for a 429 with a decodable Problem body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs with the ApiDeserializationFailed event id and the status as a structured
                // {code} value, so decode failures can be filtered by status.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for archiveBoqLine
        /// </summary>
        public class ArchiveBoqLineApiResponse : Talrara.Generated.Client.ApiResponse, IArchiveBoqLineApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ArchiveBoqLineApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the archive reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ArchiveBoqLineApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; the decoders still read RawContent, and a null value there ends
                // as a logged failure in the Try methods.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 archive reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// The switch always reaches the 200 case; DefaultOk decides whether the body is read.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeBoqLine? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.WriteOutcomeBoqLine? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeBoqLine? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the archive result as WriteOutcomeBoqLine; malformed JSON throws to the
                // caller of Ok().
                Talrara.Generated.Model.WriteOutcomeBoqLine? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeBoqLine?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeBoqLine? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged and TryOk returns false instead of throwing.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 whose body decoded to a non-null outcome.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null for other statuses.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a 401 with a decodable body.
                return result != null;
            }

            /// <summary>
            /// True for 404, for example an itemCode that does not resolve.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a 404 with a decodable body.
                return result != null;
            }

            /// <summary>
            /// This class has no 409 accessor; a Conflict reply shows only through StatusCode, and
            /// every typed accessor here returns null for it.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a 429 with a decodable body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Decode failures are logged with the status that was being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for archiveInstanceOverride
        /// </summary>
        public class ArchiveInstanceOverrideApiResponse : Talrara.Generated.Client.ApiResponse, IArchiveInstanceOverrideApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ArchiveInstanceOverrideApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the override-archive reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ArchiveInstanceOverrideApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; decoding still reads RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Fixed 200 case; DefaultOk decides whether to parse.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeBoqLine? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.WriteOutcomeBoqLine? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeBoqLine? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the result as WriteOutcomeBoqLine, the same outcome shape the line
                // writes return.
                Talrara.Generated.Model.WriteOutcomeBoqLine? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeBoqLine?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeBoqLine? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged instead of thrown.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a decodable 200 body.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 401 body.
                return result != null;
            }

            /// <summary>
            /// True for 404 only.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 404 body.
                return result != null;
            }

            /// <summary>
            /// True for 409; this response type exposes a Conflict accessor.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the 409 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                HttpStatusCode statusCode = HttpStatusCode.Conflict;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 409:
                        result = DefaultConflict();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }

                // Decodes the 409 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Conflict"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Conflict"/> was returned from the server.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (Exception exception)
                {
                    // A malformed 409 body is logged with the Conflict status.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Conflict);
                }

                // True only for a decodable 409 body.
                return result != null;
            }

            /// <summary>
            /// True for 429 only.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 429 body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs decode failures with the status being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for assignBoqLines
        /// </summary>
        public class AssignBoqLinesApiResponse : Talrara.Generated.Client.ApiResponse, IAssignBoqLinesApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AssignBoqLinesApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the assignment reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AssignBoqLinesApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; decoding still reads RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 assignment reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the list outcome for a 200 reply; the switch always takes its single case.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeBoqLineList? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.WriteOutcomeBoqLineList? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeBoqLineList? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the body as WriteOutcomeBoqLineList, a list-shaped outcome unlike the
                // single-line writes; malformed JSON throws to the caller of Ok().
                Talrara.Generated.Model.WriteOutcomeBoqLineList? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeBoqLineList?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeBoqLineList? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged and TryOk reports false.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 whose list outcome decoded to non-null.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 401 body.
                return result != null;
            }

            /// <summary>
            /// True for 404 only.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 404 body.
                return result != null;
            }

            /// <summary>
            /// True for 409; assignment replies can be decoded as Conflict problems.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the 409 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                HttpStatusCode statusCode = HttpStatusCode.Conflict;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 409:
                        result = DefaultConflict();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }

                // Decodes the 409 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Conflict"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Conflict"/> was returned from the server.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (Exception exception)
                {
                    // Malformed 409 bodies are logged with the Conflict status.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Conflict);
                }

                // True only for a decodable 409 body.
                return result != null;
            }

            /// <summary>
            /// True for 429 only.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 429 body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs decode failures with the status being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for commitImport
        /// </summary>
        public class CommitImportApiResponse : Talrara.Generated.Client.ApiResponse, ICommitImportApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CommitImportApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the commit reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CommitImportApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; decoding still reads RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 commit reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the list outcome for 200; the fixed switch always reaches DefaultOk.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeBoqLineList? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.WriteOutcomeBoqLineList? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeBoqLineList? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the commit result as WriteOutcomeBoqLineList, the same shape the
                // assignment call returns.
                Talrara.Generated.Model.WriteOutcomeBoqLineList? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeBoqLineList?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeBoqLineList? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged instead of thrown.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a decodable 200 body.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 401 body.
                return result != null;
            }

            /// <summary>
            /// True for 404 only.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 404 body.
                return result != null;
            }

            /// <summary>
            /// This class has no 409 accessor; any status other than 200, 401, 404 or 429 is
            /// visible only through StatusCode.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 429 body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs decode failures with the status being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for getBoqTotals
        /// </summary>
        public class GetBoqTotalsApiResponse : Talrara.Generated.Client.ApiResponse, IGetBoqTotalsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetBoqTotalsApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the totals reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetBoqTotalsApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; decoding still reads RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 totals reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the totals for 200; the switch always takes its single case.
            /// </summary>
            public Talrara.Generated.Model.ReadOutcomeBoqTotals? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.ReadOutcomeBoqTotals? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.ReadOutcomeBoqTotals? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the body as ReadOutcomeBoqTotals; malformed JSON throws to the caller of
                // Ok().
                Talrara.Generated.Model.ReadOutcomeBoqTotals? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeBoqTotals?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.ReadOutcomeBoqTotals? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged and TryOk reports false.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with non-null totals.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 401 body.
                return result != null;
            }

            /// <summary>
            /// True for 404, for example a node that does not resolve.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 404 body.
                return result != null;
            }

            /// <summary>
            /// No 409 accessor exists for this read; 200, 401, 404 and 429 are the only decoded
            /// statuses.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 429 body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs decode failures with the status being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for listBoq
        /// </summary>
        public class ListBoqApiResponse : Talrara.Generated.Client.ApiResponse, IListBoqApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListBoqApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the list reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListBoqApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; decoding still reads RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 list reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the line list for 200; the fixed switch always reaches DefaultOk.
            /// </summary>
            public Talrara.Generated.Model.ReadOutcomeBoqLineList? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.ReadOutcomeBoqLineList? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.ReadOutcomeBoqLineList? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the body as ReadOutcomeBoqLineList; a large listing is parsed in full
                // from the stored string on every call, so callers that need it more than once
                // should keep the result.
                Talrara.Generated.Model.ReadOutcomeBoqLineList? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeBoqLineList?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.ReadOutcomeBoqLineList? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged instead of thrown.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null list outcome.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 401 body.
                return result != null;
            }

            /// <summary>
            /// True for 404 only.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 404 body.
                return result != null;
            }

            /// <summary>
            /// No 409 accessor for this read; 429 is the last decoded status.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 429 body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs decode failures with the status being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for previewImport
        /// </summary>
        public class PreviewImportApiResponse : Talrara.Generated.Client.ApiResponse, IPreviewImportApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public PreviewImportApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the preview reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public PreviewImportApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; decoding still reads RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 preview reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the preview outcome for 200; the switch always takes its single case.
            /// </summary>
            public Talrara.Generated.Model.PreviewOutcomeImportPreview? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.PreviewOutcomeImportPreview? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.PreviewOutcomeImportPreview? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the body as PreviewOutcomeImportPreview; malformed JSON throws to the
                // caller of Ok().
                Talrara.Generated.Model.PreviewOutcomeImportPreview? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.PreviewOutcomeImportPreview?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.PreviewOutcomeImportPreview? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged and TryOk reports false.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a 200 with a non-null preview outcome.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 401 body.
                return result != null;
            }

            /// <summary>
            /// True for 404 only.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 404 body.
                return result != null;
            }

            /// <summary>
            /// No 409 accessor for the preview; a rejected upload with another status is visible
            /// only through StatusCode.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 429 body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs decode failures with the status being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for restoreBoqLine
        /// </summary>
        public class RestoreBoqLineApiResponse : Talrara.Generated.Client.ApiResponse, IRestoreBoqLineApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RestoreBoqLineApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the restore reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RestoreBoqLineApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; decoding still reads RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 restore reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the single-line outcome for 200; the fixed switch always reaches DefaultOk.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeBoqLine? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.WriteOutcomeBoqLine? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeBoqLine? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the restore result as WriteOutcomeBoqLine, the same shape the archive
                // call returns.
                Talrara.Generated.Model.WriteOutcomeBoqLine? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeBoqLine?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeBoqLine? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged instead of thrown.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a decodable 200 body.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 401 body.
                return result != null;
            }

            /// <summary>
            /// True for 404 only.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 404 body.
                return result != null;
            }

            /// <summary>
            /// No 409 accessor for restore; 429 is the last decoded status.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 429 body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs decode failures with the status being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for setInstanceOverride
        /// </summary>
        public class SetInstanceOverrideApiResponse : Talrara.Generated.Client.ApiResponse, ISetInstanceOverrideApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SetInstanceOverrideApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the override-write reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SetInstanceOverrideApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; decoding still reads RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 override-write reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the outcome for 200; the switch always takes its single case.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeBoqLine? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.WriteOutcomeBoqLine? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeBoqLine? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the result as WriteOutcomeBoqLine; malformed JSON throws to the caller
                // of Ok().
                Talrara.Generated.Model.WriteOutcomeBoqLine? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeBoqLine?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeBoqLine? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged and TryOk reports false.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a decodable 200 body.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 401 body.
                return result != null;
            }

            /// <summary>
            /// True for 404 only.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 404 body.
                return result != null;
            }

            /// <summary>
            /// True for 409; override writes can be decoded as Conflict problems.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the 409 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                HttpStatusCode statusCode = HttpStatusCode.Conflict;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 409:
                        result = DefaultConflict();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }

                // Decodes the 409 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Conflict"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Conflict"/> was returned from the server.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (Exception exception)
                {
                    // Malformed 409 bodies are logged with the Conflict status.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Conflict);
                }

                // True only for a decodable 409 body.
                return result != null;
            }

            /// <summary>
            /// True for 429 only.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 429 body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs decode failures with the status being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }

        /// <summary>
        /// A Api response for updateBoqLine
        /// </summary>
        public class UpdateBoqLineApiResponse : Talrara.Generated.Client.ApiResponse, IUpdateBoqLineApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BoqApi> Logger { get; }

            /// <summary>
            /// The content as a string
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public UpdateBoqLineApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when decoding the update reply later fails.
                Logger = logger;
            }

            /// <summary>
            /// The content as a Stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public UpdateBoqLineApiResponse(Microsoft.Extensions.Logging.ILogger<BoqApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; decoding still reads RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True for a 200 update reply.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the outcome for 200; the fixed switch always reaches DefaultOk.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeBoqLine? Ok()
            {
                HttpStatusCode statusCode = HttpStatusCode.OK;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.WriteOutcomeBoqLine? result = null;

                switch (statusInt)
                {
                    case 200:
                        result = DefaultOk();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeBoqLine? DefaultOk()
            {
                // Non-200 replies return null without parsing.
                if (!IsOk)
                {
                    return null;
                }

                // Decodes the update result as WriteOutcomeBoqLine.
                Talrara.Generated.Model.WriteOutcomeBoqLine? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeBoqLine?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.OK"/> was returned from the server.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeBoqLine? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Parse errors are logged instead of thrown.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a decodable 200 body.
                return result != null;
            }

            /// <summary>
            /// True for 401 only.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the 401 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                HttpStatusCode statusCode = HttpStatusCode.Unauthorized;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 401:
                        result = DefaultUnauthorized();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Decodes the 401 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.Unauthorized"/> was returned from the server.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 401 body.
                return result != null;
            }

            /// <summary>
            /// True for 404 only.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the 404 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                HttpStatusCode statusCode = HttpStatusCode.NotFound;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 404:
                        result = DefaultNotFound();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Decodes the 404 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.NotFound"/> was returned from the server.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 404 body.
                return result != null;
            }

            /// <summary>
            /// No 409 accessor for the update; 429 is the last decoded status.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the 429 Problem, or null otherwise.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                HttpStatusCode statusCode = HttpStatusCode.TooManyRequests;
                int statusInt = (int)statusCode;

                Talrara.Generated.Model.Problem? result = null;

                switch (statusInt)
                {
                    case 429:
                        result = DefaultTooManyRequests();
                        break;
                }

                return result;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Decodes the 429 body as Problem.
                Talrara.Generated.Model.Problem? _ = JsonSerializer.Deserialize<Talrara.Generated.Model.Problem?>(RawContent!, _jsonSerializerOptions);

                return _;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.
            /// </summary>
            /// <returns>True if <see cref="HttpStatusCode.TooManyRequests"/> was returned from the server.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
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

                // True only for a decodable 429 body.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs decode failures with the status being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

        }
    }
}
