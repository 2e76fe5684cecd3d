/*
 * Wraps the staff studio HTTP endpoints in typed async calls: enrolling an MFA token, and reading
 * an account, a contact request, the dashboard, metrics, and an organisation's project terms. Each
 * call builds its URI from HttpClient.BaseAddress and sends the request. It reads the whole body
 * into a string and wraps it in an operation-specific response object. It then logs the elapsed
 * time, raises the matching Events callback and returns the response. The read calls also attach
 * the X-Talrara-Staff-Token header and call BeginRateLimit on that token after a 429. Each
 * OrDefault variant calls its full method and turns any exception into null.
 */
namespace Talrara.Generated.Api
{
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Create a new staff-submitted MFA enrollment or replacement request.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioEnrollMfaApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioEnrollMfaApiResponse> StudioEnrollMfaAsync(Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can still pass the path built so far to
            // the error handler, even when a later step throws.
            var uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                // Validation runs before any URI or message is built, so anything it throws skips
                // the network call and goes straight through the catch below, where it is logged,
                // raised as an error event and rethrown.
                ValidateStudioEnrollMfa(staffMfaTokenRequest);

                // The request message is disposed when the method exits, whether it returns or
                // rethrows.
                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                // Only host, port and scheme are copied from BaseAddress, so any query or fragment
                // on the base address is dropped. BaseAddress must be set; if it is null, the
                // exception that results is logged and rethrown like any other failure.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/mfa/enroll" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/mfa/enroll";

                // The request object is sent as a raw stream only when it is actually a
                // FileParameter at run time. Otherwise it is serialized to JSON with the shared
                // _jsonSerializerOptions and sent as string content.
                httpRequestMessageLocalVar.Content = (staffMfaTokenRequest as object as Talrara.Generated.Client.FileParameter) is Talrara.Generated.Client.FileParameter fileParameterContent
                    ? new System.Net.Http.StreamContent(fileParameterContent.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(staffMfaTokenRequest, _jsonSerializerOptions));

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                string contentTypeHeaderContentType_StudioEnrollMfa = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]
                {
                    "application/json"
                });
                // The header is set only when a content type was selected and the message has
                // content. Otherwise the content keeps whatever type its constructor gave it.
                if (contentTypeHeaderContentType_StudioEnrollMfa != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeHeaderContentType_StudioEnrollMfa);
                }

                // Each media type returned for the candidates (plain JSON and problem+json) is
                // added as a separate Accept header value, so the server may answer with either.
                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // This POST carries no staff-token header and has no rate-limit step after the
                // response, unlike the read calls further down.
                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("POST");
                // Captured in UTC immediately before sending. The response object receives it, and
                // the completion log measures elapsed seconds from it.
                var requestedAtLocalVar = System.DateTime.UtcNow;

                // SendAsync does not throw on a non-success status code. A 4xx or 5xx reply still
                // flows through to a response object, and only transport failures and cancellation
                // reach the catch.
                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                
                var streamStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // The body is read fully into a string while the response message is still alive.
                // The response message is disposed when the method exits.
                var stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                // The route template, not the expanded path, is given to the response object. That
                // is the value the completion log prints as Path.
                var apiResponseLocalVar = new StudioApi.StudioEnrollMfaApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/studio/auth/mfa/enroll", requestedAtLocalVar, _jsonSerializerOptions);
                // Logging happens before the event is raised, so the log line is written even if
                // an event handler throws. A throwing handler then sends the exception into the
                // catch below.
                AfterStudioEnrollMfaDefaultImplementation(apiResponseLocalVar, staffMfaTokenRequest);

                // Subscribers see the response before the caller does.
                Events.ExecuteOnStudioEnrollMfa(apiResponseLocalVar);
                return apiResponseLocalVar;
            }
            catch(System.Exception e)
            {
                // Every failure is logged and raised as an error event before being rethrown. This
                // includes validation, serialization, transport, cancellation and event-handler
                // exceptions.
                OnErrorStudioEnrollMfaDefaultImplementation(e, "/studio/auth/mfa/enroll", uriBuilderLocalVar.Path, staffMfaTokenRequest);
                Events.ExecuteOnErrorStudioEnrollMfa(e);
                // A bare throw rethrows with the original stack trace, so callers of the full
                // method always see the exception. Only the OrDefault variants suppress it.
                throw;
            }
        }
        /// <summary>
        /// Writes one ApiRequestCompleted line with the elapsed seconds left-aligned in a
        /// nine-character column, then the status code, then the route template. For example, a
        /// request taking 0.25 s that returned 200 logs "0.25      | OK |
        /// /studio/accounts/{userId}".
        /// </summary>
        private void AfterStudioGetAccountDefaultImplementation(IStudioGetAccountApiResponse apiResponseLocalVar, System.Guid userId)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
        /// <summary>
        /// Logs the exception under ApiRequestFailed with a fixed message. The path and id values
        /// passed in do not appear in the message.
        /// </summary>
        private void OnErrorStudioGetAccountDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid userId)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetAccountApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetAccountApiResponse?> StudioGetAccountOrDefaultAsync(System.Guid userId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Returns the response for any status code, including 404 or 429. Null comes back only
            // when an exception is thrown.
            try
            {
                return await StudioGetAccountAsync(userId, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception) { }
        
            // Any exception, including OperationCanceledException from the token, is caught and
            // becomes null. Callers cannot tell cancellation apart from a transport or other
            // failure.
            return null;
        }

        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetAccountApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetAccountApiResponse> StudioGetAccountAsync(System.Guid userId, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/accounts/{userId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/accounts/{userId}";
                // The UriBuilder.Path setter escapes the braces, so reading Path back gives
                // "%7BuserId%7D", and that escaped form is what gets replaced. A Guid's default
                // string form has only hex digits and hyphens, so EscapeDataString leaves it
                // unchanged.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BuserId%7D", System.Uri.EscapeDataString(userId.ToString()));

                // Collects every token attached to this request so that all of them can be put
                // into rate-limit mode if the server answers 429. Here the list holds exactly one
                // staff token.
                var tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                // The staff token is fetched from the provider on every call and sent as the
                // X-Talrara-Staff-Token header.
                Talrara.Generated.Client.ApiKeyToken apiKeyTokenHeaderLocalVar = await ApiKeyProvider.GetAsync(("X-Talrara-Staff-Token"), cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyTokenHeaderLocalVar);
                // The token writes itself into the request headers. This happens before the
                // message is sent and even before RequestUri is assigned.
                apiKeyTokenHeaderLocalVar.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // The GET carries no body, so no content type is chosen.
                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("GET");
                var requestedAtLocalVar = System.DateTime.UtcNow;

                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                
                var streamStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                var stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                // The route template, with the literal {userId}, is recorded rather than the path
                // containing the actual id.
                var apiResponseLocalVar = new StudioApi.StudioGetAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/studio/accounts/{userId}", requestedAtLocalVar, _jsonSerializerOptions);
                AfterStudioGetAccountDefaultImplementation(apiResponseLocalVar, userId);

                Events.ExecuteOnStudioGetAccount(apiResponseLocalVar);
                // A 429 does not throw. The response is still returned to the caller, but each
                // collected token first begins its rate limit, which affects later uses of that
                // token.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                // Reached for every status code. Callers must check the response status
                // themselves.
                return apiResponseLocalVar;
            }
            catch(System.Exception e)
            {
                // The expanded path is passed alongside the template, so an error handler could
                // tell which id failed.
                OnErrorStudioGetAccountDefaultImplementation(e, "/studio/accounts/{userId}", uriBuilderLocalVar.Path, userId);
                Events.ExecuteOnErrorStudioGetAccount(e);
                throw;
            }
        }
        /// <summary>
        /// Same completion log format as the other operations, keyed by the contact-request route
        /// template.
        /// </summary>
        private void AfterStudioGetContactRequestDefaultImplementation(IStudioGetContactRequestApiResponse apiResponseLocalVar, System.Guid requestId)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
        /// <summary>
        /// Logs only the exception and a fixed message. The request id is not included.
        /// </summary>
        private void OnErrorStudioGetContactRequestDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid requestId)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetContactRequestApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetContactRequestApiResponse?> StudioGetContactRequestOrDefaultAsync(System.Guid requestId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception from the full call, including cancellation, is swallowed below and
                // turned into null.
                return await StudioGetContactRequestAsync(requestId, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception) { }
        
            return null;
        }

        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetContactRequestApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetContactRequestApiResponse> StudioGetContactRequestAsync(System.Guid requestId, System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder is kept outside the try so that the error handler receives the partial
            // path even when building fails.
            var uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/contact-requests/{requestId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/contact-requests/{requestId}";
                // Replaces the escaped "%7BrequestId%7D" left by the Path setter with the Guid
                // text. For example, "/studio/contact-requests/%7BrequestId%7D" becomes
                // "/studio/contact-requests/" followed by the 36-character hyphenated id.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BrequestId%7D", System.Uri.EscapeDataString(requestId.ToString()));

                var tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                // A fresh staff token is obtained from the provider for this call, and
                // cancellation is honoured while waiting for it.
                Talrara.Generated.Client.ApiKeyToken apiKeyTokenHeaderLocalVar = await ApiKeyProvider.GetAsync(("X-Talrara-Staff-Token"), cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyTokenHeaderLocalVar);
                apiKeyTokenHeaderLocalVar.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("GET");
                var requestedAtLocalVar = System.DateTime.UtcNow;

                // Sent only after the token header, URI, Accept values and method are all in
                // place.
                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                
                var streamStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                var stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                var apiResponseLocalVar = new StudioApi.StudioGetContactRequestApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/studio/contact-requests/{requestId}", requestedAtLocalVar, _jsonSerializerOptions);
                AfterStudioGetContactRequestDefaultImplementation(apiResponseLocalVar, requestId);

                Events.ExecuteOnStudioGetContactRequest(apiResponseLocalVar);
                // On 429, every token used for this call begins its rate limit before the response
                // is handed back.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
            catch(System.Exception e)
            {
                // The template and the resolved path both reach the error handler, so failures for
                // different request ids stay distinguishable.
                OnErrorStudioGetContactRequestDefaultImplementation(e, "/studio/contact-requests/{requestId}", uriBuilderLocalVar.Path, requestId);
                Events.ExecuteOnErrorStudioGetContactRequest(e);
                throw;
            }
        }
        /// <summary>
        /// The dashboard call has no parameters, so only the response is passed in.
        /// </summary>
        private void AfterStudioGetDashboardDefaultImplementation(IStudioGetDashboardApiResponse apiResponseLocalVar)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
        /// <summary>
        /// Same fixed failure message as the other operations, keyed by the dashboard template.
        /// </summary>
        private void OnErrorStudioGetDashboardDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetDashboardApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetDashboardApiResponse?> StudioGetDashboardOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // There are no arguments to validate. Only failures from the request itself, or
                // cancellation, produce null.
                return await StudioGetDashboardAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception) { }
        
            return null;
        }

        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetDashboardApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetDashboardApiResponse> StudioGetDashboardAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                // The dashboard route has no placeholders, so no substitution step follows.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/dashboard" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/dashboard";

                var tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                // The token is requested under the X-Talrara-Staff-Token name and is awaited
                // before the header is written.
                Talrara.Generated.Client.ApiKeyToken apiKeyTokenHeaderLocalVar = await ApiKeyProvider.GetAsync(("X-Talrara-Staff-Token"), cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyTokenHeaderLocalVar);
                apiKeyTokenHeaderLocalVar.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("GET");
                var requestedAtLocalVar = System.DateTime.UtcNow;

                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                
                var streamStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                var stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                var apiResponseLocalVar = new StudioApi.StudioGetDashboardApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/studio/dashboard", requestedAtLocalVar, _jsonSerializerOptions);
                AfterStudioGetDashboardDefaultImplementation(apiResponseLocalVar);

                Events.ExecuteOnStudioGetDashboard(apiResponseLocalVar);
                // A 429 puts the staff token into rate limiting but still returns the response
                // normally.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
            catch(System.Exception e)
            {
                OnErrorStudioGetDashboardDefaultImplementation(e, "/studio/dashboard", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioGetDashboard(e);
                throw;
            }
        }
        /// <summary>
        /// The months option is passed in, but the log line carries only timing, status and route.
        /// </summary>
        private void AfterStudioGetMetricsDefaultImplementation(IStudioGetMetricsApiResponse apiResponseLocalVar, Talrara.Generated.Client.Option<int> months)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
        private void OnErrorStudioGetMetricsDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Talrara.Generated.Client.Option<int> months)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="months"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetMetricsApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetMetricsApiResponse?> StudioGetMetricsOrDefaultAsync(Talrara.Generated.Client.Option<int> months = default, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // The months option is forwarded unchanged, so an unset option stays unset in the
                // full call.
                return await StudioGetMetricsAsync(months, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception) { }
        
            // Reached only after an exception, including cancellation, was swallowed.
            return null;
        }

        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="months"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetMetricsApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetMetricsApiResponse> StudioGetMetricsAsync(Talrara.Generated.Client.Option<int> months = default, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/metrics" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/metrics";

                // Starts from an empty collection so that ToString produces a URL-encoded query
                // containing only the keys added below.
                var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                // When months is not set, no key is added and the query becomes empty, so the
                // server receives no months parameter. When it is set, its value is converted by
                // ParameterToString with the "o" format.
                if (months.IsSet)
                    parseQueryStringLocalVar["months"] = Talrara.Generated.Client.ClientUtils.ParameterToString(months.Value, "o");
                // Assigning an empty string yields a URI with no query part. A populated
                // collection yields a query such as "months=" followed by the converted value.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                var tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                Talrara.Generated.Client.ApiKeyToken apiKeyTokenHeaderLocalVar = await ApiKeyProvider.GetAsync(("X-Talrara-Staff-Token"), cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyTokenHeaderLocalVar);
                apiKeyTokenHeaderLocalVar.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("GET");
                var requestedAtLocalVar = System.DateTime.UtcNow;

                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                
                var streamStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                var stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                var apiResponseLocalVar = new StudioApi.StudioGetMetricsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/studio/metrics", requestedAtLocalVar, _jsonSerializerOptions);
                AfterStudioGetMetricsDefaultImplementation(apiResponseLocalVar, months);

                Events.ExecuteOnStudioGetMetrics(apiResponseLocalVar);
                // A 429 triggers BeginRateLimit on the staff token and still returns the metrics
                // response.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
            catch(System.Exception e)
            {
                // The months option is forwarded to the error handler together with the template
                // and the resolved path.
                OnErrorStudioGetMetricsDefaultImplementation(e, "/studio/metrics", uriBuilderLocalVar.Path, months);
                Events.ExecuteOnErrorStudioGetMetrics(e);
                throw;
            }
        }
        /// <summary>
        /// Completion log for the org project-terms route. The orgId is not included in the line.
        /// </summary>
        private void AfterStudioGetOfficeTermsDefaultImplementation(IStudioGetOfficeTermsApiResponse apiResponseLocalVar, System.Guid orgId)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
        private void OnErrorStudioGetOfficeTermsDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid orgId)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetOfficeTermsApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetOfficeTermsApiResponse?> StudioGetOfficeTermsOrDefaultAsync(System.Guid orgId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Null is returned for any thrown exception. Any HTTP status still yields a
                // response object.
                return await StudioGetOfficeTermsAsync(orgId, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception) { }
        
            return null;
        }

        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetOfficeTermsApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetOfficeTermsApiResponse> StudioGetOfficeTermsAsync(System.Guid orgId, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}/project-terms" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}/project-terms";
                // The escaped orgId placeholder is replaced with the Guid text. If it were not
                // replaced, the literal "%7BorgId%7D" would be sent.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", System.Uri.EscapeDataString(orgId.ToString()));

                var tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                Talrara.Generated.Client.ApiKeyToken apiKeyTokenHeaderLocalVar = await ApiKeyProvider.GetAsync(("X-Talrara-Staff-Token"), cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyTokenHeaderLocalVar);
                apiKeyTokenHeaderLocalVar.UseInHeader(httpRequestMessageLocalVar);

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("GET");
                var requestedAtLocalVar = System.DateTime.UtcNow;

                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                
                var streamStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                var stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                // The response type is built with the unsubstituted template, which becomes the
                // Path shown in the completion log.
                var apiResponseLocalVar = new StudioApi.StudioGetOfficeTermsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/studio/orgs/{orgId}/project-terms", requestedAtLocalVar, _jsonSerializerOptions);
                AfterStudioGetOfficeTermsDefaultImplementation(apiResponseLocalVar, orgId);

                Events.ExecuteOnStudioGetOfficeTerms(apiResponseLocalVar);
                // Only a 429 changes token state. Other error statuses pass through untouched.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
            catch(System.Exception e)
            {
                // Logged and raised as an error event before the bare rethrow, so the caller still
                // receives the original exception.
                OnErrorStudioGetOfficeTermsDefaultImplementation(e, "/studio/orgs/{orgId}/project-terms", uriBuilderLocalVar.Path, orgId);
                Events.ExecuteOnErrorStudioGetOfficeTerms(e);
                throw;
            }
        }
        /// <summary>
        /// Completion log for the organisation read, using the same column layout as every other
        /// operation.
        /// </summary>
        private void AfterStudioGetOrgDefaultImplementation(IStudioGetOrgApiResponse apiResponseLocalVar, System.Guid orgId)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
        /// <summary>
        /// Failure log with the fixed message. The organisation id and paths are not written.
        /// </summary>
        private void OnErrorStudioGetOrgDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid orgId)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.OperationCanceledException">Thrown when the request was canceled via CancellationToken.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of StudioGetOrgApiResponse</returns>
        public async System.Threading.Tasks.Task<Talrara.Generated.Api.IStudioGetOrgApiResponse?> StudioGetOrgOrDefaultAsync(System.Guid orgId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Delegates to the full organisation read, which makes the HTTP request.
                return await StudioGetOrgAsync(orgId, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception) { }
        
            // Null means an exception occurred, whether from transport, cancellation or event
            // handlers. A non-success HTTP status still returns an object.
            return null;
        }
    }
}
