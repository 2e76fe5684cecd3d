/*
 * Sends five kinds of authenticated GET request and wraps each reply in a typed response object.
 * Each request method builds the URL from HttpClient.BaseAddress, a route and, where there are
 * parameters, an encoded query. It then puts a bearer token and Accept headers on the request,
 * sends it, reads the whole body as a string, wraps it, logs it, raises the matching event and, on
 * a 429, starts the token's rate limit. Failures are logged, raised as error events and rethrown,
 * while each OrDefault wrapper turns any exception into null. Response objects decode the body
 * only on demand, picking the model by status code.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Logging;
    using Polly;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Net.Mime;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web;
    using Microsoft.Extensions.Hosting;
    using Microsoft.Extensions.Http;
    using Microsoft.Extensions.DependencyInjection;
    using Generated.Client;
    using Generated.Logging;
    using Generated.Model;

    /// <inheritdoc />
    public sealed class HomeApi : IHomeApi
    {
        /// <summary>
        /// Serializer settings taken from the provider once, in the constructor, and handed to
        /// every response object built here, so all five operations decode bodies with the same
        /// settings. If the provider later exposes a different options instance, this client keeps
        /// using the one captured here.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;
        
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<HomeApi> Logger { get; }

        /// <summary>
        /// The <see cref="HttpClient"/>.
        /// </summary>
        public HttpClient HttpClient { get; }

        
        /// <summary>
        /// Events raised after each request of this api completes or fails.
        /// </summary>
        public HomeApiEvents Events { get; }

        /// <summary>
        /// A token provider.
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }
        /// <summary>
        /// A token provider.
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="HomeApi"/> class.
        /// </summary>
        /// <returns>An instance of the HomeApi <see cref="HomeApi"/>.</returns>
        public HomeApi(ILogger<HomeApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, HomeApiEvents homeApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider) 
        {
            // The options are read from the provider once here rather than on every request, and
            // the provider itself is not kept.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            // None of the dependencies is checked for null here. A null HttpClient or bearer token
            // provider only shows up when a request method touches it, inside that method's try
            // block, where the exception is logged, raised as an error event and rethrown.
            Logger = logger;
            HttpClient = httpClient;
            Events = homeApiEvents;
            ApiKeyProvider = apiKeyProvider;
            // This is the provider each request method below asks for a token before sending.
            BearerTokenProvider = bearerTokenProvider;
        }
        /// <summary>
        /// Argument checks for the activity request. The method runs inside the caller's try block,
        /// so an ArgumentNullException from here is also logged and raised through the error event
        /// before it reaches the caller, and no token is fetched and nothing is sent.
        /// </summary>
        private void ValidateGetActivity(string entityId, Option<string?> cursor)
        {
            if (entityId == null)
                throw new ArgumentNullException(nameof(entityId));

            // An Option tells "not given" apart from "given as null". An unset cursor is simply
            // left out of the query, while a cursor that is set but holds null is rejected instead
            // of being sent as an empty value.
            if (cursor.IsSet && cursor.Value == null)
                throw new ArgumentNullException(nameof(cursor));
        }

        /// <summary>
        /// Logs the completed request.
        /// </summary>
        /// <param name="entityId">UUID of the task.</param>
        /// <param name="cursor">Opaque pagination cursor from a previous response.</param>
        /// <param name="limit">Maximum number of items to return.</param>
        private void AfterGetActivityDefaultImplementation(IGetActivityApiResponse apiResponseLocalVar, ActivityEntity entity, string entityId, Option<string?> cursor, Option<int> limit)
        {
            // Writes one line per completed request, whatever the status: the elapsed seconds
            // left-aligned in a nine-character field, then the status code, then the response's
            // Path. A reply taking 0.5 seconds with status 200 starts with "0.5       | OK | ".
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception thrown while sending the request.
        /// </summary>
        /// <param name="entityId">UUID of the task.</param>
        /// <param name="cursor">Opaque pagination cursor from a previous response.</param>
        /// <param name="limit">Maximum number of items to return.</param>
        private void OnErrorGetActivityDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ActivityEntity entity, string entityId, Option<string?> cursor, Option<int> limit)
        {
            // Only records the failure with its exception. The caller rethrows afterwards, so
            // logging here does not stop the exception.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    
        /// <inheritdoc />
        public async Task<IGetActivityApiResponse?> GetActivityOrDefaultAsync(ActivityEntity entity, string entityId, Option<string?> cursor = default, Option<int> limit = default, CancellationToken cancellationToken = default)
        {
            // Runs the full request and maps any exception to null. Error status codes are not
            // exceptions: a 401, 404 or 429 reply still comes back as a response object whose
            // IsUnauthorized, IsNotFound or IsTooManyRequests is true.
            try
            {
                // By the time an exception reaches the catch below, GetActivityAsync has already
                // logged it and raised the error event, so swallowing it here still leaves a
                // record. Cancellation through the token is swallowed the same way.
                return await GetActivityAsync( entity,  entityId, cursor,  limit, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {

            }

            // Null therefore means the request threw: bad arguments, no token, a network failure
            // or cancellation. It never means that the server answered with an error status.
            return null;
        }

        /// <summary>
        /// activity for one entity
        /// </summary>
        /// <param name="entity">Entity type.</param>
        /// <param name="entityId">UUID of the task.</param>
        /// <param name="cursor">Opaque pagination cursor from a previous response. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetActivityApiResponse</returns>
        public async Task<IGetActivityApiResponse?> GetActivityAsync(ActivityEntity entity, string entityId, Option<string?> cursor = default, Option<int> limit = default, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can pass its Path to the error handler.
            // If the failure happened part way through, the builder holds only the parts set so
            // far.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Checked first, so invalid arguments fail before any token is fetched or any
                // request is sent.
                ValidateGetActivity(entityId, cursor);
                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();
                // Host, port and scheme are copied from HttpClient.BaseAddress, which must be a
                // non-null absolute URI here. Copying the port keeps a non-default one, so a base
                // on port 5080 sends to port 5080.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Joins the base path and the route without doubling the slash. A base path of "/"
                // gives "/activity/{entity}/{entityId}". A base path of "/api/" is trimmed to
                // "/api", giving "/api/activity/{entity}/{entityId}".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/activity/{entity}/{entityId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/activity/{entity}/{entityId}";
                // Setting UriBuilder.Path percent-escapes the braces, so the placeholder now reads
                // %7Bentity%7D, and that escaped form is what gets replaced. The entity's ToString
                // text is escaped as a data string before it is inserted.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bentity%7D", Uri.EscapeDataString(entity.ToString()));
                // Escaping the id as a data string keeps it one path segment, so an id containing
                // "/" is sent as %2F. Replacing %7Bentity%7D first cannot touch this placeholder,
                // because in %7BentityId%7D the text after "entity" is "Id", not "%7D".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BentityId%7D", Uri.EscapeDataString(entityId.ToString()));
 
                // ParseQueryString on an empty string gives an empty collection. Its ToString
                // URL-encodes each name and value and joins the pairs with '&', and it serves here
                // only as a query builder.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                // Only set options reach the query, so an unset cursor adds no "cursor" key at
                // all.
                if (cursor.IsSet)
                    parseQueryStringLocalVar["cursor"] = ClientUtils.ParameterToString(cursor.Value, "o"); // query parameter
                
                // Any int value is passed through as given; this method puts no bounds on limit.
                if (limit.IsSet)
                    parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value, "o"); // query parameter
                
                // Take cursor "abc" and limit 20, with ParameterToString returning them as that
                // text: the query becomes "cursor=abc&limit=20". With neither set, the collection
                // is empty, its string is empty, and the URI has no query part.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                // Collects every token attached to this request so the 429 branch below can start
                // the rate limit on each of them. In this method the list only ever holds the
                // bearer token.
                var apiKeyLocalVars = new List<TokenBase>();

                
                // The URI is taken from the builder only after path and query are final, because
                // UriBuilder.Uri builds the absolute URI from the builder's current parts.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // A token is requested on every call, and the cancellation token is passed along.
                // A cancel while waiting for a token therefore ends up in the catch block like any
                // other failure.
                BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                // Added before the send so it is known to the rate-limit step if the server
                // answers 429.
                apiKeyLocalVars.Add(bearerToken);
                // The token places itself on the request; this has to happen before SendAsync
                // below for the server to receive it.
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                
                // Both JSON and problem+json are offered, because the success body and the error
                // bodies decoded later as Problem are both read as JSON. Every entry ClientUtils
                // returns is added to the Accept header.
                foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }
                httpRequestMessageLocalVar.Method = HttpMethod.Get;
                // Timestamp taken in UTC just before sending, after the token fetch and header
                // setup, so those steps fall outside the start of the interval the completion log
                // reports.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                
                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // The whole body is read into a string before the using declarations dispose the
                // request and response at method exit. The Ok and error accessors later parse this
                // text. Cancellation also applies to the read.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                // The route template, not the expanded path, is passed as the path, so entity ids
                // are not part of the path given to the response.
                GetActivityApiResponse apiResponseLocalVar = new GetActivityApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/activity/{entity}/{entityId}", requestedAtLocalVar, _jsonSerializerOptions);

                // Logged for every status code, including 4xx and 5xx, before any event handler
                // runs.
                AfterGetActivityDefaultImplementation(apiResponseLocalVar, entity, entityId, cursor, limit);

                // Handlers run inside the try block. An exception from a handler is treated like a
                // request failure: it is logged, raised through the error event and rethrown, and
                // the response is not returned.
                Events.ExecuteOnGetActivity(apiResponseLocalVar);

                // Only a 429 starts the rate limit; other error codes leave the tokens as they
                // are.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (var token in apiKeyLocalVars)
                        token.BeginRateLimit();
                }

                // Error status codes come back here as ordinary responses, so the caller must
                // check IsOk or the other Is properties before reading a body.
                return apiResponseLocalVar;
            }
            catch(Exception exception)
            {
                // Passes the route template and whatever path the builder holds. If validation
                // failed, no path has been set on the builder yet.
                OnErrorGetActivityDefaultImplementation(exception, "/activity/{entity}/{entityId}", uriBuilderLocalVar.Path, entity, entityId, cursor, limit);
                // The error event is raised after logging, and then the original exception is
                // rethrown with a bare throw, which keeps its stack trace.
                Events.ExecuteOnErrorGetActivity(exception);
                throw;
            }
        }

        /// <summary>
        /// Represents the response of <see cref="IHomeApi.GetActivityAsync"/>
        /// </summary>
        public partial class GetActivityApiResponse : ApiResponse, IGetActivityApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<HomeApi> Logger { get; }
        

            #region HttpResponseMessage
            
            /// <summary>
            /// Initializes a new instance of the <see cref="GetActivityApiResponse"/> class from the raw content.
            /// </summary>
            public GetActivityApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Kept so the Try accessors below can log decoding failures under the HomeApi
                // logger category.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GetActivityApiResponse"/> class from the content stream.
            /// </summary>
            public GetActivityApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Alternate constructor taking the body as a stream; HomeApi's request methods use
                // the string form above.
                Logger = logger;
            }
            #endregion HttpResponseMessage

            #region 200 OK
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Activity page.
            /// </summary>
            /// <returns><see cref="ReadOutcomeActivityPage"/></returns>
            public ReadOutcomeActivityPage? Ok()
            {
                // Thin wrapper; all the work is in DefaultOk.
                ReadOutcomeActivityPage? resultLocalVar = DefaultOk();

                return resultLocalVar;
            }


            /// <summary>
            /// Decodes the body as an activity page only when the status is 200.
            /// </summary>
            private ReadOutcomeActivityPage? DefaultOk()
            {
                // A non-200 reply yields null without touching the body, so calling Ok on a 404
                // does not try to read the Problem body as a page.
                if (!IsOk)
                    return default;

                // JsonSerializer throws if the body is not valid JSON for the page type. Ok lets
                // that propagate and TryOk catches it. A body of literal JSON null decodes to
                // null.
                return JsonSerializer.Deserialize<ReadOutcomeActivityPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Activity page.
            /// </summary>
            /// <param name="result"><see cref="ReadOutcomeActivityPage"/></param>
            /// <returns>true if successuf</returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeActivityPage? result)
            {
                // Cleared first so the out value is null on every failure path.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // A decoding failure is logged with the status code and swallowed, and result
                    // stays null.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only when a page was decoded. False covers three cases: the status is not
                // 200, the body failed to decode (logged), or the body was JSON null (not logged).
                return result != null;
            }
            #endregion 200 OK

            #region 401 Unauthorized
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Missing or invalid token.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? Unauthorized()
            {
                Problem? resultLocalVar = DefaultUnauthorized();

                return resultLocalVar;
            }


            private Problem? DefaultUnauthorized()
            {
                // Same gate as DefaultOk, applied to 401: on any other status this returns null
                // without reading the body.
                if (!IsUnauthorized)
                    return default;

                // The 401 body is read as a Problem with the same serializer settings as the
                // success body.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Missing or invalid token.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    // Reaches the decoder only through Unauthorized, so the status check happens
                    // first and a non-401 reply gives false without a log entry.
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // As with TryOk, false means the wrong status, a logged decoding error, or a JSON
                // null body.
                return result != null;
            }
            #endregion 401 Unauthorized

            #region 404 Not Found
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Unknown entity type.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? NotFound()
            {
                Problem? resultLocalVar = DefaultNotFound();

                return resultLocalVar;
            }


            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                // On a 404 the body is decoded as a Problem. Malformed JSON throws to a caller of
                // NotFound but is caught and logged by TryNotFound.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Unknown entity type.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // True only for a 404 whose body decoded to a non-null Problem.
                return result != null;
            }
            #endregion 404 Not Found

            #region 429 Too Many Requests
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 429 Too Many Requests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Too many requests.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? TooManyRequests()
            {
                Problem? resultLocalVar = DefaultTooManyRequests();

                return resultLocalVar;
            }


            private Problem? DefaultTooManyRequests()
            {
                // Gating on 429 lets a caller read the server's Problem body. Starting the rate
                // limit on the tokens is already done by the request method, not here.
                if (!IsTooManyRequests)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Too many requests.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Logged with TooManyRequests as the status, so the log shows which accessor
                    // failed to decode.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion 429 Too Many Requests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logs the exception and the status whose body failed to decode. It does not
                // rethrow, so the Try method that called it returns false afterwards.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// The inbox request has no required arguments; only a cursor that is set to null is
        /// rejected.
        /// </summary>
        private void ValidateGetInbox(Option<string?> cursor)
        {
            // Unset is allowed and simply omits the key, but set-with-null throws before anything
            // is built.
            if (cursor.IsSet && cursor.Value == null)
                throw new ArgumentNullException(nameof(cursor));
        }

        /// <summary>
        /// Logs the completed request.
        /// </summary>
        /// <param name="cursor">Opaque pagination cursor from a previous response.</param>
        /// <param name="limit">Maximum number of items to return.</param>
        private void AfterGetInboxDefaultImplementation(IGetInboxApiResponse apiResponseLocalVar, Option<string?> cursor, Option<int> limit)
        {
            // Same completion line as the other operations: elapsed seconds, status code and the
            // response's Path, which was handed the "/inbox" route.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception thrown while sending the request.
        /// </summary>
        /// <param name="cursor">Opaque pagination cursor from a previous response.</param>
        /// <param name="limit">Maximum number of items to return.</param>
        private void OnErrorGetInboxDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string?> cursor, Option<int> limit)
        {
            // Records the failure only; GetInboxAsync rethrows right after.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    
        /// <inheritdoc />
        public async Task<IGetInboxApiResponse?> GetInboxOrDefaultAsync(Option<string?> cursor = default, Option<int> limit = default, CancellationToken cancellationToken = default)
        {
            // Any exception from the inbox request turns into null here, including the
            // ArgumentNullException from a null cursor.
            try
            {
                // The inner method has already logged the failure and raised the inbox error event
                // before this catch sees it.
                return await GetInboxAsync( cursor,  limit, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {

            }

            // Null here never stands for an error status; those still arrive as response objects.
            return null;
        }

        /// <summary>
        /// Cross-entity unread inbox
        /// </summary>
        /// <param name="cursor">Opaque pagination cursor from a previous response. (optional)</param>
        /// <param name="limit">Maximum number of items to return. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetInboxApiResponse</returns>
        public async Task<IGetInboxApiResponse?> GetInboxAsync(Option<string?> cursor = default, Option<int> limit = default, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the error handler can be given its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Runs inside the try, so a rejected cursor is logged and raised as an error event
                // like a network failure.
                ValidateGetInbox(cursor);
                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();
                // BaseAddress must be set and absolute; otherwise reading its Host throws here and
                // the exception goes through the catch.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // A base path of "/" gives "/inbox", and "/api/" gives "/api/inbox". The route has
                // no placeholders, so no replacement step follows.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/inbox" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/inbox";
 
                // An empty collection used only to build and encode the query string.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                // An unset cursor is left out entirely rather than sent empty.
                if (cursor.IsSet)
                    parseQueryStringLocalVar["cursor"] = ClientUtils.ParameterToString(cursor.Value, "o"); // query parameter
                
                // With only limit set to 5, the query becomes "limit=5", assuming
                // ParameterToString yields that text.
                if (limit.IsSet)
                    parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value, "o"); // query parameter
                
                // An empty collection gives an empty query, so the URI ends at the route with no
                // "?".
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                // Holds every token used on this request, for the 429 handling below.
                var apiKeyLocalVars = new List<TokenBase>();

                
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // A fresh token is asked for on each call; a cancellation while waiting is handled
                // by the catch.
                BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                apiKeyLocalVars.Add(bearerToken);
                // Must run before the send so the token is on the outgoing request.
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                
                // Offers JSON and problem+json, matching the page type read for 200 and the
                // Problem type read for the error statuses.
                foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }
                httpRequestMessageLocalVar.Method = HttpMethod.Get;
                // Taken right before SendAsync, so the token fetch is not counted in the start of
                // the logged interval.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                
                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // The body is read fully into memory now; the response message is disposed when
                // this method returns.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                // The route text "/inbox" is passed as the path, and the reply's body string and
                // the shared serializer settings go in with it.
                GetInboxApiResponse apiResponseLocalVar = new GetInboxApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/inbox", requestedAtLocalVar, _jsonSerializerOptions);

                // Logging happens before the event so the log line exists even if a handler
                // throws.
                AfterGetInboxDefaultImplementation(apiResponseLocalVar, cursor, limit);

                // A throwing handler sends control to the catch, so the caller sees an exception
                // instead of this response.
                Events.ExecuteOnGetInbox(apiResponseLocalVar);

                // On 429 every collected token starts its rate limit before the response is
                // returned.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (var token in apiKeyLocalVars)
                        token.BeginRateLimit();
                }

                // Non-2xx replies are returned here as well; callers decide by IsOk and the other
                // Is properties.
                return apiResponseLocalVar;
            }
            catch(Exception exception)
            {
                // Passes "/inbox" and the builder's current path, which is empty or partial if the
                // failure came early.
                OnErrorGetInboxDefaultImplementation(exception, "/inbox", uriBuilderLocalVar.Path, cursor, limit);
                Events.ExecuteOnErrorGetInbox(exception);
                // Rethrows the same exception object with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Represents the response of <see cref="IHomeApi.GetInboxAsync"/>
        /// </summary>
        public partial class GetInboxApiResponse : ApiResponse, IGetInboxApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<HomeApi> Logger { get; }
        

            #region HttpResponseMessage
            
            /// <summary>
            /// Initializes a new instance of the <see cref="GetInboxApiResponse"/> class from the raw content.
            /// </summary>
            public GetInboxApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stored for the decoding-failure log in the Try accessors.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GetInboxApiResponse"/> class from the content stream.
            /// </summary>
            public GetInboxApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based constructor; HomeApi's request methods call the string-based one.
                Logger = logger;
            }
            #endregion HttpResponseMessage

            #region 200 OK
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Inbox page.
            /// </summary>
            /// <returns><see cref="ReadOutcomeInboxPage"/></returns>
            public ReadOutcomeInboxPage? Ok()
            {
                // Delegates to DefaultOk and returns whatever it yields, null included.
                ReadOutcomeInboxPage? resultLocalVar = DefaultOk();

                return resultLocalVar;
            }


            private ReadOutcomeInboxPage? DefaultOk()
            {
                // Any status other than 200 returns null before the body is read.
                if (!IsOk)
                    return default;

                // Decodes the stored text as an inbox page. Invalid JSON throws here and is caught
                // only when called through TryOk.
                return JsonSerializer.Deserialize<ReadOutcomeInboxPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Inbox page.
            /// </summary>
            /// <param name="result"><see cref="ReadOutcomeInboxPage"/></param>
            /// <returns>true if successuf</returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeInboxPage? result)
            {
                // Starts as null so every failure leaves the out value null.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only when a non-null inbox page was decoded from a 200 reply.
                return result != null;
            }
            #endregion 200 OK

            #region 401 Unauthorized
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Missing or invalid token.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? Unauthorized()
            {
                Problem? resultLocalVar = DefaultUnauthorized();

                return resultLocalVar;
            }


            private Problem? DefaultUnauthorized()
            {
                // A reply that is not 401 gives null without parsing.
                if (!IsUnauthorized)
                    return default;

                // Decodes the 401 body as a Problem; malformed JSON throws to a caller of
                // Unauthorized.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Missing or invalid token.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Out value reset first, so the out value stays null after a caught exception.
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // False for a wrong status, a logged decode error, or a JSON null body.
                return result != null;
            }
            #endregion 401 Unauthorized

            #region 404 Not Found
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Unknown entity type.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? NotFound()
            {
                Problem? resultLocalVar = DefaultNotFound();

                return resultLocalVar;
            }


            private Problem? DefaultNotFound()
            {
                // Only a 404 reply is read as a Problem here; other statuses give null.
                if (!IsNotFound)
                    return default;

                // A JSON null body comes back as null without an exception.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Unknown entity type.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // True only if the 404 body decoded to a Problem.
                return result != null;
            }
            #endregion 404 Not Found

            #region 429 Too Many Requests
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 429 Too Many Requests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Too many requests.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? TooManyRequests()
            {
                Problem? resultLocalVar = DefaultTooManyRequests();

                return resultLocalVar;
            }


            private Problem? DefaultTooManyRequests()
            {
                // Only a 429 is read; the rate limit itself was already started by GetInboxAsync.
                if (!IsTooManyRequests)
                    return default;

                // Reads the 429 body as a Problem with the shared settings.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Too many requests.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // False whenever no Problem could be produced, logged only when decoding threw.
                return result != null;
            }
            #endregion 429 Too Many Requests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Records the failed decode with its status code and lets the Try method return
                // false.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Completion log for the work list, in the same seconds, status and path format as the
        /// other operations.
        /// </summary>
        private void AfterGetMyWorkDefaultImplementation(IGetMyWorkApiResponse apiResponseLocalVar, Option<TenantRole> role)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception thrown while sending the request.
        /// </summary>
        /// <param name="role">Optionally restrict to one role derived from the token.</param>
        private void OnErrorGetMyWorkDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<TenantRole> role)
        {
            // Error log only; GetMyWorkAsync rethrows after this and the error event.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    
        /// <inheritdoc />
        public async Task<IGetMyWorkApiResponse?> GetMyWorkOrDefaultAsync(Option<TenantRole> role = default, CancellationToken cancellationToken = default)
        {
            // Swallows every exception from GetMyWorkAsync and reports it as null.
            try
            {
                // Failures are already logged and raised as the work-list error event by the time
                // the catch below runs.
                return await GetMyWorkAsync( role, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {

            }

            // Null means an exception happened; any status reply, error or not, is returned as an
            // object.
            return null;
        }

        /// <summary>
        /// Unified work across roles (propose, resolve, assist)
        /// </summary>
        /// <param name="role">Optionally restrict to one role derived from the token. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetMyWorkApiResponse</returns>
        public async Task<IGetMyWorkApiResponse?> GetMyWorkAsync(Option<TenantRole> role = default, CancellationToken cancellationToken = default)
        {
            // Declared before the try so its Path can be handed to the error handler.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            // There is no validation call in this operation; building the request starts straight
            // away.
            try
            {
                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Route "/me/work" is appended to the base path, giving "/api/me/work" for a base
                // path of "/api/".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/me/work" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/me/work";
 
                // Empty collection used only as an encoding query builder.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                // The role is added only when set; when unset the query has no "role" key.
                if (role.IsSet)
                    parseQueryStringLocalVar["role"] = ClientUtils.ParameterToString(role.Value, "o"); // query parameter
                
                // With role unset the query string is empty and the URI ends at "/me/work".
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                // Collects the tokens attached below so a 429 can rate-limit each one.
                var apiKeyLocalVars = new List<TokenBase>();

                
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // Fetches a bearer token per call, honouring cancellation; a failure here is
                // logged and rethrown like a send failure.
                BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                apiKeyLocalVars.Add(bearerToken);
                // Token placed on the request before it is sent.
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                
                foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }
                httpRequestMessageLocalVar.Method = HttpMethod.Get;
                // Request start time in UTC, taken after headers are set and just before sending.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                
                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // Reads the full body as text, which the response object decodes later on demand.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                // Wraps the reply with the route text "/me/work" as its path.
                GetMyWorkApiResponse apiResponseLocalVar = new GetMyWorkApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/me/work", requestedAtLocalVar, _jsonSerializerOptions);

                // Logged for every status before the event is raised.
                AfterGetMyWorkDefaultImplementation(apiResponseLocalVar, role);

                // Runs inside the try; a handler exception turns a completed request into a
                // rethrown failure.
                Events.ExecuteOnGetMyWork(apiResponseLocalVar);

                // Only status 429 triggers the rate limit on the collected tokens.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (var token in apiKeyLocalVars)
                        token.BeginRateLimit();
                }

                // Returned for every status code; callers branch on IsOk and the other Is
                // properties.
                return apiResponseLocalVar;
            }
            catch(Exception exception)
            {
                // The error handler gets the route template and the builder's path as far as it
                // was built.
                OnErrorGetMyWorkDefaultImplementation(exception, "/me/work", uriBuilderLocalVar.Path, role);
                Events.ExecuteOnErrorGetMyWork(exception);
                // Rethrows the original exception unchanged.
                throw;
            }
        }

        /// <summary>
        /// Represents the response of <see cref="IHomeApi.GetMyWorkAsync"/>
        /// </summary>
        public partial class GetMyWorkApiResponse : ApiResponse, IGetMyWorkApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<HomeApi> Logger { get; }
        

            #region HttpResponseMessage
            
            /// <summary>
            /// Initializes a new instance of the <see cref="GetMyWorkApiResponse"/> class from the raw content.
            /// </summary>
            public GetMyWorkApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger kept for the Try accessors' decoding-failure messages.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GetMyWorkApiResponse"/> class from the content stream.
            /// </summary>
            public GetMyWorkApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream variant of the constructor; the request method uses the string variant.
                Logger = logger;
            }
            #endregion HttpResponseMessage

            #region 200 OK
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// My work list.
            /// </summary>
            /// <returns><see cref="ReadOutcomeMyWork"/></returns>
            public ReadOutcomeMyWork? Ok()
            {
                // Simply forwards to DefaultOk.
                ReadOutcomeMyWork? resultLocalVar = DefaultOk();

                return resultLocalVar;
            }


            private ReadOutcomeMyWork? DefaultOk()
            {
                // No body parsing unless the status is 200.
                if (!IsOk)
                    return default;

                // Decodes the text as the work list; invalid JSON throws to a caller of Ok.
                return JsonSerializer.Deserialize<ReadOutcomeMyWork>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return My work list.
            /// </summary>
            /// <param name="result"><see cref="ReadOutcomeMyWork"/></param>
            /// <returns>true if successuf</returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeMyWork? result)
            {
                // The out value starts null so it stays null on any failure.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only for a 200 reply that decoded to a non-null work list.
                return result != null;
            }
            #endregion 200 OK

            #region 401 Unauthorized
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Missing or invalid token.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? Unauthorized()
            {
                Problem? resultLocalVar = DefaultUnauthorized();

                return resultLocalVar;
            }


            private Problem? DefaultUnauthorized()
            {
                // Returns null for any status other than 401, without reading the body.
                if (!IsUnauthorized)
                    return default;

                // The 401 body is decoded as a Problem.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Missing or invalid token.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // False for a wrong status, a caught decode error, or a JSON null body.
                return result != null;
            }
            #endregion 401 Unauthorized

            #region 404 Not Found
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Unknown entity type.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? NotFound()
            {
                Problem? resultLocalVar = DefaultNotFound();

                return resultLocalVar;
            }


            private Problem? DefaultNotFound()
            {
                // Returns null unless the reply was a 404.
                if (!IsNotFound)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Unknown entity type.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // True only when the 404 body produced a Problem.
                return result != null;
            }
            #endregion 404 Not Found

            #region 429 Too Many Requests
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 429 Too Many Requests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Too many requests.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? TooManyRequests()
            {
                Problem? resultLocalVar = DefaultTooManyRequests();

                return resultLocalVar;
            }


            private Problem? DefaultTooManyRequests()
            {
                // Returns null unless the reply was a 429; the rate limit was already started by
                // the request method.
                if (!IsTooManyRequests)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Too many requests.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // True only when the 429 body produced a Problem.
                return result != null;
            }
            #endregion 429 Too Many Requests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logs the decode failure with its status; the exception does not escape the Try
                // method.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Completion log line in the shared format, with no request arguments since the portfolio
        /// call takes none.
        /// </summary>
        private void AfterGetPortfolioDefaultImplementation(IGetPortfolioApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception thrown while sending the request.
        /// </summary>
        private void OnErrorGetPortfolioDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            // Logs the failure only; the caller rethrows.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    
        /// <inheritdoc />
        public async Task<IGetPortfolioApiResponse?> GetPortfolioOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // The only input is the cancellation token, so a null result here can only come from a
            // failure such as a missing token, a network error or a cancellation.
            try
            {
                // GetPortfolioAsync logs and raises its error event before the exception arrives
                // at the catch below.
                return await GetPortfolioAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {

            }

            // Null stands for an exception, not for an error status.
            return null;
        }

        /// <summary>
        /// Every entity the caller participates in
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPortfolioApiResponse</returns>
        public async Task<IGetPortfolioApiResponse?> GetPortfolioAsync(CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the catch can read its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            // No validation step precedes building this request.
            try
            {
                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // No query string is built for this route, so the URI is the base path plus
                // "/portfolio", for example "/api/portfolio" for a base path of "/api/".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/portfolio" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/portfolio";
 
                // Tokens used on this request, kept for the 429 branch.
                var apiKeyLocalVars = new List<TokenBase>();

                
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // A token is fetched for every call; cancellation while waiting lands in the
                // catch.
                BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                apiKeyLocalVars.Add(bearerToken);
                // Attached before the send so the request carries it.
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                
                // Accepts JSON and problem+json, the formats decoded for success and error bodies.
                foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }
                httpRequestMessageLocalVar.Method = HttpMethod.Get;
                // Start time taken right before sending, in UTC.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                
                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // The body is read fully before the response object is built and before disposal
                // at method exit.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                // Wraps the reply with "/portfolio" as its path and the shared serializer
                // settings.
                GetPortfolioApiResponse apiResponseLocalVar = new GetPortfolioApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/portfolio", requestedAtLocalVar, _jsonSerializerOptions);

                // Completion is logged for every status code.
                AfterGetPortfolioDefaultImplementation(apiResponseLocalVar);

                // A throwing handler is caught below and reported as a failed request.
                Events.ExecuteOnGetPortfolio(apiResponseLocalVar);

                // On 429 each collected token begins its rate limit.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (var token in apiKeyLocalVars)
                        token.BeginRateLimit();
                }

                // Error statuses are returned here too; check IsOk before calling Ok.
                return apiResponseLocalVar;
            }
            catch(Exception exception)
            {
                // Passes the route and the builder's path to the error log.
                OnErrorGetPortfolioDefaultImplementation(exception, "/portfolio", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetPortfolio(exception);
                // Rethrows the original exception with its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Represents the response of <see cref="IHomeApi.GetPortfolioAsync"/>
        /// </summary>
        public partial class GetPortfolioApiResponse : ApiResponse, IGetPortfolioApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<HomeApi> Logger { get; }
        

            #region HttpResponseMessage
            
            /// <summary>
            /// Initializes a new instance of the <see cref="GetPortfolioApiResponse"/> class from the raw content.
            /// </summary>
            public GetPortfolioApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger used by the Try accessors when decoding fails.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GetPortfolioApiResponse"/> class from the content stream.
            /// </summary>
            public GetPortfolioApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based constructor, not the one HomeApi's request methods call.
                Logger = logger;
            }
            #endregion HttpResponseMessage

            #region 200 OK
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Portfolio.
            /// </summary>
            /// <returns><see cref="ReadOutcomePortfolio"/></returns>
            public ReadOutcomePortfolio? Ok()
            {
                // Forwards to DefaultOk.
                ReadOutcomePortfolio? resultLocalVar = DefaultOk();

                return resultLocalVar;
            }


            private ReadOutcomePortfolio? DefaultOk()
            {
                // Any status other than 200 returns null without parsing.
                if (!IsOk)
                    return default;

                // Decodes the text as a portfolio; invalid JSON throws to a caller of Ok.
                return JsonSerializer.Deserialize<ReadOutcomePortfolio>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Portfolio.
            /// </summary>
            /// <param name="result"><see cref="ReadOutcomePortfolio"/></param>
            /// <returns>true if successuf</returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomePortfolio? result)
            {
                // Reset first so a failure leaves null behind.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only when a portfolio was decoded from a 200 reply.
                return result != null;
            }
            #endregion 200 OK

            #region 401 Unauthorized
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Missing or invalid token.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? Unauthorized()
            {
                Problem? resultLocalVar = DefaultUnauthorized();

                return resultLocalVar;
            }


            private Problem? DefaultUnauthorized()
            {
                // Null for any status other than 401.
                if (!IsUnauthorized)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Missing or invalid token.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // False for a wrong status, a caught decode error, or a JSON null body.
                return result != null;
            }
            #endregion 401 Unauthorized

            #region 404 Not Found
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Unknown entity type.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? NotFound()
            {
                Problem? resultLocalVar = DefaultNotFound();

                return resultLocalVar;
            }


            private Problem? DefaultNotFound()
            {
                // Null for any status other than 404.
                if (!IsNotFound)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Unknown entity type.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // True only when the 404 body produced a Problem.
                return result != null;
            }
            #endregion 404 Not Found

            #region 429 Too Many Requests
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 429 Too Many Requests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Too many requests.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? TooManyRequests()
            {
                Problem? resultLocalVar = DefaultTooManyRequests();

                return resultLocalVar;
            }


            private Problem? DefaultTooManyRequests()
            {
                // Null for any status other than 429.
                if (!IsTooManyRequests)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Too many requests.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // True only when the 429 body produced a Problem.
                return result != null;
            }
            #endregion 429 Too Many Requests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logs the decoding exception together with the status that was being read.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Checks the search arguments; q is required, and projectId may be unset but not set to
        /// null.
        /// </summary>
        private void ValidateSearchAll(string q, Option<string?> projectId)
        {
            // A null q is rejected, because q is written to the query unconditionally below.
            if (q == null)
                throw new ArgumentNullException(nameof(q));

            // Same Option rule as the cursor elsewhere: unset is omitted, set-with-null throws.
            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Logs the completed request.
        /// </summary>
        /// <param name="q">Search terms.</param>
        /// <param name="scope">Optionally restrict to one entity type.</param>
        /// <param name="projectId">Optional project UUID to tighten tenant scope.</param>
        private void AfterSearchAllDefaultImplementation(ISearchAllApiResponse apiResponseLocalVar, string q, Option<SearchScope> scope, Option<string?> projectId)
        {
            // Completion line in the shared format; the search terms do not appear in it.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception thrown while sending the request.
        /// </summary>
        /// <param name="q">Search terms.</param>
        /// <param name="scope">Optionally restrict to one entity type.</param>
        /// <param name="projectId">Optional project UUID to tighten tenant scope.</param>
        private void OnErrorSearchAllDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string q, Option<SearchScope> scope, Option<string?> projectId)
        {
            // Records the failure; SearchAllAsync rethrows afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    
        /// <inheritdoc />
        public async Task<ISearchAllApiResponse?> SearchAllOrDefaultAsync(string q, Option<SearchScope> scope = default, Option<string?> projectId = default, CancellationToken cancellationToken = default)
        {
            // A null q or a null-valued projectId makes the inner call throw, and this wrapper
            // returns null instead.
            try
            {
                // The inner method has already logged and raised the search error event before
                // this catch runs.
                return await SearchAllAsync( q,  scope,  projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {

            }

            // Null means the search threw, not that the server rejected it with a status.
            return null;
        }

        /// <summary>
        /// Cross-entity search
        /// </summary>
        /// <param name="q">Search terms.</param>
        /// <param name="scope">Optionally restrict to one entity type. (optional)</param>
        /// <param name="projectId">Optional project UUID to tighten tenant scope. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISearchAllApiResponse</returns>
        public async Task<ISearchAllApiResponse?> SearchAllAsync(string q, Option<SearchScope> scope = default, Option<string?> projectId = default, CancellationToken cancellationToken = default)
        {
            // Outside the try so its Path is reachable in the catch.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs before any token fetch or send, inside the try so it is logged.
                ValidateSearchAll(q, projectId);
                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // A base path of "/" gives "/search"; "/api/" gives "/api/search".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/search" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/search";
 
                // Empty collection that encodes names and values when turned into a string.
                NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                // Always present, unlike the optional parameters below.
                parseQueryStringLocalVar["q"] = ClientUtils.ParameterToString(q, "o"); // query parameter
                
                // Scope is included only when set.
                if (scope.IsSet)
                    parseQueryStringLocalVar["scope"] = ClientUtils.ParameterToString(scope.Value, "o"); // query parameter
                
                // projectId is included only when set, and validation has already ruled out a null
                // value.
                if (projectId.IsSet)
                    parseQueryStringLocalVar["projectId"] = ClientUtils.ParameterToString(projectId.Value, "o"); // query parameter
                
                // For q "red car" with only q set, and ParameterToString returning it unchanged,
                // the query becomes "q=red+car", since the collection encodes spaces as "+".
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                // Tokens used on this request, for the 429 handling.
                var apiKeyLocalVars = new List<TokenBase>();

                
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // Fetches a token on every search; cancellation while waiting goes to the catch.
                BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                apiKeyLocalVars.Add(bearerToken);
                // Token placed on the request before the send.
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                
                foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }
                httpRequestMessageLocalVar.Method = HttpMethod.Get;
                // Start time for the completion log, taken just before sending.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                
                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // Full body read as text; decoding happens later through the response accessors.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                // Wraps the reply with the route text "/search" as its path.
                SearchAllApiResponse apiResponseLocalVar = new SearchAllApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/search", requestedAtLocalVar, _jsonSerializerOptions);

                // Logged for every status before the event.
                AfterSearchAllDefaultImplementation(apiResponseLocalVar, q, scope, projectId);

                // A handler exception turns this completed search into a rethrown failure.
                Events.ExecuteOnSearchAll(apiResponseLocalVar);

                // A 429 starts the rate limit on each token collected above.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    foreach (var token in apiKeyLocalVars)
                        token.BeginRateLimit();
                }

                // Returned for every status; callers check IsOk before reading hits.
                return apiResponseLocalVar;
            }
            catch(Exception exception)
            {
                // Hands the route template and the builder's path, possibly partial, to the error
                // log.
                OnErrorSearchAllDefaultImplementation(exception, "/search", uriBuilderLocalVar.Path, q, scope, projectId);
                Events.ExecuteOnErrorSearchAll(exception);
                // Rethrows the same exception with its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Represents the response of <see cref="IHomeApi.SearchAllAsync"/>
        /// </summary>
        public partial class SearchAllApiResponse : ApiResponse, ISearchAllApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<HomeApi> Logger { get; }
        

            #region HttpResponseMessage
            
            /// <summary>
            /// Initializes a new instance of the <see cref="SearchAllApiResponse"/> class from the raw content.
            /// </summary>
            public SearchAllApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger kept for the Try accessors' decode-failure messages.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="SearchAllApiResponse"/> class from the content stream.
            /// </summary>
            public SearchAllApiResponse(ILogger<HomeApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based constructor; SearchAllAsync uses the string form.
                Logger = logger;
            }
            #endregion HttpResponseMessage

            #region 200 OK
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Search hits.
            /// </summary>
            /// <returns><see cref="ReadOutcomeSearchHitList"/></returns>
            public ReadOutcomeSearchHitList? Ok()
            {
                // Forwards to DefaultOk.
                ReadOutcomeSearchHitList? resultLocalVar = DefaultOk();

                return resultLocalVar;
            }


            private ReadOutcomeSearchHitList? DefaultOk()
            {
                // Any status other than 200 gives null without parsing.
                if (!IsOk)
                    return default;

                // Decodes the text as the hit list; invalid JSON throws to a caller of Ok.
                return JsonSerializer.Deserialize<ReadOutcomeSearchHitList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Search hits.
            /// </summary>
            /// <param name="result"><see cref="ReadOutcomeSearchHitList"/></param>
            /// <returns>true if successuf</returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeSearchHitList? result)
            {
                // Reset first so the out value is null on every failure.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only when a hit list was decoded from a 200 reply.
                return result != null;
            }
            #endregion 200 OK

            #region 401 Unauthorized
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Missing or invalid token.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? Unauthorized()
            {
                Problem? resultLocalVar = DefaultUnauthorized();

                return resultLocalVar;
            }


            private Problem? DefaultUnauthorized()
            {
                // Null for any status other than 401.
                if (!IsUnauthorized)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Missing or invalid token.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // False for a wrong status, a caught decode error, or a JSON null body.
                return result != null;
            }
            #endregion 401 Unauthorized

            #region 404 Not Found
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Unknown entity type.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? NotFound()
            {
                Problem? resultLocalVar = DefaultNotFound();

                return resultLocalVar;
            }


            private Problem? DefaultNotFound()
            {
                // Null for any status other than 404.
                if (!IsNotFound)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Unknown entity type.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // True only when the 404 body produced a Problem.
                return result != null;
            }
            #endregion 404 Not Found

            #region 429 Too Many Requests
            
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode"/> is 429 Too Many Requests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Too many requests.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            public Problem? TooManyRequests()
            {
                Problem? resultLocalVar = DefaultTooManyRequests();

                return resultLocalVar;
            }


            private Problem? DefaultTooManyRequests()
            {
                // Null for any status other than 429; the rate limit was started by
                // SearchAllAsync.
                if (!IsTooManyRequests)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return Too many requests.
            /// </summary>
            /// <param name="result"><see cref="Problem"/></param>
            /// <returns>true if successuf</returns>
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

                // True only when the 429 body produced a Problem.
                return result != null;
            }
            #endregion 429 Too Many Requests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logs the decoding exception with its status code; the Try method then returns
                // false.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
