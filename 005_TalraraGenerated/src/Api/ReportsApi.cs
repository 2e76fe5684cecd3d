#pragma warning disable CS0612
#pragma warning disable CS1591
#nullable enable
using System;
using System.Collections.Generic;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
using Microsoft.Extensions.Logging;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Web;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class ReportsApi : IReportsApi
    {
        private readonly JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<ReportsApi> Logger { get; }

        /// <summary>
        /// The <see cref="System.Net.Http.HttpClient"/> used to send the request 
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides events for this api.
        /// </summary>
        public ReportsApiEvents Events { get; }

        /// <summary>
        /// A token provider responsible for providing <see cref="ApiKeyToken"/>
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// A token provider responsible for providing <see cref="BearerToken"/>
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of <see cref="ReportsApi"/>
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpClient">A <see cref="System.Net.Http.HttpClient"/> used to send the request</param>
        /// <param name="jsonSerializerOptionsProvider">A JsonSerializerOptions provider for the built in json serializer</param>
        /// <param name="reportsApiEvents"><see cref="ReportsApiEvents"/></param>
        /// <param name="apiKeyProvider">A token provider responsible for providing <see cref="ApiKeyToken"/></param>
        /// <param name="bearerTokenProvider">A token provider responsible for providing <see cref="BearerToken"/></param>
        public ReportsApi(ILogger<ReportsApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, ReportsApiEvents reportsApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
        {
            // The options are read once here, so a later change to the provider's Options does not
            // reach this instance.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            Logger = logger;
            HttpClient = httpClient;
            Events = reportsApiEvents;
            ApiKeyProvider = apiKeyProvider;
            BearerTokenProvider = bearerTokenProvider;
        }

        private void ValidateGetReport(string projectId)
        {
            // Only null is rejected; an empty or non-UUID string passes and is sent in the path as
            // it is.
            if (projectId == null)
                throw new System.ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId">AI-generated project ID (UUID). Find it on your AI-generated Project Card</param>
        /// <param name="day">Date of the day report (YYYY-MM-DD)</param>
        /// <returns></returns>
        private void AfterGetReportDefaultImplementation(IGetReportApiResponse apiResponseLocalVar, string projectId, System.DateOnly day)
        {
            // The first value is the elapsed seconds between RequestedAt and DownloadedAt,
            // left-aligned in a nine-character column so log lines stay aligned.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", ((apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds), apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId">AI-generated project ID (UUID). Find it on your AI-generated Project Card</param>
        /// <param name="day">Date of the day report (YYYY-MM-DD)</param>
        /// <returns></returns>
        private void OnErrorGetReportDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, System.DateOnly day)
        {
            // The exception is logged here, and GetReportAsync still rethrows it afterwards.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Get day outcome report for a project Provides daily usage, response/token counts, cost, and feature references for a project over the selected day. Report is available for `PRODUCTION` and `SANDBOX`  using the respective environment token:  - **PRODUCTION:** The requested day must be today **or** not more than one week earlier than today.  - **SANDBOX:** The requested day must be today **or** not more than one day earlier than today. 
        /// </summary>
        /// <param name="projectId">AI-generated project ID (UUID). Find it on your AI-generated Project Card</param>
        /// <param name="day">Date of the day report (YYYY-MM-DD)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (GetReportApiResponse)</returns>
        public async System.Threading.Tasks.Task<IGetReportApiResponse?> GetReportOrDefaultAsync(string projectId, System.DateOnly day, CancellationToken cancellationToken = default)
        {
            // Any exception is swallowed, cancellation included, and the caller gets null instead.
            // GetReportAsync has already logged it and raised OnErrorGetReport by then.
            try
            {
                return await GetReportAsync(projectId, day, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Get day outcome report for a project Provides daily usage, response/token counts, cost, and feature references for a project over the selected day. Report is available for `PRODUCTION` and `SANDBOX`  using the respective environment token:  - **PRODUCTION:** The requested day must be today **or** not more than one week earlier than today.  - **SANDBOX:** The requested day must be today **or** not more than one day earlier than today. 
        /// </summary>
        /// <exception cref="System.Net.Http.HttpRequestException"></exception>
        /// <param name="projectId">AI-generated project ID (UUID). Find it on your AI-generated Project Card</param>
        /// <param name="day">Date of the day report (YYYY-MM-DD)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (GetReportApiResponse)</returns>
        public async System.Threading.Tasks.Task<IGetReportApiResponse> GetReportAsync(string projectId, System.DateOnly day, CancellationToken cancellationToken = default)
        {
            // This is created outside the try so the catch block can log its Path. If the failure
            // happens before the path is set, that value is still the builder's default.
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // A null projectId throws inside the try, so it is logged and raised as an error
                // event before it reaches the caller.
                ValidateGetReport(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // BaseAddress must be set on the injected HttpClient. If it is null, the
                    // dereference throws and goes through the same catch, log and rethrow path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // Any base path is kept and the template is appended after it. For example, a
                    // base of "/api/" becomes "/api/projects/{projectId}/reports/{day}", and a
                    // base of "/" gives "/projects/{projectId}/reports/{day}".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/reports/{day}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/reports/{day}";
                    // Setting UriBuilder.Path escapes the braces, so the placeholders are matched
                    // in their escaped %7B...%7D form. Replacing the literal "{projectId}" here
                    // would find nothing.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                    // Invariant culture and a fixed pattern keep the segment as a four-digit year,
                    // two-digit month and two-digit day, whatever the current thread culture is.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bday%7D", System.Uri.EscapeDataString(day.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)));

                    // This collects every token used on this request, so a 429 reply can put each
                    // one into rate limiting.
                    var tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token is fetched per request, and cancellation is passed through so
                    // waiting for a token can be cancelled.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The token must be applied before sending, because the header is part of the
                    // request message that goes out.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Both JSON and problem+json are accepted, because error replies are read as
                    // Problem models.
                    foreach (var contentTypeLocalVar in ClientUtils.SelectHeaderAcceptArray([ "application/json", "application/problem+json" ]))
                        httpRequestMessageLocalVar.Headers.Accept.Add(contentTypeLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // The timestamp is taken in UTC just before the send. It becomes RequestedAt,
                    // which is the start of the duration that gets logged.
                    var requestedAtLocalVar = System.DateTime.UtcNow;

                    // The response is disposed when this block ends. The body is therefore read
                    // into a string first, so the returned object never depends on the open
                    // stream.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The unexpanded template is passed as the path, so the response records
                        // the route, not the concrete project and day.
                        ReportsApi.GetReportApiResponse apiResponseLocalVar = new(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/reports/{day}", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logging happens before the event, so a subscriber that throws still
                        // leaves a completion entry.
                        AfterGetReportDefaultImplementation(apiResponseLocalVar, projectId, day);

                        // An exception thrown by a subscriber is caught below. It is then logged
                        // as a request failure, raised as OnErrorGetReport and rethrown, and no
                        // response is returned.
                        Events.ExecuteOnGetReport(apiResponseLocalVar);

                        // Only 429 affects the tokens. Every other status, including 401 and 404,
                        // is returned without throwing, so callers must check the Is...
                        // properties.
                        if (statusCodeLocalVar == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();
                        }
                        // The status is not checked here; a failure status still counts as a
                        // completed call.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (System.Exception e)
            {
                // The template and the built path are both logged, so the failing concrete URL can
                // be told apart from the route.
                OnErrorGetReportDefaultImplementation(e, "/projects/{projectId}/reports/{day}", uriBuilderLocalVar.Path, projectId, day);
                Events.ExecuteOnErrorGetReport(e);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Get day outcome report for a project Provides daily usage, response/token counts, cost, and feature references for a project over the selected day. Report is available for `PRODUCTION` and `SANDBOX`  using the respective environment token:  - **PRODUCTION:** The requested day must be today **or** not more than one week earlier than today.  - **SANDBOX:** The requested day must be today **or** not more than one day earlier than today. 
        /// </summary>
        public class GetReportApiResponse : Talrara.Generated.Client.ApiResponse, IGetReportApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<ReportsApi> Logger { get; }

            /// <summary>
            /// The <see cref="GetReportApiResponse"/> context
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"><see cref="System.DateTime"/> when request was sent (UTC)</param>
            /// <param name="jsonSerializerOptions"></param>
            public GetReportApiResponse(ILogger<ReportsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept so deserialization failures in the Try... methods can be
                // logged against ReportsApi.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="GetReportApiResponse"/> context
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"><see cref="System.DateTime"/> when request was sent (UTC)</param>
            /// <param name="jsonSerializerOptions"></param>
            public GetReportApiResponse(ILogger<ReportsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // This overload passes the stream to the base instead of a string, and
                // GetReportAsync does not use it.
                Logger = logger;
            }

            /// <summary>
            /// Check if <see cref="Talrara.Generated.Client.ApiResponse.StatusCode" /> is <see cref="System.Net.HttpStatusCode.OK"/>
            /// </summary>
            /// <returns><see langword="true"/> if <see cref="Talrara.Generated.Client.ApiResponse.StatusCode" /> is <see cref="System.Net.HttpStatusCode.OK"/></returns>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise
            /// </summary>
            /// <returns><see cref="Talrara.Generated.Model.ReadOutcomeReport"/></returns>
            public Talrara.Generated.Model.ReadOutcomeReport? Ok()
            {
                // Exceptions from deserialization propagate from here. Only TryOk turns them into
                // a false result.
                return DefaultOk();
            }

            /// <summary>
            /// Attempt to get the data if it exists
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see langword="true"/> if the data exists or <see langword="false"/> otherwise</returns>
            public bool TryOk([NotNullWhen(true)]out Talrara.Generated.Model.ReadOutcomeReport? result)
            {
                // The out value starts as null, so it stays null if deserialization throws.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // A body that fails to parse is logged as an error and reported as false, not
                    // thrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // False also covers a non-OK status and a body that is the JSON literal null.
                // Neither case is logged.
                return result != null;
            }

            /// <summary>
            /// Deserializes the JSON response to the corresponding model
            /// </summary>
            /// <returns><see cref="Talrara.Generated.Model.ReadOutcomeReport"/></returns>
            private Talrara.Generated.Model.ReadOutcomeReport? DefaultOk()
            {
                // With a non-OK status, null is returned without reading the body, so a 404 body
                // is never parsed as a report.
                if (!IsOk)
                    return null;

                // The null-forgiving operator only silences the compiler. A null RawContent makes
                // Deserialize throw, and TryOk catches that.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeReport>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Check if <see cref="Talrara.Generated.Client.ApiResponse.StatusCode" /> is <see cref="System.Net.HttpStatusCode.Unauthorized"/>
            /// </summary>
            /// <returns><see langword="true"/> if <see cref="Talrara.Generated.Client.ApiResponse.StatusCode" /> is <see cref="System.Net.HttpStatusCode.Unauthorized"/></returns>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsUnauthorized" /> is true, null otherwise
            /// </summary>
            /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Attempt to get the data if it exists
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see langword="true"/> if the data exists or <see langword="false"/> otherwise</returns>
            public bool TryUnauthorized([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                // The out value starts as null, so a deserialization failure leaves it null.
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The status argument only labels the log entry, so a failure can be traced to
                    // the 401 branch.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }
                // A non-401 status or a JSON null body gives false without any log entry.
                return result != null;
            }

            /// <summary>
            /// Deserializes the JSON response to the corresponding model
            /// </summary>
            /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // This check is what stops a body from another status being parsed as a Problem.
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Check if <see cref="Talrara.Generated.Client.ApiResponse.StatusCode" /> is <see cref="System.Net.HttpStatusCode.NotFound"/>
            /// </summary>
            /// <returns><see langword="true"/> if <see cref="Talrara.Generated.Client.ApiResponse.StatusCode" /> is <see cref="System.Net.HttpStatusCode.NotFound"/></returns>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsNotFound" /> is true, null otherwise
            /// </summary>
            /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Attempt to get the data if it exists
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see langword="true"/> if the data exists or <see langword="false"/> otherwise</returns>
            public bool TryNotFound([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                // The out value starts as null, so it stays null if parsing throws.
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // A 404 body that cannot be parsed is logged, and the method reports false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }
                // False also covers a non-404 status and a body of JSON null.
                return result != null;
            }

            /// <summary>
            /// Deserializes the JSON response to the corresponding model
            /// </summary>
            /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                // Without this check, any JSON body would be parsed as a Problem here.
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Check if <see cref="Talrara.Generated.Client.ApiResponse.StatusCode" /> is <see cref="System.Net.HttpStatusCode.TooManyRequests"/>
            /// </summary>
            /// <returns><see langword="true"/> if <see cref="Talrara.Generated.Client.ApiResponse.StatusCode" /> is <see cref="System.Net.HttpStatusCode.TooManyRequests"/></returns>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsTooManyRequests" /> is true, null otherwise
            /// </summary>
            /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Attempt to get the data if it exists
            /// </summary>
            /// <param name="result"></param>
            /// <returns><see langword="true"/> if the data exists or <see langword="false"/> otherwise</returns>
            public bool TryTooManyRequests([NotNullWhen(true)]out Talrara.Generated.Model.Problem? result)
            {
                // The out value starts as null, so it stays null if parsing throws.
                result = default;
                try
                {
                    // Reading this body does not affect the tokens. GetReportAsync already started
                    // their rate limit when the 429 arrived.
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // A 429 body that fails to parse is logged with its status and then reported
                    // as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }
                // False also covers a non-429 status and a body of JSON null.
                return result != null;
            }

            /// <summary>
            /// Deserializes the JSON response to the corresponding model
            /// </summary>
            /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // The status check comes before parsing, so unrelated bodies are never read as
                // Problem.
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Processes the server response
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            /// <returns></returns>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status code is a structured log value, so the failing branch can be filtered
                // on in log queries.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
#nullable restore
