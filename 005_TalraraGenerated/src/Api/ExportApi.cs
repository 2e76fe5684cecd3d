using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Options;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

#pragma warning disable 8603

namespace Talrara.Generated.Api
{
    /// <inheritdoc cref="IExportApi"/>
    public sealed class ExportApi : IExportApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILogger<ExportApi> Logger { get; }

        /// <summary>
        /// The <see cref="System.Net.Http.HttpClient"/> to use when making requests.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides a client for interacting with <see cref="Talrara.Generated.Api.ExportApiEvents"/> events.
        /// </summary>
        public ExportApiEvents Events { get; }

        /// <summary>
        /// Gets an instance of ApiKeyProvider for "ApiKeyAuth".
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// Gets an instance of BearerTokenProvider for "BearerAuth".
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportApi"/> class.
        /// </summary>
        public ExportApi(
            ILogger<ExportApi> logger,
            HttpClient httpClient,
            JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
            ExportApiEvents exportApiEvents,
            TokenProvider<ApiKeyToken> apiKeyProvider,
            TokenProvider<BearerToken> bearerTokenProvider
        )
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            Logger = logger;
            HttpClient = httpClient;
            Events = exportApiEvents;
            ApiKeyProvider = apiKeyProvider;
            BearerTokenProvider = bearerTokenProvider;
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateDownloadExport(string jobId)
        {
            if (jobId == null)
                throw new ArgumentNullException(nameof(jobId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="jobId"></param>
        private void AfterDownloadExportDefaultImplementation(IDownloadExportApiResponse apiResponseLocalVar, string jobId)
        {
            // {0,-9} left-aligns the elapsed seconds in a nine-character column so the status and
            // path line up across log entries.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="jobId"></param>
        private void OnErrorDownloadExportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string jobId)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Download completed export 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="jobId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IDownloadExportApiResponse?"/></returns>
        public async Task<IDownloadExportApiResponse?> DownloadExportOrDefaultAsync(string jobId, CancellationToken cancellationToken = default)
        {

            // Every exception is swallowed, including argument errors and cancellation, and null
            // is returned. Callers cannot tell a bad argument from a network failure; the wrapped
            // call has still logged the failure and raised its error event.
            try
            {
                return await DownloadExportAsync(jobId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary> 
        /// Download completed export 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="jobId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IDownloadExportApiResponse"/></returns>
        public async Task<IDownloadExportApiResponse?> DownloadExportAsync(string jobId, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can log whatever path was built before a
            // failure; if validation throws first, the path logged is the builder's empty default.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Runs inside the try, so a null jobId is also logged and passed to the error
                // event before it propagates.
                ValidateDownloadExport(jobId);

                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

                // Only host, port and scheme are copied from BaseAddress; any query or fragment on
                // the base address is dropped.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/exports/{jobId}/download" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/exports/{jobId}/download";
            // Setting UriBuilder.Path escapes the braces of the template into "%7BjobId%7D", so
            // the replacement must match that escaped form. The id itself is escaped, so "a/b"
            // becomes "a%2Fb" and stays one segment.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BjobId%7D", Uri.EscapeDataString(jobId.ToString()));

                // Every token attached to this request is collected here so that all of them can
                // be put into rate-limit back-off if the server answers 429.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                
                // The token is fetched with an empty key; a token provider that waits or
                // rate-limits delays the request before it is sent.
                var bearerTokenLocalVars = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVars);

                bearerTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, ""); 

                // Only the problem media type is accepted here, so a successful download body is
                // not requested as JSON.
                foreach (var apiResponseLocalVarHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] {"application/problem+json"}))
                    httpRequestMessageLocalVar.Headers.Accept.Add(apiResponseLocalVarHeaderValue);

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                // Taken after the token fetch and header setup and right before sending, so the
                // logged duration covers only the HTTP exchange and reading the body.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                // The whole body is buffered as a string before the response object is built, so
                // large downloads are held fully in memory.
                string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                var apiResponseLocalVar = new DownloadExportApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/exports/{jobId}/download", requestedAtLocalVar, _jsonSerializerOptions);

                // Logging runs before the event handlers. An exception thrown by a handler lands
                // in the catch below, where it is logged as a request failure and rethrown.
                AfterDownloadExportDefaultImplementation(apiResponseLocalVar, jobId);

                Events.ExecuteOnDownloadExport(apiResponseLocalVar);

                // Back-off is started only after logging and events. If an event handler throws,
                // this step is skipped for that response.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    tokenBaseLocalVars.ForEach(tokenBaseLocalVar => tokenBaseLocalVar.BeginRateLimit());
                }

                return apiResponseLocalVar;
            }
            catch(Exception exceptionLocalVar)
            {
                // The template and the built path are both passed so the error can be tied to its
                // endpoint even when the id substitution was never reached.
                OnErrorDownloadExportDefaultImplementation(exceptionLocalVar, "/exports/{jobId}/download", uriBuilderLocalVar.Path, jobId);
                Events.ExecuteOnErrorDownloadExport(exceptionLocalVar);
                // Rethrown with the original stack, so callers still see the failure after it has
                // been logged and published.
                throw;
            }
        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateListExportJobs(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        private void AfterListExportJobsDefaultImplementation(IListExportJobsApiResponse apiResponseLocalVar, string projectId)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        private void OnErrorListExportJobsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// List export jobs for a project 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Identifier of the project whose export jobs to list.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IListExportJobsApiResponse?"/></returns>
        public async Task<IListExportJobsApiResponse?> ListExportJobsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {

            try
            {
                return await ListExportJobsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary> 
        /// List export jobs for a project 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Identifier of the project whose export jobs to list.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IListExportJobsApiResponse"/></returns>
        public async Task<IListExportJobsApiResponse?> ListExportJobsAsync(string projectId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateListExportJobs(projectId);

                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // The list endpoint shares the base-path rule of the other calls: a trailing slash
                // on the base is trimmed before "/export/jobs" is appended.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/export/jobs" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/export/jobs";

                // An empty parsed collection's ToString URL-encodes its values, so a projectId
                // with spaces or "&" cannot break the query. A collection with no entries gives an
                // empty query.
                var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                // projectId is required here; a null is rejected earlier by validation, so the
                // parameter is always present.
                parseQueryStringLocalVar["projectId"] = Talrara.Generated.Client.ClientUtils.ParameterToString(projectId, "o");
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                
                var bearerTokenLocalVars = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVars);

                bearerTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, ""); 

                // JSON is accepted for the job list, and the problem type for error bodies.
                foreach (var apiResponseLocalVarHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] {"application/json", "application/problem+json"}))
                    httpRequestMessageLocalVar.Headers.Accept.Add(apiResponseLocalVarHeaderValue);

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                var apiResponseLocalVar = new ListExportJobsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/export/jobs", requestedAtLocalVar, _jsonSerializerOptions);

                AfterListExportJobsDefaultImplementation(apiResponseLocalVar, projectId);

                Events.ExecuteOnListExportJobs(apiResponseLocalVar);

                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    tokenBaseLocalVars.ForEach(tokenBaseLocalVar => tokenBaseLocalVar.BeginRateLimit());
                }

