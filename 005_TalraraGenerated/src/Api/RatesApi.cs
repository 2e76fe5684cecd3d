using System.Net;
using System.Net.Mime;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;


using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;


#pragma warning disable 1591 // Ignore missing comments warning

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class RatesApi : IRatesApi, IApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILogger<RatesApi> Logger { get; }

        /// <summary>
        /// The <see cref="HttpClient"/> to use to make the requests.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides the API events that are triggered when corresponding methods on the API client are invoked.
        /// </summary>
        public RatesApiEvents Events { get; }

        /// <summary>
        /// The <see cref="TokenProvider{T}"/> to use to make the requests.
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// The <see cref="TokenProvider{T}"/> to use to make the requests.
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RatesApi"/>.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpClient">An instance of <see cref="HttpClient"/></param>
        /// <param name="jsonSerializerOptionsProvider">A provider of <see cref="JsonSerializerOptions"/></param>
        /// <param name="ratesApiEvents">Events created for the RatesApi and the HttpClient</param>
        /// <param name="apiKeyProvider"></param>
        /// <param name="bearerTokenProvider"></param>
        public RatesApi(ILogger<RatesApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, RatesApiEvents ratesApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
        {
            // The options are read once here. All requests and response parsing in this instance
            // use this same object.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            Logger = logger;
            HttpClient = httpClient;
            Events = ratesApiEvents;
            ApiKeyProvider = apiKeyProvider;
            BearerTokenProvider = bearerTokenProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>

        private void ValidateApplyRateAnalysis(string projectId, string itemCode)
        {
            // Only null is rejected here. Empty strings pass and are sent as empty path segments.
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

        private void AfterApplyRateAnalysisDefaultImplementation(IApplyRateAnalysisApiResponse apiResponseLocalVar, string projectId, string itemCode)
        {
            // {0,-9} left-aligns the duration in seconds in a 9-character column, so the status
            // and path line up across log entries.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>

        private void OnErrorApplyRateAnalysisDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode)
        {
            // The path arguments are accepted but not included in the message. Only the exception
            // carries the detail.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Applies the rate analysis to a BoQ line. Copies components and recalculates the rate.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IApplyRateAnalysisApiResponse"/></returns>
        public async Task<IApplyRateAnalysisApiResponse?> ApplyRateAnalysisOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            try
            {
                // This variant swallows every exception, including ArgumentNullException from
                // validation and OperationCanceledException, and returns null. A null result
                // therefore does not tell the caller which of these happened.
                return await ApplyRateAnalysisAsync(projectId, itemCode, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Null means the call threw. Non-success HTTP statuses still come back as a
                // response object.
                return null;
            }

        }

        /// <summary>
        /// Applies the rate analysis to a BoQ line. Copies components and recalculates the rate.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IApplyRateAnalysisApiResponse"/></returns>
        public async Task<IApplyRateAnalysisApiResponse?> ApplyRateAnalysisAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            // This is declared outside the try so the catch block can log whatever path had been
            // built when the failure happened. If validation fails, the path still holds the
            // builder's default.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try, so a null argument is logged and raises the
                // error event before the ArgumentNullException reaches the caller.
                ValidateApplyRateAnalysis(projectId, itemCode);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // BaseAddress must be set on the injected HttpClient. If it is null, this line
                    // throws, and the catch below logs the exception, raises the error event and
                    // rethrows it.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // The template is written with doubled braces so the path keeps the literal
                    // text "{projectId}" and "{itemCode}". Assigning it to UriBuilder.Path escapes
                    // those braces to "%7B" and "%7D", and the two Replace calls below depend on
                    // that escaped form. When the base address has a path such as "/api/", the
                    // trailing slash is trimmed first, giving "/api/projects/...", so no double
                    // slash appears. A root base address of "/" uses the template as it stands.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" 
                        ? $"/projects/{{projectId}}/items/{{itemCode}}/rate-analysis/apply"
                        : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/items/{{itemCode}}/rate-analysis/apply";
                    // This matches the escaped placeholder produced by the Path setter. If the
                    // Path setter stopped escaping the braces, the placeholder would stay in the
                    // URL unreplaced. The value is escaped with EscapeDataString, so a '/' or '?'
                    // inside projectId cannot add path segments or start a query.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // Same placeholder rule as projectId. An itemCode such as "A1/2" is sent as
                    // one escaped segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));
                    // Every token attached to this request is collected here so that a 429
                    // response can put each of them into rate-limit back-off.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Only a bearer token is attached. ApiKeyProvider is held by the class but is
                    // not consulted by this endpoint.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Both plain JSON and problem+json are accepted, because the error bodies for
                    // 401, 404 and 429 are deserialized as Problem.
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Timestamp taken immediately before sending. The completion log reports
                    // DownloadedAt minus this value in seconds.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Cancellation is passed to both the send and the body read. A cancelled call
                    // surfaces as an exception through the catch below.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The whole body is read into a string while the response is still open.
                        // The returned response object keeps that string after the
                        // HttpResponseMessage is disposed at the end of this block.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The unexpanded template path is passed, not the resolved URL, so logs
                        // and event handlers see one stable path per endpoint.
                        ApplyRateAnalysisApiResponse apiResponseLocalVar = new ApplyRateAnalysisApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/items/{itemCode}/rate-analysis/apply", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging happens before the event fires, so the log entry exists even if
                        // a handler throws. A throwing handler would then send the call into the
                        // catch block.
                        AfterApplyRateAnalysisDefaultImplementation(apiResponseLocalVar, projectId, itemCode);

                        Events.ExecuteOnApplyRateAnalysis(apiResponseLocalVar);

                        // A 429 is not thrown. The response is still returned to the caller, and
                        // the tokens used are marked so later requests back off.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        // Every status code is returned as a response object, not only 200.
                        // Callers must check IsOk or use the Try methods.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Failures here include validation, a missing BaseAddress, network errors and
                // cancellation. Each is logged with the template and the partial path, raised as
                // an event, then rethrown.
                OnErrorApplyRateAnalysisDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/items/{itemCode}/rate-analysis/apply", uriBuilderLocalVar.Path, projectId, itemCode);
                Events.ExecuteOnErrorApplyRateAnalysis(exceptionLocalVar);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="volume"></param>

        private void ValidateGetMakeVsBuy(string projectId, string itemCode, string volume)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (itemCode == null)
                throw new ArgumentNullException(nameof(itemCode));

            if (volume == null)
                throw new ArgumentNullException(nameof(volume));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="volume"></param>

        private void AfterGetMakeVsBuyDefaultImplementation(IGetMakeVsBuyApiResponse apiResponseLocalVar, string projectId, string itemCode, string volume)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="volume"></param>

        private void OnErrorGetMakeVsBuyDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode, string volume)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Make-vs-buy decision. Returns outsource when order gte Q, else make. Reasoning always non-empty.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="volume">Order volume</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetMakeVsBuyApiResponse"/></returns>
        public async Task<IGetMakeVsBuyApiResponse?> GetMakeVsBuyOrDefaultAsync(string projectId, string itemCode, string volume, CancellationToken cancellationToken = default)
        {
            // Same swallowing rule as the other OrDefault wrappers: any exception becomes null.
            try
            {
                return await GetMakeVsBuyAsync(projectId, itemCode, volume, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Make-vs-buy decision. Returns outsource when order gte Q, else make. Reasoning always non-empty.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="volume">Order volume</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetMakeVsBuyApiResponse"/></returns>
        public async Task<IGetMakeVsBuyApiResponse?> GetMakeVsBuyAsync(string projectId, string itemCode, string volume, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // volume is a string, so the client does not check whether it is numeric. Only
                // null is rejected.
                ValidateGetMakeVsBuy(projectId, itemCode, volume);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" 
                        ? $"/projects/{{projectId}}/items/{{itemCode}}/make-vs-buy"
                        : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/items/{{itemCode}}/make-vs-buy";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));
                    // ParseQueryString on an empty string gives a collection whose ToString
                    // URL-encodes its values. This is why values are not escaped by hand here.
                    var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    // The "o" format is passed through to ParameterToString. For a string value,
                    // this is the string itself.
                    parseQueryStringLocalVar["volume"] = ClientUtils.ParameterToString(volume, "o");
                    // The query is set after the path replacements so that it is built separately
                    // from the path.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // A read-only GET, so it can be repeated without changing server state.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetMakeVsBuyApiResponse apiResponseLocalVar = new GetMakeVsBuyApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/items/{itemCode}/make-vs-buy", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetMakeVsBuyDefaultImplementation(apiResponseLocalVar, projectId, itemCode, volume);

                        Events.ExecuteOnGetMakeVsBuy(apiResponseLocalVar);

                        // Same 429 handling as the other endpoints. The back-off applies to the
                        // shared bearer token, not only to this endpoint.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Same error path as ApplyRateAnalysisAsync: log, raise the event, rethrow.
                OnErrorGetMakeVsBuyDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/items/{itemCode}/make-vs-buy", uriBuilderLocalVar.Path, projectId, itemCode, volume);
                Events.ExecuteOnErrorGetMakeVsBuy(exceptionLocalVar);
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="grade"></param>
        /// <param name="exposure"></param>
        /// <param name="volume"></param>

        private void ValidateGetMix(string grade, string exposure, string volume)
        {
            // grade, exposure and volume are all required. method is optional and is not checked
            // here.
            if (grade == null)
                throw new ArgumentNullException(nameof(grade));

            if (exposure == null)
                throw new ArgumentNullException(nameof(exposure));

            if (volume == null)
                throw new ArgumentNullException(nameof(volume));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="grade"></param>
        /// <param name="exposure"></param>
        /// <param name="volume"></param>
        /// <param name="method"></param>

        private void AfterGetMixDefaultImplementation(IGetMixApiResponse apiResponseLocalVar, string grade, string exposure, string volume, Option<MixMethod> method)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="grade"></param>
        /// <param name="exposure"></param>
        /// <param name="volume"></param>
        /// <param name="method"></param>

        private void OnErrorGetMixDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string grade, string exposure, string volume, Option<MixMethod> method)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Suggest a standard mix design (SDE MIX_MAIN). Returns designation, grade, MSP, volume bands, exposures and optional how-to narrative.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="grade">Grade label, e.g. 15/20 N/mm2.</param>
        /// <param name="exposure">Exposure class label, e.g. Exposure Class 1.</param>
        /// <param name="volume">Volume max as string (e.g. 5, 15, 20).</param>
        /// <param name="method">Method: ble or site-mix.</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetMixApiResponse"/></returns>
        public async Task<IGetMixApiResponse?> GetMixOrDefaultAsync(string grade, string exposure, string volume, Option<MixMethod> method = default, CancellationToken cancellationToken = default)
        {
            // Any exception, including cancellation, yields null.
            try
            {
                return await GetMixAsync(grade, exposure, volume, method, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Suggest a standard mix design (SDE MIX_MAIN). Returns designation, grade, MSP, volume bands, exposures and optional how-to narrative.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="grade">Grade label, e.g. 15/20 N/mm2.</param>
        /// <param name="exposure">Exposure class label, e.g. Exposure Class 1.</param>
        /// <param name="volume">Volume max as string (e.g. 5, 15, 20).</param>
        /// <param name="method">Method: ble or site-mix.</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetMixApiResponse"/></returns>
        public async Task<IGetMixApiResponse?> GetMixAsync(string grade, string exposure, string volume, Option<MixMethod> method = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetMix(grade, exposure, volume);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // This endpoint has no path placeholders, so no replacement step follows.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" 
                        ? $"/rates/mix"
                        : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/rates/mix";
                    var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    // Labels such as "15/20 N/mm2" contain '/' and spaces. These are encoded by
                    // the query collection and reach the server as typed.
                    parseQueryStringLocalVar["grade"] = ClientUtils.ParameterToString(grade, "o");
                    parseQueryStringLocalVar["exposure"] = ClientUtils.ParameterToString(exposure, "o");
                    parseQueryStringLocalVar["volume"] = ClientUtils.ParameterToString(volume, "o");
                    // method is sent only when the Option is set. A default Option leaves the
                    // parameter out entirely, and the server then applies its own default.
                    if (method.IsSet)
                        parseQueryStringLocalVar["method"] = ClientUtils.ParameterToString(method.Value, "o");
                    
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response type for this endpoint has no NotFound accessor. A 404 can
                        // still be read through the base status code, but it has no typed Problem
                        // body.
                        GetMixApiResponse apiResponseLocalVar = new GetMixApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/rates/mix", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetMixDefaultImplementation(apiResponseLocalVar, grade, exposure, volume, method);

                        Events.ExecuteOnGetMix(apiResponseLocalVar);

                        // Back-off on 429, as for the other endpoints.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The template path is logged along with whatever the builder held when the
                // failure happened.
                OnErrorGetMixDefaultImplementation(exceptionLocalVar, "/rates/mix", uriBuilderLocalVar.Path, grade, exposure, volume, method);
                Events.ExecuteOnErrorGetMix(exceptionLocalVar);
                throw;
            }
        }
        
        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>

        private void AfterGetMixReferenceDefaultImplementation(IGetMixReferenceApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>

        private void OnErrorGetMixReferenceDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List grades, exposures and method (ble/site-mix) and method notes (e.g. batch water adjustment).
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetMixReferenceApiResponse"/></returns>
        public async Task<IGetMixReferenceApiResponse?> GetMixReferenceOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Any exception becomes null.
            try
            {
                return await GetMixReferenceAsync(cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// List grades, exposures and method (ble/site-mix) and method notes (e.g. batch water adjustment).
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetMixReferenceApiResponse"/></returns>
        public async Task<IGetMixReferenceApiResponse?> GetMixReferenceAsync(CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // This call takes no parameters, so there is no validation step before building
                // the request.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // The fixed path has no placeholders. A base-address path prefix is kept, with
                    // its trailing slash trimmed.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" 
                        ? $"/rates/mix/reference"
                        : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/rates/mix/reference";
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetMixReferenceApiResponse apiResponseLocalVar = new GetMixReferenceApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/rates/mix/reference", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetMixReferenceDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnGetMixReference(apiResponseLocalVar);

                        // Back-off on 429 applies here too, even though this call only reads
                        // reference data.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                OnErrorGetMixReferenceDefaultImplementation(exceptionLocalVar, "/rates/mix/reference", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetMixReference(exceptionLocalVar);
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>

        private void ValidateGetRateAnalysis(string projectId, string itemCode)
        {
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

        private void AfterGetRateAnalysisDefaultImplementation(IGetRateAnalysisApiResponse apiResponseLocalVar, string projectId, string itemCode)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>

        private void OnErrorGetRateAnalysisDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get stored rate analysis for a BoQ line
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetRateAnalysisApiResponse"/></returns>
        public async Task<IGetRateAnalysisApiResponse?> GetRateAnalysisOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null.
            try
            {
                return await GetRateAnalysisAsync(projectId, itemCode, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Get stored rate analysis for a BoQ line
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetRateAnalysisApiResponse"/></returns>
        public async Task<IGetRateAnalysisApiResponse?> GetRateAnalysisAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Both identifiers must be non-null. Empty values are not rejected.
                ValidateGetRateAnalysis(projectId, itemCode);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" 
                        ? $"/projects/{{projectId}}/items/{{itemCode}}/rate-analysis"
                        : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/items/{{itemCode}}/rate-analysis";
                    // Same escaped-placeholder replacement as the other item endpoints.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // GET on the same path that SaveRateAnalysisAsync writes with PUT.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetRateAnalysisApiResponse apiResponseLocalVar = new GetRateAnalysisApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/items/{itemCode}/rate-analysis", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetRateAnalysisDefaultImplementation(apiResponseLocalVar, projectId, itemCode);

                        Events.ExecuteOnGetRateAnalysis(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Log, raise the event, rethrow.
                OnErrorGetRateAnalysisDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/items/{itemCode}/rate-analysis", uriBuilderLocalVar.Path, projectId, itemCode);
                Events.ExecuteOnErrorGetRateAnalysis(exceptionLocalVar);
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="grade"></param>
        /// <param name="exposure"></param>
        /// <param name="region"></param>

        private void ValidateGetRateMixLines(string projectId, string itemCode, string grade, string exposure, Option<string> region)
        {
            // grade and exposure are required here as query values, in addition to the two path
            // identifiers.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (itemCode == null)
                throw new ArgumentNullException(nameof(itemCode));

            if (grade == null)
                throw new ArgumentNullException(nameof(grade));

            if (exposure == null)
                throw new ArgumentNullException(nameof(exposure));

            // region is only checked when it has been set. An Option that is set but holds null
            // throws, while an unset Option skips the parameter.
            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="grade"></param>
        /// <param name="exposure"></param>
        /// <param name="region"></param>
        /// <param name="method"></param>

        private void AfterGetRateMixLinesDefaultImplementation(IGetRateMixLinesApiResponse apiResponseLocalVar, string projectId, string itemCode, string grade, string exposure, Option<string> region, Option<MixMethod> method)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="grade"></param>
        /// <param name="exposure"></param>
        /// <param name="region"></param>
        /// <param name="method"></param>

        private void OnErrorGetRateMixLinesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode, string grade, string exposure, Option<string> region, Option<MixMethod> method)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Generate rate analysis lines for a mix at a region area (SDE Section 15)
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="grade">Grade label, e.g. 15/20 N/mm2.</param>
        /// <param name="exposure">Exposure class label, e.g. Exposure Class 1.</param>
        /// <param name="region">Region for client overrides (e.g. Western Cape, Gauteng). Optional.</param>
        /// <param name="method">Method: ble or site-mix (MIX_MAIN vs MIX_SITE sources). Optional.</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetRateMixLinesApiResponse"/></returns>
        public async Task<IGetRateMixLinesApiResponse?> GetRateMixLinesOrDefaultAsync(string projectId, string itemCode, string grade, string exposure, Option<string> region = default, Option<MixMethod> method = default, CancellationToken cancellationToken = default)
        {
            // Any exception, including the region null check, becomes null.
            try
            {
                return await GetRateMixLinesAsync(projectId, itemCode, grade, exposure, region, method, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Generate rate analysis lines for a mix at a region area (SDE Section 15)
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="grade">Grade label, e.g. 15/20 N/mm2.</param>
        /// <param name="exposure">Exposure class label, e.g. Exposure Class 1.</param>
        /// <param name="region">Region for client overrides (e.g. Western Cape, Gauteng). Optional.</param>
        /// <param name="method">Method: ble or site-mix (MIX_MAIN vs MIX_SITE sources). Optional.</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="IGetRateMixLinesApiResponse"/></returns>
        public async Task<IGetRateMixLinesApiResponse?> GetRateMixLinesAsync(string projectId, string itemCode, string grade, string exposure, Option<string> region = default, Option<MixMethod> method = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetRateMixLines(projectId, itemCode, grade, exposure, region);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" 
                        ? $"/projects/{{projectId}}/items/{{itemCode}}/rate-analysis/mix"
                        : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/items/{{itemCode}}/rate-analysis/mix";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));
                    var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    parseQueryStringLocalVar["grade"] = ClientUtils.ParameterToString(grade, "o");
                    parseQueryStringLocalVar["exposure"] = ClientUtils.ParameterToString(exposure, "o");
                    // region and method are added only when set, so leaving either unset removes
                    // it from the query rather than sending an empty value.
                    if (region.IsSet)
                        parseQueryStringLocalVar["region"] = ClientUtils.ParameterToString(region.Value, "o");
                    if (method.IsSet)
                        parseQueryStringLocalVar["method"] = ClientUtils.ParameterToString(method.Value, "o");
                    
                    // The query is assigned after all optional parameters have been added. Adding
                    // one after this line would not reach the request.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The template path includes "/mix" so logs tell this apart from the plain
                        // rate-analysis path.
                        GetRateMixLinesApiResponse apiResponseLocalVar = new GetRateMixLinesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/items/{itemCode}/rate-analysis/mix", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetRateMixLinesDefaultImplementation(apiResponseLocalVar, projectId, itemCode, grade, exposure, region, method);

                        Events.ExecuteOnGetRateMixLines(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // All optional parameters are passed on to the error hook, although only the
                // exception is logged.
                OnErrorGetRateMixLinesDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/items/{itemCode}/rate-analysis/mix", uriBuilderLocalVar.Path, projectId, itemCode, grade, exposure, region, method);
                Events.ExecuteOnErrorGetRateMixLines(exceptionLocalVar);
                throw;
            }
        }
        
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="rateAnalysisDraft"></param>

        private void ValidateSaveRateAnalysis(string projectId, string itemCode, RateAnalysisDraft rateAnalysisDraft)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (itemCode == null)
                throw new ArgumentNullException(nameof(itemCode));

            // The draft body is required. Null throws before any request is built.
            if (rateAnalysisDraft == null)
                throw new ArgumentNullException(nameof(rateAnalysisDraft));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="rateAnalysisDraft"></param>

        private void AfterSaveRateAnalysisDefaultImplementation(ISaveRateAnalysisApiResponse apiResponseLocalVar, string projectId, string itemCode, RateAnalysisDraft rateAnalysisDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="rateAnalysisDraft"></param>

        private void OnErrorSaveRateAnalysisDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode, RateAnalysisDraft rateAnalysisDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Save rate analysis for a BoQ line (refs + labour + overheads + profit). Recalculates rate.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="rateAnalysisDraft"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="ISaveRateAnalysisApiResponse"/></returns>
        public async Task<ISaveRateAnalysisApiResponse?> SaveRateAnalysisOrDefaultAsync(string projectId, string itemCode, RateAnalysisDraft rateAnalysisDraft, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null. For a PUT, a null result does not tell the caller
            // whether the server applied the write.
            try
            {
                return await SaveRateAnalysisAsync(projectId, itemCode, rateAnalysisDraft, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Save rate analysis for a BoQ line (refs + labour + overheads + profit). Recalculates rate.
        /// </summary>
        /// <exception cref="ApiException">A server-side error occurred.</exception>
        /// <param name="projectId">Project identifier (UUID).</param>
        /// <param name="itemCode">Item code (e.g. C30, A1).</param>
        /// <param name="rateAnalysisDraft"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A Task containing <see cref="ISaveRateAnalysisApiResponse"/></returns>
        public async Task<ISaveRateAnalysisApiResponse?> SaveRateAnalysisAsync(string projectId, string itemCode, RateAnalysisDraft rateAnalysisDraft, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateSaveRateAnalysis(projectId, itemCode, rateAnalysisDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" 
                        ? $"/projects/{{projectId}}/items/{{itemCode}}/rate-analysis"
                        : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/projects/{{projectId}}/items/{{itemCode}}/rate-analysis";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));

                    // A draft that is a FileParameter is streamed as it is. Anything else is
                    // serialized to JSON with the shared serializer options.
                    httpRequestMessageLocalVar.Content = (rateAnalysisDraft as object) is FileParameter fileParameterRateAnalysisDraft
                        ? new StreamContent(fileParameterRateAnalysisDraft.Content)
                        : new StringContent(JsonSerializer.Serialize(rateAnalysisDraft, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Content-Type is chosen after the content exists because it is set on the
                    // content headers. The null checks leave the default header in place if either
                    // is missing.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]
                     {"application/json"}
                );
                    // This overrides the type StringContent sets on its own, so the body is
                    // labelled application/json.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // PUT replaces the stored analysis on the same path that GetRateAnalysisAsync
                    // reads.
                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        SaveRateAnalysisApiResponse apiResponseLocalVar = new SaveRateAnalysisApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/items/{itemCode}/rate-analysis", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSaveRateAnalysisDefaultImplementation(apiResponseLocalVar, projectId, itemCode, rateAnalysisDraft);

                        Events.ExecuteOnSaveRateAnalysis(apiResponseLocalVar);

                        // A 429 on the save is returned like any other status. The caller must
                        // check it to know the write did not happen.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Log, raise the event, rethrow.
                OnErrorSaveRateAnalysisDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/items/{itemCode}/rate-analysis", uriBuilderLocalVar.Path, projectId, itemCode, rateAnalysisDraft);
                Events.ExecuteOnErrorSaveRateAnalysis(exceptionLocalVar);
                throw;
            }
        }

        /// <inheritdoc cref="IApplyRateAnalysisApiResponse"/>
        public class ApplyRateAnalysisApiResponse : ApiResponse, IApplyRateAnalysisApiResponse, IApiResponse, IOk<WriteOutcomeBoqLine?>, IUnauthorized<Problem?>, INotFound<Problem?>, ITooManyRequests<Problem?>
        {
            /// <summary>
            /// The logger factory, to easily create a logger from derived classes
            /// </summary>
            public ILogger<RatesApi> Logger { get; }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ApplyRateAnalysisApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/> containing a stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ApplyRateAnalysisApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 - Writing outcome
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk"/> is true
            /// </summary>
            public WriteOutcomeBoqLine? Ok()
            {
                // Returns null for any other status without reading the body. A 200 whose body is
                // the JSON literal null also returns null.
                return IsOk ? DefaultOk() : null;
            }

            private WriteOutcomeBoqLine? DefaultOk()
            {
                // RawContent is asserted non-null. A null body makes Deserialize throw, which
                // TryOk catches.
                return IsOk
                        ? JsonSerializer.Deserialize<WriteOutcomeBoqLine>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsOk"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeBoqLine? result)
            {
                // Starts as null so that a throw during deserialization leaves the out value null.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Deserialization errors are logged with the status code and not rethrown. The
                    // method then returns false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False covers three cases: a different status, a null body, and a body that
                // failed to parse.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 401 - Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsUnauthorized"/> is true
            /// </summary>
            public Problem? Unauthorized()
            {
                // Same rule as Ok: null unless the status is 401.
                return IsUnauthorized ? DefaultUnauthorized() : null;
            }

            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsUnauthorized"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    // A 401 with a body that is not JSON is logged and reported as false.
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 404 - Not found (project or item)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsNotFound"/> is true
            /// </summary>
            public Problem? NotFound()
            {
                // Null unless the status is 404. The body is read as Problem.
                return IsNotFound ? DefaultNotFound() : null;
            }

            private Problem? DefaultNotFound()
            {
                return IsNotFound
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsNotFound"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 429 - Rate limited. Retry after Retry-After seconds.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsTooManyRequests"/> is true
            /// </summary>
            public Problem? TooManyRequests()
            {
                // Null unless the status is 429. The body is read as Problem.
                return IsTooManyRequests ? DefaultTooManyRequests() : null;
            }

            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsTooManyRequests"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// One logging hook shared by all Try methods of this response type. The status code
            /// tells them apart in the log.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <inheritdoc cref="IGetMakeVsBuyApiResponse"/>
        public class GetMakeVsBuyApiResponse : ApiResponse, IGetMakeVsBuyApiResponse, IApiResponse, IOk<ReadOutcomeMakeVsBuy?>, IUnauthorized<Problem?>, INotFound<Problem?>, ITooManyRequests<Problem?>
        {
            /// <summary>
            /// The logger factory, to easily create a logger from derived classes
            /// </summary>
            public ILogger<RatesApi> Logger { get; }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetMakeVsBuyApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/> containing a stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetMakeVsBuyApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 - Make-vs-buy decision
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk"/> is true
            /// </summary>
            public ReadOutcomeMakeVsBuy? Ok()
            {
                // Null unless 200. Otherwise the body is deserialized on each call, with no
                // caching.
                return IsOk ? DefaultOk() : null;
            }

            private ReadOutcomeMakeVsBuy? DefaultOk()
            {
                return IsOk
                        ? JsonSerializer.Deserialize<ReadOutcomeMakeVsBuy>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsOk"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeMakeVsBuy? result)
            {
                result = null;

                try
                {
                    // Exceptions from Ok are caught and logged, and the result stays null.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 401 - Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsUnauthorized"/> is true
            /// </summary>
            public Problem? Unauthorized()
            {
                return IsUnauthorized ? DefaultUnauthorized() : null;
            }

            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsUnauthorized"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 404 - Not found (thresholds for mixGrade)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsNotFound"/> is true
            /// </summary>
            public Problem? NotFound()
            {
                // A 404 here has its own meaning for this endpoint, but the body type is the same
                // Problem.
                return IsNotFound ? DefaultNotFound() : null;
            }

            private Problem? DefaultNotFound()
            {
                return IsNotFound
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsNotFound"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 429 - Rate limited. Retry after Retry-After seconds.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsTooManyRequests"/> is true
            /// </summary>
            public Problem? TooManyRequests()
            {
                return IsTooManyRequests ? DefaultTooManyRequests() : null;
            }

            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsTooManyRequests"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <inheritdoc cref="IGetMixApiResponse"/>
        public class GetMixApiResponse : ApiResponse, IGetMixApiResponse, IApiResponse, IOk<ReadOutcomeMixDesign?>, IUnauthorized<Problem?>, ITooManyRequests<Problem?>
        {
            /// <summary>
            /// The logger factory, to easily create a logger from derived classes
            /// </summary>
            public ILogger<RatesApi> Logger { get; }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetMixApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/> containing a stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetMixApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 - Mix design result
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk"/> is true
            /// </summary>
            public ReadOutcomeMixDesign? Ok()
            {
                // Null unless 200. Each call deserializes again.
                return IsOk ? DefaultOk() : null;
            }

            private ReadOutcomeMixDesign? DefaultOk()
            {
                return IsOk
                        ? JsonSerializer.Deserialize<ReadOutcomeMixDesign>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsOk"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeMixDesign? result)
            {
                result = null;

                try
                {
                    // Parse failures are logged and give false.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 401 - Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsUnauthorized"/> is true
            /// </summary>
            public Problem? Unauthorized()
            {
                return IsUnauthorized ? DefaultUnauthorized() : null;
            }

            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsUnauthorized"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 429 - Rate limited. Retry after Retry-After seconds.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsTooManyRequests"/> is true
            /// </summary>
            public Problem? TooManyRequests()
            {
                return IsTooManyRequests ? DefaultTooManyRequests() : null;
            }

            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsTooManyRequests"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <inheritdoc cref="IGetMixReferenceApiResponse"/>
        public class GetMixReferenceApiResponse : ApiResponse, IGetMixReferenceApiResponse, IApiResponse, IOk<ReadOutcomeMixReference?>, IUnauthorized<Problem?>, ITooManyRequests<Problem?>
        {
            /// <summary>
            /// The logger factory, to easily create a logger from derived classes
            /// </summary>
            public ILogger<RatesApi> Logger { get; }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetMixReferenceApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/> containing a stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetMixReferenceApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 - Reference data
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk"/> is true
            /// </summary>
            public ReadOutcomeMixReference? Ok()
            {
                // Null unless 200.
                return IsOk ? DefaultOk() : null;
            }

            private ReadOutcomeMixReference? DefaultOk()
            {
                return IsOk
                        ? JsonSerializer.Deserialize<ReadOutcomeMixReference>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsOk"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeMixReference? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 401 - Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsUnauthorized"/> is true
            /// </summary>
            public Problem? Unauthorized()
            {
                return IsUnauthorized ? DefaultUnauthorized() : null;
            }

            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsUnauthorized"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 429 - Rate limited. Retry after Retry-After seconds.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsTooManyRequests"/> is true
            /// </summary>
            public Problem? TooManyRequests()
            {
                return IsTooManyRequests ? DefaultTooManyRequests() : null;
            }

            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsTooManyRequests"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <inheritdoc cref="IGetRateAnalysisApiResponse"/>
        public class GetRateAnalysisApiResponse : ApiResponse, IGetRateAnalysisApiResponse, IApiResponse, IOk<ReadOutcomeRateAnalysis?>, IUnauthorized<Problem?>, INotFound<Problem?>, ITooManyRequests<Problem?>
        {
            /// <summary>
            /// The logger factory, to easily create a logger from derived classes
            /// </summary>
            public ILogger<RatesApi> Logger { get; }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetRateAnalysisApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/> containing a stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetRateAnalysisApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 - Stored rate analysis
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk"/> is true
            /// </summary>
            public ReadOutcomeRateAnalysis? Ok()
            {
                // Null unless 200.
                return IsOk ? DefaultOk() : null;
            }

            private ReadOutcomeRateAnalysis? DefaultOk()
            {
                return IsOk
                        ? JsonSerializer.Deserialize<ReadOutcomeRateAnalysis>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsOk"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeRateAnalysis? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 401 - Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsUnauthorized"/> is true
            /// </summary>
            public Problem? Unauthorized()
            {
                return IsUnauthorized ? DefaultUnauthorized() : null;
            }

            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsUnauthorized"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 404 - Not found (project or item)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsNotFound"/> is true
            /// </summary>
            public Problem? NotFound()
            {
                // Null unless 404.
                return IsNotFound ? DefaultNotFound() : null;
            }

            private Problem? DefaultNotFound()
            {
                return IsNotFound
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsNotFound"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 429 - Rate limited. Retry after Retry-After seconds.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsTooManyRequests"/> is true
            /// </summary>
            public Problem? TooManyRequests()
            {
                return IsTooManyRequests ? DefaultTooManyRequests() : null;
            }

            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsTooManyRequests"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <inheritdoc cref="IGetRateMixLinesApiResponse"/>
        public class GetRateMixLinesApiResponse : ApiResponse, IGetRateMixLinesApiResponse, IApiResponse, IOk<ReadOutcomeRateMixLines?>, IUnauthorized<Problem?>, INotFound<Problem?>, ITooManyRequests<Problem?>
        {
            /// <summary>
            /// The logger factory, to easily create a logger from derived classes
            /// </summary>
            public ILogger<RatesApi> Logger { get; }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetRateMixLinesApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/> containing a stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetRateMixLinesApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 - Rate mix lines
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk"/> is true
            /// </summary>
            public ReadOutcomeRateMixLines? Ok()
            {
                // Null unless 200.
                return IsOk ? DefaultOk() : null;
            }

            private ReadOutcomeRateMixLines? DefaultOk()
            {
                return IsOk
                        ? JsonSerializer.Deserialize<ReadOutcomeRateMixLines>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsOk"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeRateMixLines? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 401 - Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsUnauthorized"/> is true
            /// </summary>
            public Problem? Unauthorized()
            {
                return IsUnauthorized ? DefaultUnauthorized() : null;
            }

            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsUnauthorized"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 404 - Not found (project or item)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsNotFound"/> is true
            /// </summary>
            public Problem? NotFound()
            {
                // Null unless 404.
                return IsNotFound ? DefaultNotFound() : null;
            }

            private Problem? DefaultNotFound()
            {
                return IsNotFound
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsNotFound"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 429 - Rate limited. Retry after Retry-After seconds.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsTooManyRequests"/> is true
            /// </summary>
            public Problem? TooManyRequests()
            {
                return IsTooManyRequests ? DefaultTooManyRequests() : null;
            }

            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsTooManyRequests"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <inheritdoc cref="ISaveRateAnalysisApiResponse"/>
        public class SaveRateAnalysisApiResponse : ApiResponse, ISaveRateAnalysisApiResponse, IApiResponse, IOk<WriteOutcomeRateAnalysis?>, IUnauthorized<Problem?>, INotFound<Problem?>, ITooManyRequests<Problem?>
        {
            /// <summary>
            /// The logger factory, to easily create a logger from derived classes
            /// </summary>
            public ILogger<RatesApi> Logger { get; }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SaveRateAnalysisApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs from <see cref="HttpResponseMessage"/> containing a stream
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SaveRateAnalysisApiResponse(ILogger<RatesApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 - Writing outcome
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk"/> is true
            /// </summary>
            public WriteOutcomeRateAnalysis? Ok()
            {
                // Null unless 200. The body is the write outcome, not the saved draft.
                return IsOk ? DefaultOk() : null;
            }

            private WriteOutcomeRateAnalysis? DefaultOk()
            {
                return IsOk
                        ? JsonSerializer.Deserialize<WriteOutcomeRateAnalysis>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsOk"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeRateAnalysis? result)
            {
                result = null;

                try
                {
                    // Parse failures are logged and give false, so a false result does not tell
                    // the caller whether the save itself succeeded.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the response is 401 - Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsUnauthorized"/> is true
            /// </summary>
            public Problem? Unauthorized()
            {
                return IsUnauthorized ? DefaultUnauthorized() : null;
            }

            private Problem? DefaultUnauthorized()
            {
                return IsUnauthorized
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsUnauthorized"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 404 - Not found (project or item)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsNotFound"/> is true
            /// </summary>
            public Problem? NotFound()
            {
                // Null unless 404.
                return IsNotFound ? DefaultNotFound() : null;
            }

            private Problem? DefaultNotFound()
            {
                return IsNotFound
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsNotFound"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the response is 429 - Rate limited. Retry after Retry-After seconds.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsTooManyRequests"/> is true
            /// </summary>
            public Problem? TooManyRequests()
            {
                // Null unless 429.
                return IsTooManyRequests ? DefaultTooManyRequests() : null;
            }

            private Problem? DefaultTooManyRequests()
            {
                return IsTooManyRequests
                        ? JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                        : null;
            }

            /// <summary>
            /// Tries to return the data if <see cref="IsTooManyRequests"/> is true, and if the data exists and can be deserialized
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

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
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
#pragma warning restore 1591
