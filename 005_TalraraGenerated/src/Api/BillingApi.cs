/*
 * Sends billing requests for seat assignment, plan choice, checkout and add-on checkout over one
 * shared HttpClient, and wraps each reply in a typed response object. Each public XxxAsync method
 * runs the same steps in order: validate its arguments, build the URI from HttpClient.BaseAddress
 * plus a fixed path, serialize the body with the shared JSON options, attach the idempotency and
 * bearer-token headers, send, and read the body as a string. It then logs, raises the success
 * event, and starts rate limiting on the tokens it used when the status is 429. Any exception
 * inside that sequence is logged, raised as an error event and rethrown, and the OrDefault
 * wrappers turn it into null.
 */
#nullable enable

#pragma warning disable 1591

namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Logging;
    using System = global::System;
    using System.Collections.Generic;
    using System.Text.Json;
    
    #nullable enable

    /// <summary>Represents a collection of functions to interact with the billing API endpoints</summary>
    public sealed partial class BillingApi : IBillingApi, IApi
    {
        /// <summary>Gets the logger that is used.</summary>
        public ILogger<BillingApi> Logger { get; }

        /// <summary>Gets the HttpClient that is used for all requests.</summary>
        public System.Net.Http.HttpClient HttpClient { get; }

        /// <summary>Gets the events.</summary>
        public BillingApiEvents Events { get; }

        /// <summary>Gets the token provider required by ApiKey.</summary>
        public TokenProvider<Client.ApiKeyToken> ApiKeyProvider { get; }

        /// <summary>Gets the token provider required by BearerToken.</summary>
        public TokenProvider<Client.BearerToken> BearerTokenProvider { get; }

        #pragma warning disable 8618
        
        /// <summary>
        /// Every collaborator is injected and kept for the life of the instance. Only the
        /// serializer options are pulled out of their provider here, and all operations share them.
        /// </summary>
        public BillingApi(ILogger<BillingApi> logger, System.Net.Http.HttpClient httpClient, Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, BillingApiEvents billingApiEvents, TokenProvider<Client.ApiKeyToken> apiKeyProvider, TokenProvider<Client.BearerToken> bearerTokenProvider)
        {
            // The options are read once, at construction. The same reference serializes every
            // request body and is passed to every response object.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            Logger = logger;
            HttpClient = httpClient;
            Events = billingApiEvents;
            ApiKeyProvider = apiKeyProvider;
            BearerTokenProvider = bearerTokenProvider;
        }

        #pragma warning restore 8618

        /// <summary>
        /// Shared state for all operations. It is used by JsonSerializer.Serialize for the request
        /// bodies and is handed to each response constructor along with the raw response text.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// Runs as the first step inside AssignSeatAsync's try block, so a null argument is logged
        /// and reported through the error event before the ArgumentNullException reaches the
        /// caller. Only null is rejected, so an empty idempotency key passes. seatId is a Guid
        /// value and needs no check.
        /// </summary>
        private void ValidateAssignSeat(string idempotencyKey, Model.AssignSeatRequest assignSeatRequest)
        {
            if (idempotencyKey == null)
                throw new System.ArgumentNullException("idempotencyKey");

            if (assignSeatRequest == null)
                throw new System.ArgumentNullException("assignSeatRequest");
        }

        /// <summary>
        /// Called once per completed exchange, whatever the status code, after the response object
        /// is built and before the success event fires. The seat, key and request arguments are
        /// accepted, but only timing, status and path go into the message.
        /// </summary>
        private void AfterAssignSeatDefaultImplementation(IAssignSeatApiResponse apiResponseLocalVar, System.Guid seatId, string idempotencyKey, Model.AssignSeatRequest assignSeatRequest)
        {
            // The first value is DownloadedAt minus RequestedAt in seconds. The response was
            // constructed with the UTC time taken just before SendAsync, so token retrieval and
            // header building fall outside the measured span.
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception at error level under ApiRequestFailed. The path template, the built
        /// path and the operation arguments are passed in but not written, so the entry carries
        /// only the exception and the fixed message.
        /// </summary>
        private void OnErrorAssignSeatDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid seatId, string idempotencyKey, Model.AssignSeatRequest assignSeatRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Assign seat
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="idempotencyKey"/> is <c>null</c>.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="assignSeatRequest"/> is <c>null</c>.</exception>
        /// <param name="seatId"></param>
        /// <param name="idempotencyKey">Optional client-generated key to make this request safe to retry (recommended).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Seat</returns>
        public async System.Threading.Tasks.Task<IAssignSeatApiResponse?> AssignSeatOrDefaultAsync(System.Guid seatId, string idempotencyKey, Model.AssignSeatRequest assignSeatRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Wraps AssignSeatAsync. By the time an exception reaches this catch, the inner method
            // has already logged it and raised the error event, so those side effects still
            // happen.
            try
            {
                return await AssignSeatAsync(seatId, idempotencyKey, assignSeatRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Every exception becomes null here, including ArgumentNullException from
                // validation and cancellation. An HTTP error status such as 404 or 429 is not an
                // exception, so it still comes back as a response object. A null result means the
                // call threw.
                return null;
            }
        }

        /// <summary>
        /// Assign seat
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="idempotencyKey"/> is <c>null</c>.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="assignSeatRequest"/> is <c>null</c>.</exception>
        /// <param name="seatId"></param>
        /// <param name="idempotencyKey">Optional client-generated key to make this request safe to retry (recommended).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Seat</returns>
        public async System.Threading.Tasks.Task<IAssignSeatApiResponse?> AssignSeatAsync(System.Guid seatId, string idempotencyKey, Model.AssignSeatRequest assignSeatRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch block can read its Path. If the failure comes
            // before the path is assigned, for example a null argument, the error handler receives
            // the builder's default path.
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Validation sits inside the try on purpose, so argument errors go through the
                // same logging, error event and rethrow as network failures.
                ValidateAssignSeat(idempotencyKey, assignSeatRequest);

                // Declared with using inside the try, so the request message and its content are
                // disposed when the try block is left, before the catch block runs on failure.
                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                // BaseAddress must be set on the injected HttpClient. If it is null, this line
                // throws NullReferenceException, which takes the same log, error event and rethrow
                // path as any other failure.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                // Uri.Port reports the scheme's default when none is written, for example 443 for
                // https. Copying it is harmless because the built Uri leaves a default port out of
                // its text form.
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                // Only scheme, host and port are taken from BaseAddress here. Its path is merged
                // on the next line, and any query or fragment it has is not carried over.
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // A base path of exactly "/" uses the template as is. Otherwise trailing slashes
                // are trimmed before appending, so a base path of "/api/" gives
                // "/api/billing/seats/{seatId}/assign" rather than a double slash.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/billing/seats/{seatId}/assign" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/billing/seats/{seatId}/assign";
                // Setting UriBuilder.Path percent-escapes the braces, so the placeholder has to be
                // searched for as %7BseatId%7D. The Guid is written in its default hyphenated hex
                // form, which escaping leaves unchanged when the result is assigned back to Path.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BseatId%7D", System.Uri.EscapeDataString(seatId.ToString()));
                // A request object that is a FileParameter is streamed raw. Anything else is
                // serialized to JSON with the shared options into a StringContent, which starts
                // with a text/plain content type until the media-type step below replaces it.
                httpRequestMessageLocalVar.Content = (assignSeatRequest as object) is Client.FileParameter castedContentFileParameter
                    ? new System.Net.Http.StreamContent(castedContentFileParameter.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(assignSeatRequest, _jsonSerializerOptions));
                // HttpClient rejects content headers added to the request header collection and
                // the reverse, so ClientUtils decides by header name which collection
                // Idempotency-Key belongs in.
                if (Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                {
                    // Content was set just above and is never null at this point in this method,
                    // so the null-conditional does not skip the header.
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                }
                else
                {
                    // HttpHeaders.Add validates the value and can throw for one it cannot accept.
                    // Such an exception goes through the catch block like any other.
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                }

                // Records every token applied to this request, so a 429 reply can start rate
                // limiting on each of them. In this method it only ever holds the single bearer
                // token.
                var tokenBaseLocalVars = new List<Client.TokenBase>();
                // Assigned after the placeholder replacement, so the request targets the resolved
                // seat path and not the template.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // The token is fetched on every call and awaited with the caller's cancellation
                // token. Cancelling here means nothing is sent, and control goes to the catch
                // block.
                Client.BearerToken tokenLocalVar18 = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar18);
                // The token writes its own header into the request, which already has its final
                // URI at this point.
                tokenLocalVar18.UseInHeader(httpRequestMessageLocalVar, "");
                string? mediaTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                // The content type is set only when a media type was selected and a body exists.
                if (mediaTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    // Replaces the text/plain type that StringContent assigned, so a JSON body is
                    // labelled with the selected type, application/json.
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mediaTypeLocalVar);
                }
                // Every selected media type is advertised, so the server may answer with a normal
                // JSON body or a problem+json error body. Both arrive as plain text in the
                // response object.
                var acceptLocalVars = Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" });
                foreach (var acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // HttpRequestMessage defaults to GET, so this assignment is what makes the call a
                // POST. It must happen before SendAsync.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;
                // Taken after token retrieval and all header work, immediately before sending, so
                // the logged duration starts at the send.
                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                // The response is disposed when this block ends, so the body is read in full and
                // the response object is built inside the block.
                using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    // Read whatever the status code is. SendAsync does not throw for 4xx or 5xx,
                    // so error bodies such as problem details reach the response object too.
                    var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The response object receives the path template rather than the resolved
                    // path, along with the request, the response, the raw body, the start time and
                    // the shared serializer options.
                    var apiResponseLocalVar = new AssignSeatApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/billing/seats/{seatId}/assign", requestedAtLocalVar, _jsonSerializerOptions);
                    // Logging runs before the event, so the completed-request entry is written
                    // even if an event handler throws.
                    AfterAssignSeatDefaultImplementation(apiResponseLocalVar, seatId, idempotencyKey, assignSeatRequest);

                    // Subscribers see the response before rate limiting starts. An exception from
                    // a handler lands in the catch block, where it is logged as a failed request,
                    // also raises the error event, skips the 429 step below and is rethrown.
                    Events.ExecuteOnAssignSeat(apiResponseLocalVar);

                    // Only 429 Too Many Requests starts rate limiting. Every other status, success
                    // or error, leaves the tokens untouched.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            // Called on each token used by this request. What that means for later
                            // requests is decided by the token and its provider.
                            tokenBase.BeginRateLimit();
                        }
                    }

                    // Returned for every status code, so callers must inspect the response to tell
                    // success from failure.
                    return apiResponseLocalVar;
                }
            }
            catch(System.Exception e)
            {
                // Gets the path template and whatever path the builder held when the failure
                // happened. After a successful build that is the resolved, escaped seat path.
                OnErrorAssignSeatDefaultImplementation(e, "/billing/seats/{seatId}/assign", uriBuilderLocalVar.Path, seatId, idempotencyKey, assignSeatRequest);
                // Fires after the log entry, so subscribers run even when the failure happened
                // before any HTTP traffic.
                Events.ExecuteOnErrorAssignSeat(e);
                // A bare throw keeps the original exception and stack trace. Callers of
                // AssignSeatAsync see it unchanged, and the OrDefault wrapper turns it into null.
                throw;
            }
        }

        /// <summary>
        /// Only the request body is checked, because this operation takes no idempotency key.
        /// </summary>
        private void ValidateChooseBillingPlan(Model.ChoosePlanRequest choosePlanRequest)
        {
            if (choosePlanRequest == null)
                throw new System.ArgumentNullException("choosePlanRequest");
        }

        /// <summary>
        /// Same timing, status and path log entry as the other operations. The plan request is
        /// accepted but not written.
        /// </summary>
        private void AfterChooseBillingPlanDefaultImplementation(IChooseBillingPlanApiResponse apiResponseLocalVar, Model.ChoosePlanRequest choosePlanRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the failure the same way as the other operations. The plan request and both path
        /// values are not included.
        /// </summary>
        private void OnErrorChooseBillingPlanDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Model.ChoosePlanRequest choosePlanRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Choose a plan
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="choosePlanRequest"/> is <c>null</c>.</exception>
        /// <param name="choosePlanRequest"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Plan</returns>
        public async System.Threading.Tasks.Task<IChooseBillingPlanApiResponse?> ChooseBillingPlanOrDefaultAsync(Model.ChoosePlanRequest choosePlanRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Wraps ChooseBillingPlanAsync. Logging and the error event have already happened
            // inside it before any exception gets here.
            try
            {
                return await ChooseBillingPlanAsync(choosePlanRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Any exception, including cancellation and a null request, becomes null.
                // Non-success HTTP statuses still return a response object.
                return null;
            }
        }

        /// <summary>
        /// Choose a plan
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="choosePlanRequest"/> is <c>null</c>.</exception>
        /// <param name="choosePlanRequest"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Plan</returns>
        public async System.Threading.Tasks.Task<IChooseBillingPlanApiResponse?> ChooseBillingPlanAsync(Model.ChoosePlanRequest choosePlanRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the same reason as in the other operations: the catch block
            // reads its Path.
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // A null plan request throws from here and is logged and reported before reaching
                // the caller.
                ValidateChooseBillingPlan(choosePlanRequest);

                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                // Requires HttpClient.BaseAddress just like the other operations. Without it,
                // every call fails on this line.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // This path has no placeholders, so the joined path is used directly. A base path
                // of "/api" or "/api/" both give "/api/billing/plan".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/billing/plan" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/billing/plan";
                // The plan request is serialized to JSON unless it is a FileParameter, in which
                // case its stream is sent as is.
                httpRequestMessageLocalVar.Content = (choosePlanRequest as object) is Client.FileParameter castedContentFileParameter
                    ? new System.Net.Http.StreamContent(castedContentFileParameter.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(choosePlanRequest, _jsonSerializerOptions));

                // No idempotency header is added for this operation. The bearer token is the first
                // and only header before the content type and Accept.
                var tokenBaseLocalVars = new List<Client.TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // Fetched per call with the caller's cancellation token, then recorded so a 429
                // can start rate limiting on it.
                Client.BearerToken tokenLocalVar19 = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar19);
                tokenLocalVar19.UseInHeader(httpRequestMessageLocalVar, "");
                string? mediaTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                if (mediaTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    // Overrides StringContent's default text/plain label with the selected JSON
                    // media type.
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mediaTypeLocalVar);
                }
                var acceptLocalVars = Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" });
                foreach (var acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // This operation uses PUT, unlike the POST-based seat and checkout calls.
                // HttpRequestMessage would otherwise default to GET.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Put;
                // Timestamp taken immediately before sending, after all request preparation.
                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    // The body is read before the response is disposed at the end of the using
                    // block, whatever the status code.
                    var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // Built with the plan path template; no path parameters needed resolving.
                    var apiResponseLocalVar = new ChooseBillingPlanApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/billing/plan", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterChooseBillingPlanDefaultImplementation(apiResponseLocalVar, choosePlanRequest);

                    // Handlers run after the log entry. A throwing handler sends control to the
                    // catch block and skips the 429 step.
                    Events.ExecuteOnChooseBillingPlan(apiResponseLocalVar);

                    // Only 429 triggers BeginRateLimit on the bearer token fetched above.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    // Any status code is returned here; only exceptions leave through the catch
                    // block.
                    return apiResponseLocalVar;
                }
            }
            catch(System.Exception e)
            {
                // The built path is "/billing/plan" under the base path once the builder got that
                // far, or the builder's default if validation failed first.
                OnErrorChooseBillingPlanDefaultImplementation(e, "/billing/plan", uriBuilderLocalVar.Path, choosePlanRequest);
                Events.ExecuteOnErrorChooseBillingPlan(e);
                // Rethrows the original exception so the OrDefault wrapper or the caller sees the
                // real cause.
                throw;
            }
        }

        /// <summary>
        /// Both the idempotency key and the add-on request must be non-null. An empty key string
        /// still passes.
        /// </summary>
        private void ValidateCreateAddonCheckout(string idempotencyKey, Model.AddonCheckoutRequest addonCheckoutRequest)
        {
            if (idempotencyKey == null)
                throw new System.ArgumentNullException("idempotencyKey");

            if (addonCheckoutRequest == null)
                throw new System.ArgumentNullException("addonCheckoutRequest");
        }

        /// <summary>
        /// Writes the standard completed-request entry. The key and request are not logged.
        /// </summary>
        private void AfterCreateAddonCheckoutDefaultImplementation(ICreateAddonCheckoutApiResponse apiResponseLocalVar, string idempotencyKey, Model.AddonCheckoutRequest addonCheckoutRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error-level log of the exception only. The key and request stay out of the log entry.
        /// </summary>
        private void OnErrorCreateAddonCheckoutDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string idempotencyKey, Model.AddonCheckoutRequest addonCheckoutRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Create an add-on checkout session
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="idempotencyKey"/> is <c>null</c>.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="addonCheckoutRequest"/> is <c>null</c>.</exception>
        /// <param name="idempotencyKey">Optional client-generated key to make this request safe to retry (recommended).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Add-on checkout session</returns>
        public async System.Threading.Tasks.Task<ICreateAddonCheckoutApiResponse?> CreateAddonCheckoutOrDefaultAsync(string idempotencyKey, Model.AddonCheckoutRequest addonCheckoutRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to CreateAddonCheckoutAsync, which logs and raises the error event before
            // any exception arrives here.
            try
            {
                return await CreateAddonCheckoutAsync(idempotencyKey, addonCheckoutRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Any failure becomes null. Callers lose the exception type, including
                // ArgumentNullException for a missing key.
                return null;
            }
        }

        /// <summary>
        /// Create an add-on checkout session
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="idempotencyKey"/> is <c>null</c>.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="addonCheckoutRequest"/> is <c>null</c>.</exception>
        /// <param name="idempotencyKey">Optional client-generated key to make this request safe to retry (recommended).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Add-on checkout session</returns>
        public async System.Threading.Tasks.Task<ICreateAddonCheckoutApiResponse?> CreateAddonCheckoutAsync(string idempotencyKey, Model.AddonCheckoutRequest addonCheckoutRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Outside the try so the catch block can report the path built so far.
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                ValidateCreateAddonCheckout(idempotencyKey, addonCheckoutRequest);

                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Fixed path with no placeholders, joined to the base path with its trailing slash
                // trimmed.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/billing/checkout/addons" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/billing/checkout/addons";
                // The add-on request is streamed if it is a FileParameter; otherwise it is
                // serialized to JSON with the shared options.
                httpRequestMessageLocalVar.Content = (addonCheckoutRequest as object) is Client.FileParameter castedContentFileParameter
                    ? new System.Net.Http.StreamContent(castedContentFileParameter.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(addonCheckoutRequest, _jsonSerializerOptions));
                // The Idempotency-Key header is sent here just as for seat assignment, placed in
                // the content or request collection depending on how ClientUtils classifies the
                // name.
                if (Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                {
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                }
                else
                {
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                }

                // Tracks the tokens this request used so a 429 can mark each one.
                var tokenBaseLocalVars = new List<Client.TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // The bearer token is obtained before the method is set and before sending. A
                // provider failure or cancellation here means no request is sent.
                Client.BearerToken tokenLocalVar20 = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar20);
                tokenLocalVar20.UseInHeader(httpRequestMessageLocalVar, "");
                string? mediaTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                if (mediaTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    // Overrides the text/plain default of StringContent.
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mediaTypeLocalVar);
                }
                var acceptLocalVars = Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" });
                foreach (var acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // POST, set before SendAsync. Without it the request would go out as GET.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;
                // The duration logged later starts here, after token retrieval.
                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    // Read in full before the using block disposes the response.
                    var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // Receives the path template "/billing/checkout/addons" rather than the full
                    // URI.
                    var apiResponseLocalVar = new CreateAddonCheckoutApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/billing/checkout/addons", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterCreateAddonCheckoutDefaultImplementation(apiResponseLocalVar, idempotencyKey, addonCheckoutRequest);

                    // Runs after logging. A handler exception sends control to the catch block,
                    // which also raises the error event.
                    Events.ExecuteOnCreateAddonCheckout(apiResponseLocalVar);

                    // 429 is the only status that starts rate limiting on the recorded token.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    // Returned whatever the HTTP status is.
                    return apiResponseLocalVar;
                }
            }
            catch(System.Exception e)
            {
                // Reports the template and the built path, then the error event fires and the
                // exception is rethrown.
                OnErrorCreateAddonCheckoutDefaultImplementation(e, "/billing/checkout/addons", uriBuilderLocalVar.Path, idempotencyKey, addonCheckoutRequest);
                Events.ExecuteOnErrorCreateAddonCheckout(e);
                throw;
            }
        }

        /// <summary>
        /// Same rule as add-on checkout: both arguments must be non-null, and emptiness is not
        /// checked.
        /// </summary>
        private void ValidateCreateCheckout(string idempotencyKey, Model.CheckoutRequest checkoutRequest)
        {
            if (idempotencyKey == null)
                throw new System.ArgumentNullException("idempotencyKey");

            if (checkoutRequest == null)
                throw new System.ArgumentNullException("checkoutRequest");
        }

        /// <summary>
        /// Same completed-request log format as every other operation. The checkout request is not
        /// written.
        /// </summary>
        private void AfterCreateCheckoutDefaultImplementation(ICreateCheckoutApiResponse apiResponseLocalVar, string idempotencyKey, Model.CheckoutRequest checkoutRequest)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs only the exception at error level.
        /// </summary>
        private void OnErrorCreateCheckoutDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string idempotencyKey, Model.CheckoutRequest checkoutRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Create a checkout session
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="idempotencyKey"/> is <c>null</c>.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="checkoutRequest"/> is <c>null</c>.</exception>
        /// <param name="idempotencyKey">Optional client-generated key to make this request safe to retry (recommended).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Checkout session</returns>
        public async System.Threading.Tasks.Task<ICreateCheckoutApiResponse?> CreateCheckoutOrDefaultAsync(string idempotencyKey, Model.CheckoutRequest checkoutRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to CreateCheckoutAsync and lets its logging and error event run first.
            try
            {
                return await CreateCheckoutAsync(idempotencyKey, checkoutRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                // Converts every exception to null, so a null result means the call threw rather
                // than that the server refused it.
                return null;
            }
        }

        /// <summary>
        /// Create a checkout session
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="idempotencyKey"/> is <c>null</c>.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="checkoutRequest"/> is <c>null</c>.</exception>
        /// <param name="idempotencyKey">Optional client-generated key to make this request safe to retry (recommended).</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Checkout session</returns>
        public async System.Threading.Tasks.Task<ICreateCheckoutApiResponse?> CreateCheckoutAsync(string idempotencyKey, Model.CheckoutRequest checkoutRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Outside the try so the catch block can read its Path.
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                ValidateCreateCheckout(idempotencyKey, checkoutRequest);

                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();
                // Host, port and scheme come from the required BaseAddress. A missing BaseAddress
                // fails here and is rethrown after logging.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // "/billing/checkout" is appended to the trimmed base path, or used as is when the
                // base path is "/".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/billing/checkout" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/billing/checkout";
                // A FileParameter is streamed; any other checkout request becomes JSON through the
                // shared options.
                httpRequestMessageLocalVar.Content = (checkoutRequest as object) is Client.FileParameter castedContentFileParameter
                    ? new System.Net.Http.StreamContent(castedContentFileParameter.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(checkoutRequest, _jsonSerializerOptions));
                // The Idempotency-Key header is placed the same way as in the other POST
                // operations that take a key.
                if (Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                {
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                }
                else
                {
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                }

                var tokenBaseLocalVars = new List<Client.TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // The bearer token is fetched with the caller's cancellation token and recorded in
                // the list before it is applied to the request.
                Client.BearerToken tokenLocalVar21 = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar21);
                tokenLocalVar21.UseInHeader(httpRequestMessageLocalVar, "");
                string? mediaTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                if (mediaTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    // Replaces StringContent's text/plain label with the selected JSON type.
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mediaTypeLocalVar);
                }
                var acceptLocalVars = Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" });
                foreach (var acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // The request becomes a POST here. The verb must be set before SendAsync, because
                // HttpRequestMessage otherwise sends GET.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;
                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    // Read fully, even for error statuses, before the response is disposed.
                    var responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // Built with the template path, the raw body text and the shared options.
                    var apiResponseLocalVar = new CreateCheckoutApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/billing/checkout", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterCreateCheckoutDefaultImplementation(apiResponseLocalVar, idempotencyKey, checkoutRequest);

                    // The success event fires after logging and before the 429 check.
                    Events.ExecuteOnCreateCheckout(apiResponseLocalVar);

                    // A 429 reply starts rate limiting on the recorded bearer token; any other
                    // status leaves it untouched.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                        {
                            tokenBase.BeginRateLimit();
                        }
                    }

                    // Returned for any status code.
                    return apiResponseLocalVar;
                }
            }
            catch(System.Exception e)
            {
                // Receives the template and the built path. The error event and rethrow follow.
                OnErrorCreateCheckoutDefaultImplementation(e, "/billing/checkout", uriBuilderLocalVar.Path, idempotencyKey, checkoutRequest);
                Events.ExecuteOnErrorCreateCheckout(e);
                throw;
            }
        }

        /// <summary>
        /// Writes the same timing, status and path entry as the other After methods, but takes only
        /// the response object and no request arguments.
        /// </summary>
        private void AfterGetBillingOverviewDefaultImplementation(IGetBillingOverviewApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }
    }
}

#pragma warning restore 1591