                return apiResponseLocalVar;
            }
            catch(Exception exceptionLocalVar)
            {
                OnErrorListExportJobsDefaultImplementation(exceptionLocalVar, "/export/jobs", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListExportJobs(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateOnExportEvent(Option<string?> projectId)
        {
            // An unset Option means "all projects" and is allowed. An Option that is set but holds
            // null is rejected, so null is never sent as a filter.
            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        private void AfterOnExportEventDefaultImplementation(IOnExportEventApiResponse apiResponseLocalVar, Option<string?> projectId)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        private void OnErrorOnExportEventDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string?> projectId)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Receive export progress and completion events (SSE) 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Filter events to a project. Omit to subscribe to all projects. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IOnExportEventApiResponse?"/></returns>
        public async Task<IOnExportEventApiResponse?> OnExportEventOrDefaultAsync(Option<string?> projectId = default, CancellationToken cancellationToken = default)
        {

            try
            {
                return await OnExportEventAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary> 
        /// Receive export progress and completion events (SSE) 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Filter events to a project. Omit to subscribe to all projects. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IOnExportEventApiResponse"/></returns>
        public async Task<IOnExportEventApiResponse?> OnExportEventAsync(Option<string?> projectId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateOnExportEvent(projectId);

                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/export/events" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/export/events";

                var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                // The parameter is added only when the Option is set, so omitting it subscribes to
                // every project instead of sending an empty value.
                if (projectId.IsSet)
                    parseQueryStringLocalVar["projectId"] = Talrara.Generated.Client.ClientUtils.ParameterToString(projectId.Value, "o");
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                
                var bearerTokenLocalVars = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVars);

                bearerTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, ""); 

                // Asks for an event stream, but the body is read to the end below, so this call
                // returns only once the server closes the stream.
                foreach (var apiResponseLocalVarHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] {"text/event-stream", "application/problem+json"}))
                    httpRequestMessageLocalVar.Headers.Accept.Add(apiResponseLocalVarHeaderValue);

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                // For the event endpoint this blocks until the stream ends or the token is
                // cancelled; no events are surfaced while it is open.
                string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                var apiResponseLocalVar = new OnExportEventApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/export/events", requestedAtLocalVar, _jsonSerializerOptions);

                AfterOnExportEventDefaultImplementation(apiResponseLocalVar, projectId);

                Events.ExecuteOnOnExportEvent(apiResponseLocalVar);

                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    tokenBaseLocalVars.ForEach(tokenBaseLocalVar => tokenBaseLocalVar.BeginRateLimit());
                }

                return apiResponseLocalVar;
            }
            catch(Exception exceptionLocalVar)
            {
                OnErrorOnExportEventDefaultImplementation(exceptionLocalVar, "/export/events", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorOnExportEvent(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="exportSpec"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateRequestExport(ExportSpec exportSpec)
        {
            if (exportSpec == null)
                throw new ArgumentNullException(nameof(exportSpec));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="exportSpec"></param>
        private void AfterRequestExportDefaultImplementation(IRequestExportApiResponse apiResponseLocalVar, ExportSpec exportSpec)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="exportSpec"></param>
        private void OnErrorRequestExportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ExportSpec exportSpec)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Request an export of curated data 
        /// </summary>
        /// <remarks>
        /// Validates the request against the project&#39;s schema, then enqueues a background job. Returns 202 with a job handle; poll GET /export/jobs/{jobId} for status, or subscribe to GET /export/events.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="exportSpec"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IRequestExportApiResponse?"/></returns>
        public async Task<IRequestExportApiResponse?> RequestExportOrDefaultAsync(ExportSpec exportSpec, CancellationToken cancellationToken = default)
        {

            try
            {
                return await RequestExportAsync(exportSpec, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary> 
        /// Request an export of curated data 
        /// </summary>
        /// <remarks>
        /// Validates the request against the project&#39;s schema, then enqueues a background job. Returns 202 with a job handle; poll GET /export/jobs/{jobId} for status, or subscribe to GET /export/events.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="exportSpec"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IRequestExportApiResponse"/></returns>
        public async Task<IRequestExportApiResponse?> RequestExportAsync(ExportSpec exportSpec, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateRequestExport(exportSpec);

                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/export/jobs" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/export/jobs";

                // A file parameter is streamed as-is; anything else is serialized as JSON with the
                // shared serializer options.
                httpRequestMessageLocalVar.Content = (exportSpec as object) is Talrara.Generated.Client.FileParameter exportSpecAsFileParameter
                  ? new StreamContent(exportSpecAsFileParameter.Content)
                  : new StringContent(JsonSerializer.Serialize(exportSpec, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                
                var bearerTokenLocalVars = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVars);

                bearerTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, ""); 
                string? httpContentTypeLocalVar;

                // The content type is chosen after the body is built, and it overrides whatever
                // type the StringContent or StreamContent set by default.
                httpContentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                // Skipped when no content type is selected or no body exists, so no Content-Type
                // header is forced onto an empty request.
                if (httpContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(httpContentTypeLocalVar);
                }

                foreach (var apiResponseLocalVarHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] {"application/json", "application/problem+json"}))
                    httpRequestMessageLocalVar.Headers.Accept.Add(apiResponseLocalVarHeaderValue);

                // POST to the same path used for listing; method and body tell creation apart from
                // the list call.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                var apiResponseLocalVar = new RequestExportApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/export/jobs", requestedAtLocalVar, _jsonSerializerOptions);

                AfterRequestExportDefaultImplementation(apiResponseLocalVar, exportSpec);

                Events.ExecuteOnRequestExport(apiResponseLocalVar);

                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    tokenBaseLocalVars.ForEach(tokenBaseLocalVar => tokenBaseLocalVar.BeginRateLimit());
                }

                return apiResponseLocalVar;
            }
            catch(Exception exceptionLocalVar)
            {
                OnErrorRequestExportDefaultImplementation(exceptionLocalVar, "/export/jobs", uriBuilderLocalVar.Path, exportSpec);
                Events.ExecuteOnErrorRequestExport(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateRetryExport(string jobId)
        {
            if (jobId == null)
                throw new ArgumentNullException(nameof(jobId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="jobId"></param>
        private void AfterRetryExportDefaultImplementation(IRetryExportApiResponse apiResponseLocalVar, string jobId)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="jobId"></param>
        private void OnErrorRetryExportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string jobId)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary> 
        /// Retry a failed or cancelled export 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="jobId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IRetryExportApiResponse?"/></returns>
        public async Task<IRetryExportApiResponse?> RetryExportOrDefaultAsync(string jobId, CancellationToken cancellationToken = default)
        {

            try
            {
                return await RetryExportAsync(jobId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary> 
        /// Retry a failed or cancelled export 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="jobId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/><see cref="IRetryExportApiResponse"/></returns>
        public async Task<IRetryExportApiResponse?> RetryExportAsync(string jobId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateRetryExport(jobId);

                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Same escaped-placeholder rule as the download path: the template braces become
                // "%7BjobId%7D" once assigned to Path, and the replacement must match that form.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/export/jobs/{jobId}/retry" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/export/jobs/{jobId}/retry";
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BjobId%7D", Uri.EscapeDataString(jobId.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                
                var bearerTokenLocalVars = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVars);

                bearerTokenLocalVars.UseInHeader(httpRequestMessageLocalVar, ""); 

                foreach (var apiResponseLocalVarHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] {"application/json", "application/problem+json"}))
                    httpRequestMessageLocalVar.Headers.Accept.Add(apiResponseLocalVarHeaderValue);

                // A retry is a POST with no body, so no content type is set for it.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                var apiResponseLocalVar = new RetryExportApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/export/jobs/{jobId}/retry", requestedAtLocalVar, _jsonSerializerOptions);

                AfterRetryExportDefaultImplementation(apiResponseLocalVar, jobId);

                Events.ExecuteOnRetryExport(apiResponseLocalVar);

                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    tokenBaseLocalVars.ForEach(tokenBaseLocalVar => tokenBaseLocalVar.BeginRateLimit());
                }

                return apiResponseLocalVar;
            }
            catch(Exception exceptionLocalVar)
            {
                OnErrorRetryExportDefaultImplementation(exceptionLocalVar, "/export/jobs/{jobId}/retry", uriBuilderLocalVar.Path, jobId);
                Events.ExecuteOnErrorRetryExport(exceptionLocalVar);
                throw;
            }
        }
        /// <summary>
        /// A Default Response
        /// </summary>
        public class DownloadExportApiResponse : Talrara.Generated.Client.ApiResponse, IDownloadExportApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public ILogger<ExportApi> Logger { get; }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DownloadExportApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DownloadExportApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the Found status. 
    /// </summary>
    /// <returns>When the Found state is true the status code allotment is fulfilled.</returns>
    public bool IsFound => System.Net.HttpStatusCode.Found == StatusCode;
    /// <summary>
    /// Check on the Default status. 
    /// The Default status is only true when no other status codes apply.
    /// </summary>
    /// <returns>Returns true when Found is false.</returns>
    public bool IsDefault => !IsFound;
#nullable disable
    #endregion Status Checks

            #region Default Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is DefaultStatusCode. Check IsDefault before accessing.
            /// </summary>
            /// <returns>the data when status code is DefaultStatusCode.</returns>
            public Talrara.Generated.Model.Problem Default()
            {
                // status is fixed at 0, so the switch always takes the single case; the result
                // depends only on the status check inside the called method.
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultDefault();
                        break;
                }
                return result;
            }

            /// <summary>
            /// Returns null rather than throwing when the status does not match, so a caller that
            /// skips the check gets null, not a parse error.
            /// </summary>
            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // Default covers every status except 302, so error bodies for any other code are
                // read as a Problem.
                if (!IsDefault) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is DefaultStatusCode.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code DefaultStatusCode.</returns>
            public bool TryDefault([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                // Starts as null so that a deserialization failure leaves it null and the method
                // returns false.
                result = null;
                try {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Deserialization errors are logged and not rethrown. Status 0 is logged here
                    // because the default case has no single code.
                    OnDeserializationErrorDefaultImplementation(exception, 0);
                }
                // False means either the status did not match or the body could not be parsed or
                // was JSON null; the two are not told apart.
                return result != null;
            }
#nullable disable
            #endregion Default Results

            /// <summary>
            /// Processes the server error response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// A Ok Response
        /// </summary>
        public class ListExportJobsApiResponse : Talrara.Generated.Client.ApiResponse, IListExportJobsApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public ILogger<ExportApi> Logger { get; }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListExportJobsApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListExportJobsApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the Ok status. 
    /// </summary>
    /// <returns>When the Ok state is true the status code allotment is fulfilled.</returns>
    public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
#nullable disable
    #endregion Status Checks

            #region Ok Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is Ok. Check IsOk before accessing.
            /// </summary>
            /// <returns>the data when status code is Ok.</returns>
            public Talrara.Generated.Model.ReadOutcomeExportJobList Ok()
            {
                // Always 0, so Ok() always delegates to DefaultOk.
                int status = 0;

                Talrara.Generated.Model.ReadOutcomeExportJobList result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultOk();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.ReadOutcomeExportJobList DefaultOk()
            {
                // Any status other than 200 gives null without reading the body.
                if (!IsOk) return null;
                // Parsing uses the options passed in at construction, the same ones the API client
                // holds.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeExportJobList>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is Ok.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code Ok.</returns>
            public bool TryOk([NotNullWhen(true)]out Talrara.Generated.Model.ReadOutcomeExportJobList? result)
            {
                result = null;
                try {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // The failure is logged with the status this method expects, not the one
                    // actually received.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // False on a status mismatch, a parse failure, or a body that is JSON null.
                return result != null;
            }
#nullable disable
            #endregion Ok Results
    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the Unauthorized status. 
    /// </summary>
    /// <returns>When the Unauthorized state is true the status code allotment is fulfilled.</returns>
    public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
#nullable disable
    #endregion Status Checks

            #region Unauthorized Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is Unauthorized. Check IsUnauthorized before accessing.
            /// </summary>
            /// <returns>the data when status code is Unauthorized.</returns>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultUnauthorized();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultUnauthorized()
            {
                // A 401 body is parsed as a Problem only when the status is exactly 401.
                if (!IsUnauthorized) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is Unauthorized.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code Unauthorized.</returns>
            public bool TryUnauthorized([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
#nullable disable
            #endregion Unauthorized Results
    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the TooManyRequests status. 
    /// </summary>
    /// <returns>When the TooManyRequests state is true the status code allotment is fulfilled.</returns>
    public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
#nullable disable
    #endregion Status Checks

            #region TooManyRequests Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is TooManyRequests. Check IsTooManyRequests before accessing.
            /// </summary>
            /// <returns>the data when status code is TooManyRequests.</returns>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultTooManyRequests();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultTooManyRequests()
            {
                // Only an exact 429 is parsed; the API client has already started back-off for
                // this response.
                if (!IsTooManyRequests) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is TooManyRequests.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code TooManyRequests.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }
#nullable disable
            #endregion TooManyRequests Results

            /// <summary>
            /// Processes the server error response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// A Ok Response
        /// </summary>
        public class OnExportEventApiResponse : Talrara.Generated.Client.ApiResponse, IOnExportEventApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public ILogger<ExportApi> Logger { get; }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public OnExportEventApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public OnExportEventApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the Ok status. 
    /// </summary>
    /// <returns>When the Ok state is true the status code allotment is fulfilled.</returns>
    public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
#nullable disable
    #endregion Status Checks

            #region Ok Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is Ok. Check IsOk before accessing.
            /// </summary>
            /// <returns>the data when status code is Ok.</returns>
            public Talrara.Generated.Model.ExportJob Ok()
            {
                // Always 0, so Ok() always delegates to DefaultOk.
                int status = 0;

                Talrara.Generated.Model.ExportJob result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultOk();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.ExportJob DefaultOk()
            {
                if (!IsOk) return null;
                // The whole buffered event stream text is parsed as a single ExportJob, so it
                // succeeds only when that text is one JSON object.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.ExportJob>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is Ok.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code Ok.</returns>
            public bool TryOk([NotNullWhen(true)]out Talrara.Generated.Model.ExportJob? result)
            {
                result = null;
                try {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // False on a status mismatch, a parse failure, or a null body.
                return result != null;
            }
#nullable disable
            #endregion Ok Results
    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the Unauthorized status. 
    /// </summary>
    /// <returns>When the Unauthorized state is true the status code allotment is fulfilled.</returns>
    public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
#nullable disable
    #endregion Status Checks

            #region Unauthorized Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is Unauthorized. Check IsUnauthorized before accessing.
            /// </summary>
            /// <returns>the data when status code is Unauthorized.</returns>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultUnauthorized();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultUnauthorized()
            {
                if (!IsUnauthorized) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is Unauthorized.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code Unauthorized.</returns>
            public bool TryUnauthorized([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
#nullable disable
            #endregion Unauthorized Results
    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the TooManyRequests status. 
    /// </summary>
    /// <returns>When the TooManyRequests state is true the status code allotment is fulfilled.</returns>
    public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
#nullable disable
    #endregion Status Checks

            #region TooManyRequests Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is TooManyRequests. Check IsTooManyRequests before accessing.
            /// </summary>
            /// <returns>the data when status code is TooManyRequests.</returns>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultTooManyRequests();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultTooManyRequests()
            {
                if (!IsTooManyRequests) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is TooManyRequests.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code TooManyRequests.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }
#nullable disable
            #endregion TooManyRequests Results

            /// <summary>
            /// Processes the server error response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// A Ok Response
        /// </summary>
        public class RequestExportApiResponse : Talrara.Generated.Client.ApiResponse, IRequestExportApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public ILogger<ExportApi> Logger { get; }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RequestExportApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RequestExportApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the Ok status. 
    /// </summary>
    /// <returns>When the Ok state is true the status code allotment is fulfilled.</returns>
    public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
#nullable disable
    #endregion Status Checks

            #region Ok Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is Ok. Check IsOk before accessing.
            /// </summary>
            /// <returns>the data when status code is Ok.</returns>
            public Talrara.Generated.Model.WriteOutcomeExportJob Ok()
            {
                // Always 0, so Ok() always delegates to DefaultOk.
                int status = 0;

                Talrara.Generated.Model.WriteOutcomeExportJob result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultOk();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeExportJob DefaultOk()
            {
                // Only an exact 200 is parsed; any other 2xx status, such as 202, returns null
                // here.
                if (!IsOk) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeExportJob>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is Ok.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code Ok.</returns>
            public bool TryOk([NotNullWhen(true)]out Talrara.Generated.Model.WriteOutcomeExportJob? result)
            {
                result = null;
                try {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // False on a status mismatch, a parse failure, or a null body.
                return result != null;
            }
#nullable disable
            #endregion Ok Results
    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the Unauthorized status. 
    /// </summary>
    /// <returns>When the Unauthorized state is true the status code allotment is fulfilled.</returns>
    public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
#nullable disable
    #endregion Status Checks

            #region Unauthorized Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is Unauthorized. Check IsUnauthorized before accessing.
            /// </summary>
            /// <returns>the data when status code is Unauthorized.</returns>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultUnauthorized();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultUnauthorized()
            {
                if (!IsUnauthorized) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is Unauthorized.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code Unauthorized.</returns>
            public bool TryUnauthorized([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
#nullable disable
            #endregion Unauthorized Results
    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the TooManyRequests status. 
    /// </summary>
    /// <returns>When the TooManyRequests state is true the status code allotment is fulfilled.</returns>
    public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
#nullable disable
    #endregion Status Checks

            #region TooManyRequests Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is TooManyRequests. Check IsTooManyRequests before accessing.
            /// </summary>
            /// <returns>the data when status code is TooManyRequests.</returns>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultTooManyRequests();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultTooManyRequests()
            {
                if (!IsTooManyRequests) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is TooManyRequests.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code TooManyRequests.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }
#nullable disable
            #endregion TooManyRequests Results

            /// <summary>
            /// Processes the server error response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// A Ok Response
        /// </summary>
        public class RetryExportApiResponse : Talrara.Generated.Client.ApiResponse, IRetryExportApiResponse
        {
            /// <summary>
            /// The logger factory
            /// </summary>
            public ILogger<ExportApi> Logger { get; }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RetryExportApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }
            /// <summary>
            /// The logger factory
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RetryExportApiResponse(ILogger<ExportApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the Ok status. 
    /// </summary>
    /// <returns>When the Ok state is true the status code allotment is fulfilled.</returns>
    public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
#nullable disable
    #endregion Status Checks

            #region Ok Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is Ok. Check IsOk before accessing.
            /// </summary>
            /// <returns>the data when status code is Ok.</returns>
            public Talrara.Generated.Model.WriteOutcomeExportJob Ok()
            {
                // Always 0, so Ok() always delegates to DefaultOk.
                int status = 0;

                Talrara.Generated.Model.WriteOutcomeExportJob result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultOk();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeExportJob DefaultOk()
            {
                // Only an exact 200 is parsed; any other 2xx status returns null.
                if (!IsOk) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeExportJob>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is Ok.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code Ok.</returns>
            public bool TryOk([NotNullWhen(true)]out Talrara.Generated.Model.WriteOutcomeExportJob? result)
            {
                result = null;
                try {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                return result != null;
            }
#nullable disable
            #endregion Ok Results
    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the Unauthorized status. 
    /// </summary>
    /// <returns>When the Unauthorized state is true the status code allotment is fulfilled.</returns>
    public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
#nullable disable
    #endregion Status Checks

            #region Unauthorized Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is Unauthorized. Check IsUnauthorized before accessing.
            /// </summary>
            /// <returns>the data when status code is Unauthorized.</returns>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultUnauthorized();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultUnauthorized()
            {
                if (!IsUnauthorized) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is Unauthorized.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code Unauthorized.</returns>
            public bool TryUnauthorized([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
#nullable disable
            #endregion Unauthorized Results
    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the NotFound status. 
    /// </summary>
    /// <returns>When the NotFound state is true the status code allotment is fulfilled.</returns>
    public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;
#nullable disable
    #endregion Status Checks

            #region NotFound Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is NotFound. Check IsNotFound before accessing.
            /// </summary>
            /// <returns>the data when status code is NotFound.</returns>
            public Talrara.Generated.Model.Problem NotFound()
            {
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultNotFound();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultNotFound()
            {
                // A 404 body is parsed as a Problem only when the status is exactly 404.
                if (!IsNotFound) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is NotFound.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code NotFound.</returns>
            public bool TryNotFound([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    // Logged and swallowed, so TryNotFound returns false rather than throwing on a
                    // malformed body.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                return result != null;
            }
#nullable disable
            #endregion NotFound Results
    #region Status Checks
#nullable enable
    /// <summary>
    /// Check on the TooManyRequests status. 
    /// </summary>
    /// <returns>When the TooManyRequests state is true the status code allotment is fulfilled.</returns>
    public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;
#nullable disable
    #endregion Status Checks

            #region TooManyRequests Results
#nullable enable
            /// <summary>
            /// Returns the data when status code is TooManyRequests. Check IsTooManyRequests before accessing.
            /// </summary>
            /// <returns>the data when status code is TooManyRequests.</returns>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                int status = 0;

                Talrara.Generated.Model.Problem result = null;
                switch (status)
                {
                    case 0:
                        result = DefaultTooManyRequests();
                        break;
                }
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultTooManyRequests()
            {
                if (!IsTooManyRequests) return null;
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// Attempts to return the data when status code is TooManyRequests.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns true when the response contains status code TooManyRequests.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }
#nullable disable
            #endregion TooManyRequests Results

            /// <summary>
            /// Processes the server error response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
