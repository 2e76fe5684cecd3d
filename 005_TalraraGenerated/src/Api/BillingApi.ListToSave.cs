/*
 * Sends requests for five billing operations over the shared HttpClient: listing workflows,
 * redeeming an activation code, requesting a quote, generating a receipt PDF and resending a seat
 * invite. The sixth, saving a corporate profile, is reached here only through its OrDefault
 * wrapper. Each Async method runs the same pipeline: validate arguments, build the URI from
 * HttpClient.BaseAddress plus the route, attach a body and headers, add a bearer token from
 * BearerTokenProvider, send, wrap the response, log it, fire the matching Events callback, then
 * handle 429. Failures are logged, reported through Events and rethrown; each OrDefault wrapper
 * turns any exception into a null result.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;
using Polly;

#pragma warning disable 1591

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class BillingApi : IBillingApi
    {
        /// <summary>
        /// Logs a completed list-workflows call. Elapsed seconds are DownloadedAt minus
        /// RequestedAt, then the status code and Path.
        /// </summary>
        private void AfterListWorkflowsDefaultImplementation(IListWorkflowsApiResponse apiResponseLocalVar)
        {
            // The {0,-9} placeholder left-aligns the elapsed seconds in a nine-character column. A
            // 0.25-second call that returns 200 logs as "0.25      | OK | /billing/workflows". The
            // path is the route template that was given to the response constructor.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Only the exception and a fixed message are logged. The path-format and path arguments
        /// are accepted but unused here.
        /// </summary>
        private void OnErrorListWorkflowsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Retrieve a list of available workflows. List workflows or default
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListWorkflowsApiResponse</returns>
        public async System.Threading.Tasks.Task<IListWorkflowsApiResponse> ListWorkflowsOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Wraps ListWorkflowsAsync so that callers get null instead of an exception. By the
            // time the exception reaches here, ListWorkflowsAsync has already logged it and raised
            // the error event.
            try
            {
                return await ListWorkflowsAsync(cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Any exception becomes null, including cancellation through cancellationToken and
                // transport errors. Callers therefore cannot tell a failure from a cancelled call,
                // and must check for null before reading the response.
                return null;
            }
        }
        /// <summary>
        /// Retrieve a list of available workflows.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse&lt;IListWorkflowsApiResponse&gt;</returns>
        public async System.Threading.Tasks.Task<IListWorkflowsApiResponse> ListWorkflowsAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder is declared outside the try so the catch block can still read its Path.
            // If the failure happens before the route is assigned, the catch reports the builder's
            // default path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // The request message is disposed when the block ends. This happens only after the
                // response has been wrapped and the method returns or throws.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only the host, port and scheme are copied from BaseAddress. Any query or
                    // fragment on the base address does not reach the request URI. If BaseAddress
                    // is null, this line throws inside the try, so the failure is logged and
                    // rethrown.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/billing/workflows" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/billing/workflows";


                    // Collects every token applied to this request, so that a 429 response can
                    // start rate limiting on each of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is fixed before the token is fetched, so the request target is set
                    // even if the token lookup awaits or fails.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // Fetches a bearer token for every call; no token is cached in this method. If
                    // the provider throws or the token is cancelled, control goes to the catch
                    // block before anything is sent.
                    BearerToken tokenBaseLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    // Applies the token to the request headers. This must happen before SendAsync,
                    // because headers cannot affect a request that has already been sent.
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Adds one Accept entry for each value chosen from the two media types, so the
                    // server may answer with JSON or with problem+json error details.
                    foreach (var httpHeaderAccept in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);
                    }
                    // List workflows sends a GET with no body, so no Content-Type header is set.
                    httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                    // Recorded in UTC just before sending. The completion log measures elapsed
                    // time from this value.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    BillingApi.ListWorkflowsApiResponse apiResponseLocalVar;
                    // SendAsync does not throw for error status codes. A 4xx or 5xx response still
                    // flows through the wrapping, logging and event steps below.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string while the response is still open.
                        // The wrapper below receives the text rather than the stream.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response object is given the route template, not the expanded URI.
                        // The shared logging and event code therefore see one stable path per
                        // operation.
                        apiResponseLocalVar = new BillingApi.ListWorkflowsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/billing/workflows", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logging runs before the Events callback, so a completed call is logged
                        // even if a handler throws afterwards.
                        AfterListWorkflowsDefaultImplementation(apiResponseLocalVar);

                        // If this callback throws, the catch block logs the exception and rethrows
                        // it. The 429 handling below is then skipped.
                        Events.ExecuteOnListWorkflows(apiResponseLocalVar);

                    // Only 429 Too Many Requests gets extra handling; every other status is
                    // returned unchanged.
                    switch (apiResponseLocalVar.StatusCode)
                    {
                        case System.Net.HttpStatusCode.TooManyRequests:

                              // Calls BeginRateLimit on each token used for this request. Here
                              // that is the single bearer token added above.
                              foreach (TokenBase tokenBase in tokenBaseLocalVars)
                              {
                                 tokenBase.BeginRateLimit();
                              }

                              break;
                        default:
                            break;
                    }

                    // The response is returned for any HTTP status. Callers must inspect
                    // StatusCode rather than expect an exception for failures.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Catches everything thrown in the try: argument checks, URI building, token
                // lookup, sending, reading, wrapping and event handlers. The error is logged
                // before the error event fires.
                OnErrorListWorkflowsDefaultImplementation(exceptionLocalVar, "/billing/workflows", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorListWorkflows(exceptionLocalVar);
                // The bare throw keeps the original exception and stack trace for the caller,
                // including OperationCanceledException from the token.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateRedeemActivationCode(string idempotencyKey, RedeemCodeRequest redeemCodeRequest)
        {
            // Rejects null but not an empty string. An empty key still passes and is sent as an
            // Idempotency-Key header.
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (redeemCodeRequest == null)
                throw new ArgumentNullException(nameof(redeemCodeRequest));
        }

        /// <summary>
        /// Logs the completed redeem call with the same elapsed-time, status and path line. The
        /// idempotency key and request body are accepted but not logged.
        /// </summary>
        private void AfterRedeemActivationCodeDefaultImplementation(IRedeemActivationCodeApiResponse apiResponseLocalVar, string idempotencyKey, RedeemCodeRequest redeemCodeRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the failure with the fixed message only. The key, body, path format and path
        /// arguments are not written.
        /// </summary>
        private void OnErrorRedeemActivationCodeDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string idempotencyKey, RedeemCodeRequest redeemCodeRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Redeem an activation code Redeem an activation code or default
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRedeemActivationCodeApiResponse</returns>
        public async System.Threading.Tasks.Task<IRedeemActivationCodeApiResponse> RedeemActivationCodeOrDefaultAsync(string idempotencyKey, RedeemCodeRequest redeemCodeRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to RedeemActivationCodeAsync, whose catch block has already logged the
            // error and raised the error event before this wrapper turns it into null.
            try
            {
                return await RedeemActivationCodeAsync(idempotencyKey, redeemCodeRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Null here also covers the ArgumentNullException thrown for a null key or null
                // body, so invalid arguments produce null rather than an exception.
                return null;
            }
        }
        /// <summary>
        /// Redeem an activation code
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse&lt;IRedeemActivationCodeApiResponse&gt;</returns>
        public async System.Threading.Tasks.Task<IRedeemActivationCodeApiResponse> RedeemActivationCodeAsync(string idempotencyKey, RedeemCodeRequest redeemCodeRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Sends a POST with a JSON body and an Idempotency-Key header to the redeem route,
            // then returns the wrapped response whatever its status.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try. A null argument is therefore logged and reported
                // through the error event before it is rethrown.
                ValidateRedeemActivationCode(idempotencyKey, redeemCodeRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // Uses the same base-path joining as the other operations. A base path of
                    // "/v1" gives "/v1/billing/codes/redeem".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/billing/codes/redeem" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/billing/codes/redeem";

                    // Casting to object lets the FileParameter pattern compile against the model
                    // type. A FileParameter would be sent as a raw stream; anything else is
                    // serialized with the shared _jsonSerializerOptions.
                    httpRequestMessageLocalVar.Content = (redeemCodeRequest as object) is FileParameter fileParam 
                        ? new StreamContent(fileParam.Content) 
                        : new StringContent(JsonSerializer.Serialize(redeemCodeRequest, _jsonSerializerOptions));

                    // HttpRequestMessage.Headers refuses content headers. The check therefore
                    // routes the key to Content.Headers when ClientUtils classifies the name as a
                    // content header, and to the request headers otherwise. Content was assigned
                    // just above, so the null-conditional branch does not skip here.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // Holds the tokens that a 429 response will rate-limit; only the bearer token
                    // is added below.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken tokenBaseLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                    // StringContent starts with a text/plain media type. When a content type is
                    // selected, the header is replaced with a new value built from that string
                    // alone, so the default charset parameter is dropped.
                    var contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);


                    foreach (var httpHeaderAccept in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);
                    }
                    // The method is set last, after all headers. This order has no effect on the
                    // request, since nothing is sent until SendAsync.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    BillingApi.RedeemActivationCodeApiResponse apiResponseLocalVar;
                    // Sending happens only once per call. No retry is made here, even for a 429
                    // response.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Gets the redeem route template, so the log line and event handlers see
                        // "/billing/codes/redeem" whatever base path was used.
                        apiResponseLocalVar = new BillingApi.RedeemActivationCodeApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/billing/codes/redeem", requestedAtLocalVar, _jsonSerializerOptions);
                        // Receives the key and body as well as the response, though the default
                        // logging writes only timing, status and path.
                        AfterRedeemActivationCodeDefaultImplementation(apiResponseLocalVar, idempotencyKey, redeemCodeRequest);

                        // Runs after logging and before 429 handling. A throwing handler sends
                        // control to the catch block.
                        Events.ExecuteOnRedeemActivationCode(apiResponseLocalVar);

                    // As with listing workflows, only 429 changes any state, by starting a rate
                    // limit on each token used.
                    switch (apiResponseLocalVar.StatusCode)
                    {
                        case System.Net.HttpStatusCode.TooManyRequests:

                              foreach (TokenBase tokenBase in tokenBaseLocalVars)
                              {
                                 tokenBase.BeginRateLimit();
                              }

                              break;
                        default:
                            break;
                    }

                    // A 429 response is still returned to the caller once rate limiting has begun;
                    // it is not turned into an exception.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Receives the route template and the builder's current path. If validation failed
                // before the path was set, that is still the builder's default.
                OnErrorRedeemActivationCodeDefaultImplementation(exceptionLocalVar, "/billing/codes/redeem", uriBuilderLocalVar.Path, idempotencyKey, redeemCodeRequest);
                Events.ExecuteOnErrorRedeemActivationCode(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateRequestBillingQuote(QuoteRequestDraft quoteRequestDraft)
        {
            // Only null is rejected; the draft's fields are not checked before serialization.
            if (quoteRequestDraft == null)
                throw new ArgumentNullException(nameof(quoteRequestDraft));
        }

        /// <summary>
        /// Logs elapsed seconds, status and path for the quote call. The draft is passed in but not
        /// written to the log.
        /// </summary>
        private void AfterRequestBillingQuoteDefaultImplementation(IRequestBillingQuoteApiResponse apiResponseLocalVar, QuoteRequestDraft quoteRequestDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the failure with the fixed message; the draft and both path arguments go unused.
        /// </summary>
        private void OnErrorRequestBillingQuoteDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, QuoteRequestDraft quoteRequestDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Request a quote Request a quote or default
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRequestBillingQuoteApiResponse</returns>
        public async System.Threading.Tasks.Task<IRequestBillingQuoteApiResponse> RequestBillingQuoteOrDefaultAsync(QuoteRequestDraft quoteRequestDraft, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any failure of RequestBillingQuoteAsync, including a null draft, comes back as null
            // after that method has logged it.
            try
            {
                return await RequestBillingQuoteAsync(quoteRequestDraft, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Null is the only failure signal from this wrapper. An HTTP error status still
                // returns a non-null response.
                return null;
            }
        }
        /// <summary>
        /// Request a quote
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse&lt;IRequestBillingQuoteApiResponse&gt;</returns>
        public async System.Threading.Tasks.Task<IRequestBillingQuoteApiResponse> RequestBillingQuoteAsync(QuoteRequestDraft quoteRequestDraft, System.Threading.CancellationToken cancellationToken = default)
        {
            // Posts the draft as JSON to the quote route. Unlike redeem, no idempotency header is
            // added.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // A null draft throws here, inside the try, so the catch logs it with the
                // builder's default path.
                ValidateRequestBillingQuote(quoteRequestDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // A base path of "/" yields "/billing/quote-request" unchanged.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/billing/quote-request" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/billing/quote-request";

                    // The body is serialized before the token is fetched, so a serialization
                    // failure means no token is requested.
                    httpRequestMessageLocalVar.Content = (quoteRequestDraft as object) is FileParameter fileParam 
                        ? new StreamContent(fileParam.Content) 
                        : new StringContent(JsonSerializer.Serialize(quoteRequestDraft, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken tokenBaseLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                    // Replaces the text/plain default of StringContent when a content type is
                    // selected. The header is set only when both the selected type and the content
                    // are non-null.
                    var contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);


                    foreach (var httpHeaderAccept in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);
                    }
                    // Quote requests use POST; the JSON body and Content-Type were set above.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    BillingApi.RequestBillingQuoteApiResponse apiResponseLocalVar;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        apiResponseLocalVar = new BillingApi.RequestBillingQuoteApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/billing/quote-request", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterRequestBillingQuoteDefaultImplementation(apiResponseLocalVar, quoteRequestDraft);

                        Events.ExecuteOnRequestBillingQuote(apiResponseLocalVar);

                    // A 429 starts rate limiting on the bearer token. Other statuses pass through
                    // without further handling.
                    switch (apiResponseLocalVar.StatusCode)
                    {
                        case System.Net.HttpStatusCode.TooManyRequests:

                              foreach (TokenBase tokenBase in tokenBaseLocalVars)
                              {
                                 tokenBase.BeginRateLimit();
                              }

                              break;
                        default:
                            break;
                    }

                    // The wrapped response is returned for every status that reaches here.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The default error handler ignores the route template, the current path and the
                // draft; it logs only the exception.
                OnErrorRequestBillingQuoteDefaultImplementation(exceptionLocalVar, "/billing/quote-request", uriBuilderLocalVar.Path, quoteRequestDraft);
                Events.ExecuteOnErrorRequestBillingQuote(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Logs the receipt PDF call. The path shown is the template containing "{receiptId}", not
        /// the actual id.
        /// </summary>
        private void AfterRequestBillingReceiptPdfDefaultImplementation(IRequestBillingReceiptPdfApiResponse apiResponseLocalVar, Guid receiptId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// The receipt id is passed for extension but not logged by this default.
        /// </summary>
        private void OnErrorRequestBillingReceiptPdfDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid receiptId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Generate a receipt PDF Generate a receipt PDF or default
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRequestBillingReceiptPdfApiResponse</returns>
        public async System.Threading.Tasks.Task<IRequestBillingReceiptPdfApiResponse> RequestBillingReceiptPdfOrDefaultAsync(Guid receiptId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Guid is a value type, so no null-argument case exists. Null results come only from
            // failures during the request.
            try
            {
                return await RequestBillingReceiptPdfAsync(receiptId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Returns null for any failure, including cancellation.
                return null;
            }
        }
        /// <summary>
        /// Generate a receipt PDF
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse&lt;IRequestBillingReceiptPdfApiResponse&gt;</returns>
        public async System.Threading.Tasks.Task<IRequestBillingReceiptPdfApiResponse> RequestBillingReceiptPdfAsync(Guid receiptId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Sends a bodyless POST to the receipt PDF route after substituting the receipt id
            // into the path. It has no validation step, since the only argument is a Guid.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // Puts the "{receiptId}" placeholder into the path first, so it can be
                    // replaced in the next step.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/billing/receipts/{receiptId}/pdf" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/billing/receipts/{receiptId}/pdf";
                    // The Path setter of UriBuilder escapes the braces, so the placeholder is
                    // stored as "%7BreceiptId%7D" and must be matched in that form. A Guid's
                    // default string is hex digits and hyphens, so EscapeDataString leaves it
                    // unchanged. The result is like "/billing/receipts/<guid>/pdf".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BreceiptId%7D", Uri.EscapeDataString(receiptId.ToString()));


                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is read only after the id replacement, so the request targets the
                    // expanded path.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken tokenBaseLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);
                    }
                    // POST with no content, so the Content-Type step used by the JSON operations
                    // is absent here.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    BillingApi.RequestBillingReceiptPdfApiResponse apiResponseLocalVar;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Gets the route template with the placeholder still in it, not the path
                        // containing the id.
                        apiResponseLocalVar = new BillingApi.RequestBillingReceiptPdfApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/billing/receipts/{receiptId}/pdf", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterRequestBillingReceiptPdfDefaultImplementation(apiResponseLocalVar, receiptId);

                        Events.ExecuteOnRequestBillingReceiptPdf(apiResponseLocalVar);

                    // Handles 429 the same way as the other operations: each token used starts a
                    // rate limit.
                    switch (apiResponseLocalVar.StatusCode)
                    {
                        case System.Net.HttpStatusCode.TooManyRequests:

                              foreach (TokenBase tokenBase in tokenBaseLocalVars)
                              {
                                 tokenBase.BeginRateLimit();
                              }

                              break;
                        default:
                            break;
                    }

                    // Returned for any status; only the 429 case changed any token state before
                    // this.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Passes both the template and the expanded path from the builder. The default
                // handler logs neither of them.
                OnErrorRequestBillingReceiptPdfDefaultImplementation(exceptionLocalVar, "/billing/receipts/{receiptId}/pdf", uriBuilderLocalVar.Path, receiptId);
                Events.ExecuteOnErrorRequestBillingReceiptPdf(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Logs elapsed time, status and the seat-invite template path. The seat id is received but
        /// not logged.
        /// </summary>
        private void AfterResendSeatInviteDefaultImplementation(IResendSeatInviteApiResponse apiResponseLocalVar, Guid seatId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception with the fixed message; the seat id and paths go unused.
        /// </summary>
        private void OnErrorResendSeatInviteDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid seatId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Resend seat invite Resend seat invite or default
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IResendSeatInviteApiResponse</returns>
        public async System.Threading.Tasks.Task<IResendSeatInviteApiResponse> ResendSeatInviteOrDefaultAsync(Guid seatId, System.Threading.CancellationToken cancellationToken = default)
        {
            // A null result means ResendSeatInviteAsync threw; the exception was logged there
            // first.
            try
            {
                return await ResendSeatInviteAsync(seatId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Resend seat invite
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse&lt;IResendSeatInviteApiResponse&gt;</returns>
        public async System.Threading.Tasks.Task<IResendSeatInviteApiResponse> ResendSeatInviteAsync(Guid seatId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Sends a bodyless POST to the seat-invite route, with the seat id put into the path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    // Produces a path containing "{seatId}", which the setter stores escaped as
                    // "%7BseatId%7D".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/billing/seats/{seatId}/invite" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/billing/seats/{seatId}/invite";
                    // Matches the escaped placeholder form. With base path "/api", the result is
                    // "/api/billing/seats/<guid>/invite".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BseatId%7D", Uri.EscapeDataString(seatId.ToString()));


                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken tokenBaseLocalVar = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    
                    tokenBaseLocalVars.Add(tokenBaseLocalVar);
                    tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (var httpHeaderAccept in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAccept);
                    }
                    // No body is attached, so no Content-Type header is set for this POST.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    BillingApi.ResendSeatInviteApiResponse apiResponseLocalVar;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The wrapper gets the unexpanded template, matching what the log line and
                        // event handlers report.
                        apiResponseLocalVar = new BillingApi.ResendSeatInviteApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/billing/seats/{seatId}/invite", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterResendSeatInviteDefaultImplementation(apiResponseLocalVar, seatId);

                        Events.ExecuteOnResendSeatInvite(apiResponseLocalVar);

                    // A 429 starts rate limiting on the bearer token used for this call.
                    switch (apiResponseLocalVar.StatusCode)
                    {
                        case System.Net.HttpStatusCode.TooManyRequests:

                              foreach (TokenBase tokenBase in tokenBaseLocalVars)
                              {
                                 tokenBase.BeginRateLimit();
                              }

                              break;
                        default:
                            break;
                    }

                    // The response is returned for every status, after rate limiting has begun if
                    // the status was 429.
                    return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Reports the template and the expanded path, along with the seat id, to the
                // default error handler, which logs only the exception.
                OnErrorResendSeatInviteDefaultImplementation(exceptionLocalVar, "/billing/seats/{seatId}/invite", uriBuilderLocalVar.Path, seatId);
                Events.ExecuteOnErrorResendSeatInvite(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateSaveCorporateProfile(CorporateProfile corporateProfile)
        {
            // Rejects a null profile; its contents are not checked.
            if (corporateProfile == null)
                throw new ArgumentNullException(nameof(corporateProfile));
        }

        /// <summary>
        /// Logs timing, status and path for the save call. The profile itself is not written to the
        /// log.
        /// </summary>
        private void AfterSaveCorporateProfileDefaultImplementation(ISaveCorporateProfileApiResponse apiResponseLocalVar, CorporateProfile corporateProfile)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the save failure with the fixed message; the profile and path arguments go unused.
        /// </summary>
        private void OnErrorSaveCorporateProfileDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, CorporateProfile corporateProfile)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Save corporate profile Save corporate profile or default
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISaveCorporateProfileApiResponse</returns>
        public async System.Threading.Tasks.Task<ISaveCorporateProfileApiResponse> SaveCorporateProfileOrDefaultAsync(CorporateProfile corporateProfile, System.Threading.CancellationToken cancellationToken = default)
        {
            // Delegates to SaveCorporateProfileAsync and returns its response unchanged when it
            // completes.
            try
            {
                return await SaveCorporateProfileAsync(corporateProfile, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                // Any exception from the save call, including one for a null profile, is turned
                // into null.
                return null;
            }
        }
    }
}
