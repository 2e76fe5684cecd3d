using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Talrara.Generated.Api
{
    /// <inheritdoc />
    public sealed class MeasurementsApi : IMeasurementsApi
    {
        /// <summary>
        /// Read once in the constructor and shared by every request body this class serializes and
        /// every response object it creates.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILogger<MeasurementsApi> Logger { get; }

        /// <summary>
        /// The <see cref="HttpClient"/>.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides the ability to manipulate requests and responses sent and received by this API.
        /// </summary>
        public MeasurementsApiEvents Events { get; }

        /// <summary>
        /// The provider of API key tokens
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>
        /// The provider of bearer tokens
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementsApi"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpClient">An instance of <see cref="HttpClient"/>.</param>
        /// <param name="jsonSerializerOptionsProvider">The instance of <see cref="JsonSerializerOptions"/> to use.</param>
        /// <param name="measurementsApiEvents">A class that allows manipulation of the API request and response.</param>
        /// <param name="apiKeyProvider"></param>
        /// <param name="bearerTokenProvider"></param>
        public MeasurementsApi(ILogger<MeasurementsApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, MeasurementsApiEvents measurementsApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
        {
            // Captured once here, so all calls made by this instance serialize and deserialize
            // with this one options object.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;

            Logger = logger;
            HttpClient = httpClient;
            Events = measurementsApiEvents;
            ApiKeyProvider = apiKeyProvider;
            BearerTokenProvider = bearerTokenProvider;
        }

        /// <summary>
        /// Only null is rejected. An empty id passes and produces the path "/sheets//archive",
        /// which is sent as is.
        /// </summary>
        private void ValidateArchiveSheet(string sheetId)
        {
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterArchiveSheetDefaultImplementation(IArchiveSheetApiResponse apiResponseLocalVar, string sheetId)
        {
            // Logged duration is DownloadedAt minus RequestedAt, in seconds as a double. "{0,-9}"
            // left-aligns it in nine characters: 0.4 logs as "0.4" plus six spaces, and a longer
            // value such as 0.12345678 is printed in full, not cut. The status logs as the enum
            // name, for example NotFound rather than 404.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="sheetId"></param>
        private void OnErrorArchiveSheetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId)
        {
            // The message text is fixed. The exception carries the detail, and the logger records
            // it under the ApiRequestFailed event id.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Archive a sheet idempotently. Archived sheets remain addressable for audit but are hidden from default lists. Permission: &#x60;sheet:write&#x60;; the sheet&#39;s role must allow write. A sheet already in &#x60;archived&#x60; responds 200 with the unchanged resource. Publishes &#x60;SheetLifecycleChanged(archived)&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IArchiveSheetApiResponse"/></returns>
        public async Task<IArchiveSheetApiResponse?> ArchiveSheetOrDefaultAsync(string sheetId, CancellationToken cancellationToken = default)
        {
            // Every exception is swallowed, so null means the call threw: null argument, missing
            // BaseAddress, token failure, network error, timeout or cancellation. By then the
            // inner call has already logged the failure and raised the error event. Non-success
            // HTTP statuses do not throw and still come back as a response object.
            try
            {
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context, as every await in this class does.
                return await ArchiveSheetAsync( sheetId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Archive a sheet idempotently. Archived sheets remain addressable for audit but are hidden from default lists. Permission: &#x60;sheet:write&#x60;; the sheet&#39;s role must allow write. A sheet already in &#x60;archived&#x60; responds 200 with the unchanged resource. Publishes &#x60;SheetLifecycleChanged(archived)&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IArchiveSheetApiResponse"/></returns>
        public async Task<IArchiveSheetApiResponse> ArchiveSheetAsync(string sheetId, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch can log whatever path had been built. If
            // validation throws first, the builder still holds its default path "/".
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateArchiveSheet( sheetId );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // HttpClient needs an absolute BaseAddress. When it is null this line throws
                    // NullReferenceException, and a relative Uri throws InvalidOperationException
                    // from Host. Either way the catch logs it, raises the error event and
                    // rethrows. Only scheme, host, port and path are copied, so a query or
                    // fragment on the base address never reaches the request.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    // A base address without an explicit port reports the scheme default, for
                    // example 443 for https, and UriBuilder leaves a default port out of the final
                    // URI.
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // A base path of exactly "/" takes the template as is. Any other base path has
                    // trailing slashes trimmed before the template is appended, so "/api/v2/" and
                    // "/api/v2" both give "/api/v2/sheets/{sheetId}/archive" and never a double
                    // slash.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sheets/{sheetId}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}/archive";
                    // UriBuilder.Path escapes the braces when the template is assigned, so reading
                    // Path back yields "%7BsheetId%7D", not "{sheetId}". The search string must
                    // stay in that escaped form, or nothing matches and the literal placeholder is
                    // sent. The id goes through Uri.EscapeDataString, so "a/b" becomes "a%2Fb" and
                    // stays one path segment instead of adding a level.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));

                    // Holds every token attached to this request so that a 429 can put each of
                    // them into rate limiting below. Only one bearer token is ever added here.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // Fetched per request, after the URI is built, with the caller's cancellation
                    // token, so cancelling can also stop a wait for a token.
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    // Attaches the token to this request message only;
                    // HttpClient.DefaultRequestHeaders are not touched, so concurrent calls do not
                    // overwrite each other's credentials.
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Both media types are offered because error statuses carry a Problem document
                    // while 200 carries the resource. The typed accessors on the response parse
                    // either from the same RawContent.
                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // Archive is a POST with no body; the sheet id in the path is the whole input.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Stamped after the token fetch and header setup, so the logged duration
                    // covers the HTTP exchange and not the wait for a token.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync uses the default completion option, so the whole body is buffered
                    // when it returns. A timeout from HttpClient.Timeout surfaces as
                    // TaskCanceledException and goes through the catch below. HttpClient refuses
                    // to send one HttpRequestMessage twice, so a retry means calling this method
                    // again, which builds a new message, token and headers.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read for every status, because nothing before this line
                        // checks for success. A 404 or 429 body is kept so NotFound() or
                        // TooManyRequests() can parse it later.
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path passed here is the template with its placeholder, not the
                        // filled-in path. The completion log line therefore groups calls by
                        // endpoint and does not record the sheet id.
                        ArchiveSheetApiResponse apiResponseLocalVar = new ArchiveSheetApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/sheets/{sheetId}/archive", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logging runs before the event handlers, so the completion entry is
                        // written even when a handler throws.
                        AfterArchiveSheetDefaultImplementation(apiResponseLocalVar, sheetId);

                        // Handlers get the same object the caller receives. An exception from a
                        // handler ends the call through the catch block, before the 429 check
                        // below runs.
                        Events.ExecuteOnArchiveSheet(apiResponseLocalVar);

                        // Only 429 starts rate limiting, and every token used for this request is
                        // marked. Other error statuses leave the tokens as they are.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        // Returned whatever the status; the caller checks IsOk, IsNotFound and the
                        // other Is* properties to choose how to read the body.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reached for failures before, during or after the send: validation, URI building,
                // token fetch, network, body read and event handlers. The error is logged first,
                // then the error event is raised.
                OnErrorArchiveSheetDefaultImplementation(e, "/sheets/{sheetId}/archive", uriBuilderLocalVar.Path, sheetId);
                Events.ExecuteOnErrorArchiveSheet(e);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Both ids must be non-null. Empty strings pass and leave an empty segment in the path.
        /// </summary>
        private void ValidateArchiveSheetLine(string sheetId, string lineId)
        {
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));

            if (lineId == null)
                throw new ArgumentNullException(nameof(lineId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterArchiveSheetLineDefaultImplementation(IArchiveSheetLineApiResponse apiResponseLocalVar, string sheetId, string lineId)
        {
            // Same fields and layout as every other completion entry in this class, so one log
            // query covers all endpoints.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="sheetId"></param>
        /// <param name="lineId"></param>
        private void OnErrorArchiveSheetLineDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId, string lineId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Archive a sheet line idempotently; the header sheet must be writable. Archiving a header archives its children. Publishes &#x60;SheetLifecycleChanged(archived)&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="lineId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IArchiveSheetLineApiResponse"/></returns>
        public async Task<IArchiveSheetLineApiResponse?> ArchiveSheetLineOrDefaultAsync(string sheetId, string lineId, CancellationToken cancellationToken = default)
        {
            try
            {
                // A null result does not show whether the server archived the line before the
                // failure. The summary says archiving is idempotent, so calling again is how to
                // confirm.
                return await ArchiveSheetLineAsync( sheetId, lineId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Archive a sheet line idempotently; the header sheet must be writable. Archiving a header archives its children. Publishes &#x60;SheetLifecycleChanged(archived)&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="lineId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IArchiveSheetLineApiResponse"/></returns>
        public async Task<IArchiveSheetLineApiResponse> ArchiveSheetLineAsync(string sheetId, string lineId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateArchiveSheetLine( sheetId, lineId );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Example with a base path of "/api":
                    // "/api/sheets/{sheetId}/lines/{lineId}/archive" before the placeholders are
                    // replaced.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sheets/{sheetId}/lines/{lineId}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}/lines/{lineId}/archive";
                    // Each placeholder is replaced in its escaped form. The two names differ, so
                    // the order of the two replacements does not matter.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));
                    // The line id is escaped on its own, so a '/' inside it cannot spill into a
                    // further path segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BlineId%7D", Uri.EscapeDataString(lineId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // POST without a body. The summary says archiving a header line also archives
                    // its children, so a single call can change several lines.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        ArchiveSheetLineApiResponse apiResponseLocalVar = new ArchiveSheetLineApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/sheets/{sheetId}/lines/{lineId}/archive", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterArchiveSheetLineDefaultImplementation(apiResponseLocalVar, sheetId, lineId);

                        Events.ExecuteOnArchiveSheetLine(apiResponseLocalVar);

                        // The line endpoints share the bearer token provider with the sheet
                        // endpoints, so a 429 here also marks the token used by sheet calls.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorArchiveSheetLineDefaultImplementation(e, "/sheets/{sheetId}/lines/{lineId}/archive", uriBuilderLocalVar.Path, sheetId, lineId);
                Events.ExecuteOnErrorArchiveSheetLine(e);
                throw;
            }
        }

        /// <summary>
        /// The sheet id and the idempotency key are both required. An empty key passes this check
        /// and is sent as an empty header value.
        /// </summary>
        private void ValidateEndorseSheet(string sheetId, string idempotencyKey)
        {
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));

            // The key has no default, so every endorse call must supply one; retries reuse it and
            // new endorsements use a new one.
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterEndorseSheetDefaultImplementation(IEndorseSheetApiResponse apiResponseLocalVar, string sheetId, string idempotencyKey)
        {
            // The idempotency key is not part of the log line, so log entries alone cannot tie a
            // retry to its first attempt.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="sheetId"></param>
        /// <param name="idempotencyKey"></param>
        private void OnErrorEndorseSheetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId, string idempotencyKey)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Endorse a &#x60;submitted&#x60; sheet. The state machine allows only &#x60;submitted -&gt; endorsed&#x60;; a second attempt returns &#x60;409 transition_not_allowed&#x60;. Permission: &#x60;sheet:endorse&#x60; (enforced by the role workflow, separate from &#x60;sheet:write&#x60;); role required &#x60;Negara&#x60; or &#x60;SuperAdmin&#x60;. Idempotent retry via &#x60;Idempotency-Key&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IEndorseSheetApiResponse"/></returns>
        public async Task<IEndorseSheetApiResponse?> EndorseSheetOrDefaultAsync(string sheetId, string idempotencyKey, CancellationToken cancellationToken = default)
        {
            try
            {
                // A null result leaves the outcome unknown: the server may have endorsed the sheet
                // before the failure. Retrying with the same key is the way to find out. With a
                // new key, a sheet that is already endorsed answers 409.
                return await EndorseSheetAsync( sheetId, idempotencyKey, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Endorse a &#x60;submitted&#x60; sheet. The state machine allows only &#x60;submitted -&gt; endorsed&#x60;; a second attempt returns &#x60;409 transition_not_allowed&#x60;. Permission: &#x60;sheet:endorse&#x60; (enforced by the role workflow, separate from &#x60;sheet:write&#x60;); role required &#x60;Negara&#x60; or &#x60;SuperAdmin&#x60;. Idempotent retry via &#x60;Idempotency-Key&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IEndorseSheetApiResponse"/></returns>
        public async Task<IEndorseSheetApiResponse> EndorseSheetAsync(string sheetId, string idempotencyKey, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateEndorseSheet( sheetId, idempotencyKey );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Example with a base path of "/": "/sheets/{sheetId}/endorse" before the id
                    // is substituted.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sheets/{sheetId}/endorse" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}/endorse";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));

                    // The Idempotency-Key value is the caller's to choose and must be reused
                    // unchanged for a retry of the same endorsement. Reusing it with a different
                    // payload is reported as 409 per the Conflict remarks on
                    // EndorseSheetApiResponse. This request has no body, so Content is null here
                    // and the null-conditional keeps that branch from throwing.
                    if (ClientUtils.IsContentHeader("Idempotency-Key")) {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    } else {
                        // The usual branch: the key goes into the request headers next to
                        // Authorization and Accept.
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // POST with no body. The key and the sheet id carry the entire request.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        EndorseSheetApiResponse apiResponseLocalVar = new EndorseSheetApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/sheets/{sheetId}/endorse", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterEndorseSheetDefaultImplementation(apiResponseLocalVar, sheetId, idempotencyKey);

                        Events.ExecuteOnEndorseSheet(apiResponseLocalVar);

                        // A 429 marks the tokens even for an endorsement the server may later
                        // accept on retry with the same key.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorEndorseSheetDefaultImplementation(e, "/sheets/{sheetId}/endorse", uriBuilderLocalVar.Path, sheetId, idempotencyKey);
                Events.ExecuteOnErrorEndorseSheet(e);
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected. An empty id requests "/sheets/", a different resource from any
        /// sheet.
        /// </summary>
        private void ValidateGetSheet(string sheetId)
        {
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterGetSheetDefaultImplementation(IGetSheetApiResponse apiResponseLocalVar, string sheetId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="sheetId"></param>
        private void OnErrorGetSheetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sheet detail with its line tree reconstructed from &#x60;parentId&#x60; (FR-006a). &#39;Sheet not visible&#39; (&#x60;404 sheet_not_found&#x60;) covers ID nonexistence and scope/ownership mismatch alike — callers cannot distinguish.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IGetSheetApiResponse"/></returns>
        public async Task<IGetSheetApiResponse?> GetSheetOrDefaultAsync(string sheetId, CancellationToken cancellationToken = default)
        {
            try
            {
                // The summary says a hidden sheet and a nonexistent one both answer 404. That
                // answer still comes back as a response object; null here only means the call
                // threw.
                return await GetSheetAsync( sheetId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Sheet detail with its line tree reconstructed from &#x60;parentId&#x60; (FR-006a). &#39;Sheet not visible&#39; (&#x60;404 sheet_not_found&#x60;) covers ID nonexistence and scope/ownership mismatch alike — callers cannot distinguish.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IGetSheetApiResponse"/></returns>
        public async Task<IGetSheetApiResponse> GetSheetAsync(string sheetId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetSheet( sheetId );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // The same path as SaveSheet; only the HTTP method tells a read from a write.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sheets/{sheetId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // GET with no body, so no content type is set.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetSheetApiResponse apiResponseLocalVar = new GetSheetApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/sheets/{sheetId}", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetSheetDefaultImplementation(apiResponseLocalVar, sheetId);

                        Events.ExecuteOnGetSheet(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        // The body on 200 is a ReadOutcomeSheet; parse it through Ok() or TryOk().
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorGetSheetDefaultImplementation(e, "/sheets/{sheetId}", uriBuilderLocalVar.Path, sheetId);
                Events.ExecuteOnErrorGetSheet(e);
                throw;
            }
        }

        /// <summary>
        /// Option&lt;T&gt; separates "not passed" from "passed null". Unset itemCode or cursor is
        /// simply left out of the query, but setting one explicitly to null throws here. status,
        /// mine, limit and archived are value types and need no null check.
        /// </summary>
        private void ValidateListProjectSheets(string projectId, Option<string?> itemCode, Option<string?> cursor)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode));

            // The cursor comes from a previous page and is sent back unchanged. Leave it unset for
            // the first page.
            if (cursor.IsSet && cursor.Value == null)
                throw new ArgumentNullException(nameof(cursor));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterListProjectSheetsDefaultImplementation(IListProjectSheetsApiResponse apiResponseLocalVar, string projectId, Option<SheetStatus> status, Option<string?> itemCode, Option<bool> mine, Option<string?> cursor, Option<int> limit, Option<bool> archived)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="status"></param>
        /// <param name="itemCode"></param>
        /// <param name="mine"></param>
        /// <param name="cursor"></param>
        /// <param name="limit"></param>
        /// <param name="archived"></param>
        private void OnErrorListProjectSheetsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<SheetStatus> status, Option<string?> itemCode, Option<bool> mine, Option<string?> cursor, Option<int> limit, Option<bool> archived)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// List sheets in a project, optionally filtered by state and item. Archived sheets are hidden by default; include them explicitly with &#x60;archived&#x3D;true&#x60; (used for export). Paginated (&#x60;cursor&#x60;, &#x60;limit&#x60;).
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="projectId"></param>
        /// <param name="status"></param>
        /// <param name="itemCode"></param>
        /// <param name="mine"> (optional)</param>
        /// <param name="cursor"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="archived">Include archived sheets in addition to non-archived (default false). (optional, default to false)</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IListProjectSheetsApiResponse"/></returns>
        public async Task<IListProjectSheetsApiResponse?> ListProjectSheetsOrDefaultAsync(string projectId, Option<SheetStatus> status = default, Option<string?> itemCode = default, Option<bool> mine = default, Option<string?> cursor = default, Option<int> limit = default, Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Paging callers that get null cannot tell a failed page from the end of the list.
                // Only a 200 page should be taken as the end.
                return await ListProjectSheetsAsync( projectId, status, itemCode, mine, cursor, limit, archived, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// List sheets in a project, optionally filtered by state and item. Archived sheets are hidden by default; include them explicitly with &#x60;archived&#x3D;true&#x60; (used for export). Paginated (&#x60;cursor&#x60;, &#x60;limit&#x60;).
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="projectId"></param>
        /// <param name="status"></param>
        /// <param name="itemCode"></param>
        /// <param name="mine"> (optional)</param>
        /// <param name="cursor"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="archived">Include archived sheets in addition to non-archived (default false). (optional, default to false)</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IListProjectSheetsApiResponse"/></returns>
        public async Task<IListProjectSheetsApiResponse> ListProjectSheetsAsync(string projectId, Option<SheetStatus> status = default, Option<string?> itemCode = default, Option<bool> mine = default, Option<string?> cursor = default, Option<int> limit = default, Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateListProjectSheets( projectId, itemCode, cursor);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Only the project id is in the path; all filters travel in the query string.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/sheets" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/sheets";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // ParseQueryString(string.Empty) is used instead of a plain
                    // NameValueCollection because its ToString builds a URL-encoded
                    // "name=value&name=value" string. A plain NameValueCollection would return its
                    // type name as the query. Values are encoded the HttpUtility way, so an
                    // itemCode of "A B" is sent as "itemCode=A+B".
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);

                    // Each filter is added only when set, so the server's own default applies
                    // otherwise. The summary gives 25 for limit and false for archived.
                    if (status.IsSet)
                        parseQueryStringLocalVar["status"] = ClientUtils.ParameterToString(status.Value, "o");

                    // An itemCode set to a non-null value narrows the list to that item. This is
                    // not the same endpoint as ListSheets, which takes the item code in the path.
                    if (itemCode.IsSet)
                        parseQueryStringLocalVar["itemCode"] = ClientUtils.ParameterToString(itemCode.Value, "o");

                    if (mine.IsSet)
                        parseQueryStringLocalVar["mine"] = ClientUtils.ParameterToString(mine.Value, "o");

                    // Passes back the cursor from the previous page. Combining it with filters
                    // other than the ones that produced it has no meaning given on this side.
                    if (cursor.IsSet)
                        parseQueryStringLocalVar["cursor"] = ClientUtils.ParameterToString(cursor.Value, "o");

                    // A limit set here overrides the server default. No range is checked on this
                    // side, so zero or a negative value reaches the server unchanged.
                    if (limit.IsSet)
                        parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value, "o");

                    // Only an explicit true adds archived sheets to the list. Leaving it unset and
                    // setting it to false both return non-archived sheets only.
                    if (archived.IsSet)
                        parseQueryStringLocalVar["archived"] = ClientUtils.ParameterToString(archived.Value, "o");

                    // With no filter set, ToString gives an empty string and the URI carries no
                    // '?'. Parameters appear in the order added above.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // GET: the filters live in the query and there is no body.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        ListProjectSheetsApiResponse apiResponseLocalVar = new ListProjectSheetsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/sheets", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterListProjectSheetsDefaultImplementation(apiResponseLocalVar, projectId, status, itemCode, mine, cursor, limit, archived);

                        Events.ExecuteOnListProjectSheets(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorListProjectSheetsDefaultImplementation(e, "/projects/{projectId}/sheets", uriBuilderLocalVar.Path, projectId, status, itemCode, mine, cursor, limit, archived);
                Events.ExecuteOnErrorListProjectSheets(e);
                throw;
            }
        }

        private void ValidateListSheets(string projectId, string itemCode)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // Unlike ListProjectSheets, itemCode is required here because it is a path segment.
            if (itemCode == null)
                throw new ArgumentNullException(nameof(itemCode));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterListSheetsDefaultImplementation(IListSheetsApiResponse apiResponseLocalVar, string projectId, string itemCode)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        private void OnErrorListSheetsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string itemCode)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sheets for a project and item code, across tenants — the LAT scope read (FR-027). Characteristics are redacted to the &#x60;outline&#x60; preview (FR-026d); the full list is not self-visible to a LAT tenant.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IListSheetsApiResponse"/></returns>
        public async Task<IListSheetsApiResponse?> ListSheetsOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            try
            {
                // The summary says this is a cross-tenant read with redacted content, so a 200
                // here can hold less detail than GetSheet for the same sheet.
                return await ListSheetsAsync( projectId, itemCode, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Sheets for a project and item code, across tenants — the LAT scope read (FR-027). Characteristics are redacted to the &#x60;outline&#x60; preview (FR-026d); the full list is not self-visible to a LAT tenant.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IListSheetsApiResponse"/></returns>
        public async Task<IListSheetsApiResponse> ListSheetsAsync(string projectId, string itemCode, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateListSheets( projectId, itemCode );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Two placeholders. A base path of "/api" gives
                    // "/api/projects/{projectId}/items/{itemCode}/sheets" before substitution.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/items/{itemCode}/sheets" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/items/{itemCode}/sheets";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // An item code containing '/' is escaped to "%2F", so it stays one segment
                    // instead of splitting into two.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BitemCode%7D", Uri.EscapeDataString(itemCode.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // GET with no query string: this endpoint takes no paging or filter options.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        ListSheetsApiResponse apiResponseLocalVar = new ListSheetsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/projects/{projectId}/items/{itemCode}/sheets", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterListSheetsDefaultImplementation(apiResponseLocalVar, projectId, itemCode);

                        Events.ExecuteOnListSheets(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorListSheetsDefaultImplementation(e, "/projects/{projectId}/items/{itemCode}/sheets", uriBuilderLocalVar.Path, projectId, itemCode);
                Events.ExecuteOnErrorListSheets(e);
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected; an empty id produces "/sheets//restore".
        /// </summary>
        private void ValidateRestoreSheet(string sheetId)
        {
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterRestoreSheetDefaultImplementation(IRestoreSheetApiResponse apiResponseLocalVar, string sheetId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="sheetId"></param>
        private void OnErrorRestoreSheetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Restore an archived sheet idempotently, returning it to its draft state. Requires role &#x60;SuperAdmin&#x60; (admin override as the per-sheet unlock escape). Publishes &#x60;SheetUnlocked&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IRestoreSheetApiResponse"/></returns>
        public async Task<IRestoreSheetApiResponse?> RestoreSheetOrDefaultAsync(string sheetId, CancellationToken cancellationToken = default)
        {
            try
            {
                // A null result hides whether the restore happened. The summary calls the restore
                // idempotent, so repeating it is how to confirm.
                return await RestoreSheetAsync( sheetId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Restore an archived sheet idempotently, returning it to its draft state. Requires role &#x60;SuperAdmin&#x60; (admin override as the per-sheet unlock escape). Publishes &#x60;SheetUnlocked&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IRestoreSheetApiResponse"/></returns>
        public async Task<IRestoreSheetApiResponse> RestoreSheetAsync(string sheetId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateRestoreSheet( sheetId );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Example with a base path of "/": "/sheets/{sheetId}/restore" before the id
                    // is substituted.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sheets/{sheetId}/restore" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}/restore";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // POST with no body. Per the summary, the server requires the SuperAdmin role,
                    // and a restored sheet returns to its draft state.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        RestoreSheetApiResponse apiResponseLocalVar = new RestoreSheetApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/sheets/{sheetId}/restore", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterRestoreSheetDefaultImplementation(apiResponseLocalVar, sheetId);

                        Events.ExecuteOnRestoreSheet(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorRestoreSheetDefaultImplementation(e, "/sheets/{sheetId}/restore", uriBuilderLocalVar.Path, sheetId);
                Events.ExecuteOnErrorRestoreSheet(e);
                throw;
            }
        }

        /// <summary>
        /// Both ids are required. The line is always addressed under its sheet, never on its own.
        /// </summary>
        private void ValidateRestoreSheetLine(string sheetId, string lineId)
        {
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));

            if (lineId == null)
                throw new ArgumentNullException(nameof(lineId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterRestoreSheetLineDefaultImplementation(IRestoreSheetLineApiResponse apiResponseLocalVar, string sheetId, string lineId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="sheetId"></param>
        /// <param name="lineId"></param>
        private void OnErrorRestoreSheetLineDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId, string lineId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Restore an archived sheet line idempotently. Requires role &#x60;SuperAdmin&#x60; (admin override as the per-sheet unlock escape). Publishes &#x60;SheetUnlocked&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="lineId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IRestoreSheetLineApiResponse"/></returns>
        public async Task<IRestoreSheetLineApiResponse?> RestoreSheetLineOrDefaultAsync(string sheetId, string lineId, CancellationToken cancellationToken = default)
        {
            try
            {
                // Null means the call threw; a 404 for a missing or hidden line still arrives as a
                // response.
                return await RestoreSheetLineAsync( sheetId, lineId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Restore an archived sheet line idempotently. Requires role &#x60;SuperAdmin&#x60; (admin override as the per-sheet unlock escape). Publishes &#x60;SheetUnlocked&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="lineId"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="IRestoreSheetLineApiResponse"/></returns>
        public async Task<IRestoreSheetLineApiResponse> RestoreSheetLineAsync(string sheetId, string lineId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateRestoreSheetLine( sheetId, lineId );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // The same two-segment layout as line archiving, with "restore" as the last
                    // segment.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sheets/{sheetId}/lines/{lineId}/restore" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}/lines/{lineId}/restore";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));
                    // The sheet id is replaced first and the line id second. The names differ, so
                    // neither replacement can hit the other's placeholder.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BlineId%7D", Uri.EscapeDataString(lineId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // POST with no body, matching the archive call it undoes.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        RestoreSheetLineApiResponse apiResponseLocalVar = new RestoreSheetLineApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/sheets/{sheetId}/lines/{lineId}/restore", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterRestoreSheetLineDefaultImplementation(apiResponseLocalVar, sheetId, lineId);

                        Events.ExecuteOnRestoreSheetLine(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorRestoreSheetLineDefaultImplementation(e, "/sheets/{sheetId}/lines/{lineId}/restore", uriBuilderLocalVar.Path, sheetId, lineId);
                Events.ExecuteOnErrorRestoreSheetLine(e);
                throw;
            }
        }

        /// <summary>
        /// The draft object is required. To send no changes, skip the call; a null draft throws
        /// here before any request is built.
        /// </summary>
        private void ValidateSaveSheet(string sheetId, SheetDraft sheetDraft)
        {
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));

            // Checked here because serializing null would otherwise send the JSON literal null as
            // the body.
            if (sheetDraft == null)
                throw new ArgumentNullException(nameof(sheetDraft));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterSaveSheetDefaultImplementation(ISaveSheetApiResponse apiResponseLocalVar, string sheetId, SheetDraft sheetDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="sheetId"></param>
        /// <param name="sheetDraft"></param>
        private void OnErrorSaveSheetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId, SheetDraft sheetDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Update the metadata of a sheet with lines. Permission: &#x60;sheet:write&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="sheetDraft"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="ISaveSheetApiResponse"/></returns>
        public async Task<ISaveSheetApiResponse?> SaveSheetOrDefaultAsync(string sheetId, SheetDraft sheetDraft, CancellationToken cancellationToken = default)
        {
            try
            {
                // Null means the call threw. A 200 with a body that will not parse still comes
                // back as a response, and TryOk() then reports false.
                return await SaveSheetAsync( sheetId, sheetDraft, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Update the metadata of a sheet with lines. Permission: &#x60;sheet:write&#x60;.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="sheetDraft"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="ISaveSheetApiResponse"/></returns>
        public async Task<ISaveSheetApiResponse> SaveSheetAsync(string sheetId, SheetDraft sheetDraft, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateSaveSheet( sheetId, sheetDraft );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // The same path as GetSheet; PUT below is what makes it a save.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sheets/{sheetId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));

                    // The cast to object lets the pattern test compile even though SheetDraft and
                    // FileParameter are unrelated types. Any other draft is serialized to JSON
                    // with the same options the responses use, so property naming matches on both
                    // sides. StringContent encodes UTF-8 and starts out labelled text/plain until
                    // the content type is replaced below.
                    httpRequestMessageLocalVar.Content = (sheetDraft as object) is FileParameter stringContent
                        ? new StreamContent(stringContent.Content)
                        : new StringContent(JsonSerializer.Serialize(sheetDraft, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // This replaces StringContent's default text/plain label with
                    // application/json. Without it the JSON body would arrive marked as
                    // text/plain. It must run after Content is assigned above, because the null
                    // check skips the header when there is no content yet.
                    var contentType = ClientUtils.SelectHeaderContentType(new [] { "application/json" });
                    // When no content type is chosen, StringContent keeps its default text/plain
                    // label.
                    if (contentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // PUT: the draft in the body is sent whole, and the server receives it as one
                    // document.
                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        SaveSheetApiResponse apiResponseLocalVar = new SaveSheetApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/sheets/{sheetId}", requestedAtLocalVar, _jsonSerializerOptions);
                        // The draft is passed to the completion hook, but only timing, status and
                        // template path are logged, never the draft itself.
                        AfterSaveSheetDefaultImplementation(apiResponseLocalVar, sheetId, sheetDraft);

                        Events.ExecuteOnSaveSheet(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorSaveSheetDefaultImplementation(e, "/sheets/{sheetId}", uriBuilderLocalVar.Path, sheetId, sheetDraft);
                Events.ExecuteOnErrorSaveSheet(e);
                throw;
            }
        }

        /// <summary>
        /// Sheet id and request object are both required. Clearing a formula is done with a request
        /// whose formula is null, not with a null request, which is rejected here.
        /// </summary>
        private void ValidateSetSheetFormula(string sheetId, FormulaRequest formulaRequest)
        {
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));

            // Rejected here so the body is never the bare JSON literal null.
            if (formulaRequest == null)
                throw new ArgumentNullException(nameof(formulaRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterSetSheetFormulaDefaultImplementation(ISetSheetFormulaApiResponse apiResponseLocalVar, string sheetId, FormulaRequest formulaRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="sheetId"></param>
        /// <param name="formulaRequest"></param>
        private void OnErrorSetSheetFormulaDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId, FormulaRequest formulaRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Set or edit a sheet&#39;s Excel-dialect formula (or clear it with null). A formula makes the sheet formula-driven, recomputed server-side on every write — Mode A this slice. Permission: &#x60;sheet:write&#x60;; requires a settable characteristic (or a formula) and a formula within the size bound.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="formulaRequest"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="ISetSheetFormulaApiResponse"/></returns>
        public async Task<ISetSheetFormulaApiResponse?> SetSheetFormulaOrDefaultAsync(string sheetId, FormulaRequest formulaRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // Null hides whether the formula was stored. Sending the same request again sets
                // the same formula, so the call can be repeated to confirm.
                return await SetSheetFormulaAsync( sheetId, formulaRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Set or edit a sheet&#39;s Excel-dialect formula (or clear it with null). A formula makes the sheet formula-driven, recomputed server-side on every write — Mode A this slice. Permission: &#x60;sheet:write&#x60;; requires a settable characteristic (or a formula) and a formula within the size bound.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="formulaRequest"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="ISetSheetFormulaApiResponse"/></returns>
        public async Task<ISetSheetFormulaApiResponse> SetSheetFormulaAsync(string sheetId, FormulaRequest formulaRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateSetSheetFormula( sheetId, formulaRequest );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Example with a base path of "/v1/": trimmed to "/v1", giving
                    // "/v1/sheets/{sheetId}/formula".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sheets/{sheetId}/formula" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}/formula";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));

                    // The same body rule as SaveSheet: a FileParameter is streamed raw, anything
                    // else is serialized with the shared options.
                    httpRequestMessageLocalVar.Content = (formulaRequest as object) is FileParameter stringContent
                        ? new StreamContent(stringContent.Content)
                        : new StringContent(JsonSerializer.Serialize(formulaRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Marks the JSON body as application/json, replacing StringContent's
                    // text/plain default.
                    var contentType = ClientUtils.SelectHeaderContentType(new [] { "application/json" });
                    if (contentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // PUT replaces the sheet's formula; the summary says the server recomputes the
                    // sheet on every later write.
                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        SetSheetFormulaApiResponse apiResponseLocalVar = new SetSheetFormulaApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/sheets/{sheetId}/formula", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterSetSheetFormulaDefaultImplementation(apiResponseLocalVar, sheetId, formulaRequest);

                        Events.ExecuteOnSetSheetFormula(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorSetSheetFormulaDefaultImplementation(e, "/sheets/{sheetId}/formula", uriBuilderLocalVar.Path, sheetId, formulaRequest);
                Events.ExecuteOnErrorSetSheetFormula(e);
                throw;
            }
        }

        /// <summary>
        /// Both the sheet id and the transition request are required. The requested transition is
        /// in the body, not the path.
        /// </summary>
        private void ValidateTransitionSheet(string sheetId, SheetTransitionRequest sheetTransitionRequest)
        {
            if (sheetId == null)
                throw new ArgumentNullException(nameof(sheetId));

            // A null request is rejected here rather than sent as JSON null.
            if (sheetTransitionRequest == null)
                throw new ArgumentNullException(nameof(sheetTransitionRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterTransitionSheetDefaultImplementation(ITransitionSheetApiResponse apiResponseLocalVar, string sheetId, SheetTransitionRequest sheetTransitionRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="sheetId"></param>
        /// <param name="sheetTransitionRequest"></param>
        private void OnErrorTransitionSheetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string sheetId, SheetTransitionRequest sheetTransitionRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Move a sheet along the state machine (validate, submit&#x3D;&gt; archive to exporting/put_back on current role, apply edits). Permission: &#x60;sheet:write&#x60;; sheet:endorse for endorse transitions.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="sheetTransitionRequest"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="ITransitionSheetApiResponse"/></returns>
        public async Task<ITransitionSheetApiResponse?> TransitionSheetOrDefaultAsync(string sheetId, SheetTransitionRequest sheetTransitionRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // A null result leaves the sheet's state unknown, and the summary says a repeated
                // transition can be refused. Read the sheet back before retrying.
                return await TransitionSheetAsync( sheetId, sheetTransitionRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Move a sheet along the state machine (validate, submit&#x3D;&gt; archive to exporting/put_back on current role, apply edits). Permission: &#x60;sheet:write&#x60;; sheet:endorse for endorse transitions.
        /// </summary>
        /// <exception cref="ApiException">Thrown when an unhandled response is received.</exception>
        /// <param name="sheetId"></param>
        /// <param name="sheetTransitionRequest"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>A <see cref="Task"/> containing a <see cref="ITransitionSheetApiResponse"/></returns>
        public async Task<ITransitionSheetApiResponse> TransitionSheetAsync(string sheetId, SheetTransitionRequest sheetTransitionRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateTransitionSheet( sheetId, sheetTransitionRequest );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // Example with a base path of "/": "/sheets/{sheetId}/transition" before the
                    // id is substituted.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/sheets/{sheetId}/transition" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/sheets/{sheetId}/transition";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BsheetId%7D", Uri.EscapeDataString(sheetId.ToString()));

                    // Serialized with the shared options, so the transition name is written the
                    // same way the server's responses name states.
                    httpRequestMessageLocalVar.Content = (sheetTransitionRequest as object) is FileParameter stringContent
                        ? new StreamContent(stringContent.Content)
                        : new StringContent(JsonSerializer.Serialize(sheetTransitionRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // The content type must be application/json for the body to be read as the
                    // transition request.
                    var contentType = ClientUtils.SelectHeaderContentType(new [] { "application/json" });
                    if (contentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);

                    foreach (var httpHeaderAccept in ClientUtils.SelectHeaderAcceptArray(new [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);

                    // POST: a transition is an action on the sheet, not a replacement of it.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string rawContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        TransitionSheetApiResponse apiResponseLocalVar = new TransitionSheetApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContent, "/sheets/{sheetId}/transition", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterTransitionSheetDefaultImplementation(apiResponseLocalVar, sheetId, sheetTransitionRequest);

                        Events.ExecuteOnTransitionSheet(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var item in tokenBaseLocalVars)
                                item.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorTransitionSheetDefaultImplementation(e, "/sheets/{sheetId}/transition", uriBuilderLocalVar.Path, sheetId, sheetTransitionRequest);
                Events.ExecuteOnErrorTransitionSheet(e);
                throw;
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class ArchiveSheetApiResponse : Client.ApiResponse, IArchiveSheetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="ArchiveSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ArchiveSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept only so the Try* methods can report parse failures.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="ArchiveSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ArchiveSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream overload takes the body as a stream; the request methods in this
                // class always pass the string overload.
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.WriteOutcomeSheet"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Confirmation with receipt data
            /// </remarks>
            public Model.WriteOutcomeSheet? Ok()
            {
                // Throws JsonException when a 200 body is not valid JSON for this type. Use
                // TryOk() to get false and a log entry instead.
                return DefaultOk();
            }

            private Model.WriteOutcomeSheet? DefaultOk()
            {
                // A body belonging to another status is never parsed as the success type, so a 404
                // Problem cannot be read as a sheet.
                if (!IsOk)
                    return null;

                // Deserialization reads RawContent, the string captured before the HTTP response
                // was disposed, so Ok() can be called after the request has finished. A 200 with
                // an empty body throws JsonException. A 200 whose body is the JSON literal null
                // returns null.
                return JsonSerializer.Deserialize<Model.WriteOutcomeSheet?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeSheet? result)
            {
                // Set first so the out value is null on every false path, including when parsing
                // throws.
                result = null;

                try
                {
                    // Ok() runs the status check and the parse; either can leave result null.
                    result = Ok();
                }
                catch(Exception e)
                {
                    // The parse error is logged with the status it was parsed for and then
                    // dropped; the caller sees only false.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False has three causes: the status was not 200, the body was JSON null, or
                // parsing threw and was logged above. Check IsOk first to tell a wrong status from
                // a bad body.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                // Only a 401 body is parsed as a Problem here; other statuses return null without
                // reading RawContent.
                if (!IsUnauthorized)
                    return null;

                // A 401 with an empty body throws JsonException; TryUnauthorized() turns that into
                // false.
                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Sheet not visible (covers nonexistence and scope mismatch)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                // The remarks say this 404 covers both a missing sheet and one outside the
                // caller's scope, and the body does not tell them apart.
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                // By the time the caller sees a 429, the archive call has already put every token
                // it used into rate limiting.
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The status is logged by name through the {code} placeholder. The exception
                // carries the JSON path and position of the failure.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class ArchiveSheetLineApiResponse : Client.ApiResponse, IArchiveSheetLineApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="ArchiveSheetLineApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ArchiveSheetLineApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="ArchiveSheetLineApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ArchiveSheetLineApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.WriteOutcomeSheet"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Confirmation with receipt data
            /// </remarks>
            public Model.WriteOutcomeSheet? Ok()
            {
                return DefaultOk();
            }

            private Model.WriteOutcomeSheet? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // The success body has the same shape as for a sheet archive, WriteOutcomeSheet,
                // even though a line was archived.
                return JsonSerializer.Deserialize<Model.WriteOutcomeSheet?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeSheet? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Sheet not visible (covers nonexistence and scope mismatch)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class EndorseSheetApiResponse : Client.ApiResponse, IEndorseSheetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="EndorseSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public EndorseSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="EndorseSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public EndorseSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.WriteOutcomeSheet"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Confirmation with receipt data
            /// </remarks>
            public Model.WriteOutcomeSheet? Ok()
            {
                return DefaultOk();
            }

            private Model.WriteOutcomeSheet? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A 200 from endorse is parsed as WriteOutcomeSheet, like the other write
                // endpoints.
                return JsonSerializer.Deserialize<Model.WriteOutcomeSheet?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeSheet? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Sheet not visible (covers nonexistence and scope mismatch)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Conflict
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Conflict.
            /// </summary>
            /// <remarks>
            /// Transition not allowed / Idempotency key reuse with a different payload / Note on a non-rejected sheet
            /// </remarks>
            public Model.Problem? Conflict()
            {
                // 409 covers several causes per the remarks: a transition that is not allowed,
                // such as a second endorsement, or an idempotency key reused with a different
                // payload. The Problem body says which.
                return DefaultConflict();
            }

            private Model.Problem? DefaultConflict()
            {
                // Only 409 is parsed here, so a Problem from a 404 or 429 is never returned as a
                // conflict.
                if (!IsConflict)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryConflict([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // False after a 409 means the Problem body did not parse; the status alone
                    // then still marks the endorsement as refused.
                    result = Conflict();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class GetSheetApiResponse : Client.ApiResponse, IGetSheetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="GetSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="GetSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.ReadOutcomeSheet"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Sheet detail
            /// </remarks>
            public Model.ReadOutcomeSheet? Ok()
            {
                return DefaultOk();
            }

            private Model.ReadOutcomeSheet? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A 200 from GetSheet carries ReadOutcomeSheet, a different shape from the
                // WriteOutcomeSheet returned by the write calls.
                return JsonSerializer.Deserialize<Model.ReadOutcomeSheet?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeSheet? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Sheet not visible (covers nonexistence and scope mismatch)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                // The remarks match the GetSheet summary: the 404 does not show whether the id
                // exists.
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class ListProjectSheetsApiResponse : Client.ApiResponse, IListProjectSheetsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="ListProjectSheetsApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListProjectSheetsApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="ListProjectSheetsApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListProjectSheetsApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.ReadOutcomeSheetPage"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Sheet page
            /// </remarks>
            public Model.ReadOutcomeSheetPage? Ok()
            {
                return DefaultOk();
            }

            private Model.ReadOutcomeSheetPage? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A 200 from ListProjectSheets carries one page, ReadOutcomeSheetPage. Further
                // pages need another call with a cursor.
                return JsonSerializer.Deserialize<Model.ReadOutcomeSheetPage?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeSheetPage? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Project not visible
            /// </remarks>
            public Model.Problem? NotFound()
            {
                // The remarks say this 404 concerns the project, not any single sheet. A filter
                // that matches nothing answers 200.
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class ListSheetsApiResponse : Client.ApiResponse, IListSheetsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="ListSheetsApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListSheetsApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="ListSheetsApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListSheetsApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.ReadOutcomeSheetList"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Sheets page
            /// </remarks>
            public Model.ReadOutcomeSheetList? Ok()
            {
                return DefaultOk();
            }

            private Model.ReadOutcomeSheetList? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A 200 from ListSheets carries ReadOutcomeSheetList, a type of its own, not the
                // page type that ListProjectSheets returns.
                return JsonSerializer.Deserialize<Model.ReadOutcomeSheetList?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeSheetList? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Reference not visible (project or item)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                // The remarks say this 404 covers either the project or the item code, without
                // saying which.
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class RestoreSheetApiResponse : Client.ApiResponse, IRestoreSheetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="RestoreSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RestoreSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="RestoreSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RestoreSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.WriteOutcomeSheet"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Confirmation with receipt data
            /// </remarks>
            public Model.WriteOutcomeSheet? Ok()
            {
                return DefaultOk();
            }

            private Model.WriteOutcomeSheet? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Restore returns the same WriteOutcomeSheet shape as archive, so the same code
                // can read both results.
                return JsonSerializer.Deserialize<Model.WriteOutcomeSheet?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeSheet? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Sheet not visible (covers nonexistence and scope mismatch)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class RestoreSheetLineApiResponse : Client.ApiResponse, IRestoreSheetLineApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="RestoreSheetLineApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RestoreSheetLineApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="RestoreSheetLineApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RestoreSheetLineApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.WriteOutcomeSheet"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Confirmation with receipt data
            /// </remarks>
            public Model.WriteOutcomeSheet? Ok()
            {
                return DefaultOk();
            }

            private Model.WriteOutcomeSheet? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A 200 from a line restore also carries WriteOutcomeSheet, the same shape as the
                // other write endpoints.
                return JsonSerializer.Deserialize<Model.WriteOutcomeSheet?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeSheet? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Sheet not visible (covers nonexistence and scope mismatch)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class SaveSheetApiResponse : Client.ApiResponse, ISaveSheetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="SaveSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SaveSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="SaveSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SaveSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.WriteOutcomeSheet"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Confirmation with receipt data
            /// </remarks>
            public Model.WriteOutcomeSheet? Ok()
            {
                return DefaultOk();
            }

            private Model.WriteOutcomeSheet? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A 200 from SaveSheet confirms the write with a WriteOutcomeSheet.
                return JsonSerializer.Deserialize<Model.WriteOutcomeSheet?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeSheet? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Sheet not visible (covers nonexistence and scope mismatch)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class SetSheetFormulaApiResponse : Client.ApiResponse, ISetSheetFormulaApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="SetSheetFormulaApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SetSheetFormulaApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="SetSheetFormulaApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SetSheetFormulaApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.WriteOutcomeSheet"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Confirmation with receipt data
            /// </remarks>
            public Model.WriteOutcomeSheet? Ok()
            {
                return DefaultOk();
            }

            private Model.WriteOutcomeSheet? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A 200 from SetSheetFormula carries WriteOutcomeSheet after the formula is stored
                // or cleared.
                return JsonSerializer.Deserialize<Model.WriteOutcomeSheet?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeSheet? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Sheet not visible (covers nonexistence and scope mismatch)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Successful Response
        /// </summary>
        public class TransitionSheetApiResponse : Client.ApiResponse, ITransitionSheetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<MeasurementsApi> Logger { get; }
            #region Constructors

            /// <summary>
            /// Constructs the instance of <seealso cref="TransitionSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public TransitionSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs the instance of <seealso cref="TransitionSheetApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public TransitionSheetApiResponse(Microsoft.Extensions.Logging.ILogger<MeasurementsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns true if the response is Ok
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.WriteOutcomeSheet"/> when <see cref="StatusCode"/> is OK.
            /// </summary>
            /// <remarks>
            /// Confirmation with receipt data
            /// </remarks>
            public Model.WriteOutcomeSheet? Ok()
            {
                return DefaultOk();
            }

            private Model.WriteOutcomeSheet? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A 200 from TransitionSheet carries WriteOutcomeSheet after the sheet has moved
                // to its new state.
                return JsonSerializer.Deserialize<Model.WriteOutcomeSheet?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeSheet? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <remarks>
            /// Missing authentication
            /// </remarks>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <remarks>
            /// Sheet not visible (covers nonexistence and scope mismatch)
            /// </remarks>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                // A transition on a sheet the caller cannot see answers 404, not a conflict; only
                // the endorse response has a typed 409 accessor.
                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the deserialized response content <seealso cref="Model.Problem"/> when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <remarks>
            /// Rate limited
            /// </remarks>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if deserialization was successful
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            #endregion Properties

            /// <summary>
            /// Called when a deserialization error occurs
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
