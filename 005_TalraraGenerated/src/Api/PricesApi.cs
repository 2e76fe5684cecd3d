/*
 * Wraps the prices endpoints of an HTTP service. Each public Async method follows the same path:
 * it checks its required arguments, builds an absolute URI from HttpClient.BaseAddress plus a
 * fixed endpoint path, and adds a JSON body, a query string or neither. It then attaches a bearer
 * token and Accept headers, sends the request, and wraps the status, raw body and timing in an
 * endpoint-specific response object. Every completed call logs its duration, raises the matching
 * event on Events, and puts the token into rate limiting when the server answers 429. Failures are
 * logged, raised as error events and rethrown, and each OrDefault variant turns them into null.
 * The nested response classes check the status and deserialize RawContent into the model for that
 * status only when asked.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class PricesApi : IPricesApi, IApi
    {
        /// <summary>
        /// Read once in the constructor and shared by every endpoint. It serializes each request
        /// body and is handed to each response object, so outgoing and incoming JSON use one
        /// configuration.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger for the PricesApi.
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

        /// <summary>
        /// The <see cref="HttpClient"/> for all endpoints of the API.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Gets the events.
        /// </summary>
        public PricesApiEvents Events { get; }

        /// <summary>
        /// Gets the <see cref="TokenProvider{ApiKeyToken}"/>
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// Gets the <see cref="TokenProvider{BearerToken}"/>
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PricesApi"/> class
        /// using Configuration object.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpClient">An instance of HttpClient.</param>
        /// <param name="jsonSerializerOptionsProvider"> Provider for System.Text.Json options </param>
        /// <param name="pricesApiEvents"></param>
        /// <param name="apiKeyProvider"></param>
        /// <param name="bearerTokenProvider"></param>
        public PricesApi(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, PricesApiEvents pricesApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
        {
            // Only the options object is kept; the provider itself is not stored. Whatever Options
            // returns at construction time is used for the lifetime of this instance.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;

            // The collaborators are stored exactly as given, without null checks. A missing one
            // only shows up when an endpoint first touches it, inside that endpoint's try block,
            // where the failure is logged, raised as an error event and rethrown.
            Logger = logger;
            // Every endpoint reads BaseAddress from this client to build an absolute URI. The
            // client therefore needs a BaseAddress before any endpoint is called.
            HttpClient = httpClient;
            Events = pricesApiEvents;
            ApiKeyProvider = apiKeyProvider;
            // Each endpoint asks this provider for a token on every request, and hands that token
            // back to rate limiting when the response is 429.
            BearerTokenProvider = bearerTokenProvider;
        }

        /// <summary>
        /// Runs first inside ApplyPriceSeedAsync's try block. A null request therefore raises
        /// ArgumentNullException before any token is fetched or byte is sent, and it still passes
        /// through the error hook and error event on the way out.
        /// </summary>
        private void ValidateApplyPriceSeed(PriceSeedRequest priceSeedRequest)
        {
            if (priceSeedRequest == null)
                throw new ArgumentNullException(nameof(priceSeedRequest));
        }
        
        /// <summary>
        /// Runs for every response that was built, whatever its status, including 401 and 429. The
        /// first column is elapsed seconds (DownloadedAt minus RequestedAt), left-aligned in nine
        /// characters; a request stamped 0.00 s and downloaded 0.25 s later logs 0.25. The status
        /// code and path template follow.
        /// </summary>
        private void AfterApplyPriceSeedDefaultImplementation(IApplyPriceSeedApiResponse apiResponseLocalVar, PriceSeedRequest priceSeedRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The template, built path and request are passed in for context, but only the exception
        /// is logged, under ApiRequestFailed. The error event and the rethrow come after this hook.
        /// </summary>
        private void OnErrorApplyPriceSeedDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, PriceSeedRequest priceSeedRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Applies a price seed.
        /// </summary>
        /// <param name="priceSeedRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IApplyPriceSeedApiResponse</returns>
        public async Task<IApplyPriceSeedApiResponse?> ApplyPriceSeedOrDefaultAsync(PriceSeedRequest priceSeedRequest, CancellationToken cancellationToken = default)
        {
            // Any exception from ApplyPriceSeedAsync becomes null here, whether it is a null
            // argument, a missing BaseAddress, a network error or cancellation. The inner method
            // has already logged it and raised the error event by then. A non-null result can
            // still be a 401 or 429, so callers must inspect the response's status.
            try
            {
                return await ApplyPriceSeedAsync(priceSeedRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Applies a price seed.
        /// </summary>
        /// <param name="priceSeedRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IApplyPriceSeedApiResponse</returns>
        public async Task<IApplyPriceSeedApiResponse> ApplyPriceSeedAsync(PriceSeedRequest priceSeedRequest, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch can pass its Path to the error hook. If the
            // failure happened before the path was assigned, for example in validation, the hook
            // receives the builder's initial path instead.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // Validation happens before BaseAddress is read, so a null argument fails without
                // touching the client or the token provider.
                ValidateApplyPriceSeed(priceSeedRequest);

                // Disposing the request message at the end of this block also disposes whatever
                // content was attached to it.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Host, port and scheme come from BaseAddress. If BaseAddress is null, reading
                    // Host throws NullReferenceException, which the catch below logs and rethrows.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices/seed/apply" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices/seed/apply";

                    // A FileParameter argument is sent as its raw stream. Anything else is
                    // serialized to JSON with the shared options into a StringContent, whose
                    // default text/plain content type is replaced further down.
                    httpRequestMessageLocalVar.Content = (priceSeedRequest as object) is FileParameter fileParameterPriceSeedRequest
                    ? new StreamContent(fileParameterPriceSeedRequest.Content)
                    : new StringContent(JsonSerializer.Serialize(priceSeedRequest, _jsonSerializerOptions));

                    // Collects every token attached to this request so that a 429 can put each one
                    // into rate limiting. Here only the bearer token is added.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The URI is fixed onto the request at this point, after the path is complete.
                    // Later changes to the builder would not reach the request.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // A fresh token is awaited per call and observes the cancellation token, so
                    // cancelling can end the call here, before anything is sent.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token is applied to the request's headers through UseInHeader
                    // before the request is sent.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // The Content-Type is chosen from the single JSON media type. It overrides
                    // StringContent's default only when a value is returned and a body exists.
                    string? httpRequestContentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (httpRequestContentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(httpRequestContentTypeHeaderLocalVar);

                    // Adds each Accept value selected from JSON and problem+json, so both the
                    // success model and Problem error bodies are acceptable answers.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // HttpRequestMessage defaults to GET, so this assignment is what makes the
                    // call a POST. It only has to happen before SendAsync.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // The request time is taken just before sending, so the logged duration covers
                    // the send and the body read. The response is disposed when this block exits.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The whole body is read into a string now because the response message is
                    // disposed as soon as this block ends. The response object keeps the text and
                    // parses it only when a typed accessor is called. The path passed in is the
                    // template, used for logging.
                    var apiResponseLocalVar = new ApplyPriceSeedApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices/seed/apply", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging comes before the event, for every status, so the log line is written
                    // even if a subscriber throws.
                    AfterApplyPriceSeedDefaultImplementation(apiResponseLocalVar, priceSeedRequest);

                    // Subscribers see the response before the rate-limit step and before the
                    // caller receives it. An exception thrown by a subscriber goes through the
                    // catch below like any other failure.
                    Events.ExecuteOnApplyPriceSeed(apiResponseLocalVar);

                    // A 429 is returned normally, not thrown. It only calls BeginRateLimit on each
                    // token used for this request; every other status, including 401, leaves the
                    // tokens untouched.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // Returned for every status code. Non-success answers are never turned into
                    // exceptions here; callers branch on IsOk, IsUnauthorized and the rest.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook gets both the template and whatever path was built. The error
                // event then fires, and the bare throw rethrows the original exception with its
                // stack trace intact.
                OnErrorApplyPriceSeedDefaultImplementation(e, "/prices/seed/apply", uriBuilderLocalVar.Path, priceSeedRequest);
                Events.ExecuteOnErrorApplyPriceSeed(e);
                throw;
            }
        }

        /// <summary>
        /// Rejects only null. An empty string passes this check and is substituted into the path
        /// as-is.
        /// </summary>
        private void ValidateArchivePrice(string priceId)
        {
            if (priceId == null)
                throw new ArgumentNullException(nameof(priceId));
        }

        /// <summary>
        /// Logs the path template with its {priceId} placeholder, not the concrete id. Log lines
        /// for different prices therefore differ only in timing and status.
        /// </summary>
        private void AfterArchivePriceDefaultImplementation(IArchivePriceApiResponse apiResponseLocalVar, string priceId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// priceId is passed for context only. What gets recorded is the exception, under
        /// ApiRequestFailed.
        /// </summary>
        private void OnErrorArchivePriceDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string priceId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Archives a price.
        /// </summary>
        /// <param name="priceId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IArchivePriceApiResponse</returns>
        public async Task<IArchivePriceApiResponse?> ArchivePriceOrDefaultAsync(string priceId, CancellationToken cancellationToken = default)
        {
            // Turns any failure into null, including a null priceId rejected by validation. By the
            // time null comes back, ArchivePriceAsync has already logged the exception and raised
            // ExecuteOnErrorArchivePrice.
            try
            {
                return await ArchivePriceAsync(priceId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Archives a price.
        /// </summary>
        /// <param name="priceId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IArchivePriceApiResponse</returns>
        public async Task<IArchivePriceApiResponse> ArchivePriceAsync(string priceId, CancellationToken cancellationToken = default)
        {
            // Held outside the try so the error hook can report the path. If the failure came
            // after substitution, that path already contains the escaped id.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // Checked before BaseAddress is read or a token requested, so a null id costs no
                // network work.
                ValidateArchivePrice(priceId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices/{priceId}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices/{priceId}/archive";
                    // The UriBuilder.Path setter percent-encodes the braces, which is why the
                    // placeholder is matched as %7BpriceId%7D. The id is escaped with
                    // Uri.EscapeDataString before substitution. With a root base and id p42, the
                    // path becomes /prices/p42/archive.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpriceId%7D", Uri.EscapeDataString(priceId.ToString()));

                    // Only the bearer token goes into this list, so it is the only token put into
                    // rate limiting on a 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // No body is built for this POST. The token is fetched directly after the URI
                    // is set, and no Content-Type step follows.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // The same two Accept values are sent as for the body-carrying endpoints, so a
                    // 404 Problem body is acceptable too.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // The request is a POST with no content, addressed to the id's own path.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // The timestamp taken just above and the response's DownloadedAt give the
                    // duration logged in AfterArchivePriceDefaultImplementation.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is read whatever the status, so the response object holds the
                    // Problem text for 401, 404 or 429 just as it holds the success body for 200.
                    var apiResponseLocalVar = new ArchivePriceApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices/{priceId}/archive", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging happens for every status before the event runs, so a 404 for an
                    // unknown id is still recorded as a completed request.
                    AfterArchivePriceDefaultImplementation(apiResponseLocalVar, priceId);

                    // The event receives the response before the rate-limit check, so a subscriber
                    // sees a 429 before the token is marked.
                    Events.ExecuteOnArchivePrice(apiResponseLocalVar);

                    // Rate limiting depends on the status code alone. The content of the 429 body
                    // plays no part in this decision.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // Every status comes back to the caller as a response object.
                    // ArchivePriceOrDefaultAsync only returns null when this method throws.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs the failure, raises ExecuteOnErrorArchivePrice and rethrows.
                // ArchivePriceOrDefaultAsync turns the rethrown exception into null.
                OnErrorArchivePriceDefaultImplementation(e, "/prices/{priceId}/archive", uriBuilderLocalVar.Path, priceId);
                Events.ExecuteOnErrorArchivePrice(e);
                throw;
            }
        }

        /// <summary>
        /// Checks the three required arguments in order: priceId, then idempotencyKey, then
        /// priceCopyDraft. When several are null, the exception names the first.
        /// </summary>
        private void ValidateCopyPrice(string priceId, string idempotencyKey, PriceCopyDraft priceCopyDraft)
        {
            if (priceId == null)
                throw new ArgumentNullException(nameof(priceId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (priceCopyDraft == null)
                throw new ArgumentNullException(nameof(priceCopyDraft));
        }
        
        /// <summary>
        /// The idempotency key and draft are passed in but not logged. The line carries only
        /// timing, status and the /prices/{priceId}/copy template.
        /// </summary>
        private void AfterCopyPriceDefaultImplementation(ICopyPriceApiResponse apiResponseLocalVar, string priceId, string idempotencyKey, PriceCopyDraft priceCopyDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Only the exception is logged; the id, key and draft are available to the hook but are
        /// not written out.
        /// </summary>
        private void OnErrorCopyPriceDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string priceId, string idempotencyKey, PriceCopyDraft priceCopyDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Copies a price.
        /// </summary>
        /// <param name="priceId">Идентификатор записи прайса, которую копируем.</param>
        /// <param name="idempotencyKey">Произвольный ключ идемпотентности клиента, повторяется в заголовке Idempotency-Key.</param>
        /// <param name="priceCopyDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICopyPriceApiResponse</returns>
        public async Task<ICopyPriceApiResponse?> CopyPriceOrDefaultAsync(string priceId, string idempotencyKey, PriceCopyDraft priceCopyDraft, CancellationToken cancellationToken = default)
        {
            // Any failure becomes null, so the caller cannot tell a rejected argument from a
            // network error or a header the client refused. Those details are only in the log and
            // in the error event.
            try
            {
                return await CopyPriceAsync(priceId, idempotencyKey, priceCopyDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Copies a price.
        /// </summary>
        /// <param name="priceId">Идентификатор записи прайса, которую копируем.</param>
        /// <param name="idempotencyKey">Произвольный ключ идемпотентности клиента, повторяется в заголовке Idempotency-Key.</param>
        /// <param name="priceCopyDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICopyPriceApiResponse</returns>
        public async Task<ICopyPriceApiResponse> CopyPriceAsync(string priceId, string idempotencyKey, PriceCopyDraft priceCopyDraft, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the path built so far reaches the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // Validation precedes everything else, so a null key or draft fails before the
                // path is built or a body is serialized.
                ValidateCopyPrice(priceId, idempotencyKey, priceCopyDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices/{priceId}/copy" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices/{priceId}/copy";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpriceId%7D", Uri.EscapeDataString(priceId.ToString()));

                    // The draft is sent as a raw stream only if it is a FileParameter; otherwise
                    // it is serialized to JSON with the shared options. The content has to exist
                    // before the next step, because the key may be attached to the content's
                    // headers.
                    httpRequestMessageLocalVar.Content = (priceCopyDraft as object) is FileParameter fileParameterPriceCopyDraft
                    ? new StreamContent(fileParameterPriceCopyDraft.Content)
                    : new StringContent(JsonSerializer.Serialize(priceCopyDraft, _jsonSerializerOptions));
                    // IsContentHeader decides where the Idempotency-Key goes: on the content's
                    // headers if it counts as a content header, otherwise on the request headers.
                    // The key is converted with ParameterToString and the 'o' format, the same
                    // conversion used for query values. A value the header collection rejects
                    // throws, and the catch logs and rethrows it.
                    if(ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Only the bearer token is tracked for rate limiting.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The URI is attached only after the path substitution, so the request never
                    // carries the raw placeholder.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched after the body is built, so a serialization or header
                    // failure above means no token is requested.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token writes itself onto the request through UseInHeader, after
                    // the Idempotency-Key has already been added.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Replaces StringContent's default media type with the selected JSON type
                    // whenever both a type and a body are present.
                    string? httpRequestContentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (httpRequestContentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(httpRequestContentTypeHeaderLocalVar);

                    // Both JSON and problem+json are accepted, so success rows and Problem bodies
                    // for 401, 404, 409 and 429 can all be returned.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // Set last; until this line the message would still be a GET.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // The send uses the same cancellation token as the token fetch, so a single
                    // cancel covers both steps.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The raw text is captured before disposal. The template
                    // /prices/{priceId}/copy, not the concrete path, is what the response stores
                    // for logging.
                    var apiResponseLocalVar = new CopyPriceApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices/{priceId}/copy", requestedAtLocalVar, _jsonSerializerOptions);

                    // Runs for every status, including a 409.
                    AfterCopyPriceDefaultImplementation(apiResponseLocalVar, priceId, idempotencyKey, priceCopyDraft);

                    // Subscribers get the response before the caller does, and before any
                    // rate-limit handling.
                    Events.ExecuteOnCopyPrice(apiResponseLocalVar);

                    // A 429 puts the bearer token into rate limiting. The response is still
                    // returned, so the caller can read its Problem body.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // Every status, success or not, reaches the caller as a CopyPriceApiResponse.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the template and the built path, fires ExecuteOnErrorCopyPrice, and
                // rethrows the original exception unchanged.
                OnErrorCopyPriceDefaultImplementation(e, "/prices/{priceId}/copy", uriBuilderLocalVar.Path, priceId, idempotencyKey, priceCopyDraft);
                Events.ExecuteOnErrorCopyPrice(e);
                throw;
            }
        }

        /// <summary>
        /// idempotencyKey is checked before priceDraft, so when both are null the exception names
        /// idempotencyKey.
        /// </summary>
        private void ValidateCreatePrice(string idempotencyKey, PriceDraft priceDraft)
        {
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (priceDraft == null)
                throw new ArgumentNullException(nameof(priceDraft));
        }
        
        /// <summary>
        /// Logs timing, status and the /prices template. The key and draft are not written to the
        /// log.
        /// </summary>
        private void AfterCreatePriceDefaultImplementation(ICreatePriceApiResponse apiResponseLocalVar, string idempotencyKey, PriceDraft priceDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the key and draft for context, but records only the exception.
        /// </summary>
        private void OnErrorCreatePriceDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string idempotencyKey, PriceDraft priceDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Creates a new price.
        /// </summary>
        /// <param name="idempotencyKey">Client-chosen idempotency key, repeated in the Idempotency-Key header.</param>
        /// <param name="priceDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreatePriceApiResponse</returns>
        public async Task<ICreatePriceApiResponse?> CreatePriceOrDefaultAsync(string idempotencyKey, PriceDraft priceDraft, CancellationToken cancellationToken = default)
        {
            // Every exception becomes null here. The inner CreatePriceAsync has already logged it
            // and raised ExecuteOnErrorCreatePrice.
            try
            {
                return await CreatePriceAsync(idempotencyKey, priceDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Creates a new price.
        /// </summary>
        /// <param name="idempotencyKey">Client-chosen idempotency key, repeated in the Idempotency-Key header.</param>
        /// <param name="priceDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreatePriceApiResponse</returns>
        public async Task<ICreatePriceApiResponse> CreatePriceAsync(string idempotencyKey, PriceDraft priceDraft, CancellationToken cancellationToken = default)
        {
            // Outside the try so the catch can still read Path after a failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // A null key or draft stops the call before any URI, body or token work.
                ValidateCreatePrice(idempotencyKey, priceDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices";

                    // The draft is serialized to JSON, or streamed if it is a FileParameter. The
                    // body must exist before the header step that may attach the key to it.
                    httpRequestMessageLocalVar.Content = (priceDraft as object) is FileParameter fileParameterPriceDraft
                    ? new StreamContent(fileParameterPriceDraft.Content)
                    : new StringContent(JsonSerializer.Serialize(priceDraft, _jsonSerializerOptions));
                    // The Idempotency-Key is placed on the content headers or the request headers
                    // according to IsContentHeader. On the content branch the null-conditional
                    // only skips the add when there is no content, which cannot happen here
                    // because content was just assigned.
                    if(ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Collects the tokens that a 429 should put into rate limiting; here that is
                    // just the bearer token.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // Fixes the request URI now that the path is final.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Fetched after the body and key are in place, and cancellable through the
                    // same token as the send.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token is applied to the request's headers through UseInHeader.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Sets the JSON media type on the body when ClientUtils returns one.
                    string? httpRequestContentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (httpRequestContentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(httpRequestContentTypeHeaderLocalVar);

                    // Accepts JSON and problem+json, matching the success row and the Problem
                    // bodies this endpoint can return.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // POST is what turns a call to /prices into a create rather than a list.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // The send starts right after the timestamp, so the logged duration excludes
                    // validation and body serialization.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is captured as a string before disposal. CreatePriceApiResponse
                    // parses it lazily, through Ok, Conflict and the other accessors.
                    var apiResponseLocalVar = new CreatePriceApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices", requestedAtLocalVar, _jsonSerializerOptions);

                    // Completed requests are logged whatever their status, including a 409 for a
                    // conflicting create.
                    AfterCreatePriceDefaultImplementation(apiResponseLocalVar, idempotencyKey, priceDraft);

                    // The create event fires with the response before the caller receives it.
                    Events.ExecuteOnCreatePrice(apiResponseLocalVar);

                    // Only a 429 affects the tokens; a 409 or 404 is simply returned to the
                    // caller.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // Returns the response for every status. The caller decides what a non-200
                    // means.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook sees the /prices template and the built path, then the error
                // event fires, then the exception is rethrown.
                OnErrorCreatePriceDefaultImplementation(e, "/prices", uriBuilderLocalVar.Path, idempotencyKey, priceDraft);
                Events.ExecuteOnErrorCreatePrice(e);
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected, so an empty id reaches the path unchanged.
        /// </summary>
        private void ValidateGetPriceHistory(string priceId)
        {
            if (priceId == null)
                throw new ArgumentNullException(nameof(priceId));
        }
        
        /// <summary>
        /// Logs the /prices/{priceId}/history template rather than the id, together with duration
        /// and status.
        /// </summary>
        private void AfterGetPriceHistoryDefaultImplementation(IGetPriceHistoryApiResponse apiResponseLocalVar, string priceId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The id is available to this hook, but only the exception is logged.
        /// </summary>
        private void OnErrorGetPriceHistoryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string priceId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Gets a price history.
        /// </summary>
        /// <param name="priceId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPriceHistoryApiResponse</returns>
        public async Task<IGetPriceHistoryApiResponse?> GetPriceHistoryOrDefaultAsync(string priceId, CancellationToken cancellationToken = default)
        {
            // Swallows every exception, including cancellation, and returns null after the inner
            // call has logged and reported it.
            try
            {
                return await GetPriceHistoryAsync(priceId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Gets a price history.
        /// </summary>
        /// <param name="priceId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPriceHistoryApiResponse</returns>
        public async Task<IGetPriceHistoryApiResponse> GetPriceHistoryAsync(string priceId, CancellationToken cancellationToken = default)
        {
            // Created before the try so its Path is in scope for the error hook.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // A null id stops the call before any network work.
                ValidateGetPriceHistory(priceId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices/{priceId}/history" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices/{priceId}/history";
                    // Replaces the percent-encoded placeholder with the escaped id: id p42 under a
                    // root base gives /prices/p42/history.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpriceId%7D", Uri.EscapeDataString(priceId.ToString()));

                    // The list holds the tokens for this request; a 429 marks each of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The URI is set once the substituted path is in place.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // A token is requested per call and can be cancelled.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token is applied to the request's headers through UseInHeader.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // No body and no Content-Type for this read; only the Accept values are added.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // A GET with no body. Repeated calls send identical requests apart from the
                    // token.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // The duration measured from the timestamp above is what
                    // AfterGetPriceHistoryDefaultImplementation logs.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is kept as text, so a large history is parsed only when Ok or TryOk
                    // is called.
                    var apiResponseLocalVar = new GetPriceHistoryApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices/{priceId}/history", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logs every completed history request, including a 404 for an unknown id.
                    AfterGetPriceHistoryDefaultImplementation(apiResponseLocalVar, priceId);

                    // Subscribers see the response before the rate-limit handling.
                    Events.ExecuteOnGetPriceHistory(apiResponseLocalVar);

                    // A 429 starts rate limiting on the token used. Every other status leaves it
                    // untouched.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // Every status is returned as a GetPriceHistoryApiResponse.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs the failure with the template and built path, raises the error event and
                // rethrows.
                OnErrorGetPriceHistoryDefaultImplementation(e, "/prices/{priceId}/history", uriBuilderLocalVar.Path, priceId);
                Events.ExecuteOnErrorGetPriceHistory(e);
                throw;
            }
        }

        /// <summary>
        /// region is required. Only null is rejected, so an empty string is still sent as an empty
        /// query value.
        /// </summary>
        private void ValidateGetPriceSeed(string region)
        {
            if (region == null)
                throw new ArgumentNullException(nameof(region));
        }
        
        /// <summary>
        /// Logs the /prices/seed path; the region in the query string is not part of the logged
        /// path.
        /// </summary>
        private void AfterGetPriceSeedDefaultImplementation(IGetPriceSeedApiResponse apiResponseLocalVar, string region)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives region for context; the log entry contains the exception only.
        /// </summary>
        private void OnErrorGetPriceSeedDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string region)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Gets the price seed of a region.
        /// </summary>
        /// <param name="region">Регион seed-оффера — код хранилища прайса.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPriceSeedApiResponse</returns>
        public async Task<IGetPriceSeedApiResponse?> GetPriceSeedOrDefaultAsync(string region, CancellationToken cancellationToken = default)
        {
            // Any failure becomes null, after GetPriceSeedAsync has logged it and raised
            // ExecuteOnErrorGetPriceSeed.
            try
            {
                return await GetPriceSeedAsync(region, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Gets the price seed of a region.
        /// </summary>
        /// <param name="region">Регион seed-оффера — код хранилища прайса.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPriceSeedApiResponse</returns>
        public async Task<IGetPriceSeedApiResponse> GetPriceSeedAsync(string region, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the error hook can read the path even after an early
            // failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // A null region fails before any URI or query is built.
                ValidateGetPriceSeed(region);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The path is /prices/seed under a root base, or the base path plus
                    // /prices/seed otherwise.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices/seed" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices/seed";

                    // ParseQueryString on an empty string gives an empty collection whose ToString
                    // URL-encodes each key and value. If ParameterToString yields eu west, the
                    // query becomes region=eu+west.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // region is always written, because validation has already rejected null.
                    parseQueryStringLocalVar["region"] = ClientUtils.ParameterToString(region, "o");
                    // The encoded text becomes the builder's query; it has to be set before the
                    // URI is taken on the next lines.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // Only the bearer token is collected for rate limiting.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // Taking Uri now captures both the path and the region query.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Each call requests its own token, cancellable through the same token as the
                    // send.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token is applied to the request's headers through UseInHeader.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Accepts the seed JSON and Problem bodies alike.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // A GET with no body; region travels only in the query string.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // The response stays open only for this block, long enough to read its body.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is read before disposal. The stored path is /prices/seed, without
                    // the query.
                    var apiResponseLocalVar = new GetPriceSeedApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices/seed", requestedAtLocalVar, _jsonSerializerOptions);

                    // Every completed seed request is logged with its duration and status.
                    AfterGetPriceSeedDefaultImplementation(apiResponseLocalVar, region);

                    // The seed event fires before the rate-limit step.
                    Events.ExecuteOnGetPriceSeed(apiResponseLocalVar);

                    // On a 429 the bearer token is put into rate limiting, and the response is
                    // still returned.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // The response is returned whatever its status.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs the failure, raises ExecuteOnErrorGetPriceSeed and rethrows.
                OnErrorGetPriceSeedDefaultImplementation(e, "/prices/seed", uriBuilderLocalVar.Path, region);
                Events.ExecuteOnErrorGetPriceSeed(e);
                throw;
            }
        }

        /// <summary>
        /// projectId must be non-null. origin and region are rejected only when they were set to
        /// null; unset options pass. The two boolean options have nothing to check.
        /// </summary>
        private void ValidateListPrices(string projectId, Option<string> origin, Option<string> region)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // An origin that was set but holds null throws here, rather than being sent as an
            // empty query value.
            if (origin.IsSet && origin.Value == null)
                throw new ArgumentNullException(nameof(origin));

            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region));
        }
        
        /// <summary>
        /// All five filters are passed in, but the log line carries only duration, status and the
        /// /prices template.
        /// </summary>
        private void AfterListPricesDefaultImplementation(IListPricesApiResponse apiResponseLocalVar, string projectId, Option<bool> staleOnly, Option<string?> origin, Option<string?> region, Option<bool> archived)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The filters are available for context; only the exception is logged.
        /// </summary>
        private void OnErrorListPricesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<bool> staleOnly, Option<string?> origin, Option<string?> region, Option<bool> archived)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Lists prices.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="staleOnly"></param>
        /// <param name="origin"></param>
        /// <param name="region"> (optional)</param>
        /// <param name="archived"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListPricesApiResponse</returns>
        public async Task<IListPricesApiResponse?> ListPricesOrDefaultAsync(string projectId, Option<bool> staleOnly = default, Option<string?> origin = default, Option<string?> region = default, Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            // Returns null for any failure, after ListPricesAsync has logged it and raised
            // ExecuteOnErrorListPrices.
            try
            {
                return await ListPricesAsync(projectId, staleOnly, origin, region, archived, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Lists prices.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="staleOnly"></param>
        /// <param name="origin"></param>
        /// <param name="region"> (optional)</param>
        /// <param name="archived"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListPricesApiResponse</returns>
        public async Task<IListPricesApiResponse> ListPricesAsync(string projectId, Option<bool> staleOnly = default, Option<string?> origin = default, Option<string?> region = default, Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            // Outside the try so the error hook sees the path built so far.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // A null projectId, or a set-but-null origin or region, stops the call before any
                // URI or token work.
                ValidateListPrices(projectId, origin, region);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same /prices path as CreatePriceAsync, but this call sends GET with a query
                    // string.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices";

                    // Keys are written in insertion order and URL-encoded by the collection's
                    // ToString. For example, if ParameterToString passes p1 and eu through
                    // unchanged, projectId=p1 with only region set produces
                    // projectId=p1&region=eu.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    parseQueryStringLocalVar["projectId"] = ClientUtils.ParameterToString(projectId, "o");
                    // An option the caller did not set adds no key at all, which is not the same
                    // as sending false. The server sees staleOnly only when the caller set it.
                    if (staleOnly.IsSet)
                        parseQueryStringLocalVar["staleOnly"] = ClientUtils.ParameterToString(staleOnly.Value, "o");
                    // origin is added only when set. Validation has already ensured a set origin
                    // is not null.
                    if (origin.IsSet)
                        parseQueryStringLocalVar["origin"] = ClientUtils.ParameterToString(origin.Value, "o");
                    // region follows the same rule: absent when unset, and never null when set.
                    if (region.IsSet)
                        parseQueryStringLocalVar["region"] = ClientUtils.ParameterToString(region.Value, "o");
                    // archived is sent only when set, so omitting it leaves the server's own
                    // default in force.
                    if (archived.IsSet)
                        parseQueryStringLocalVar["archived"] = ClientUtils.ParameterToString(archived.Value, "o");
                    // The finished query is assigned before the URI is read below.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // Collects the bearer token, the only token a 429 will mark.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The URI now includes every query key that was added above.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // A token is awaited per call and honours cancellation.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token is applied to the request's headers through UseInHeader.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Accepts the row list JSON as well as Problem bodies.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // GET is what makes this a list request on /prices rather than a create.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // The timestamp above marks the start of the logged duration.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The stored path is the /prices template; the filters live only in the
                    // request URI.
                    var apiResponseLocalVar = new ListPricesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logs every completed list request, including one that returns 404.
                    AfterListPricesDefaultImplementation(apiResponseLocalVar, projectId, staleOnly, origin, region, archived);

                    // The list event sees the response before rate limiting is applied.
                    Events.ExecuteOnListPrices(apiResponseLocalVar);

                    // Only a 429 puts the bearer token into rate limiting; other statuses leave it
                    // alone.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // Returned for every status code.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the template and the built path, raises the list error event, and
                // rethrows.
                OnErrorListPricesDefaultImplementation(e, "/prices", uriBuilderLocalVar.Path, projectId, staleOnly, origin, region, archived);
                Events.ExecuteOnErrorListPrices(e);
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected. Any non-null id, including an empty one, is substituted into the
        /// path.
        /// </summary>
        private void ValidateRestorePrice(string priceId)
        {
            if (priceId == null)
                throw new ArgumentNullException(nameof(priceId));
        }

        /// <summary>
        /// Logs the /prices/{priceId}/restore template, not the actual id.
        /// </summary>
        private void AfterRestorePriceDefaultImplementation(IRestorePriceApiResponse apiResponseLocalVar, string priceId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The id is passed for context; the log contains the exception only.
        /// </summary>
        private void OnErrorRestorePriceDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string priceId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Restores a price.
        /// </summary>
        /// <param name="priceId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRestorePriceApiResponse</returns>
        public async Task<IRestorePriceApiResponse?> RestorePriceOrDefaultAsync(string priceId, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null after RestorePriceAsync has logged and reported it.
            try
            {
                return await RestorePriceAsync(priceId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Restores a price.
        /// </summary>
        /// <param name="priceId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRestorePriceApiResponse</returns>
        public async Task<IRestorePriceApiResponse> RestorePriceAsync(string priceId, CancellationToken cancellationToken = default)
        {
            // Declared before the try so its Path is available in the catch.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // A null id fails before the client or token provider is used.
                ValidateRestorePrice(priceId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices/{priceId}/restore" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices/{priceId}/restore";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpriceId%7D", Uri.EscapeDataString(priceId.ToString()));

                    // The bearer token is the only entry, so it is the only token affected by a
                    // 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The URI is attached after substitution.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Token retrieval is per call and cancellable.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token is applied to the request's headers through UseInHeader.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Accepts a row or a Problem body.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // A POST without content, like ArchivePriceAsync; only the path differs.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // The send and body read are timed from the timestamp above.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is captured before the response is disposed, and parsed only when
                    // an accessor is called.
                    var apiResponseLocalVar = new RestorePriceApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices/{priceId}/restore", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logged for every completed restore, whatever the status.
                    AfterRestorePriceDefaultImplementation(apiResponseLocalVar, priceId);

                    // The restore event fires before the caller receives the response.
                    Events.ExecuteOnRestorePrice(apiResponseLocalVar);

                    // A 429 marks the bearer token as rate limited, and the response is returned
                    // as usual.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // Every status is returned as a RestorePriceApiResponse.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs, raises ExecuteOnErrorRestorePrice, and rethrows the original exception.
                OnErrorRestorePriceDefaultImplementation(e, "/prices/{priceId}/restore", uriBuilderLocalVar.Path, priceId);
                Events.ExecuteOnErrorRestorePrice(e);
                throw;
            }
        }

        /// <summary>
        /// q must be non-null, but an empty string is accepted and sent as an empty q value. region
        /// is rejected only when set to null.
        /// </summary>
        private void ValidateSuggestPrices(string q, Option<string> region)
        {
            if (q == null)
                throw new ArgumentNullException(nameof(q));

            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region));
        }
        
        /// <summary>
        /// Logs the /prices/suggest path without the query text, so search terms do not appear in
        /// this log line.
        /// </summary>
        private void AfterSuggestPricesDefaultImplementation(ISuggestPricesApiResponse apiResponseLocalVar, string q, Option<string?> region)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The query and region are available to this hook; only the exception is logged.
        /// </summary>
        private void OnErrorSuggestPricesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string q, Option<string?> region)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Suggests prices matching a query.
        /// </summary>
        /// <param name="q"> </param>
        /// <param name="region"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISuggestPricesApiResponse</returns>
        public async Task<ISuggestPricesApiResponse?> SuggestPricesOrDefaultAsync(string q, Option<string?> region = default, CancellationToken cancellationToken = default)
        {
            // Every failure becomes null here, after the inner call has logged and reported it.
            try
            {
                return await SuggestPricesAsync(q, region, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Suggests prices matching a query.
        /// </summary>
        /// <param name="q"> </param>
        /// <param name="region"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISuggestPricesApiResponse</returns>
        public async Task<ISuggestPricesApiResponse> SuggestPricesAsync(string q, Option<string?> region = default, CancellationToken cancellationToken = default)
        {
            // Outside the try so the catch can read the builder's path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // A null q, or a set-but-null region, stops the call before any network work.
                ValidateSuggestPrices(q, region);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Builds /prices/suggest under the base path, or on its own for a root base.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices/suggest" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices/suggest";

                    // The collection's ToString URL-encodes the values. If ParameterToString
                    // returns red chair, the query starts q=red+chair.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // q is always present in the query, because validation has already rejected
                    // null.
                    parseQueryStringLocalVar["q"] = ClientUtils.ParameterToString(q, "o");
                    // region is appended only when set. With q red chair and region eu (passed
                    // through unchanged), the query is q=red+chair&region=eu.
                    if (region.IsSet)
                        parseQueryStringLocalVar["region"] = ClientUtils.ParameterToString(region.Value, "o");
                    // The query is assigned before the URI is taken.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    // The only token collected for rate limiting is the bearer token.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The URI now carries both the path and the encoded query.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // A token is awaited per call and honours cancellation.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token is applied to the request's headers through UseInHeader.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Accepts a suggestion list or a Problem body.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // A GET; the search text travels only in the query.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // Timing starts just before this send.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is read fully before disposal. The stored path is /prices/suggest,
                    // without the query.
                    var apiResponseLocalVar = new SuggestPricesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices/suggest", requestedAtLocalVar, _jsonSerializerOptions);

                    // Every completed suggestion request is logged with its duration and status.
                    AfterSuggestPricesDefaultImplementation(apiResponseLocalVar, q, region);

                    // Subscribers see the response before the 429 handling.
                    Events.ExecuteOnSuggestPrices(apiResponseLocalVar);

                    // Only a 429 starts rate limiting on the bearer token.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // Returned for every status, including 404.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs with the template and built path, raises the error event, and rethrows.
                OnErrorSuggestPricesDefaultImplementation(e, "/prices/suggest", uriBuilderLocalVar.Path, q, region);
                Events.ExecuteOnErrorSuggestPrices(e);
                throw;
            }
        }

        /// <summary>
        /// Only a null request is rejected; the request's own fields are not checked here.
        /// </summary>
        private void ValidateUpliftPrices(UpliftRequest upliftRequest)
        {
            if (upliftRequest == null)
                throw new ArgumentNullException(nameof(upliftRequest));
        }
        
        /// <summary>
        /// Logs duration, status and /prices/uplift. The request contents are not logged.
        /// </summary>
        private void AfterUpliftPricesDefaultImplementation(IUpliftPricesApiResponse apiResponseLocalVar, UpliftRequest upliftRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The request is passed for context; only the exception is written.
        /// </summary>
        private void OnErrorUpliftPricesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, UpliftRequest upliftRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Uplifts prices.
        /// </summary>
        /// <param name="upliftRequest">Параметры разнесения.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IUpliftPricesApiResponse</returns>
        public async Task<IUpliftPricesApiResponse?> UpliftPricesOrDefaultAsync(UpliftRequest upliftRequest, CancellationToken cancellationToken = default)
        {
            // Returns null for any failure, after UpliftPricesAsync has logged and reported it.
            try
            {
                return await UpliftPricesAsync(upliftRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Uplifts prices.
        /// </summary>
        /// <param name="upliftRequest">Параметры разнесения.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IUpliftPricesApiResponse</returns>
        public async Task<IUpliftPricesApiResponse> UpliftPricesAsync(UpliftRequest upliftRequest, CancellationToken cancellationToken = default)
        {
            // Declared outside the try for the error hook's benefit.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try {
                // A null request fails before serialization or any network activity.
                ValidateUpliftPrices(upliftRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Builds /prices/uplift under the base path, trimming a trailing slash from a
                    // non-root base.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/prices/uplift" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/prices/uplift";

                    // The request is serialized to JSON unless it is a FileParameter, which is
                    // streamed as-is. Unlike the create and copy calls, no Idempotency-Key is
                    // added.
                    httpRequestMessageLocalVar.Content = (upliftRequest as object) is FileParameter fileParameterUpliftRequest
                    ? new StreamContent(fileParameterUpliftRequest.Content)
                    : new StringContent(JsonSerializer.Serialize(upliftRequest, _jsonSerializerOptions));

                    // Collects the bearer token so a 429 can put it into rate limiting.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The URI is attached now that the path is final.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Fetched after the body is built, so a serialization failure means no token
                    // is requested.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token is applied to the request's headers through UseInHeader.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Replaces the body's default media type with the selected JSON type when both
                    // are present.
                    string? httpRequestContentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (httpRequestContentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(httpRequestContentTypeHeaderLocalVar);

                    // Accepts the row list and Problem bodies.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // POST with a JSON body, sent as the final step before the send.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // make the HTTP request
                    var requestedAtLocalVar = DateTime.UtcNow;
                    // The request is timed from the timestamp just above.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The raw body is stored before the response is disposed;
                    // UpliftPricesApiResponse parses it on demand.
                    var apiResponseLocalVar = new UpliftPricesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/prices/uplift", requestedAtLocalVar, _jsonSerializerOptions);

                    // Every completed uplift is logged, whatever its status.
                    AfterUpliftPricesDefaultImplementation(apiResponseLocalVar, upliftRequest);

                    // The uplift event sees the response before rate-limit handling and before the
                    // caller does.
                    Events.ExecuteOnUpliftPrices(apiResponseLocalVar);

                    // A 429 marks the bearer token as rate limited; every other status leaves it
                    // untouched.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();
                    }
                    // Returns the response for every status code.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs the failure, raises ExecuteOnErrorUpliftPrices, and rethrows with the
                // original stack.
                OnErrorUpliftPricesDefaultImplementation(e, "/prices/uplift", uriBuilderLocalVar.Path, upliftRequest);
                Events.ExecuteOnErrorUpliftPrices(e);
                throw;
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.ApplyPriceSeedAsync
        /// </summary>
        public class ApplyPriceSeedApiResponse : ApiResponse, IApplyPriceSeedApiResponse, IOk<WriteOutcomePriceRowList>, IUnauthorized<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="ApplyPriceSeedApiResponse"/>
            /// </summary>
            public ApplyPriceSeedApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger so that deserialization failures in the Try methods can be
                // logged; the status, raw body, path and timing are passed to the ApiResponse
                // base. This response has typed accessors for 200 (WriteOutcomePriceRowList) and
                // for 401 and 429 (Problem). For any other status, all of them return null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="ApplyPriceSeedApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public ApplyPriceSeedApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based variant of the constructor. PricesApi itself uses the string form,
                // because it reads the body before disposing the response.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="ApplyPriceSeedApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public WriteOutcomePriceRowList? Ok()
            {
                // The switch runs on a fixed OK value, so it always reaches DefaultOk. The real
                // status check happens there, through IsOk.
                var statusCode = HttpStatusCode.OK;
                WriteOutcomePriceRowList? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// For a 200, parses RawContent afresh on every call; nothing is cached. A JSON null
            /// body yields null, and an empty or malformed body throws JsonException to whoever
            /// called Ok.
            /// </summary>
            private WriteOutcomePriceRowList? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // Uses the serializer options that the response object received at construction.
                return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomePriceRowList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomePriceRowList? result)
            {
                // Starts from null, so any failure path leaves the out value null.
                result = default;

                try
                {
                    // Ok returns null for a non-200 without parsing, so a 401 response makes TryOk
                    // return false without logging anything.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // Parsing failed, for example on malformed JSON. The error is logged with
                    // status 200 and swallowed, and result stays null.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 whose body parsed to a non-null list; that is what the
                // NotNullWhen attribute tells the compiler.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="ApplyPriceSeedApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The fixed Unauthorized value always selects DefaultUnauthorized, which performs
                // the actual status check.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns null unless the status is 401; otherwise it parses the body as a Problem.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // The out value starts as null, so a false return never exposes a half-built
                // Problem.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // A 401 body that does not parse as a Problem is logged and reported as false
                    // rather than thrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // A 401 with a JSON null body also yields false, because the parsed value is null.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="ApplyPriceSeedApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // The switch value is fixed, so DefaultTooManyRequests always runs and checks the
                // status itself.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem only for a 429. PricesApi has already put the token into rate
            /// limiting by the time a caller reads this.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Starts with a null result so the false path is well-defined.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // A malformed 429 body is logged with status 429 and the method returns false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
        
            /// <summary>
            /// Logs under ApiDeserializationFailed with the status code filling {code}. It never
            /// rethrows, so Try callers only see false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.ArchivePriceAsync
        /// </summary>
        public class ArchivePriceApiResponse : ApiResponse, IArchivePriceApiResponse, IOk<WriteOutcomePriceRow>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="ArchivePriceApiResponse"/>
            /// </summary>
            public ArchivePriceApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors. This response has typed accessors
                // for 200 (WriteOutcomePriceRow) and for 401, 404 and 429 (Problem); any other
                // status makes all of them return null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="ArchivePriceApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public ArchivePriceApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream variant; the ApiResponse base reads the body from contentStream instead
                // of taking a string.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="ArchivePriceApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public WriteOutcomePriceRow? Ok()
            {
                // The fixed OK value always leads to DefaultOk; whether the response really is a
                // 200 is checked there.
                var statusCode = HttpStatusCode.OK;
                WriteOutcomePriceRow? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the archived row only for a 200, and repeats the parse on each call.
            /// </summary>
            private WriteOutcomePriceRow? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // Throws JsonException on an empty or malformed body; TryOk catches that and Ok
                // does not.
                return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomePriceRow>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomePriceRow? result)
            {
                // result begins null, so every false return leaves it null.
                result = default;

                try
                {
                    // For a 404 or 429, Ok returns null without parsing, and TryOk reports false
                    // silently.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // Only parse errors end up here; they are logged with status 200 and not
                    // rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True means a 200 whose body produced a row.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="ArchivePriceApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The fixed value always reaches DefaultUnauthorized, whose IsUnauthorized check
                // decides the result.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// A non-401 response returns null at once; a 401 has its body parsed as a Problem.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Null until Unauthorized returns a value.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // A 401 body that is not valid Problem JSON is logged with status 401 and
                    // swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False both for non-401 responses and for a 401 whose body parsed to null.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="ArchivePriceApiResponse"/> returned an NotFound response.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content if an NotFound response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? NotFound()
            {
                // The fixed NotFound value always selects DefaultNotFound.
                var statusCode = HttpStatusCode.NotFound;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.NotFound:
                        contents = DefaultNotFound();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem only when the status is 404, for example when the id was not found
            /// for archiving.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                // Parses RawContent with the response's serializer options on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an NotFound response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                // Null until NotFound produces a value.
                result = default;

                try
                {
                    // A 200 response makes NotFound return null, so TryNotFound returns false
                    // without logging.
                    result = NotFound();
                }
                catch(Exception e)
                {
                    // Malformed 404 bodies are logged with status 404 and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True only for a 404 with a non-null Problem body.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="ArchivePriceApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // The fixed value always reaches DefaultTooManyRequests, which performs the status
                // check.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns the Problem for a 429 and null for any other status.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                // Parses a fresh Problem from RawContent on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Initialised to null for the false path.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // A 429 body that fails to parse is logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True for a 429 whose body parsed to a non-null Problem.
                return result != null;
            }
        
            /// <summary>
            /// Shared by all four Try methods of this class. It logs the exception with the status
            /// it was parsing for, and nothing more.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.CopyPriceAsync
        /// </summary>
        public class CopyPriceApiResponse : ApiResponse, ICopyPriceApiResponse, IOk<WriteOutcomePriceRow>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="CopyPriceApiResponse"/>
            /// </summary>
            public CopyPriceApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors. This response has typed accessors
                // for 200 (WriteOutcomePriceRow) and for 401, 404, 409 and 429 (Problem); any
                // other status makes all of them return null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="CopyPriceApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public CopyPriceApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based overload. The ApiResponse base takes the body from the stream,
                // while PricesApi uses the string overload.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="CopyPriceApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public WriteOutcomePriceRow? Ok()
            {
                // The fixed OK value always selects DefaultOk, where IsOk decides whether parsing
                // happens.
                var statusCode = HttpStatusCode.OK;
                WriteOutcomePriceRow? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the copied row only for a 200; other statuses return null without touching
            /// RawContent.
            /// </summary>
            private WriteOutcomePriceRow? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // Each call deserializes again. An empty body throws JsonException, which TryOk
                // catches.
                return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomePriceRow>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomePriceRow? result)
            {
                // Null until Ok returns, so a caught exception leaves it null.
                result = default;

                try
                {
                    // A 409 response makes Ok return null, and TryOk then returns false without
                    // logging.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // Parse failures for a 200 are logged under ApiDeserializationFailed and not
                    // rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True means a 200 that parsed to a row.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="CopyPriceApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // Always reaches DefaultUnauthorized because the switch value is fixed.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a parsed Problem for a 401, and null otherwise.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Starts from null for the false outcome.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // A 401 body that fails to parse is logged with status 401 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for non-401 responses and for a 401 whose body is JSON null.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="CopyPriceApiResponse"/> returned an NotFound response.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content if an NotFound response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? NotFound()
            {
                // The fixed value always selects DefaultNotFound.
                var statusCode = HttpStatusCode.NotFound;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.NotFound:
                        contents = DefaultNotFound();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem only for a 404, the answer when the source price is missing.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                // Deserialized with the response's serializer options each time it is called.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an NotFound response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                // Null until NotFound produces a value.
                result = default;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    // A 404 body that is not valid Problem JSON is logged and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True only for a 404 with a parsed Problem.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="CopyPriceApiResponse"/> returned an Conflict response.
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the content if an Conflict response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Conflict()
            {
                // The fixed Conflict value always reaches DefaultConflict.
                var statusCode = HttpStatusCode.Conflict;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Conflict:
                        contents = DefaultConflict();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem only when the server answered 409; any other status returns null.
            /// </summary>
            private Problem? DefaultConflict()
            {
                if (!IsConflict)
                    return default;

                // Each call parses RawContent again, and invalid JSON throws to callers of
                // Conflict.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Conflict response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                // Null until Conflict returns a value.
                result = default;

                try
                {
                    // For a 200, Conflict returns null, so TryConflict returns false without
                    // logging.
                    result = Conflict();
                }
                catch(Exception e)
                {
                    // A malformed 409 body is logged with status 409 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                // True means a 409 with a non-null Problem body.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="CopyPriceApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // The switch always picks DefaultTooManyRequests, which holds the real status
                // test.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns the 429 Problem, or null for any other status.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                // Parses RawContent fresh on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // result starts null for the false path.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // Parse errors on a 429 body are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True only when a 429 body parsed to a Problem.
                return result != null;
            }
        
            /// <summary>
            /// Used by all five Try methods of this class to log a failed parse together with the
            /// status being read.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.CreatePriceAsync
        /// </summary>
        public class CreatePriceApiResponse : ApiResponse, ICreatePriceApiResponse, IOk<WriteOutcomePriceRow>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="CreatePriceApiResponse"/>
            /// </summary>
            public CreatePriceApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors. This response offers the same
                // status set as the copy response: 200 with WriteOutcomePriceRow, and 401, 404,
                // 409 and 429 with Problem. Any other status makes every accessor return null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="CreatePriceApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public CreatePriceApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; the base class reads the body from contentStream.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="CreatePriceApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public WriteOutcomePriceRow? Ok()
            {
                // The fixed OK value always selects DefaultOk, where the actual status check
                // lives.
                var statusCode = HttpStatusCode.OK;
                WriteOutcomePriceRow? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the created row only for a 200, and does not cache the result.
            /// </summary>
            private WriteOutcomePriceRow? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // An empty or malformed body throws JsonException; TryOk turns that into a logged
                // false.
                return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomePriceRow>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomePriceRow? result)
            {
                // Null until Ok returns a value.
                result = default;

                try
                {
                    // A 409 or 404 makes Ok return null, so TryOk returns false without logging.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // Parse failures on a 200 are logged with the status and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 whose body parsed to a row.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="CreatePriceApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The switch value is fixed, so DefaultUnauthorized always runs.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem for a 401 and returns null for any other status.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Starts from null for the false return.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // Invalid 401 JSON is logged and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for non-401 statuses and for a 401 whose body is JSON null.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="CreatePriceApiResponse"/> returned an NotFound response.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content if an NotFound response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? NotFound()
            {
                // The fixed value always reaches DefaultNotFound.
                var statusCode = HttpStatusCode.NotFound;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.NotFound:
                        contents = DefaultNotFound();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a parsed Problem only when the create was answered with 404.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                // Parses RawContent again on every call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an NotFound response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                // Null until NotFound returns.
                result = default;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    // A malformed 404 body is logged with status 404 and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True only for a 404 with a parsed Problem.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="CreatePriceApiResponse"/> returned an Conflict response.
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the content if an Conflict response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Conflict()
            {
                // Always reaches DefaultConflict because the switch value is fixed.
                var statusCode = HttpStatusCode.Conflict;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Conflict:
                        contents = DefaultConflict();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem only for a 409, which is the create's conflict answer.
            /// </summary>
            private Problem? DefaultConflict()
            {
                if (!IsConflict)
                    return default;

                // Deserialized with the response's options each time; invalid JSON throws to
                // callers of Conflict.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Conflict response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                // Null until Conflict yields a value.
                result = default;

                try
                {
                    // For a 200, Conflict returns null and TryConflict returns false without
                    // logging.
                    result = Conflict();
                }
                catch(Exception e)
                {
                    // A 409 body that fails to parse is logged with status 409 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                // True means a 409 that parsed to a Problem.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="CreatePriceApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // The fixed value always leads to DefaultTooManyRequests.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns the 429 Problem, or null for any other status.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                // Parses RawContent fresh on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Initialised to null so a caught failure returns false with a null result.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // A 429 body that is not valid Problem JSON is logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True for a 429 with a non-null Problem.
                return result != null;
            }
        
            /// <summary>
            /// Shared by the five Try methods of this class. It logs the failed parse under
            /// ApiDeserializationFailed, tagged with its status.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.GetPriceHistoryAsync
        /// </summary>
        public class GetPriceHistoryApiResponse : ApiResponse, IGetPriceHistoryApiResponse, IOk<ReadOutcomePricePointList>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="GetPriceHistoryApiResponse"/>
            /// </summary>
            public GetPriceHistoryApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors. This response has typed accessors
                // for 200 (ReadOutcomePricePointList) and for 401, 404 and 429 (Problem); any
                // other status makes all of them return null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="GetPriceHistoryApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public GetPriceHistoryApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based overload, for callers that pass the body as a stream.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="GetPriceHistoryApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public ReadOutcomePricePointList? Ok()
            {
                // The fixed OK value always reaches DefaultOk, which checks IsOk before parsing.
                var statusCode = HttpStatusCode.OK;
                ReadOutcomePricePointList? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the history list only for a 200; other statuses return null without reading
            /// the body.
            /// </summary>
            private ReadOutcomePricePointList? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // Re-parses on every call, so a caller that needs the list more than once should
                // keep the result.
                return System.Text.Json.JsonSerializer.Deserialize<ReadOutcomePricePointList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomePricePointList? result)
            {
                // Null until Ok returns.
                result = default;

                try
                {
                    // A 404 for an unknown id makes Ok return null, so TryOk is false and nothing
                    // is logged.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // A 200 body that fails to parse is logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 that parsed to a non-null list.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="GetPriceHistoryApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The switch value is fixed, so DefaultUnauthorized always runs.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem for a 401 and returns null otherwise.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Starts as null.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // Invalid 401 JSON is logged with status 401 and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for any non-401 status and for a JSON null body.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="GetPriceHistoryApiResponse"/> returned an NotFound response.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content if an NotFound response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? NotFound()
            {
                // Always selects DefaultNotFound.
                var statusCode = HttpStatusCode.NotFound;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.NotFound:
                        contents = DefaultNotFound();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem only for a 404.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                // Deserialized afresh each call with the response's options.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an NotFound response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                // Null until NotFound produces a value.
                result = default;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    // A malformed 404 body is logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True for a 404 with a parsed Problem.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="GetPriceHistoryApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // The fixed value always reaches DefaultTooManyRequests.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a Problem only for a 429.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                // Parses RawContent on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Null until TooManyRequests returns.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // Parse failures on a 429 body are logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True only for a 429 whose body parsed to a Problem.
                return result != null;
            }
        
            /// <summary>
            /// Logs a failed parse with its status for all four Try methods of this class.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.GetPriceSeedAsync
        /// </summary>
        public class GetPriceSeedApiResponse : ApiResponse, IGetPriceSeedApiResponse, IOk<ReadOutcomePriceSeed>, IUnauthorized<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="GetPriceSeedApiResponse"/>
            /// </summary>
            public GetPriceSeedApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors. This response has typed accessors
                // for 200 (ReadOutcomePriceSeed) and for 401 and 429 (Problem); there is no 404
                // accessor, so a 404 makes every accessor return null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="GetPriceSeedApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public GetPriceSeedApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; the body is read from contentStream by the base class.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="GetPriceSeedApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public ReadOutcomePriceSeed? Ok()
            {
                // The fixed OK value always reaches DefaultOk, where the status is actually
                // checked.
                var statusCode = HttpStatusCode.OK;
                ReadOutcomePriceSeed? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the seed only for a 200; any other status returns null.
            /// </summary>
            private ReadOutcomePriceSeed? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // Deserializes on each call. An empty body throws JsonException to callers of Ok.
                return System.Text.Json.JsonSerializer.Deserialize<ReadOutcomePriceSeed>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomePriceSeed? result)
            {
                // Null until Ok returns a value.
                result = default;

                try
                {
                    // For a 401 or 429, Ok returns null and TryOk reports false without logging.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // Parse failures on a 200 body are logged with status 200 and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True means a 200 that parsed to a seed object.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="GetPriceSeedApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The switch value is fixed, so DefaultUnauthorized always runs.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a Problem for a 401 and null for anything else.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Starts as null for the false outcome.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // A 401 body that fails to parse is logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for non-401 statuses or a JSON null body.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="GetPriceSeedApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // Always reaches DefaultTooManyRequests because the switch value is fixed.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the Problem only when the status is 429.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                // Each call parses RawContent again.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Null until TooManyRequests returns.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // Invalid 429 JSON is logged with status 429 and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True for a 429 with a non-null Problem.
                return result != null;
            }
        
            /// <summary>
            /// Logs under ApiDeserializationFailed for each of the three Try methods of this class.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.ListPricesAsync
        /// </summary>
        public class ListPricesApiResponse : ApiResponse, IListPricesApiResponse, IOk<ReadOutcomePriceRowList>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="ListPricesApiResponse"/>
            /// </summary>
            public ListPricesApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors. This response has typed accessors
                // for 200 (ReadOutcomePriceRowList) and for 401, 404 and 429 (Problem); any other
                // status leaves all of them returning null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="ListPricesApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public ListPricesApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based overload; the base takes the body from contentStream.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="ListPricesApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public ReadOutcomePriceRowList? Ok()
            {
                // The fixed OK value always leads to DefaultOk, which holds the real status check.
                var statusCode = HttpStatusCode.OK;
                ReadOutcomePriceRowList? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the row list only for a 200; other statuses return null without parsing.
            /// </summary>
            private ReadOutcomePriceRowList? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // The list is deserialized again on each call, so repeated Ok calls repeat the
                // work.
                return System.Text.Json.JsonSerializer.Deserialize<ReadOutcomePriceRowList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomePriceRowList? result)
            {
                // Null until Ok returns.
                result = default;

                try
                {
                    // A 404 makes Ok return null, so TryOk returns false without a log entry.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // A 200 body that fails to parse is logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 that produced a non-null list.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="ListPricesApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The switch always picks DefaultUnauthorized.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem for a 401 and returns null otherwise.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Null until Unauthorized returns.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // Invalid 401 JSON is logged with status 401 and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for any non-401 status or a JSON null body.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="ListPricesApiResponse"/> returned an NotFound response.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content if an NotFound response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? NotFound()
            {
                // The fixed value always reaches DefaultNotFound.
                var statusCode = HttpStatusCode.NotFound;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.NotFound:
                        contents = DefaultNotFound();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a Problem only when the list call answered 404.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                // Parses RawContent afresh each call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an NotFound response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                // Starts as null.
                result = default;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    // A malformed 404 body is logged and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True for a 404 with a parsed Problem.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="ListPricesApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // Always selects DefaultTooManyRequests because the switch value is fixed.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem only for a 429.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                // Deserialized with the response's options on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Null until TooManyRequests returns a value.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // A 429 body that fails to parse is logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True only for a 429 whose body parsed to a Problem.
                return result != null;
            }
        
            /// <summary>
            /// Shared log step for the four Try methods of this class; it records the exception
            /// with the status code being parsed.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.RestorePriceAsync
        /// </summary>
        public class RestorePriceApiResponse : ApiResponse, IRestorePriceApiResponse, IOk<WriteOutcomePriceRow>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="RestorePriceApiResponse"/>
            /// </summary>
            public RestorePriceApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors. This response has typed accessors
                // for 200 (WriteOutcomePriceRow) and for 401, 404 and 429 (Problem); any other
                // status makes all of them return null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="RestorePriceApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public RestorePriceApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload, built from contentStream instead of a string.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="RestorePriceApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public WriteOutcomePriceRow? Ok()
            {
                // The fixed OK value always selects DefaultOk, where IsOk is tested.
                var statusCode = HttpStatusCode.OK;
                WriteOutcomePriceRow? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the restored row only for a 200, and does not cache it.
            /// </summary>
            private WriteOutcomePriceRow? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // An empty or invalid body throws JsonException to callers of Ok.
                return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomePriceRow>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomePriceRow? result)
            {
                // Null until Ok returns.
                result = default;

                try
                {
                    // For a 404, Ok returns null and TryOk returns false without logging.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // Parse failures on a 200 are logged with the status and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True means a 200 whose body parsed to a row.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="RestorePriceApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The switch value is fixed, so DefaultUnauthorized always runs.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a parsed Problem for a 401, and null for any other status.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Null to begin with, for the false path.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // A 401 body that cannot be parsed is logged and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for non-401 responses and for a JSON null body.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="RestorePriceApiResponse"/> returned an NotFound response.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content if an NotFound response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? NotFound()
            {
                // Always reaches DefaultNotFound.
                var statusCode = HttpStatusCode.NotFound;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.NotFound:
                        contents = DefaultNotFound();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem only for a 404, for example when the id to restore does not exist.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                // Parses RawContent on every call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an NotFound response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                // Null until NotFound returns.
                result = default;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    // A malformed 404 body is logged with status 404 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True only for a 404 with a parsed Problem.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="RestorePriceApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // The fixed value always leads to DefaultTooManyRequests.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a Problem only when the status is 429.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                // Each call deserializes RawContent again.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Starts as null.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // Invalid 429 JSON is logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True for a 429 with a non-null Problem.
                return result != null;
            }
        
            /// <summary>
            /// Logs failed parses for the four Try methods of this class under
            /// ApiDeserializationFailed.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.SuggestPricesAsync
        /// </summary>
        public class SuggestPricesApiResponse : ApiResponse, ISuggestPricesApiResponse, IOk<ReadOutcomePriceSuggestionList>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="SuggestPricesApiResponse"/>
            /// </summary>
            public SuggestPricesApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors. This response has typed accessors
                // for 200 (ReadOutcomePriceSuggestionList) and for 401, 404 and 429 (Problem); any
                // other status makes all of them return null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="SuggestPricesApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public SuggestPricesApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based overload; the base reads the body from contentStream.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="SuggestPricesApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public ReadOutcomePriceSuggestionList? Ok()
            {
                // The fixed OK value always reaches DefaultOk, which tests the real status.
                var statusCode = HttpStatusCode.OK;
                ReadOutcomePriceSuggestionList? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the suggestion list only for a 200; other statuses return null.
            /// </summary>
            private ReadOutcomePriceSuggestionList? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // Parses again on every call, and invalid JSON throws to callers of Ok.
                return System.Text.Json.JsonSerializer.Deserialize<ReadOutcomePriceSuggestionList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomePriceSuggestionList? result)
            {
                // Null until Ok returns.
                result = default;

                try
                {
                    // A 404 makes Ok return null, and TryOk returns false without logging.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // A 200 body that fails to parse is logged with status 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 that parsed to a non-null list.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="SuggestPricesApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The switch value is fixed, so DefaultUnauthorized always runs.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a Problem for a 401, and null otherwise.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Null until Unauthorized returns.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // Invalid 401 JSON is logged and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for any non-401 status or a JSON null body.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="SuggestPricesApiResponse"/> returned an NotFound response.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content if an NotFound response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? NotFound()
            {
                // Always selects DefaultNotFound.
                var statusCode = HttpStatusCode.NotFound;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.NotFound:
                        contents = DefaultNotFound();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem only when the suggestion call answered 404.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                // Deserialized afresh with the response's options each time.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an NotFound response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                // Starts as null.
                result = default;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    // A malformed 404 body is logged with status 404 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // True for a 404 with a parsed Problem.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="SuggestPricesApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // The fixed value always reaches DefaultTooManyRequests.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a Problem only for a 429.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                // Parses RawContent on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Null until TooManyRequests returns.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // A 429 body that fails to parse is logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True only for a 429 whose body parsed to a Problem.
                return result != null;
            }
        
            /// <summary>
            /// Shared by the four Try methods of this class to log a failed parse with its status.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Represents a response of Talrara.Generated.Api.IPricesApi.UpliftPricesAsync
        /// </summary>
        public class UpliftPricesApiResponse : ApiResponse, IUpliftPricesApiResponse, IOk<WriteOutcomePriceRowList>, IUnauthorized<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger for the PricesApi.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<PricesApi> Logger { get; }

            /// <summary>
            /// Constructs the <see cref="UpliftPricesApiResponse"/>
            /// </summary>
            public UpliftPricesApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors. This response has the same status
                // set as the seed-apply response: 200 with WriteOutcomePriceRowList, and 401 and
                // 429 with Problem. Any other status makes every accessor return null.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the <see cref="UpliftPricesApiResponse"/> from a <see cref="Stream"/>
            /// </summary>
            public UpliftPricesApiResponse(Microsoft.Extensions.Logging.ILogger<PricesApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; the body comes from contentStream instead of a string.
                Logger = logger;
            }
        
            /// <summary>
            /// Returns true if <see cref="UpliftPricesApiResponse"/> returned an Ok response.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content if an Ok response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public WriteOutcomePriceRowList? Ok()
            {
                // The fixed OK value always leads to DefaultOk, which holds the actual status
                // test.
                var statusCode = HttpStatusCode.OK;
                WriteOutcomePriceRowList? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        contents = DefaultOk();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses the uplifted rows only for a 200; other statuses return null without parsing.
            /// </summary>
            private WriteOutcomePriceRowList? DefaultOk()
            {
                if (!IsOk)
                    return default;

                // Re-parses on each call, and an empty body throws JsonException to callers of Ok.
                return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomePriceRowList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Ok response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomePriceRowList? result)
            {
                // Null until Ok returns a value.
                result = default;

                try
                {
                    // For a 401 or 429, Ok returns null and TryOk returns false without logging.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // A 200 body that fails to parse is logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True means a 200 that parsed to a non-null list.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="UpliftPricesApiResponse"/> returned an Unauthorized response.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content if an Unauthorized response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The switch value is fixed, so DefaultUnauthorized always runs.
                var statusCode = HttpStatusCode.Unauthorized;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        contents = DefaultUnauthorized();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Parses a Problem for a 401 and returns null otherwise.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an Unauthorized response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Starts as null for the false outcome.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // Invalid 401 JSON is logged with status 401 and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for non-401 statuses or a JSON null body.
                return result != null;
            }
        
            /// <summary>
            /// Returns true if <see cref="UpliftPricesApiResponse"/> returned an TooManyRequests response.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content if an TooManyRequests response was returned, otherwise null.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                // Always reaches DefaultTooManyRequests because the switch value is fixed.
                var statusCode = HttpStatusCode.TooManyRequests;
                Problem? contents = null;

                switch (statusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        contents = DefaultTooManyRequests();
                        break;
                }

                return contents;
            }
            
            /// <summary>
            /// Returns a Problem only for a 429; by then PricesApi has already put the bearer token
            /// into rate limiting.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                // Parses RawContent fresh on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return an TooManyRequests response.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Null until TooManyRequests returns.
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // A malformed 429 body is logged with status 429 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True only for a 429 with a non-null Problem.
                return result != null;
            }

            /// <summary>
            /// Logs each failed parse from the three Try methods of this class, tagged with its
            /// status, and never rethrows.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
