#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <inheritdoc />
    public sealed class VariationsApi : IVariationsApi
    {
        private readonly System.Text.Json.JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<VariationsApi> Logger { get; }

        /// <summary>
        /// The <see cref="System.Net.Http.HttpClient"/> to use when making calls to the server.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides the events for the VariationsApi.
        /// </summary>
        public VariationsApiEvents Events { get; }

        /// <summary>
        /// A token provider for ApiKey
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// A token provider for Bearer
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariationsApi"/> class.
        /// </summary>
        /// <param name="logger">An instance of ILogger</param>
        /// <param name="variationsApiEvents">events</param>
        /// <param name="apiKeyProvider">A token provider</param>
        /// <param name="bearerTokenProvider">A token provider</param>
        public VariationsApi(ILogger<VariationsApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, VariationsApiEvents variationsApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
        {
            // The options are read once at construction and shared by every request body and every
            // response built by this instance.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;

            Logger = logger;
            HttpClient = httpClient;
            Events = variationsApiEvents;
            ApiKeyProvider = apiKeyProvider;
            BearerTokenProvider = bearerTokenProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateAmendVariation(string variationId, VariationPatch variationPatch)
        {
            // Only null is rejected here. An empty id passes validation and yields the path
            // "/variations/", which addresses a different resource than any single variation.
            if (variationId == null)
                throw new ArgumentNullException(nameof(variationId));

            // A null patch is refused before any URI, token or request is built, so no token is
            // fetched for a call that cannot be sent.
            if (variationPatch == null)
                throw new ArgumentNullException(nameof(variationPatch));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterAmendVariationDefaultImplementation(IAmendVariationApiResponse apiResponseLocalVar, string variationId, VariationPatch variationPatch)
        {
            // The three positional holes take seconds, status and path. "-9" left-aligns seconds
            // in nine characters: 0.4821 prints as "0.4821   | OK | /variations/{variationId}".
            // Longer values are not cut. The path is the template handed to the response, so ids
            // do not appear in this line.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorAmendVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string variationId, VariationPatch variationPatch)
        {
            // Only the exception and a fixed message are logged. The path and arguments passed in
            // do not reach the log.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Amend variation
        ///  <br/>
        /// Upload converted  variation sheets for one draft, field-routed by document type. Accepts field-usd-file (sheet usage, USD), format-usd-file (sheet formats, USD), field-davinci-file (working sheet, DaVinci) and boq-usd-file (tabular BoQ, USD). Omit any part to leave that sheet unchanged.  <br/>
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IAmendVariationApiResponse</returns>
        public async Task<IAmendVariationApiResponse> AmendVariationOrDefaultAsync(string variationId, VariationPatch variationPatch, CancellationToken cancellationToken = default)
        {
            // This wrapper turns every exception into null, including ArgumentNullException from
            // validation and OperationCanceledException from cancellation. The inner call has
            // already logged the exception and raised the error event before it reaches here.
            // Statuses such as 404 or 429 are not exceptions and come back as a response object,
            // so null means only that no response was produced.
            try
            {
                return await AmendVariationAsync(variationId, variationPatch, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Amend variation
        ///  <br/>
        /// Upload converted  variation sheets for one draft, field-routed by document type. Accepts field-usd-file (sheet usage, USD), format-usd-file (sheet formats, USD), field-davinci-file (working sheet, DaVinci) and boq-usd-file (tabular BoQ, USD). Omit any part to leave that sheet unchanged.  <br/>
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IAmendVariationApiResponse</returns>
        public async Task<IAmendVariationApiResponse> AmendVariationAsync(string variationId, VariationPatch variationPatch, CancellationToken cancellationToken = default)
        {
            // The builder is created outside the try so the catch can still report whatever path
            // it holds when the failure happens. If validation fails, that is the builder's
            // initial path and not the endpoint's.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateAmendVariation(variationId, variationPatch);

                // Disposing the request message also disposes its content, including any stream
                // handed in through a FileParameter.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the scheme, host and port are copied from BaseAddress. User info, query
                    // and fragment on the base address are not carried into the request URI.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/variations/{variationId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/variations/{variationId}";
                    // UriBuilder escapes the braces when Path is assigned, so the placeholder
                    // reads back as %7BvariationId%7D and the match has to use that escaped form.
                    // Matching "{variationId}" would find nothing and send the template text as
                    // the path. The id goes through Uri.EscapeDataString, so a value such as "a/b"
                    // becomes "a%2Fb" and stays one path segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BvariationId%7D", Uri.EscapeDataString(variationId.ToString()));
                    // A FileParameter body is sent as its raw stream with no JSON serialization.
                    // StreamContent reads the stream from its current position. Disposing the
                    // request message at the end of the using block disposes the content and that
                    // stream, so the same FileParameter cannot be sent twice.
                    if ((variationPatch as object) is FileParameter variationPatchAsFileParameter)
                        httpRequestMessageLocalVar.Content = new StreamContent(variationPatchAsFileParameter.Content);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(variationPatch, _jsonSerializerOptions));

                    // This collects every token placed on this request so that a 429 marks each
                    // one. Here it holds only the bearer token.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched only after validation and URI building, and the
                    // caller's cancellation token reaches the provider too. The token is kept in
                    // the list so a 429 can be charged to it.
                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // StringContent declares text/plain by default. This replaces it with the
                    // selected JSON type, and it applies equally to a FileParameter stream body.
                    // It is skipped when there is no body or no type is selected.
                    string? acceptLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (acceptLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(acceptLocalVar);

                    // problem+json is accepted alongside JSON so error statuses can carry Problem
                    // bodies. The Unauthorized, NotFound, Conflict and TooManyRequests accessors
                    // deserialize those bodies.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // Amend is the only operation here sent as PATCH. The path is the same one
                    // that Restore and Withdraw extend with a suffix.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PATCH");

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    // The UTC timestamp is taken just before sending. The completion log reports
                    // DownloadedAt minus this value, so the token fetch and request building above
                    // are not counted.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync with no completion option waits until the response body is
                    // buffered. Cancellation during send or buffering throws
                    // OperationCanceledException into the catch below.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The whole body is read into a string while the response message is still
                        // open. The message is disposed when this block exits, so this string is
                        // what the typed accessors later deserialize. Large bodies are held fully
                        // in memory.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        AmendVariationApiResponse apiResponseLocalVar = new AmendVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/variations/{variationId}", requestedAtLocalVar, _jsonSerializerOptions);

                        // Order matters here: the response is logged, then the event handlers run,
                        // then the tokens are marked for a 429. An exception thrown by an event
                        // handler lands in the catch below, where it is logged as a failed
                        // request, raised as an error event and rethrown. In that case a 429 never
                        // reaches the token marking.
                        AfterAmendVariationDefaultImplementation(apiResponseLocalVar, variationId, variationPatch);

                        // Handlers see every status, including 401, 404 and 429, because none of
                        // them throws before this point. A handler that throws turns a completed
                        // call into a failure for the caller.
                        Events.ExecuteOnAmendVariation(apiResponseLocalVar);

                        // A 429 is returned to the caller as an ordinary response, not thrown.
                        // Every token placed on this request is told to begin its rate limit. The
                        // list holds only the bearer token fetched above.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // The catch covers validation, URI building, token fetch, send, body read,
                // response construction and the event handlers. It logs, raises the error event,
                // and then `throw;` rethrows with the original stack trace. Cancellation is logged
                // through this same error path.
                OnErrorAmendVariationDefaultImplementation(e, "/variations/{variationId}", uriBuilderLocalVar.Path, variationId, variationPatch);
                Events.ExecuteOnErrorAmendVariation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateCounterVariation(string variationId, string idempotencyKey, VariationCounter variationCounter)
        {
            // Only null is refused. An empty id passes and gives "/variations//counter".
            if (variationId == null)
                throw new ArgumentNullException(nameof(variationId));

            // The idempotency key is mandatory for a counter and is checked before the body, so a
            // missing key fails without building anything.
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            // The counter body is required; a null one stops the call before a token is fetched.
            if (variationCounter == null)
                throw new ArgumentNullException(nameof(variationCounter));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterCounterVariationDefaultImplementation(ICounterVariationApiResponse apiResponseLocalVar, string variationId, string idempotencyKey, VariationCounter variationCounter)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorCounterVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string variationId, string idempotencyKey, VariationCounter variationCounter)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Raise variation counter-draft
        /// </summary>
        /// <remarks>
        /// Convert an existing variation into a counter for its raising contractor. The cloned draft&#39;s two supplier USD markup values (focus-basic-percent, focus-performance-percent) must be inside the 0.05–0.30 band or the counter is rejected. Types the client as an Idempotency-Key header.  <br/>
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICounterVariationApiResponse</returns>
        public async Task<ICounterVariationApiResponse> CounterVariationOrDefaultAsync(string variationId, string idempotencyKey, VariationCounter variationCounter, CancellationToken cancellationToken = default)
        {
            // Any exception, validation and cancellation included, comes back as null after the
            // inner call has logged it. Statuses such as 409 and 429 are returned as responses,
            // not null.
            try
            {
                return await CounterVariationAsync(variationId, idempotencyKey, variationCounter, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Raise variation counter-draft
        /// </summary>
        /// <remarks>
        /// Convert an existing variation into a counter for its raising contractor. The cloned draft&#39;s two supplier USD markup values (focus-basic-percent, focus-performance-percent) must be inside the 0.05–0.30 band or the counter is rejected. Types the client as an Idempotency-Key header.  <br/>
        /// </remarks>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICounterVariationApiResponse</returns>
        public async Task<ICounterVariationApiResponse> CounterVariationAsync(string variationId, string idempotencyKey, VariationCounter variationCounter, CancellationToken cancellationToken = default)
        {
            // The builder sits outside the try so the catch can report its path, which is still
            // the initial one if validation fails.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateCounterVariation(variationId, idempotencyKey, variationCounter);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The suffix is appended after trimming a trailing slash from a non-root base
                    // path. Example: base path "/api/" gives
                    // "/api/variations/{variationId}/counter".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/variations/{variationId}/counter" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/variations/{variationId}/counter";
                    // The match targets the escaped placeholder %7BvariationId%7D because
                    // assigning Path escaped the braces. The id is data-escaped, so "a/b" arrives
                    // as "a%2Fb" and cannot add a segment before "/counter".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BvariationId%7D", Uri.EscapeDataString(variationId.ToString()));
                    // A FileParameter counter body is streamed raw and its stream is disposed with
                    // the request, so it cannot be sent again.
                    if ((variationCounter as object) is FileParameter variationCounterAsFileParameter)
                        httpRequestMessageLocalVar.Content = new StreamContent(variationCounterAsFileParameter.Content);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(variationCounter, _jsonSerializerOptions));

                    // The key goes on the content headers only if ClientUtils classes it as a
                    // content header, and otherwise on the request headers. The body is always set
                    // just above, so the null-conditional never drops the key in this method.
                    // Validation refuses only null, so an empty key still reaches this line.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // This overrides the text/plain default of StringContent so the counter body
                    // is declared as JSON.
                    string? acceptLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (acceptLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(acceptLocalVar);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // The counter is sent as POST, so the request carries both the body and the
                    // idempotency key.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        CounterVariationApiResponse apiResponseLocalVar = new CounterVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/variations/{variationId}/counter", requestedAtLocalVar, _jsonSerializerOptions);

                        // The response is logged before the event handlers run. A handler that
                        // throws sends the call into the catch, and a 429 is then not marked on
                        // the token.
                        AfterCounterVariationDefaultImplementation(apiResponseLocalVar, variationId, idempotencyKey, variationCounter);

                        Events.ExecuteOnCounterVariation(apiResponseLocalVar);

                        // A 429 is returned as a response. The bearer token used is told to start
                        // its rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure in the try is logged and raised as an event here, then rethrown
                // unchanged.
                OnErrorCounterVariationDefaultImplementation(e, "/variations/{variationId}/counter", uriBuilderLocalVar.Path, variationId, idempotencyKey, variationCounter);
                Events.ExecuteOnErrorCounterVariation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateDecideVariation(string variationId, VariationDecision variationDecision)
        {
            // Only null is refused. An empty id gives "/variations//decision".
            if (variationId == null)
                throw new ArgumentNullException(nameof(variationId));

            // A null decision stops the call before any token is fetched.
            if (variationDecision == null)
                throw new ArgumentNullException(nameof(variationDecision));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterDecideVariationDefaultImplementation(IDecideVariationApiResponse apiResponseLocalVar, string variationId, VariationDecision variationDecision)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorDecideVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string variationId, VariationDecision variationDecision)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Decide variation
        /// </summary>
        /// <remarks>
        /// Record a decision on a submitted or countered variation. Accepts or rejects under any project; accept-counter or reject-counter is valid only on a counter of one of the raising contractor&#39;s own variations.  <br/>
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDecideVariationApiResponse</returns>
        public async Task<IDecideVariationApiResponse> DecideVariationOrDefaultAsync(string variationId, VariationDecision variationDecision, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here, after logging. A 404 or 429 is still returned as
            // a response object.
            try
            {
                return await DecideVariationAsync(variationId, variationDecision, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Decide variation
        /// </summary>
        /// <remarks>
        /// Record a decision on a submitted or countered variation. Accepts or rejects under any project; accept-counter or reject-counter is valid only on a counter of one of the raising contractor&#39;s own variations.  <br/>
        /// </remarks>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDecideVariationApiResponse</returns>
        public async Task<IDecideVariationApiResponse> DecideVariationAsync(string variationId, VariationDecision variationDecision, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try, so a null argument is logged and raised as an
                // error event before it is rethrown.
                ValidateDecideVariation(variationId, variationDecision);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The decision suffix is appended to the base path, so a base of "/api/" gives
                    // "/api/variations/{variationId}/decision".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/variations/{variationId}/decision" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/variations/{variationId}/decision";
                    // The placeholder is matched in its escaped %7B…%7D form because assigning
                    // Path escaped the braces. The id is data-escaped so it stays inside one
                    // segment ahead of "/decision".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BvariationId%7D", Uri.EscapeDataString(variationId.ToString()));
                    // A FileParameter decision is streamed raw and its stream is disposed with the
                    // request.
                    if ((variationDecision as object) is FileParameter variationDecisionAsFileParameter)
                        httpRequestMessageLocalVar.Content = new StreamContent(variationDecisionAsFileParameter.Content);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(variationDecision, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // This overrides the text/plain default of StringContent so the decision body
                    // is declared as JSON.
                    string? acceptLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (acceptLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(acceptLocalVar);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // A decision is sent as POST with a JSON or stream body.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        DecideVariationApiResponse apiResponseLocalVar = new DecideVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/variations/{variationId}/decision", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging precedes the events, and a throwing handler turns the call into
                        // a logged failure without rate-limit marking.
                        AfterDecideVariationDefaultImplementation(apiResponseLocalVar, variationId, variationDecision);

                        Events.ExecuteOnDecideVariation(apiResponseLocalVar);

                        // A 429 is returned to the caller and also starts the rate limit on the
                        // token used.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and raised, then rethrown with their original stack.
                OnErrorDecideVariationDefaultImplementation(e, "/variations/{variationId}/decision", uriBuilderLocalVar.Path, variationId, variationDecision);
                Events.ExecuteOnErrorDecideVariation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateDraftVariation(string sheetId)
        {
            // Only null is refused. An empty sheet id gives "/sheets//variation-draft".
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterDraftVariationDefaultImplementation(IDraftVariationApiResponse apiResponseLocalVar, string sheetId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorDraftVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get variation draft
        /// </summary>
        /// <remarks>
        /// Fetch the single mutable variation draft for a sheet, without its converted-file body. Returns 404 when no non-withdrawn draft exists.  <br/>
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDraftVariationApiResponse</returns>
        public async Task<IDraftVariationApiResponse> DraftVariationOrDefaultAsync(string sheetId, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here. A 404 for a sheet with no draft is a normal
            // response object, not null.
            try
            {
                return await DraftVariationAsync(sheetId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get variation draft
        /// </summary>
        /// <remarks>
        /// Fetch the single mutable variation draft for a sheet, without its converted-file body. Returns 404 when no non-withdrawn draft exists.  <br/>
        /// </remarks>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDraftVariationApiResponse</returns>
        public async Task<IDraftVariationApiResponse> DraftVariationAsync(string sheetId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateDraftVariation(sheetId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The sheet-scoped path is appended to the base path, so a base of "/api/"
                    // gives "/api/sheets/{sheetId}/variation-draft".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/sheets/{sheetId}/variation-draft" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}/variation-draft";
                    // The sheet id replaces the escaped placeholder %7BsheetId%7D, which is the
                    // form the braces take once Path is assigned. EscapeDataString keeps an id
                    // such as "s 1/2" to one segment, as "s%201%2F2".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // Only Accept is set. A GET carries no body, so no Content-Type is chosen.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // This is a GET with no body and no query.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        DraftVariationApiResponse apiResponseLocalVar = new DraftVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/sheets/{sheetId}/variation-draft", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log is written before the events run. A throwing handler makes the
                        // call fail and skips rate-limit marking.
                        AfterDraftVariationDefaultImplementation(apiResponseLocalVar, sheetId);

                        Events.ExecuteOnDraftVariation(apiResponseLocalVar);

                        // A 429 is returned to the caller and starts the rate limit on the token
                        // used.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and raised, then rethrown unchanged.
                OnErrorDraftVariationDefaultImplementation(e, "/sheets/{sheetId}/variation-draft", uriBuilderLocalVar.Path, sheetId);
                Events.ExecuteOnErrorDraftVariation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateListVariations(string projectId)
        {
            // Only null is refused. An empty project id gives "/projects//variations", the same
            // path Submit posts to.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterListVariationsDefaultImplementation(IListVariationsApiResponse apiResponseLocalVar, string projectId, Option<bool> archived)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorListVariationsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<bool> archived)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List variations
        ///  <br/>
        /// Return one row per variation on the project, with its latest version reconciled to the generated slug where applicable and each sheet&#39;s currently linked latest variation (absent when unlinked). The variations surface always aggregates the whole project, regardless of any default project setting. The archived query filter (default false) lists archived variations when true. Carries the full converted-file body, so it can be heavy on large projects; prefer the draft-only read for single-variation work. Read by the participant or the contractor ops-admin.  <br/>
        /// </summary>
        /// <param name="archived"> (optional, default to false)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListVariationsApiResponse</returns>
        public async Task<IListVariationsApiResponse> ListVariationsOrDefaultAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here. A 404 or 429 comes back as a response object.
            try
            {
                return await ListVariationsAsync(projectId, archived, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// List variations
        ///  <br/>
        /// Return one row per variation on the project, with its latest version reconciled to the generated slug where applicable and each sheet&#39;s currently linked latest variation (absent when unlinked). The variations surface always aggregates the whole project, regardless of any default project setting. The archived query filter (default false) lists archived variations when true. Carries the full converted-file body, so it can be heavy on large projects; prefer the draft-only read for single-variation work. Read by the participant or the contractor ops-admin.  <br/>
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="archived"> (optional, default to false)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListVariationsApiResponse</returns>
        public async Task<IListVariationsApiResponse> ListVariationsAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateListVariations(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // This path is shared with SubmitVariation. A GET here lists and a POST there
                    // writes, so the verb set below is what keeps the two apart.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/variations" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/variations";
                    // The project id replaces the escaped placeholder %7BprojectId%7D and is
                    // data-escaped, so a "/" in it becomes "%2F" rather than a new segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // ParseQueryString on an empty string gives an empty collection whose ToString
                    // URL-encodes each key and value and joins the pairs with "&". When nothing is
                    // added, the query stays empty and no "?" content is sent.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                    // The archived key is left out unless the Option is set, so "not set" and
                    // "false" reach the server differently. Leaving it unset defers to the
                    // server's own default.
                    if (archived.IsSet)
                        parseQueryStringLocalVar["archived"] = ClientUtils.ParameterToString(archived.Value, "o");

                    // An empty collection leaves the query empty, so the URI has no parameters
                    // when archived is unset.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // The verb is GET. Turning it into POST would hit SubmitVariation on the same
                    // path.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The list body is read whole into memory, so a project with many
                        // variations holds all of them as one string.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        ListVariationsApiResponse apiResponseLocalVar = new ListVariationsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/variations", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log is written before the events run. A throwing handler fails the
                        // call and skips rate-limit marking.
                        AfterListVariationsDefaultImplementation(apiResponseLocalVar, projectId, archived);

                        Events.ExecuteOnListVariations(apiResponseLocalVar);

                        // A 429 is returned and also marks the token's rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and raised, then rethrown unchanged.
                OnErrorListVariationsDefaultImplementation(e, "/projects/{projectId}/variations", uriBuilderLocalVar.Path, projectId, archived);
                Events.ExecuteOnErrorListVariations(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidatePreviewVariation(string projectId, string item, Option<string> qty, Option<string> newRate)
        {
            // Only null is refused. An empty project id yields "/projects//variations/preview".
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // Item is required and goes into the query on every call. Only null is refused, so an
            // empty string is sent as "item=".
            if (item == null)
                throw new ArgumentNullException(nameof(item));

            // A set Option holding null is refused, while an unset one is allowed. This keeps
            // "omit qty" distinct from "send qty with no value", which would otherwise encode as
            // an empty parameter.
            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty));

            // The same rule applies to newRate: set-but-null throws here, and unset leaves it off
            // the query.
            if (newRate.IsSet && newRate.Value == null)
                throw new ArgumentNullException(nameof(newRate));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterPreviewVariationDefaultImplementation(IPreviewVariationApiResponse apiResponseLocalVar, string projectId, VariationKind kind, string item, Option<string> qty, Option<string> newRate)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorPreviewVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, VariationKind kind, string item, Option<string> qty, Option<string> newRate)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Preview variation
        /// </summary>
        /// <remarks>
        /// Preview a variation without writing anything. Caller is the ADF UI (mirrored in DB); after accepting a preview the caller submits the proposal as a draft.  <br/>
        /// </remarks>
        /// <param name="qty"> (optional)</param>
        /// <param name="newRate"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IPreviewVariationApiResponse</returns>
        public async Task<IPreviewVariationApiResponse> PreviewVariationOrDefaultAsync(string projectId, VariationKind kind, string item, Option<string> qty = default, Option<string> newRate = default, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here, including a set-but-null qty or newRate refused
            // by validation.
            try
            {
                return await PreviewVariationAsync(projectId, kind, item, qty, newRate, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Preview variation
        /// </summary>
        /// <remarks>
        /// Preview a variation without writing anything. Caller is the ADF UI (mirrored in DB); after accepting a preview the caller submits the proposal as a draft.  <br/>
        /// </remarks>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="qty"> (optional)</param>
        /// <param name="newRate"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IPreviewVariationApiResponse</returns>
        public async Task<IPreviewVariationApiResponse> PreviewVariationAsync(string projectId, VariationKind kind, string item, Option<string> qty = default, Option<string> newRate = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation covers the string arguments only. Kind is passed through to the query
                // unchecked.
                ValidatePreviewVariation(projectId, item, qty, newRate);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The preview path is appended to the base path, so a base of "/api/" gives
                    // "/api/projects/{projectId}/variations/preview".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/variations/preview" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/variations/preview";
                    // The placeholder is matched in its escaped form, and the project id is
                    // data-escaped into a single segment before "/variations/preview".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // The collection encodes values on ToString, so an item of "A&B c" is sent as
                    // "A%26B+c" and cannot break into extra parameters.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                    // Kind and item are always sent. Qty and newRate are added only when set. The
                    // collection keeps insertion order, so the query reads kind, item, qty,
                    // newRate.
                    parseQueryStringLocalVar["kind"] = ClientUtils.ParameterToString(kind, "o");
                    parseQueryStringLocalVar["item"] = ClientUtils.ParameterToString(item, "o");
                    if (qty.IsSet)
                        parseQueryStringLocalVar["qty"] = ClientUtils.ParameterToString(qty.Value, "o");

                    if (newRate.IsSet)
                        parseQueryStringLocalVar["newRate"] = ClientUtils.ParameterToString(newRate.Value, "o");

                    // The query is built after all parameters are added, so its order matches the
                    // insertion order above.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // The preview is a GET. All inputs travel in the query string, and no body is
                    // sent.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        PreviewVariationApiResponse apiResponseLocalVar = new PreviewVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/variations/preview", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log is written before the events run. A throwing handler fails the
                        // call and skips rate-limit marking.
                        AfterPreviewVariationDefaultImplementation(apiResponseLocalVar, projectId, kind, item, qty, newRate);

                        Events.ExecuteOnPreviewVariation(apiResponseLocalVar);

                        // A 429 is returned and marks the token's rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and raised, then rethrown unchanged.
                OnErrorPreviewVariationDefaultImplementation(e, "/projects/{projectId}/variations/preview", uriBuilderLocalVar.Path, projectId, kind, item, qty, newRate);
                Events.ExecuteOnErrorPreviewVariation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateRaiseVariation(string projectId, string idempotencyKey, VariationRaise variationRaise)
        {
            // Only null is refused. An empty project id gives "/projects//variations/raise".
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // The idempotency key is mandatory for a raise. Only null is refused, and any non-null
            // string, empty included, is forwarded as the header value.
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            // The raise body is required and is checked after the key, so a null key is reported
            // first.
            if (variationRaise == null)
                throw new ArgumentNullException(nameof(variationRaise));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterRaiseVariationDefaultImplementation(IRaiseVariationApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, VariationRaise variationRaise)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorRaiseVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, VariationRaise variationRaise)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Raise variation
        ///  <br/>
        /// Raise one or more drafted variations on a sheet under one series name (latest-version source, version +1). Write-only response, so it carries no INSERT RETURNING. Types the client as an Idempotency-Key header. Optionally starts the approval flow synchronously, so any variation that fails to start counts in rejected.  <br/>
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRaiseVariationApiResponse</returns>
        public async Task<IRaiseVariationApiResponse> RaiseVariationOrDefaultAsync(string projectId, string idempotencyKey, VariationRaise variationRaise, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here. A 409 or 429 is returned as a response object.
            try
            {
                return await RaiseVariationAsync(projectId, idempotencyKey, variationRaise, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Raise variation
        ///  <br/>
        /// Raise one or more drafted variations on a sheet under one series name (latest-version source, version +1). Write-only response, so it carries no INSERT RETURNING. Types the client as an Idempotency-Key header. Optionally starts the approval flow synchronously, so any variation that fails to start counts in rejected.  <br/>
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRaiseVariationApiResponse</returns>
        public async Task<IRaiseVariationApiResponse> RaiseVariationAsync(string projectId, string idempotencyKey, VariationRaise variationRaise, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateRaiseVariation(projectId, idempotencyKey, variationRaise);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The raise suffix is appended to the base path, so a base of "/api/" gives
                    // "/api/projects/{projectId}/variations/raise".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/variations/raise" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/variations/raise";
                    // The placeholder is matched in its escaped form, and the project id is
                    // data-escaped into a single segment before "/variations/raise".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // A FileParameter raise body is streamed raw and its stream is disposed with
                    // the request.
                    if ((variationRaise as object) is FileParameter variationRaiseAsFileParameter)
                        httpRequestMessageLocalVar.Content = new StreamContent(variationRaiseAsFileParameter.Content);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(variationRaise, _jsonSerializerOptions));

                    // The key is placed on the content or request headers depending on
                    // ClientUtils. The body is always assigned just above, so the key is always
                    // sent. Only null is refused by validation.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // This overrides the text/plain default of StringContent so the raise body is
                    // declared as JSON.
                    string? acceptLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (acceptLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(acceptLocalVar);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // A raise is sent as POST with both the body and the idempotency key.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        RaiseVariationApiResponse apiResponseLocalVar = new RaiseVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/variations/raise", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log is written before the events run. A throwing handler fails the
                        // call and skips rate-limit marking.
                        AfterRaiseVariationDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, variationRaise);

                        Events.ExecuteOnRaiseVariation(apiResponseLocalVar);

                        // A 429 is returned and marks the token's rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and raised, then rethrown unchanged.
                OnErrorRaiseVariationDefaultImplementation(e, "/projects/{projectId}/variations/raise", uriBuilderLocalVar.Path, projectId, idempotencyKey, variationRaise);
                Events.ExecuteOnErrorRaiseVariation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateRestoreVariation(string variationId)
        {
            // Only null is refused. An empty id gives "/variations//restore".
            if (variationId == null)
                throw new ArgumentNullException(nameof(variationId));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterRestoreVariationDefaultImplementation(IRestoreVariationApiResponse apiResponseLocalVar, string variationId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorRestoreVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string variationId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Restore variation
        ///  <br/>
        /// Restore a WITHDRAWN variation (soft revert of withdraw), publishing it back. ops-admin-only escalation. NOTE: re-frames its own pending bid link only, not other variations sharing the same raise invitation, which is the known limitation.  <br/>
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRestoreVariationApiResponse</returns>
        public async Task<IRestoreVariationApiResponse> RestoreVariationOrDefaultAsync(string variationId, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here. A 404 or 429 is returned as a response object.
            try
            {
                return await RestoreVariationAsync(variationId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Restore variation
        ///  <br/>
        /// Restore a WITHDRAWN variation (soft revert of withdraw), publishing it back. ops-admin-only escalation. NOTE: re-frames its own pending bid link only, not other variations sharing the same raise invitation, which is the known limitation.  <br/>
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRestoreVariationApiResponse</returns>
        public async Task<IRestoreVariationApiResponse> RestoreVariationAsync(string variationId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateRestoreVariation(variationId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The restore suffix is appended to the base path, so a base of "/api/" gives
                    // "/api/variations/{variationId}/restore".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/variations/{variationId}/restore" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/variations/{variationId}/restore";
                    // The placeholder is matched in its escaped form, and the id is data-escaped
                    // so it stays one segment ahead of "/restore".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BvariationId%7D", Uri.EscapeDataString(variationId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // No body is set, so only Accept is added and no Content-Type is sent.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // The restore is a POST that carries only the id in the path.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        RestoreVariationApiResponse apiResponseLocalVar = new RestoreVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/variations/{variationId}/restore", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log is written before the events run. A throwing handler fails the
                        // call and skips rate-limit marking.
                        AfterRestoreVariationDefaultImplementation(apiResponseLocalVar, variationId);

                        Events.ExecuteOnRestoreVariation(apiResponseLocalVar);

                        // A 429 is returned and marks the token's rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and raised, then rethrown unchanged.
                OnErrorRestoreVariationDefaultImplementation(e, "/variations/{variationId}/restore", uriBuilderLocalVar.Path, variationId);
                Events.ExecuteOnErrorRestoreVariation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateSubmitVariation(string projectId, VariationDraft variationDraft)
        {
            // Only null is refused. An empty project id gives "/projects//variations".
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // The draft body is required; a null one stops the call before a token is fetched.
            if (variationDraft == null)
                throw new ArgumentNullException(nameof(variationDraft));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterSubmitVariationDefaultImplementation(ISubmitVariationApiResponse apiResponseLocalVar, string projectId, VariationDraft variationDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorSubmitVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, VariationDraft variationDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Submit variation draft
        ///  <br/>
        /// Start or update the single mutable variation draft for one sheet; the break-in service resolves the slug from the sheet. Success (200) when a draft already exists, 201 when newly created. Only ADF supports INSERT RETURNING, so the result fields are hard-coded: id, state and project-id.  <br/>
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitVariationApiResponse</returns>
        public async Task<ISubmitVariationApiResponse> SubmitVariationOrDefaultAsync(string projectId, VariationDraft variationDraft, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here. Any status the server returns comes back as a
            // response object.
            try
            {
                return await SubmitVariationAsync(projectId, variationDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Submit variation draft
        ///  <br/>
        /// Start or update the single mutable variation draft for one sheet; the break-in service resolves the slug from the sheet. Success (200) when a draft already exists, 201 when newly created. Only ADF supports INSERT RETURNING, so the result fields are hard-coded: id, state and project-id.  <br/>
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitVariationApiResponse</returns>
        public async Task<ISubmitVariationApiResponse> SubmitVariationAsync(string projectId, VariationDraft variationDraft, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateSubmitVariation(projectId, variationDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // This is the same path that ListVariations uses. Only the method tells the
                    // two apart: POST here creates or updates a draft, GET there lists. Changing
                    // either verb would send the other operation to the server.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/variations" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/variations";
                    // The placeholder is matched in its escaped form, and the project id is
                    // data-escaped into one segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // A FileParameter draft is streamed raw and its stream is disposed with the
                    // request.
                    if ((variationDraft as object) is FileParameter variationDraftAsFileParameter)
                        httpRequestMessageLocalVar.Content = new StreamContent(variationDraftAsFileParameter.Content);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(variationDraft, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // This overrides the text/plain default of StringContent so the draft body is
                    // declared as JSON.
                    string? acceptLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (acceptLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(acceptLocalVar);

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // The verb is POST. As a GET, the same path would list variations instead of
                    // writing a draft.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        SubmitVariationApiResponse apiResponseLocalVar = new SubmitVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/variations", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log is written before the events run. A throwing handler fails the
                        // call and skips rate-limit marking.
                        AfterSubmitVariationDefaultImplementation(apiResponseLocalVar, projectId, variationDraft);

                        Events.ExecuteOnSubmitVariation(apiResponseLocalVar);

                        // A 429 is returned and marks the token's rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and raised, then rethrown unchanged.
                OnErrorSubmitVariationDefaultImplementation(e, "/projects/{projectId}/variations", uriBuilderLocalVar.Path, projectId, variationDraft);
                Events.ExecuteOnErrorSubmitVariation(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateWithdrawVariation(string variationId)
        {
            // Only null is refused. An empty id gives "/variations//withdraw".
            if (variationId == null)
                throw new ArgumentNullException(nameof(variationId));
        }

        /// <summary>
        /// Logs the server response
        /// </summary>
        private void AfterWithdrawVariationDefaultImplementation(IWithdrawVariationApiResponse apiResponseLocalVar, string variationId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs a failed request
        /// </summary>
        private void OnErrorWithdrawVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string variationId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Withdraw variation
        /// </summary>
        /// <remarks>
        /// Withdraw a variation. A short note records who withdrew and why; a raised variation also terminates its pending contractor bid link, leaving the bid data intact.  <br/>
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IWithdrawVariationApiResponse</returns>
        public async Task<IWithdrawVariationApiResponse> WithdrawVariationOrDefaultAsync(string variationId, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here. A 404 or 429 is returned as a response object.
            try
            {
                return await WithdrawVariationAsync(variationId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Withdraw variation
        /// </summary>
        /// <remarks>
        /// Withdraw a variation. A short note records who withdrew and why; a raised variation also terminates its pending contractor bid link, leaving the bid data intact.  <br/>
        /// </remarks>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IWithdrawVariationApiResponse</returns>
        public async Task<IWithdrawVariationApiResponse> WithdrawVariationAsync(string variationId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateWithdrawVariation(variationId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The withdraw suffix is appended to the base path, so a base of "/api/" gives
                    // "/api/variations/{variationId}/withdraw".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/variations/{variationId}/withdraw" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/variations/{variationId}/withdraw";
                    // The placeholder is matched in its escaped form, and the id is data-escaped
                    // so it stays one segment ahead of "/withdraw".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BvariationId%7D", Uri.EscapeDataString(variationId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerTokenLocalVar);
                    tokenBearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // No body is set, so only Accept is added and no Content-Type is sent.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVarItem in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVarItem);

                    // The withdraw is a POST with no body; only the id in the path identifies the
                    // variation.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    System.Net.Http.HttpClient httpClientLocalVar = HttpClient;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await httpClientLocalVar.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        WithdrawVariationApiResponse apiResponseLocalVar = new WithdrawVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/variations/{variationId}/withdraw", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log is written before the events run. A throwing handler fails the
                        // call and skips rate-limit marking.
                        AfterWithdrawVariationDefaultImplementation(apiResponseLocalVar, variationId);

                        Events.ExecuteOnWithdrawVariation(apiResponseLocalVar);

                        // A 429 is returned and marks the token's rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and raised, then rethrown unchanged.
                OnErrorWithdrawVariationDefaultImplementation(e, "/variations/{variationId}/withdraw", uriBuilderLocalVar.Path, variationId);
                Events.ExecuteOnErrorWithdrawVariation(e);
                throw;
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.AmendVariation
        ///  <br/>
        /// Upload converted  variation sheets for one draft, field-routed by document type. Accepts field-usd-file (sheet usage, USD), format-usd-file (sheet formats, USD), field-davinci-file (working sheet, DaVinci) and boq-usd-file (tabular BoQ, USD). Omit any part to leave that sheet unchanged.  <br/>
        /// </summary>
        public class AmendVariationApiResponse : ApiResponse, IAmendVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="AmendVariationApiResponse"/> class.
            /// </summary>
            public AmendVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // This response keeps its own logger only to report body parse failures. Each
                // typed accessor returns a body only when the status matches and returns null
                // otherwise.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="AmendVariationApiResponse"/> class.
            /// </summary>
            public AmendVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public WriteOutcomeVariation? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeVariation? DefaultOk()
            {
                // When the status differs, null is returned without reading RawContent, so calling
                // Ok() on a 404 neither throws nor logs.
                if (!IsOk)
                    return null;

                // Deserialization runs on every call, with no caching. A malformed body or an
                // empty string throws JsonException out of Ok(); the Try form catches it. A body
                // of "null" yields null. The options are the ones the response was built with, the
                // same ones the request body used.
                return JsonSerializer.Deserialize<WriteOutcomeVariation?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeVariation? result)
            {
                // The out value is set first so the caller sees null on every false return,
                // including when Ok() throws.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The exception is swallowed after logging with the status it was parsed for,
                    // so TryOk never throws on a bad body.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // This returns false in three cases: the status is not 200, the body is the JSON
                // literal null, or deserialization threw. Only the last case is logged.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                // A status other than 401 returns null without reading the body.
                if (!IsUnauthorized)
                    return null;

                // A 401 body is parsed as Problem. A non-JSON body throws here, and
                // TryUnauthorized catches that.
                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                // This is false for another status, a null literal body, or a parse failure; only
                // the parse failure is logged.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                // A status other than 404 returns null without reading the body.
                if (!IsNotFound)
                    return null;

                // A 404 body is parsed as Problem. A malformed body throws here, and TryNotFound
                // catches that.
                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                // A status other than 429 returns null. The rate limit on the token was already
                // started when the response was built.
                if (!IsTooManyRequests)
                    return null;

                // A 429 body is parsed as Problem. A malformed body throws here, and
                // TryTooManyRequests catches that.
                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // {code} is a named placeholder. It receives the status the accessor expected,
                // such as OK or NotFound, not the actual status of the response.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.CounterVariation
        /// </summary>
        /// <remarks>
        /// Convert an existing variation into a counter for its raising contractor. The cloned draft&#39;s two supplier USD markup values (focus-basic-percent, focus-performance-percent) must be inside the 0.05–0.30 band or the counter is rejected. Types the client as an Idempotency-Key header.  <br/>
        /// </remarks>
        public class CounterVariationApiResponse : ApiResponse, ICounterVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="CounterVariationApiResponse"/> class.
            /// </summary>
            public CounterVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The counter response adds a 409 Conflict accessor next to 200, 401, 404 and 429.
                // Each accessor returns a body only for its own status.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="CounterVariationApiResponse"/> class.
            /// </summary>
            public CounterVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public WriteOutcomeVariation? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeVariation? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Only a 200 body is parsed as WriteOutcomeVariation. A malformed body throws
                // here, and TryOk catches that.
                return JsonSerializer.Deserialize<WriteOutcomeVariation?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeVariation? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            private Problem? DefaultConflict()
            {
                // A status other than 409 returns null without reading the body.
                if (!IsConflict)
                    return null;

                // A 409 body is parsed as Problem. A malformed body throws, and TryConflict
                // catches and logs it.
                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                // This is false for another status, a null literal body, or a parse failure; only
                // the parse failure is logged.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.DecideVariation
        /// </summary>
        /// <remarks>
        /// Record a decision on a submitted or countered variation. Accepts or rejects under any project; accept-counter or reject-counter is valid only on a counter of one of the raising contractor&#39;s own variations.  <br/>
        /// </remarks>
        public class DecideVariationApiResponse : ApiResponse, IDecideVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="DecideVariationApiResponse"/> class.
            /// </summary>
            public DecideVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The decision response maps 200 to WriteOutcomeVariation and 401, 404 and 429 to
                // Problem. Any other status leaves every accessor returning null.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="DecideVariationApiResponse"/> class.
            /// </summary>
            public DecideVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public WriteOutcomeVariation? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeVariation? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Only a 200 body is parsed. Malformed JSON throws here, and TryOk catches it.
                return JsonSerializer.Deserialize<WriteOutcomeVariation?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeVariation? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.DraftVariation
        /// </summary>
        /// <remarks>
        /// Fetch the single mutable variation draft for a sheet, without its converted-file body. Returns 404 when no non-withdrawn draft exists.  <br/>
        /// </remarks>
        public class DraftVariationApiResponse : ApiResponse, IDraftVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="DraftVariationApiResponse"/> class.
            /// </summary>
            public DraftVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The draft response maps 200 to ReadOutcomeVariationDraft. A 404 is a normal
                // outcome read through the NotFound accessors, not an exception.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="DraftVariationApiResponse"/> class.
            /// </summary>
            public DraftVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public ReadOutcomeVariationDraft? Ok()
            {
                return DefaultOk();
            }

            private ReadOutcomeVariationDraft? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // The 200 body is parsed as ReadOutcomeVariationDraft. Malformed JSON throws here,
                // and TryOk catches it.
                return JsonSerializer.Deserialize<ReadOutcomeVariationDraft?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeVariationDraft? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                // A status other than 404 returns null. A 404 body is read as Problem below.
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.ListVariations
        ///  <br/>
        /// Return one row per variation on the project, with its latest version reconciled to the generated slug where applicable and each sheet&#39;s currently linked latest variation (absent when unlinked). The variations surface always aggregates the whole project, regardless of any default project setting. The archived query filter (default false) lists archived variations when true. Carries the full converted-file body, so it can be heavy on large projects; prefer the draft-only read for single-variation work. Read by the participant or the contractor ops-admin.  <br/>
        /// </summary>
        public class ListVariationsApiResponse : ApiResponse, IListVariationsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="ListVariationsApiResponse"/> class.
            /// </summary>
            public ListVariationsApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The list response maps 200 to ReadOutcomeVariationList. Each call to Ok parses
                // the full buffered body again.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ListVariationsApiResponse"/> class.
            /// </summary>
            public ListVariationsApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public ReadOutcomeVariationList? Ok()
            {
                return DefaultOk();
            }

            private ReadOutcomeVariationList? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // The whole list body is parsed on every call, so callers that read it more than
                // once should keep the result.
                return JsonSerializer.Deserialize<ReadOutcomeVariationList?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeVariationList? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.PreviewVariation
        /// </summary>
        /// <remarks>
        /// Preview a variation without writing anything. Caller is the ADF UI (mirrored in DB); after accepting a preview the caller submits the proposal as a draft.  <br/>
        /// </remarks>
        public class PreviewVariationApiResponse : ApiResponse, IPreviewVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="PreviewVariationApiResponse"/> class.
            /// </summary>
            public PreviewVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The preview response maps 200 to ReadOutcomeVariationPreview, and 401, 404 and
                // 429 to Problem.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="PreviewVariationApiResponse"/> class.
            /// </summary>
            public PreviewVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public ReadOutcomeVariationPreview? Ok()
            {
                return DefaultOk();
            }

            private ReadOutcomeVariationPreview? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // The 200 body is parsed as ReadOutcomeVariationPreview. Malformed JSON throws
                // here, and TryOk catches it.
                return JsonSerializer.Deserialize<ReadOutcomeVariationPreview?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeVariationPreview? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.RaiseVariation
        ///  <br/>
        /// Raise one or more drafted variations on a sheet under one series name (latest-version source, version +1). Write-only response, so it carries no INSERT RETURNING. Types the client as an Idempotency-Key header. Optionally starts the approval flow synchronously, so any variation that fails to start counts in rejected.  <br/>
        /// </summary>
        public class RaiseVariationApiResponse : ApiResponse, IRaiseVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="RaiseVariationApiResponse"/> class.
            /// </summary>
            public RaiseVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The raise response adds a 409 Conflict accessor next to 200, 401, 404 and 429.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="RaiseVariationApiResponse"/> class.
            /// </summary>
            public RaiseVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public WriteOutcomeVariation? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeVariation? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Only a 200 body is parsed as WriteOutcomeVariation. Malformed JSON throws here,
                // and TryOk catches it.
                return JsonSerializer.Deserialize<WriteOutcomeVariation?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeVariation? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            private Problem? DefaultConflict()
            {
                // A status other than 409 returns null without reading the body.
                if (!IsConflict)
                    return null;

                // A 409 body is parsed as Problem. A malformed body throws, and TryConflict
                // catches and logs it.
                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.RestoreVariation
        ///  <br/>
        /// Restore a WITHDRAWN variation (soft revert of withdraw), publishing it back. ops-admin-only escalation. NOTE: re-frames its own pending bid link only, not other variations sharing the same raise invitation, which is the known limitation.  <br/>
        /// </summary>
        public class RestoreVariationApiResponse : ApiResponse, IRestoreVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="RestoreVariationApiResponse"/> class.
            /// </summary>
            public RestoreVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The restore response maps 200 to WriteOutcomeVariation and 401, 404 and 429 to
                // Problem.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="RestoreVariationApiResponse"/> class.
            /// </summary>
            public RestoreVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public WriteOutcomeVariation? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeVariation? DefaultOk()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<WriteOutcomeVariation?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeVariation? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.SubmitVariation
        ///  <br/>
        /// Start or update the single mutable variation draft for one sheet; the break-in service resolves the slug from the sheet. Success (200) when a draft already exists, 201 when newly created. Only ADF supports INSERT RETURNING, so the result fields are hard-coded: id, state and project-id.  <br/>
        /// </summary>
        public class SubmitVariationApiResponse : ApiResponse, ISubmitVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="SubmitVariationApiResponse"/> class.
            /// </summary>
            public SubmitVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The submit response parses a body only for 200 through Ok. For any other status
                // Ok returns null, and the 401, 404 and 429 accessors cover Problem bodies.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="SubmitVariationApiResponse"/> class.
            /// </summary>
            public SubmitVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public WriteOutcomeVariation? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeVariation? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Only a 200 body is parsed as WriteOutcomeVariation. Malformed JSON throws here,
                // and TryOk catches it.
                return JsonSerializer.Deserialize<WriteOutcomeVariation?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeVariation? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response from IVariationsApi.WithdrawVariation
        /// </summary>
        /// <remarks>
        /// Withdraw a variation. A short note records who withdrew and why; a raised variation also terminates its pending contractor bid link, leaving the bid data intact.  <br/>
        /// </remarks>
        public class WithdrawVariationApiResponse : ApiResponse, IWithdrawVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<VariationsApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of the <see cref="WithdrawVariationApiResponse"/> class.
            /// </summary>
            public WithdrawVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The withdraw response maps 200 to WriteOutcomeVariation and 401, 404 and 429 to
                // Problem.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="WithdrawVariationApiResponse"/> class.
            /// </summary>
            public WithdrawVariationApiResponse(ILogger<VariationsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public WriteOutcomeVariation? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeVariation? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Only a 200 body is parsed. Malformed JSON throws here, and TryOk catches it.
                return JsonSerializer.Deserialize<WriteOutcomeVariation?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeVariation? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content.
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem?>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the deserialized response content.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
