/*
 * Sends the cost-plus write calls for a project as authenticated HTTP requests: reaching a fee
 * milestone, recording owner funding, and replacing consumption rates, the cost budget and cost
 * categories. Each sending method validates its arguments, builds the URL from the client's base
 * address and a path template, adds the Idempotency-Key, bearer token and Accept headers (plus a
 * JSON body where there is one), sends, and wraps the reply in a typed response object. After the
 * reply, an after hook logs timing, the matching event fires, and tokens are put into rate
 * limiting on a 429. Any failure in that sequence is logged by an error hook, raised as an error
 * event and rethrown, while the OrDefaultAsync variants turn every exception into null. All
 * methods share the class's HttpClient, BearerTokenProvider, Logger, Events and
 * _jsonSerializerOptions.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using System.Security.Cryptography.X509Certificates;
using Talrara.Generated.Model;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <inheritdoc/>
    public sealed partial class CostPlusApi : ICostPlusApi
    {
        /// <inheritdoc/>
        public async Task<IReachFeeMilestoneApiResponse?> ReachFeeMilestoneAsync(string? projectId, string? milestoneId, string? idempotencyKey, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch block can report its Path; if validation
            // throws, the builder still holds its default path rather than a request path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try, so a rejected argument is logged and raised
                // through the error event like a transport failure before being rethrown.
                ValidateReachFeeMilestone(projectId, milestoneId, idempotencyKey);

                // The request message is disposed when this block ends, which is after the
                // response has been read and wrapped.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port and scheme are copied from BaseAddress. It is dereferenced
                    // without a check, so the client needs a base address, or a
                    // NullReferenceException lands in the catch below.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // Concatenating onto a base path of "/" would give a double slash, so the
                    // template is used alone in that case; otherwise the trailing slash is trimmed
                    // first. For a base path of "/v2/" the result is
                    // "/v2/projects/{projectId}/cost-plus/milestones/{milestoneId}/reach".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/milestones/{milestoneId}/reach" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/milestones/{milestoneId}/reach";
                    // Setting UriBuilder.Path escapes the braces, so the placeholder is searched
                    // for as "%7BprojectId%7D" rather than "{projectId}". The id is data-escaped,
                    // so a value such as "a/b" becomes "a%2Fb" and stays a single path segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));
                    // Same substitution for the milestone segment, applied to the path that
                    // already holds the escaped project id.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BmilestoneId%7D", Uri.EscapeDataString(milestoneId.ToString()));

                    // IsContentHeader decides whether Idempotency-Key goes on the content headers
                    // or on the request headers; ParameterToString turns the key into the header
                    // text.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    
                    // Collects every token attached to this request so that a 429 reply can put
                    // each of them into rate limiting further down.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token is fetched after the URI is set and before sending. The
                    // cancellation token is passed through, so a cancelled wait for a token ends
                    // the call through the catch.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // UseInHeader writes the token onto this message's headers, so it has to run
                    // before SendAsync.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // Picks from the two media types this endpoint can answer with, plain JSON and
                    // problem+json error bodies, and adds each chosen one as an Accept entry.
                    foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    // POST with no body: only the path, headers and token carry data for this
                    // call.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Taken just before sending, so the duration logged later covers the round
                    // trip and the body download.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync completes for any status code, so 4xx and 5xx replies take the
                    // normal path below. Only transport errors, timeouts or cancellation reach the
                    // catch from here.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The body is read fully into a string here, inside the using, because the
                        // response and its content are disposed when this block ends.
                        string stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Wraps the request, response, body text, the unfilled path template and
                        // the send time, and hands over the shared serializer options.
                        ReachFeeMilestoneApiResponse apiResponseLocalVar = new ReachFeeMilestoneApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/projects/{projectId}/cost-plus/milestones/{milestoneId}/reach", requestedAtLocalVar, _jsonSerializerOptions);

                        // Runs before the event, so the log entry is written before subscribers
                        // see the response. An exception from this hook or from an event handler
                        // still falls into the catch and is logged as a failed request.
                        AfterReachFeeMilestoneDefaultImplementation(apiResponseLocalVar, projectId, milestoneId, idempotencyKey);

                        Events.ExecuteOnReachFeeMilestone(apiResponseLocalVar);

                        // A 429 reply is still returned to the caller like any other status, but
                        // first every token used for it is told to begin its rate-limit period.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // Non-success statuses are returned as response objects, not thrown;
                        // callers inspect StatusCode themselves.
                        return apiResponseLocalVar;
                    }
                }
            }

            catch (Exception exceptionLocalVar)
            {
                // Gets both the template and the built path. A failure before URL building reports
                // the builder's default path instead of the request path.
                OnErrorReachFeeMilestoneDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/cost-plus/milestones/{milestoneId}/reach", uriBuilderLocalVar.Path, projectId, milestoneId, idempotencyKey);
                Events.ExecuteOnErrorReachFeeMilestone(exceptionLocalVar);
                // A bare throw keeps the original exception and stack trace, so callers see the
                // same failure after it has been logged and raised as an event.
                throw;
            }
        }

        /// <inheritdoc/>
        public async Task<IRecordOwnerFundingApiResponse?> RecordOwnerFundingOrDefaultAsync(string? projectId, string? idempotencyKey, OwnerFundingDraft? ownerFundingDraft, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to RecordOwnerFundingAsync, so validation, headers, logging and events are
            // identical; only the outcome on failure differs.
            try
            {
                return await RecordOwnerFundingAsync(projectId, idempotencyKey, ownerFundingDraft, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Any exception becomes null here, including ArgumentNullException from validation
                // and cancellation. The inner method has already logged it and raised its error
                // event before rethrowing.
                return null;
            }

        }

        /// <inheritdoc/>
        public async Task<IRecordOwnerFundingApiResponse?> RecordOwnerFundingAsync(string? projectId, string? idempotencyKey, OwnerFundingDraft? ownerFundingDraft, System.Threading.CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the same reason as in the milestone call: the catch reads
            // its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // All three arguments must be non-null, and this is checked before any URL, body
                // or header work.
                ValidateRecordOwnerFunding(projectId, idempotencyKey, ownerFundingDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // Same base-path join as the milestone call, ending in
                    // "/projects/{projectId}/cost-plus/funding".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/funding" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/funding";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // A FileParameter body is streamed as it is; any other value, including the
                    // draft model, is serialized to JSON with the shared options. The cast to
                    // object lets the pattern test run against a value typed as OwnerFundingDraft.
                    httpRequestMessageLocalVar.Content = (ownerFundingDraft as object) is FileParameter fileParameterOwnerFundingDraft 
                            ? new StreamContent(fileParameterOwnerFundingDraft.Content)
                            : new StringContent(JsonSerializer.Serialize(ownerFundingDraft, _jsonSerializerOptions));

                    // The body is set before this check so that, on the content-header branch,
                    // Content already exists to receive the Idempotency-Key.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // StringContent starts with a text/plain content type. This replaces it with
                    // application/json when SelectHeaderContentType returns one, and leaves it
                    // unchanged when it returns null.
                    string? httpContentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (httpContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(httpContentTypeLocalVar);
                    foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    // POST, with the draft carried in the body set above.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Recorded after all headers are built, so header setup is not counted in the
                    // logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The body is read before wrapping so the response object gets the
                        // complete text while the content is still open.
                        string stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The template passed here is the unsubstituted one; the concrete URI is
                        // on the request message, which is passed in as well.
                        RecordOwnerFundingApiResponse apiResponseLocalVar = new RecordOwnerFundingApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/projects/{projectId}/cost-plus/funding", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterRecordOwnerFundingDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, ownerFundingDraft);

                        Events.ExecuteOnRecordOwnerFunding(apiResponseLocalVar);

                        // tokenBaseLocalVars holds only the bearer token, so exactly one
                        // BeginRateLimit call is made on a 429.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }

            catch (Exception exceptionLocalVar)
            {
                // The error hook receives the draft and both paths, though its default
                // implementation only logs the exception.
                OnErrorRecordOwnerFundingDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/cost-plus/funding", uriBuilderLocalVar.Path, projectId, idempotencyKey, ownerFundingDraft);
                Events.ExecuteOnErrorRecordOwnerFunding(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="ownerFundingDraft"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateRecordOwnerFunding(string? projectId, string? idempotencyKey, OwnerFundingDraft? ownerFundingDraft)
        {
            // Only null is rejected. Empty strings pass, and an empty projectId escapes to
            // nothing, giving the path "/projects//cost-plus/funding".
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (ownerFundingDraft == null)
                throw new ArgumentNullException(nameof(ownerFundingDraft));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="ownerFundingDraft"></param>
        private void AfterRecordOwnerFundingDefaultImplementation(IRecordOwnerFundingApiResponse apiResponseLocalVar, string? projectId, string? idempotencyKey, OwnerFundingDraft? ownerFundingDraft)
        {
            // Logs elapsed seconds left-aligned in a nine-character column, then the status and
            // path. A 0.25-second reply with status OK prints "0.25" padded to nine characters,
            // then " | OK | " and the path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
    
        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="ownerFundingDraft"></param>
        private void OnErrorRecordOwnerFundingDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string? projectId, string? idempotencyKey, OwnerFundingDraft? ownerFundingDraft)
        {
            // Logs under the ApiRequestFailed event id with the exception attached; the path and
            // argument parameters are not used by this default.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IReplaceConsumptionRatesApiResponse?> ReplaceConsumptionRatesOrDefaultAsync(string? projectId, string? idempotencyKey, ConsumptionRatesEdit? consumptionRatesEdit, System.Threading.CancellationToken cancellationToken = default)
        {
            // Shares the whole sending path of ReplaceConsumptionRatesAsync and only changes what
            // the caller gets when it throws.
            try
            {
                return await ReplaceConsumptionRatesAsync(projectId, idempotencyKey, consumptionRatesEdit, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Callers of this variant cannot tell a validation failure from a network failure
                // or a cancellation, because all of them give null.
                return null;
            }

        }

        /// <inheritdoc/>
        public async Task<IReplaceConsumptionRatesApiResponse?> ReplaceConsumptionRatesAsync(string? projectId, string? idempotencyKey, ConsumptionRatesEdit? consumptionRatesEdit, System.Threading.CancellationToken cancellationToken = default)
        {
            // Keeps its default path until validation passes and the host and path are set below.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Nulls are rejected here, before the builder is filled or a body is serialized.
                ValidateReplaceConsumptionRates(projectId, idempotencyKey, consumptionRatesEdit);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // Builds ".../projects/{projectId}/cost-plus/consumption" from the base path
                    // in the same way as the other calls.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/consumption" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/consumption";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The body is chosen the same way as for owner funding. For a FileParameter,
                    // the stream is wrapped rather than read here, so it must stay readable until
                    // the send completes.
                    httpRequestMessageLocalVar.Content = (consumptionRatesEdit as object) is FileParameter fileParameterConsumptionRatesEdit 
                            ? new StreamContent(fileParameterConsumptionRatesEdit.Content)
                            : new StringContent(JsonSerializer.Serialize(consumptionRatesEdit, _jsonSerializerOptions));

                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // Asks for application/json as the body type; it is applied only when both a
                    // type is returned and a body exists.
                    string? httpContentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (httpContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(httpContentTypeLocalVar);
                    foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    // PUT, unlike the two POST calls above; the Idempotency-Key is still sent the
                    // same way.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The typed wrapper for this operation gets the consumption path template
                        // and the send timestamp.
                        ReplaceConsumptionRatesApiResponse apiResponseLocalVar = new ReplaceConsumptionRatesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/projects/{projectId}/cost-plus/consumption", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterReplaceConsumptionRatesDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, consumptionRatesEdit);

                        Events.ExecuteOnReplaceConsumptionRates(apiResponseLocalVar);

                        // Rate limiting is triggered only by a 429; other error statuses leave the
                        // tokens unchanged.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }

            catch (Exception exceptionLocalVar)
            {
                // The consumption rates edit is passed to the error hook along with the template
                // and the path built so far.
                OnErrorReplaceConsumptionRatesDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/cost-plus/consumption", uriBuilderLocalVar.Path, projectId, idempotencyKey, consumptionRatesEdit);
                Events.ExecuteOnErrorReplaceConsumptionRates(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="consumptionRatesEdit"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateReplaceConsumptionRates(string? projectId, string? idempotencyKey, ConsumptionRatesEdit? consumptionRatesEdit)
        {
            // Same null-only checks as the other validators, in argument order, so the first null
            // argument is the one named in the exception.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (consumptionRatesEdit == null)
                throw new ArgumentNullException(nameof(consumptionRatesEdit));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="consumptionRatesEdit"></param>
        private void AfterReplaceConsumptionRatesDefaultImplementation(IReplaceConsumptionRatesApiResponse apiResponseLocalVar, string? projectId, string? idempotencyKey, ConsumptionRatesEdit? consumptionRatesEdit)
        {
            // Uses the same log line shape as the other operations, so timings from different
            // endpoints line up in one column.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
    
        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="consumptionRatesEdit"></param>
        private void OnErrorReplaceConsumptionRatesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string? projectId, string? idempotencyKey, ConsumptionRatesEdit? consumptionRatesEdit)
        {
            // The default error handling only logs; the event and the rethrow happen in the
            // caller's catch block.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IReplaceCostBudgetApiResponse?> ReplaceCostBudgetOrDefaultAsync(string? projectId, string? idempotencyKey, CostBudgetEdit? costBudgetEdit, System.Threading.CancellationToken cancellationToken = default)
        {
            // Forwards to ReplaceCostBudgetAsync, so the budget edit is validated and sent exactly
            // as by the throwing variant.
            try
            {
                return await ReplaceCostBudgetAsync(projectId, idempotencyKey, costBudgetEdit, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // null means the call failed for some reason; the logged error and the error event
                // carry the details.
                return null;
            }

        }

        /// <inheritdoc/>
        public async Task<IReplaceCostBudgetApiResponse?> ReplaceCostBudgetAsync(string? projectId, string? idempotencyKey, CostBudgetEdit? costBudgetEdit, System.Threading.CancellationToken cancellationToken = default)
        {
            // Built up step by step below; its Path is what the error hook reports if anything
            // fails.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A null project id, key or budget edit stops the call here with
                // ArgumentNullException, before anything is sent.
                ValidateReplaceCostBudget(projectId, idempotencyKey, costBudgetEdit);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // With a base path of "/api", TrimEnd leaves it unchanged, giving
                    // "/api/projects/{projectId}/cost-plus/budget" before the id is substituted.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/budget" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/budget";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The budget edit becomes JSON text unless it is a FileParameter, in which
                    // case its stream is sent as the body.
                    httpRequestMessageLocalVar.Content = (costBudgetEdit as object) is FileParameter fileParameterCostBudgetEdit 
                            ? new StreamContent(fileParameterCostBudgetEdit.Content)
                            : new StringContent(JsonSerializer.Serialize(costBudgetEdit, _jsonSerializerOptions));

                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // The content type is set after the Idempotency-Key, so a content-side
                    // Idempotency-Key is not disturbed; only ContentType is replaced.
                    string? httpContentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (httpContentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(httpContentTypeLocalVar);
                    foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    // PUT for the budget, sent with the JSON body and headers built above.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string stringResponseLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The budget response keeps references to both messages, which are
                        // disposed when the using blocks end after the return.
                        ReplaceCostBudgetApiResponse apiResponseLocalVar = new ReplaceCostBudgetApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponseLocalVar, "/projects/{projectId}/cost-plus/budget", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterReplaceCostBudgetDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, costBudgetEdit);

                        Events.ExecuteOnReplaceCostBudget(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }

            catch (Exception exceptionLocalVar)
            {
                // After this hook and the error event, the exception propagates unchanged to
                // ReplaceCostBudgetAsync's caller.
                OnErrorReplaceCostBudgetDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/cost-plus/budget", uriBuilderLocalVar.Path, projectId, idempotencyKey, costBudgetEdit);
                Events.ExecuteOnErrorReplaceCostBudget(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costBudgetEdit"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateReplaceCostBudget(string? projectId, string? idempotencyKey, CostBudgetEdit? costBudgetEdit)
        {
            // Checks presence only; the contents of the budget edit are not inspected here.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (costBudgetEdit == null)
                throw new ArgumentNullException(nameof(costBudgetEdit));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costBudgetEdit"></param>
        private void AfterReplaceCostBudgetDefaultImplementation(IReplaceCostBudgetApiResponse apiResponseLocalVar, string? projectId, string? idempotencyKey, CostBudgetEdit? costBudgetEdit)
        {
            // Duration is DownloadedAt minus RequestedAt in seconds, so the value depends on when
            // the response object recorded its download time.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
    
        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costBudgetEdit"></param>
        private void OnErrorReplaceCostBudgetDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string? projectId, string? idempotencyKey, CostBudgetEdit? costBudgetEdit)
        {
            // Writes a fixed message; the exception object carries the specific cause.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IReplaceCostCategoriesApiResponse?> ReplaceCostCategoriesOrDefaultAsync(string? projectId, string? idempotencyKey, CostCategoriesEdit? costCategoriesEdit, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to ReplaceCostCategoriesAsync, so its success result is the same response
            // object that method returns.
            try
            {
                return await ReplaceCostCategoriesAsync(projectId, idempotencyKey, costCategoriesEdit, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Swallows every exception type, so a cancelled call also returns null rather than
                // throwing.
                return null;
            }

        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costCategoriesEdit"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateReplaceCostCategories(string? projectId, string? idempotencyKey, CostCategoriesEdit? costCategoriesEdit)
        {
            // projectId is checked first, then idempotencyKey, then costCategoriesEdit, so with
            // several nulls the exception names projectId.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (costCategoriesEdit == null)
                throw new ArgumentNullException(nameof(costCategoriesEdit));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costCategoriesEdit"></param>
        private void AfterReplaceCostCategoriesDefaultImplementation(IReplaceCostCategoriesApiResponse apiResponseLocalVar, string? projectId, string? idempotencyKey, CostCategoriesEdit? costCategoriesEdit)
        {
            // The log line has the same layout as every other operation: seconds, status, path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
    
        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="costCategoriesEdit"></param>
        private void OnErrorReplaceCostCategoriesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string? projectId, string? idempotencyKey, CostCategoriesEdit? costCategoriesEdit)
        {
            // Only the exception reaches the log; the categories edit and paths are passed in but
            // not written out.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    }
}
