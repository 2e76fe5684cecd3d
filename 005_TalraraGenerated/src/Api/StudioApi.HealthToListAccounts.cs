using System;
using System.Net.Http.Headers;
using System.Text.Json;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi, IApi
    {
        /// <summary>
        /// Returns studio workspace liveness.
        ///
        /// Control-plane dashboards and automated smokes should use this to verify
        /// that the studio shell is listening after deployment. **Required staff
        /// scope:** none beyond the configured staff token.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">A server-side error occurred.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see href="https://learn.microsoft.com/en-us/dotnet/csharp/asynchronous-programming/index#asynchronous-programming-scenarios">Task of IStudioHealthApiResponse</see></returns>
        public async System.Threading.Tasks.Task<IStudioHealthApiResponse?> StudioHealthAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder is declared outside the try so the catch block can still log whatever
            // path was built before a failure. If the failure comes before Path is assigned, the
            // logged path is the builder's default "/".
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                var tokenBaseLocalVars = new System.Collections.Generic.List<Client.TokenBase>();
                // BaseAddress is assumed to be set. If it is null, the dereference throws here,
                // and the catch below logs the exception and rethrows it.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/health" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/health";

                // The staff token is fetched on every call, and the fetch honours cancellation, so
                // a cancelled token can abort the call before anything is sent.
                var apiKeyLocalVarTokenAst1 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                // Every token used on this request is recorded so that a 429 reply can mark
                // exactly those tokens, and no others.
                tokenBaseLocalVars.Add(apiKeyLocalVarTokenAst1);
                apiKeyLocalVarTokenAst1.UseInHeader(httpRequestMessageLocalVar);


                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // The server may answer with plain JSON on success or with a problem document on
                // error, so both media types are offered.
                foreach (var headerValue in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);

                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("GET");

                // The timestamp is taken just before sending. The logged duration therefore covers
                // the round trip plus reading the body, but not building the request.
                var requestedAtLocalVar = System.DateTime.UtcNow;

                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                // The whole body is read into a string before the response wrapper is built, so
                // the wrapper gets the content without reading the stream again.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // The route template is passed rather than the resolved URI, so the logged and
                // stored path stays the same for every call to this endpoint.
                var apiResponseLocalVar = new StudioApi.StudioHealthApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/health", requestedAtLocalVar, _jsonSerializerOptions);

                // Logging runs before subscribers are notified, so a subscriber that throws still
                // leaves a completion log entry. Such an exception then also passes through the
                // catch below.
                AfterStudioHealthDefaultImplementation(apiResponseLocalVar);

                Events.ExecuteOnStudioHealth(apiResponseLocalVar);

                // A 429 puts every token used on this request into its rate-limit state. The
                // response is still returned to the caller and is not thrown.
                if (apiResponseLocalVar!.StatusCode == (System.Net.HttpStatusCode)429)
                {
                    foreach (var tokenBase in tokenBaseLocalVars)
                    {
                        tokenBase.BeginRateLimit();
                    }
                }

                // Any HTTP status, including 4xx and 5xx, is returned here as a response object.
                // Only transport, validation or handler exceptions reach the catch.
                return apiResponseLocalVar;
            }
            catch(Exception exception)
            {
                // The error hook receives both the route template and the path that was actually
                // built, so failures can be grouped by route and still traced to a concrete URI.
                OnErrorStudioHealthDefaultImplementation(exception, "/studio/health", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioHealth(exception);
                // A bare rethrow keeps the original stack trace once logging and the error event
                // have run.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="auditHideRequest"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateStudioHideAudit(Talrara.Generated.Model.AuditHideRequest auditHideRequest)
        {
            // This runs inside the caller's try, so the ArgumentNullException is logged and raised
            // through the error event before it is rethrown.
            if (auditHideRequest == null)
                throw new System.ArgumentNullException(nameof(auditHideRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="auditId"></param>
        /// <param name="auditHideRequest"></param>
        private void AfterStudioHideAuditDefaultImplementation(IStudioHideAuditApiResponse apiResponseLocalVar, System.Guid auditId, Talrara.Generated.Model.AuditHideRequest auditHideRequest)
        {

            // The first field is the elapsed seconds, left-aligned and padded to nine characters
            // so the status and path columns line up across entries.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="auditId"></param>
        /// <param name="auditHideRequest"></param>
        private void OnErrorStudioHideAuditDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid auditId, Talrara.Generated.Model.AuditHideRequest auditHideRequest)
        {
            // Only the exception is logged. The path and request arguments passed to this hook are
            // not written to the log.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Hide one published audit.
        ///
        /// Use this when a user requests public removal of their own completed hosted
        /// audit. Existing accounts must present a site-issued bearer token; wallet-only
        /// humans may hide guest receipts only with a matching actor-binding proof. The
        /// endpoint verifies the session, live account or guest participant role,
        /// token-bound proof reference, and requested freshness before mutation. The
        /// audit vertical evaluates account-token consent and incomplete work before
        /// writing hidden lifecycle state; the record stays practitioner-readable, while
        /// API/MCP discovery omits it unless the caller knows the exact audit id.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">A server-side error occurred.</exception>
        /// <param name="auditId"></param>
        /// <param name="auditHideRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see href="https://learn.microsoft.com/en-us/dotnet/csharp/asynchronous-programming/index#asynchronous-programming-scenarios">Task of IStudioHideAuditApiResponse</see></returns>
        public async System.Threading.Tasks.Task<IStudioHideAuditApiResponse?> StudioHideAuditOrDefaultAsync(System.Guid auditId, Talrara.Generated.Model.AuditHideRequest auditHideRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // The OrDefault variant turns every exception into a null result: validation errors,
            // transport failures and cancellation alike. Callers cannot tell these apart from the
            // return value alone.
            try
            {
                return await StudioHideAuditAsync(auditId, auditHideRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Null here means the call failed before a response object existed. An error
                // status from the server still comes back as a non-null response.
                return default;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="auditId"></param>
        /// <param name="auditHideRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="Talrara.Generated.Client.ClientException"></exception>
        /// <exception cref="Talrara.Generated.Client.ApiException"></exception>
        /// <returns><see href="https://learn.microsoft.com/en-us/dotnet/csharp/asynchronous-programming/index#asynchronous-programming-scenarios">Task of IStudioHideAuditApiResponse</see></returns>
        /// <remarks>
        /// Use this when a user requests public removal of their own completed hosted
        /// audit. Existing accounts must present a site-issued bearer token; wallet-only
        /// humans may hide guest receipts only with a matching actor-binding proof. The
        /// endpoint verifies the session, live account or guest participant role,
        /// token-bound proof reference, and requested freshness before mutation. The
        /// audit vertical evaluates account-token consent and incomplete work before
        /// writing hidden lifecycle state; the record stays practitioner-readable, while
        /// API/MCP discovery omits it unless the caller knows the exact audit id.
        /// </remarks>
        public async System.Threading.Tasks.Task<IStudioHideAuditApiResponse?> StudioHideAuditAsync(System.Guid auditId, Talrara.Generated.Model.AuditHideRequest auditHideRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder lives outside the try so the catch can log the partially built path.
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Validation happens before any request or token work, so a null body fails
                // without fetching a staff token.
                ValidateStudioHideAudit(auditHideRequest);

                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                var tokenBaseLocalVars = new System.Collections.Generic.List<Client.TokenBase>();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                // The route still contains the literal "{auditId}" placeholder at this point. It
                // is filled in on the next line.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/audit/{auditId}/hide" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/audit/{auditId}/hide";
                // Assigning Path makes UriBuilder percent-escape the braces, so the placeholder is
                // matched in its escaped form "%7BauditId%7D". A Guid formats as hex digits and
                // hyphens, so the escape of the id has nothing to change.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BauditId%7D", System.Uri.EscapeDataString(auditId.ToString()));

                // A body that is a FileParameter is streamed as raw bytes. Any other body is
                // serialized as JSON with the shared serializer options. The body is always
                // assigned, so Content is never null after this line.
                httpRequestMessageLocalVar.Content = ((object)auditHideRequest as Client.FileParameter) != null
                    ? new System.Net.Http.StreamContent(((Client.FileParameter)(object)auditHideRequest).Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(auditHideRequest, _jsonSerializerOptions));


                var apiKeyLocalVarTokenAst1 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyLocalVarTokenAst1);
                apiKeyLocalVarTokenAst1.UseInHeader(httpRequestMessageLocalVar);


                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                var contentTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });

                // The media type is only set when there is content to carry it. The selector may
                // return null, in which case the content keeps its default header.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                // Only the problem document type is accepted here, because success carries no JSON
                // body to negotiate.
                foreach (var headerValue in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);

                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("POST");

                var requestedAtLocalVar = System.DateTime.UtcNow;

                // The request and response are both disposed when the method returns. The returned
                // wrapper therefore relies on the content string read below, not on the live
                // stream.
                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // The template path, not the path with the substituted id, is stored on the
                // response and used in the completion log.
                var apiResponseLocalVar = new StudioApi.StudioHideAuditApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/audit/{auditId}/hide", requestedAtLocalVar, _jsonSerializerOptions);

                AfterStudioHideAuditDefaultImplementation(apiResponseLocalVar, auditId, auditHideRequest);

                Events.ExecuteOnStudioHideAudit(apiResponseLocalVar);

                // The rate-limit state is applied after logging and the event, so handlers see the
                // 429 before the tokens are marked.
                if (apiResponseLocalVar!.StatusCode == (System.Net.HttpStatusCode)429)
                {
                    foreach (var tokenBase in tokenBaseLocalVars)
                    {
                        tokenBase.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
            catch(Exception exception)
            {
                // The audit id and request are passed to the error hook even when the failure came
                // from validation, so the request may be null here.
                OnErrorStudioHideAuditDefaultImplementation(exception, "/studio/audit/{auditId}/hide", uriBuilderLocalVar.Path, auditId, auditHideRequest);
                Events.ExecuteOnErrorStudioHideAudit(exception);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="idempotencyKey"></param>
        /// <param name="priceIndexImport"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateStudioImportPriceIndex(string idempotencyKey, Talrara.Generated.Model.PriceIndexImport priceIndexImport)
        {
            // A null key is rejected before sending. An empty string passes this check and is sent
            // as an empty header value.
            if (idempotencyKey == null)
                throw new System.ArgumentNullException(nameof(idempotencyKey));

            if (priceIndexImport == null)
                throw new System.ArgumentNullException(nameof(priceIndexImport));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="priceIndexImport"></param>
        private void AfterStudioImportPriceIndexDefaultImplementation(IStudioImportPriceIndexApiResponse apiResponseLocalVar, string idempotencyKey, Talrara.Generated.Model.PriceIndexImport priceIndexImport)
        {

            // The log entry is identical in shape to the other endpoints, so one parser can read
            // all completion lines.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="priceIndexImport"></param>
        private void OnErrorStudioImportPriceIndexDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string idempotencyKey, Talrara.Generated.Model.PriceIndexImport priceIndexImport)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Import a validated price index snapshot.
        ///
        /// Use this to publish a new public `StandardPriceIndex` snapshot from a
        /// GEM/enacted-currency signal. **Required staff scope:** `priceIndex.import`
        /// or the backend `platform/admin/pricing_index.py` equivalent. The receiver
        /// keeps the existing public projection schema unchanged, validates the
        /// benchmark and replay-visible source anchors, verifies the expected source
        /// anchor identifiers when the caller checked a prior snapshot, validates any
        /// optional ECB chain anchors, and persists the imported snapshot as the current
        /// `standard_currency_v1` row. `Idempotency-Key` is caller-owned replay context
        /// for the admin request; no audit, refund, billing, or provider token side
        /// effect runs here.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">A server-side error occurred.</exception>
        /// <param name="idempotencyKey"> (required)</param>
        /// <param name="priceIndexImport"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see href="https://learn.microsoft.com/en-us/dotnet/csharp/asynchronous-programming/index#asynchronous-programming-scenarios">Task of IStudioImportPriceIndexApiResponse</see></returns>
        public async System.Threading.Tasks.Task<IStudioImportPriceIndexApiResponse?> StudioImportPriceIndexOrDefaultAsync(string idempotencyKey, Talrara.Generated.Model.PriceIndexImport priceIndexImport, System.Threading.CancellationToken cancellationToken = default)
        {
            // Every exception is swallowed into null. A caller retrying on null should reuse the
            // same idempotency key.
            try
            {
                return await StudioImportPriceIndexAsync(idempotencyKey, priceIndexImport, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="idempotencyKey"> (required)</param>
        /// <param name="priceIndexImport"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="Talrara.Generated.Client.ClientException"></exception>
        /// <exception cref="Talrara.Generated.Client.ApiException"></exception>
        /// <returns><see href="https://learn.microsoft.com/en-us/dotnet/csharp/asynchronous-programming/index#asynchronous-programming-scenarios">Task of IStudioImportPriceIndexApiResponse</see></returns>
        /// <remarks>
        /// Use this to publish a new public `StandardPriceIndex` snapshot from a
        /// GEM/enacted-currency signal. **Required staff scope:** `priceIndex.import`
        /// or the backend `platform/admin/pricing_index.py` equivalent. The receiver
        /// keeps the existing public projection schema unchanged, validates the
        /// benchmark and replay-visible source anchors, verifies the expected source
        /// anchor identifiers when the caller checked a prior snapshot, validates any
        /// optional ECB chain anchors, and persists the imported snapshot as the current
        /// `standard_currency_v1` row. `Idempotency-Key` is caller-owned replay context
        /// for the admin request; no audit, refund, billing, or provider token side
        /// effect runs here.
        /// </remarks>
        public async System.Threading.Tasks.Task<IStudioImportPriceIndexApiResponse?> StudioImportPriceIndexAsync(string idempotencyKey, Talrara.Generated.Model.PriceIndexImport priceIndexImport, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Both arguments are checked before the body is serialized, so a null import is
                // never serialized as JSON "null".
                ValidateStudioImportPriceIndex(idempotencyKey, priceIndexImport);

                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                var tokenBaseLocalVars = new System.Collections.Generic.List<Client.TokenBase>();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                // As with the other routes, a non-root base path is trimmed and prefixed, so
                // "/v2/" becomes "/v2/studio/price-index/import".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/price-index/import" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/price-index/import";

                // The import is sent as raw bytes if it is a FileParameter, and as serialized JSON
                // otherwise.
                httpRequestMessageLocalVar.Content = ((object)priceIndexImport as Client.FileParameter) != null
                    ? new System.Net.Http.StreamContent(((Client.FileParameter)(object)priceIndexImport).Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(priceIndexImport, _jsonSerializerOptions));

                // The header is placed on the content or on the request depending on how the
                // helper classifies the name. Content was assigned above, so the content branch
                // always has headers to write to.
                if (idempotencyKey != null)
                {
                    if (Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        // The "o" format argument only matters for values that take a format. A
                        // string key is passed through the helper unchanged in type.
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                }

                // The staff token header is added after the idempotency header, but both are on
                // the request before it is sent, so their order has no effect on the wire.
                var apiKeyLocalVarTokenAst1 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyLocalVarTokenAst1);
                apiKeyLocalVarTokenAst1.UseInHeader(httpRequestMessageLocalVar);


                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                var contentTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });

                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                // Success returns a JSON body and errors return a problem document, so both types
                // are accepted.
                foreach (var headerValue in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);

                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("POST");

                var requestedAtLocalVar = System.DateTime.UtcNow;

                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // The response wrapper carries the request, the response, the body text and the
                // start time, so its download time minus the start time gives the logged duration.
                var apiResponseLocalVar = new StudioApi.StudioImportPriceIndexApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/price-index/import", requestedAtLocalVar, _jsonSerializerOptions);

                AfterStudioImportPriceIndexDefaultImplementation(apiResponseLocalVar, idempotencyKey, priceIndexImport);

                Events.ExecuteOnStudioImportPriceIndex(apiResponseLocalVar);

                if (apiResponseLocalVar!.StatusCode == (System.Net.HttpStatusCode)429)
                {
                    foreach (var tokenBase in tokenBaseLocalVars)
                    {
                        tokenBase.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
            catch(Exception exception)
            {
                // The key and the import go to the error hook even when validation failed on one
                // of them, so either may be null here.
                OnErrorStudioImportPriceIndexDefaultImplementation(exception, "/studio/price-index/import", uriBuilderLocalVar.Path, idempotencyKey, priceIndexImport);
                Events.ExecuteOnErrorStudioImportPriceIndex(exception);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="idempotencyKey"></param>
        /// <param name="issueCodeRequest"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateStudioIssueActivationCode(string idempotencyKey, Talrara.Generated.Model.IssueCodeRequest issueCodeRequest)
        {
            // Both arguments are required, and the key is checked first, so a call missing both
            // reports the key.
            if (idempotencyKey == null)
                throw new System.ArgumentNullException(nameof(idempotencyKey));

            if (issueCodeRequest == null)
                throw new System.ArgumentNullException(nameof(issueCodeRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="issueCodeRequest"></param>
        private void AfterStudioIssueActivationCodeDefaultImplementation(IStudioIssueActivationCodeApiResponse apiResponseLocalVar, string idempotencyKey, Talrara.Generated.Model.IssueCodeRequest issueCodeRequest)
        {

            // The duration is computed from the wrapper's own timestamps, so it reflects when the
            // body finished downloading.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="issueCodeRequest"></param>
        private void OnErrorStudioIssueActivationCodeDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string idempotencyKey, Talrara.Generated.Model.IssueCodeRequest issueCodeRequest)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Issue activation codes into the v1 tax-coin pool.
        ///
        /// Private GTM surface. Operators buying activation code packs (10k /
        /// 50k / 250k slots) call this with a tier slug; the backend mints
        /// **and atomically redeems** each code against the receiving email:
        /// the recipient gets an active coupon equal to the tier slug
        /// immediately. The `codes` array on the response is operator-side
        /// accounting only -- the clear-text codes are NOT emailed to the
        /// customer. Cross-instance flow order is recipient-first: the
        /// customer activates the site, then signs in with the matching
        /// email and redeems through `POST /account/redeem` if the
        /// deployment uses one-use coupons. Gated by
        /// `STUDIO_ACTIVATION_ISSUANCE_ENABLED=true` on the API service.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">A server-side error occurred.</exception>
        /// <param name="idempotencyKey"> (required)</param>
        /// <param name="issueCodeRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see href="https://learn.microsoft.com/en-us/dotnet/csharp/asynchronous-programming/index#asynchronous-programming-scenarios">Task of IStudioIssueActivationCodeApiResponse</see></returns>
        public async System.Threading.Tasks.Task<IStudioIssueActivationCodeApiResponse?> StudioIssueActivationCodeOrDefaultAsync(string idempotencyKey, Talrara.Generated.Model.IssueCodeRequest issueCodeRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // A null result hides the cause. A caller that retries after null should send the same
            // idempotency key again.
            try
            {
                return await StudioIssueActivationCodeAsync(idempotencyKey, issueCodeRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="idempotencyKey"> (required)</param>
        /// <param name="issueCodeRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="Talrara.Generated.Client.ClientException"></exception>
        /// <exception cref="Talrara.Generated.Client.ApiException"></exception>
        /// <returns><see href="https://learn.microsoft.com/en-us/dotnet/csharp/asynchronous-programming/index#asynchronous-programming-scenarios">Task of IStudioIssueActivationCodeApiResponse</see></returns>
        /// <remarks>
        /// Private GTM surface. Operators buying activation code packs (10k /
        /// 50k / 250k slots) call this with a tier slug; the backend mints
        /// **and atomically redeems** each code against the receiving email:
        /// the recipient gets an active coupon equal to the tier slug
        /// immediately. The `codes` array on the response is operator-side
        /// accounting only -- the clear-text codes are NOT emailed to the
        /// customer. Cross-instance flow order is recipient-first: the
        /// customer activates the site, then signs in with the matching
        /// email and redeems through `POST /account/redeem` if the
        /// deployment uses one-use coupons. Gated by
        /// `STUDIO_ACTIVATION_ISSUANCE_ENABLED=true` on the API service.
        /// </remarks>
        public async System.Threading.Tasks.Task<IStudioIssueActivationCodeApiResponse?> StudioIssueActivationCodeAsync(string idempotencyKey, Talrara.Generated.Model.IssueCodeRequest issueCodeRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Validation fails before a token is fetched or a request is built.
                ValidateStudioIssueActivationCode(idempotencyKey, issueCodeRequest);

                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                var tokenBaseLocalVars = new System.Collections.Generic.List<Client.TokenBase>();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/studio/activation-codes" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/studio/activation-codes";

                // A FileParameter body is streamed as is. Any other body is serialized as JSON.
                httpRequestMessageLocalVar.Content = ((object)issueCodeRequest as Client.FileParameter) != null
                    ? new System.Net.Http.StreamContent(((Client.FileParameter)(object)issueCodeRequest).Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(issueCodeRequest, _jsonSerializerOptions));

                // Placement of this header follows the same content-or-request rule used for the
                // price import.
                if (idempotencyKey != null)
                {
                    if (Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                }

                var apiKeyLocalVarTokenAst1 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(apiKeyLocalVarTokenAst1);
                apiKeyLocalVarTokenAst1.UseInHeader(httpRequestMessageLocalVar);


                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                var contentTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });

                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                foreach (var headerValue in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);

                httpRequestMessageLocalVar.Method = new System.Net.Http.HttpMethod("POST");

                var requestedAtLocalVar = System.DateTime.UtcNow;

                // Only this request's tokens are collected, so a 429 on issuance does not mark
                // tokens held by other calls.
                using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                var apiResponseLocalVar = new StudioApi.StudioIssueActivationCodeApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/activation-codes", requestedAtLocalVar, _jsonSerializerOptions);

                AfterStudioIssueActivationCodeDefaultImplementation(apiResponseLocalVar, idempotencyKey, issueCodeRequest);

                Events.ExecuteOnStudioIssueActivationCode(apiResponseLocalVar);

                // A 429 is returned like any other status after the tokens are marked. The caller
                // decides whether to retry.
                if (apiResponseLocalVar!.StatusCode == (System.Net.HttpStatusCode)429)
                {
                    foreach (var tokenBase in tokenBaseLocalVars)
                    {
                        tokenBase.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
            catch(Exception exception)
            {
                // The template route is logged next to the concrete path for grouping.
                OnErrorStudioIssueActivationCodeDefaultImplementation(exception, "/studio/activation-codes", uriBuilderLocalVar.Path, idempotencyKey, issueCodeRequest);
                Events.ExecuteOnErrorStudioIssueActivationCode(exception);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="q"></param>
        /// <param name="after"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        private void ValidateStudioListAccounts(Client.Option<string?> q, Client.Option<string?> after)
        {
            // An option that is left unset is allowed and sent nowhere. An option that is
            // explicitly set to null is rejected, so "set" always implies a usable value.
            if (q.IsSet && q.Value is null)
                throw new System.ArgumentNullException(nameof(q));

            // The same rule applies to the paging cursor: it is either absent or a non-null
            // string.
            if (after.IsSet && after.Value is null)
                throw new System.ArgumentNullException(nameof(after));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="q"></param>
        /// <param name="limit"></param>
        /// <param name="after"></param>
        private void AfterStudioListAccountsDefaultImplementation(IStudioListAccountsApiResponse apiResponseLocalVar, Client.Option<string?> q, Client.Option<int> limit, Client.Option<string?> after)
        {

            // The limit option is received here but only status, duration and path are logged.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="q"></param>
        /// <param name="limit"></param>
        /// <param name="after"></param>
        private void OnErrorStudioListAccountsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Client.Option<string?> q, Client.Option<int> limit, Client.Option<string?> after)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// List local end-user accounts.
        ///
        /// Operators see who can sign into the local website: email,
        /// coarse auth identity, credits, and activation-coupon support state.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">A server-side error occurred.</exception>
        /// <param name="q"> (optional)</param>
        /// <param name="limit"> (optional, default to 50)</param>
        /// <param name="after"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see href="https://learn.microsoft.com/en-us/dotnet/csharp/asynchronous-programming/index#asynchronous-programming-scenarios">Task of IStudioListAccountsApiResponse</see></returns>
        public async System.Threading.Tasks.Task<IStudioListAccountsApiResponse?> StudioListAccountsOrDefaultAsync(Client.Option<string?> q = default, Client.Option<int> limit = default, Client.Option<string?> after = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Optional arguments default to unset options, so calling this with no arguments
            // leaves the server to apply its own defaults.
            try
            {
                return await StudioListAccountsAsync(q, limit, after, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Null here covers validation failures for explicitly null options as well as
                // transport errors.
                return default;
            }
        }
    }
}
