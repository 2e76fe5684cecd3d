using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Text.Json;
using System.Web;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed class SyncApi : ISyncApi
{
    /// <summary>
    /// Set once from the provider in the constructor and handed to every response object, so
    /// requests and responses are serialized with the same options.
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// A logger for SyncApi
    /// </summary>
    public ILogger<SyncApi> Logger { get; }

    /// <summary>
    /// The <see cref="HttpClient"/>.
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// Provides a collection of <see cref="ISyncApiEvents"/> events which can be hooked into.
    /// </summary>
    public SyncApiEvents Events { get; }

    /// <summary>
    /// A token provider for api keys
    /// </summary>
    public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

    /// <summary>
    /// A token provider for bearer tokens
    /// </summary>
    public TokenProvider<BearerToken> BearerTokenProvider { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="SyncApi"/> class
    /// using Dependency Injection.
    /// </summary>
    /// <param name="logger">An instance of logger</param>
    /// <param name="httpClient">An instance of <see cref="HttpClient"/></param>
    /// <param name="jsonSerializerOptionsProvider">
    /// An instance of <see cref="JsonSerializerOptionsProvider"/> holding an instance of
    /// <see cref="JsonSerializerOptions"/> to serialize and deserialize request bodies and
    /// response body contents.
    /// </param>
    /// <param name="syncApiEvents">An instance of <see cref="SyncApiEvents"/></param>
    /// <param name="apiKeyProvider"><inheritdoc cref="TokenProvider{ApiKeyToken}" path="/summary"/></param>
    /// <param name="bearerTokenProvider"><inheritdoc cref="TokenProvider{BearerToken}" path="/summary"/></param>
    public SyncApi(
        ILogger<SyncApi> logger,
        HttpClient httpClient,
        JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
        SyncApiEvents syncApiEvents,
        TokenProvider<ApiKeyToken> apiKeyProvider,
        TokenProvider<BearerToken> bearerTokenProvider
        )
    {
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        Logger = logger;
        HttpClient = httpClient;
        Events = syncApiEvents;
        ApiKeyProvider = apiKeyProvider;
        BearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// Logs the completed request of <see cref="GetConnectionAsync"/>.
    /// </summary>
    private void AfterGetConnectionDefaultImplementation(IGetConnectionApiResponse apiResponseLocalVar) =>
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);

    /// <summary>
    /// Logs errors that occur during the HttpRequest of <see cref="GetConnectionAsync"/>.
    /// </summary>
    private void OnErrorGetConnectionDefaultImplementation(
        Exception exceptionLocalVar,
        string pathFormatLocalVar,
        string pathLocalVar) =>
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");

    /// <param name="cancellationToken"><inheritdoc cref="OperationCanceledException" path="/summary"/></param>
    /// <returns><inheritdoc cref="IGetConnectionApiResponse"/></returns>
    public async Task<IGetConnectionApiResponse?> GetConnectionOrDefaultAsync(CancellationToken cancellationToken = default)
    {
        // Any exception from GetConnectionAsync, including cancellation, becomes a null result.
        // The failure has already been logged and raised as an error event inside that call.
        try
        {
            return await GetConnectionAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <exception cref="OperationCanceledException">Thrown when the request is cancelled via <see cref="CancellationToken"/>.</exception>
    /// <param name="cancellationToken"><inheritdoc cref="OperationCanceledException" path="/summary"/></param>
    /// <returns><inheritdoc cref="IGetConnectionApiResponse"/></returns>
    public async Task<IGetConnectionApiResponse?> GetConnectionAsync(CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch block can log whatever path had been set before a
        // failure.
        UriBuilder uriBuilderLocalVar = new();
        try
        {
            using HttpRequestMessage httpRequestMessageLocalVar = new();
            // BaseAddress must be set on the injected HttpClient. If it is null, the exception is
            // logged, raised to the error event and rethrown, like any other failure here.
            uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // Keeps any base path and joins it with exactly one slash. A base of "/" gives
            // "/sync/status", and a base of "/api/" or "/api" gives "/api/sync/status".
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sync/status" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sync/status";

            // Collects every token used on this request, so a 429 reply can put each of them into
            // rate-limit mode.
            List<TokenBase> tokenBaseLocalVars = [];

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            // The token is fetched before the request is sent, so cancellation or a provider
            // failure aborts the call before anything goes over the wire.
            BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(tokenBearerToken);

            tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

            // Both plain JSON and problem JSON are accepted, because error replies such as 401 and
            // 429 are deserialized as Problem.
            foreach (var harmonizedKeyValue in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
            {
                httpRequestMessageLocalVar.Headers.Accept.Add(harmonizedKeyValue);
            }

            httpRequestMessageLocalVar.Method = HttpMethod.Get;

            // Taken in UTC just before sending. The logged duration is DownloadedAt minus this
            // value, so it covers the send and the body read.
            DateTime requestedAtLocalVar = DateTime.UtcNow;

            using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
            var httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
            // The whole body is read into a string while the response is still open. The response
            // object keeps this text as RawContent after the HTTP response is disposed at the end
            // of the method.
            string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            // The path template "/sync/status" is stored rather than the full URI, so log lines
            // stay the same whatever the base address is.
            GetConnectionApiResponse apiResponseLocalVar = new(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/sync/status", requestedAtLocalVar, _jsonSerializerOptions);

            // Logging runs before the event hooks, so a completed request is logged even if a
            // handler throws. An exception thrown by a handler lands in the catch block and is
            // reported as a request error.
            AfterGetConnectionDefaultImplementation(apiResponseLocalVar);

            Events.ExecuteOnGetConnection(apiResponseLocalVar);

            // A 429 does not throw. The response is still returned to the caller, and the tokens
            // used are only marked so the provider can hold them back.
            if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                    tokenBaseLocalVar.BeginRateLimit();

            return apiResponseLocalVar;
        }
        catch(Exception e)
        {
            // The literal template and the built path are both passed, so a failure is reported
            // even if it happens before the path is assigned.
            OnErrorGetConnectionDefaultImplementation(e, "/sync/status", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorGetConnection(e);
            // Rethrows with the original stack after logging and raising the error event.
            // Cancellation also passes through here as OperationCanceledException.
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateSyncPull(Option<string?> since)
    {
        // An Option that is set but holds null is rejected. An unset Option simply leaves the
        // parameter out of the query.
        if (since.IsSet && since.Value is null)
            throw new ArgumentNullException(nameof(since));
    }

    /// <summary>
    /// Logs the completed request of <see cref="SyncPullAsync"/>.
    /// </summary>
    /// <param name="since">(optional)</param>
    /// <param name="limit">(optional)</param>
    private void AfterSyncPullDefaultImplementation(
        ISyncPullApiResponse apiResponseLocalVar,
        Option<string?> since,
        Option<int> limit
    )
    {
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs errors that occur during the HttpRequest of <see cref="SyncPullAsync"/>.
    /// </summary>
    /// <param name="since">(optional)</param>
    /// <param name="limit">(optional)</param>
    private void OnErrorSyncPullDefaultImplementation(
        Exception exceptionLocalVar,
        string pathFormatLocalVar,
        string pathLocalVar,
        Option<string?> since,
        Option<int> limit
    )
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="since">(optional)</param>
    /// <param name="limit">(optional)</param>
    /// <param name="cancellationToken"><inheritdoc cref="OperationCanceledException" path="/summary"/></param>
    /// <returns><inheritdoc cref="ISyncPullApiResponse"/></returns>
    public async Task<ISyncPullApiResponse?> SyncPullOrDefaultAsync(Option<string?> since = default, Option<int> limit = default, CancellationToken cancellationToken = default)
    {
        // Returns null on any failure, so a null result cannot tell a network error apart from a
        // rejected argument or a cancellation.
        try
        {
            return await SyncPullAsync(since, limit, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <exception cref="OperationCanceledException">Thrown when the request is cancelled via <see cref="CancellationToken"/>.</exception>
    /// <param name="since">(optional)</param>
    /// <param name="limit">(optional)</param>
    /// <param name="cancellationToken"><inheritdoc cref="OperationCanceledException" path="/summary"/></param>
    /// <returns><inheritdoc cref="ISyncPullApiResponse"/></returns>
    public async Task<ISyncPullApiResponse?> SyncPullAsync(Option<string?> since = default, Option<int> limit = default, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new();
        try
        {
            // Validation runs inside the try, so a rejected argument is logged and raised as an
            // error event before it is rethrown.
            ValidateSyncPull(since);

            using HttpRequestMessage httpRequestMessageLocalVar = new();
            uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sync/pull" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sync/pull";

            // A collection made by ParseQueryString URL-encodes its values when turned into a
            // string. With since "a b" and limit 50 the query becomes "since=a+b&limit=50".
            NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
            // The query key is written only when the Option is set. An unset since or limit never
            // appears in the URL, so the server applies its own default.
            if (since.IsSet)
                parseQueryStringLocalVar["since"] = ClientUtils.ParameterToString(since.Value);

            if (limit.IsSet)
                parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value);

            // When neither parameter is set, this query is empty and the URI has no "?" part.
            uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

            List<TokenBase> tokenBaseLocalVars = [];

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(tokenBearerToken);

            tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

            foreach (var harmonizedKeyValue in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
            {
                httpRequestMessageLocalVar.Headers.Accept.Add(harmonizedKeyValue);
            }

            httpRequestMessageLocalVar.Method = HttpMethod.Get;

            DateTime requestedAtLocalVar = DateTime.UtcNow;

            using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
            var httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
            string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            SyncPullApiResponse apiResponseLocalVar = new(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/sync/pull", requestedAtLocalVar, _jsonSerializerOptions);

            // The parameters are passed along with the response, but only the response fields are
            // written to the log.
            AfterSyncPullDefaultImplementation(
                apiResponseLocalVar,
                since,
                limit
            );

            Events.ExecuteOnSyncPull(apiResponseLocalVar);

            // The rate-limit marking works the same way for every endpoint. The page is still
            // returned, and the caller must check IsTooManyRequests before reading it.
            if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                    tokenBaseLocalVar.BeginRateLimit();

            return apiResponseLocalVar;
        }
        catch(Exception e)
        {
            OnErrorSyncPullDefaultImplementation(
                e,
                "/sync/pull",
                uriBuilderLocalVar.Path,
                since,
                limit
            );
            Events.ExecuteOnErrorSyncPull(e);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateSyncPush(SyncPushRequest syncPushRequest)
    {
        // A null request is rejected before any URI or token work is done.
        if (syncPushRequest == null)
            throw new ArgumentNullException(nameof(syncPushRequest));
    }

    /// <summary>
    /// Logs the completed request of <see cref="SyncPushAsync"/>.
    /// </summary>
    private void AfterSyncPushDefaultImplementation(
        ISyncPushApiResponse apiResponseLocalVar,
        SyncPushRequest syncPushRequest
    )
    {
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs errors that occur during the HttpRequest of <see cref="SyncPushAsync"/>.
    /// </summary>
    private void OnErrorSyncPushDefaultImplementation(
        Exception exceptionLocalVar,
        string pathFormatLocalVar,
        string pathLocalVar,
        SyncPushRequest syncPushRequest
    )
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken"><inheritdoc cref="OperationCanceledException" path="/summary"/></param>
    /// <returns><inheritdoc cref="ISyncPushApiResponse"/></returns>
    public async Task<ISyncPushApiResponse?> SyncPushOrDefaultAsync(SyncPushRequest syncPushRequest, CancellationToken cancellationToken = default)
    {
        // Swallows every exception from SyncPushAsync, including the ArgumentNullException for a
        // null request, and returns null.
        try
        {
            return await SyncPushAsync(syncPushRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <exception cref="OperationCanceledException">Thrown when the request is cancelled via <see cref="CancellationToken"/>.</exception>
    /// <param name="cancellationToken"><inheritdoc cref="OperationCanceledException" path="/summary"/></param>
    /// <returns><inheritdoc cref="ISyncPushApiResponse"/></returns>
    public async Task<ISyncPushApiResponse?> SyncPushAsync(SyncPushRequest syncPushRequest, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new();
        try
        {
            // Runs inside the try, so a null request is also reported through the error log and
            // the error event.
            ValidateSyncPush(syncPushRequest);

            using HttpRequestMessage httpRequestMessageLocalVar = new();
            uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sync/push" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sync/push";

            // The cast to object lets the type test compile against a model type. A FileParameter
            // body is streamed as is, and any other request is serialized to JSON with the shared
            // options.
            httpRequestMessageLocalVar.Content = (syncPushRequest as object) is FileParameter fileParameter
                ? new StreamContent(fileParameter.Content)
                : new StringContent(JsonSerializer.Serialize(syncPushRequest, _jsonSerializerOptions));

            List<TokenBase> tokenBaseLocalVars = [];

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(tokenBearerToken);

            tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

            string? contentHeaderContentTypeLocalvar;

            // The content type is set explicitly, because StringContent otherwise labels its body
            // as text/plain.
            contentHeaderContentTypeLocalvar = ClientUtils.SelectHeaderContentType(["application/json"]);
            // Both checks must hold. If the selector returns null, the default content type of the
            // body stays in place.
            if (contentHeaderContentTypeLocalvar != null && httpRequestMessageLocalVar.Content != null)
                httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentHeaderContentTypeLocalvar);

            foreach (var harmonizedKeyValue in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
            {
                httpRequestMessageLocalVar.Headers.Accept.Add(harmonizedKeyValue);
            }

            // The only POST among these calls. It is the only one that sends a body and sets a
            // content type.
            httpRequestMessageLocalVar.Method = HttpMethod.Post;

            DateTime requestedAtLocalVar = DateTime.UtcNow;

            using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
            var httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
            string contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            SyncPushApiResponse apiResponseLocalVar = new(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/sync/push", requestedAtLocalVar, _jsonSerializerOptions);

            AfterSyncPushDefaultImplementation(
                apiResponseLocalVar,
                syncPushRequest
            );

            Events.ExecuteOnSyncPush(apiResponseLocalVar);

            if (apiResponseLocalVar.StatusCode is HttpStatusCode.TooManyRequests)
                foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                    tokenBaseLocalVar.BeginRateLimit();

            return apiResponseLocalVar;
        }
        catch(Exception e)
        {
            OnErrorSyncPushDefaultImplementation(
                e,
                "/sync/push",
                uriBuilderLocalVar.Path,
                syncPushRequest
            );
            Events.ExecuteOnErrorSyncPush(e);
            throw;
        }
    }
    /// <summary>
    /// A <see cref="IApiResponse"/> from <see cref="ISyncApi.GetConnectionAsync"/>
    /// </summary>
    public class GetConnectionApiResponse : ApiResponse, IGetConnectionApiResponse
    {
        /// <summary>
        /// A logger for SyncApi
        /// </summary>
        public ILogger<SyncApi> Logger { get; }

        /// <summary>
        /// The <see cref="ApiResponse"/> class for HTTP 200 - OK
        /// </summary>
        public GetConnectionApiResponse(ILogger<SyncApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is kept only to report deserialization failures from the Try methods.
            Logger = logger;
        }
        /// <summary>
        /// The <see cref="ApiResponse"/> class for HTTP 200 - OK
        /// </summary>
        public GetConnectionApiResponse(ILogger<SyncApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// <see langword="true"/> if the response status code is HTTP 200 - OK
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is HTTP 200 - OK
        /// </summary>
        public Connection? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Deserializes the response using the HTTP 200 - OK model
        /// </summary>
        private Connection? DefaultOk()
        {
            // For any other status this returns null without reading the body, so a null result
            // does not by itself mean the body was empty.
            if (!IsOk)
                return default;

            // Deserialize throws JsonException on a malformed body. It returns null when the body
            // is the JSON literal null.
            return JsonSerializer.Deserialize<Connection>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize the response using the HTTP 200 - OK model
        /// </summary>
        public bool TryOk([NotNullWhen(true)] out Connection? result)
        {
            result = default;

            try
            {
                // Exceptions from deserialization are logged rather than thrown, and the out value
                // stays null.
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            // False in three cases: a different status, a failed parse, or a body of JSON null.
            // When true, the NotNullWhen attribute lets callers use the result without a null
            // check.
            return result is not null;
        }

        /// <summary>
        /// <see langword="true"/> if the response status code is HTTP 401 - Unauthorized
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is HTTP 401 - Unauthorized
        /// </summary>
        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        /// <summary>
        /// Deserializes the response using the HTTP 401 - Unauthorized model
        /// </summary>
        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            // A 401 body is read as Problem, which is why problem JSON is listed in the Accept
            // header.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize the response using the HTTP 401 - Unauthorized model
        /// </summary>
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

            return result is not null;
        }

        /// <summary>
        /// <see langword="true"/> if the response status code is HTTP 429 - Too Many Requests
        /// </summary>
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is HTTP 429 - Too Many Requests
        /// </summary>
        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        /// <summary>
        /// Deserializes the response using the HTTP 429 - Too Many Requests model
        /// </summary>
        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            // A 429 body is read as Problem. The tokens have already been marked for rate limiting
            // by the time a caller reads this.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize the response using the HTTP 429 - Too Many Requests model
        /// </summary>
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

            return result is not null;
        }

        /// <summary>
        /// Logs the status code as a structured value, so failed parses can be filtered per status.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode) => Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
    }
    /// <summary>
    /// A <see cref="IApiResponse"/> from <see cref="ISyncApi.SyncPullAsync"/>
    /// </summary>
    public class SyncPullApiResponse : ApiResponse, ISyncPullApiResponse
    {
        /// <summary>
        /// A logger for SyncApi
        /// </summary>
        public ILogger<SyncApi> Logger { get; }

        /// <summary>
        /// The <see cref="ApiResponse"/> class for HTTP 200 - OK
        /// </summary>
        public SyncPullApiResponse(ILogger<SyncApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }
        /// <summary>
        /// The <see cref="ApiResponse"/> class for HTTP 200 - OK
        /// </summary>
        public SyncPullApiResponse(ILogger<SyncApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// <see langword="true"/> if the response status code is HTTP 200 - OK
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is HTTP 200 - OK
        /// </summary>
        public SyncPullPage? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Deserializes the response using the HTTP 200 - OK model
        /// </summary>
        private SyncPullPage? DefaultOk()
        {
            if (!IsOk)
                return default;

            // On a 200 the body is one page of changed records. Callers pass values from it back
            // as since to fetch the next page.
            return JsonSerializer.Deserialize<SyncPullPage>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize the response using the HTTP 200 - OK model
        /// </summary>
        public bool TryOk([NotNullWhen(true)] out SyncPullPage? result)
        {
            result = default;

            try
            {
                // Deserialization errors for a page are logged and swallowed, so TryOk returning
                // false on a 200 means the body could not be parsed.
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            return result is not null;
        }

        /// <summary>
        /// <see langword="true"/> if the response status code is HTTP 401 - Unauthorized
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is HTTP 401 - Unauthorized
        /// </summary>
        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        /// <summary>
        /// Deserializes the response using the HTTP 401 - Unauthorized model
        /// </summary>
        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize the response using the HTTP 401 - Unauthorized model
        /// </summary>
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

            return result is not null;
        }

        /// <summary>
        /// <see langword="true"/> if the response status code is HTTP 429 - Too Many Requests
        /// </summary>
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is HTTP 429 - Too Many Requests
        /// </summary>
        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        /// <summary>
        /// Deserializes the response using the HTTP 429 - Too Many Requests model
        /// </summary>
        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize the response using the HTTP 429 - Too Many Requests model
        /// </summary>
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

            return result is not null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode) => Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
    }
    /// <summary>
    /// A <see cref="IApiResponse"/> from <see cref="ISyncApi.SyncPushAsync"/>
    /// </summary>
    public class SyncPushApiResponse : ApiResponse, ISyncPushApiResponse
    {
        /// <summary>
        /// A logger for SyncApi
        /// </summary>
        public ILogger<SyncApi> Logger { get; }

        /// <summary>
        /// The <see cref="ApiResponse"/> class for HTTP 200 - OK
        /// </summary>
        public SyncPushApiResponse(ILogger<SyncApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }
        /// <summary>
        /// The <see cref="ApiResponse"/> class for HTTP 200 - OK
        /// </summary>
        public SyncPushApiResponse(ILogger<SyncApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// <see langword="true"/> if the response status code is HTTP 200 - OK
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is HTTP 200 - OK
        /// </summary>
        public SyncPushResponse? Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Deserializes the response using the HTTP 200 - OK model
        /// </summary>
        private SyncPushResponse? DefaultOk()
        {
            if (!IsOk)
                return default;

            // The push result is parsed only on a 200. Any other status returns null here.
            return JsonSerializer.Deserialize<SyncPushResponse>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize the response using the HTTP 200 - OK model
        /// </summary>
        public bool TryOk([NotNullWhen(true)] out SyncPushResponse? result)
        {
            result = default;

            try
            {
                // A parse failure is logged with status 200 and turned into a false result.
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            return result is not null;
        }

        /// <summary>
        /// <see langword="true"/> if the response status code is HTTP 401 - Unauthorized
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is HTTP 401 - Unauthorized
        /// </summary>
        public Problem? Unauthorized()
        {
            return DefaultUnauthorized();
        }

        /// <summary>
        /// Deserializes the response using the HTTP 401 - Unauthorized model
        /// </summary>
        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize the response using the HTTP 401 - Unauthorized model
        /// </summary>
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

            return result is not null;
        }

        /// <summary>
        /// <see langword="true"/> if the response status code is HTTP 429 - Too Many Requests
        /// </summary>
        public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is HTTP 429 - Too Many Requests
        /// </summary>
        public Problem? TooManyRequests()
        {
            return DefaultTooManyRequests();
        }

        /// <summary>
        /// Deserializes the response using the HTTP 429 - Too Many Requests model
        /// </summary>
        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to deserialize the response using the HTTP 429 - Too Many Requests model
        /// </summary>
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

            return result is not null;
        }

        /// <summary>
        /// This has the same log event and message as the other response types, so failures from
        /// every endpoint group together.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode) => Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
    }
}
