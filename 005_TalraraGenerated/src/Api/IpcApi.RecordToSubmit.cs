/*
 * Sends POST requests that record a payment, return ipc lines, reverse a payment and submit an
 * ipc, and wraps each HTTP reply in a typed response object. Each public method ending in Async
 * (other than the OrDefault wrappers) runs its Validate step and builds the URL from the client's
 * base address and a path template. Where the call takes one, it attaches a JSON or stream body,
 * then adds a bearer token and Accept headers and sends the request. After the reply it logs the
 * timing, raises the matching event and, on 429, starts rate limiting on the tokens used before
 * returning the response whatever its status. Failures are logged, reported through the error
 * event and rethrown, and the OrDefault wrappers turn any exception into null. The nested response
 * class parses its saved body into the model that matches the status code.
 */
#pragma warning disable CS8618
#pragma warning disable CS8603
#pragma warning disable CS8625
#nullable enable

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api
{
    public sealed partial class IpcApi : IIpcApi
    {
        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="paymentDraft"></param>
        /// <returns>Task of IRecordPaymentApiResponse</returns>
        public async System.Threading.Tasks.Task<IRecordPaymentApiResponse> RecordPaymentAsync(string projectId, int ipcNo, string idempotencyKey, PaymentDraft paymentDraft, CancellationToken cancellationToken = default)
        {
            // The builder is declared outside the try so the catch block can still read its Path.
            // If the failure happens before the path is assigned, the builder's default path is
            // what gets reported.
            global::System.UriBuilder uriBuilderLocalVar = new global::System.UriBuilder();

            // Validation runs inside the try, so a null argument is logged and raised through the
            // error event before it is rethrown, like any other failure.
            try
            {
                ValidateRecordPayment(projectId, idempotencyKey, paymentDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Host, port and scheme are copied one by one from HttpClient.BaseAddress, so
                    // a base address must be set on the client. Only its path is kept as a prefix
                    // for the route below.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base address of "/" uses the template alone. A base path such as "/api/"
                    // is trimmed to "/api" and then prefixed, giving
                    // "/api/projects/{projectId}/ipcs/{ipcNo}/payments" with no doubled slash.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/payments" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/payments";
                    // Setting UriBuilder.Path percent-encodes the braces, so the placeholder is
                    // searched for as "%7BprojectId%7D" rather than "{projectId}". The value is
                    // escaped first, so a projectId of "a b" is inserted as "a%20b".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", global::System.Uri.EscapeDataString(projectId.ToString()));
                    // ipcNo is an int, so it goes in as plain digits: ipcNo 7 turns
                    // ".../ipcs/%7BipcNo%7D/payments" into ".../ipcs/7/payments".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", global::System.Uri.EscapeDataString(ipcNo.ToString()));
                    // The draft is cast to object so it can be tested against FileParameter; a
                    // match sends the file's stream as the body. Otherwise the draft is serialized
                    // to JSON with the shared serializer options.
                    httpRequestMessageLocalVar.Content = (paymentDraft as object) is FileParameter fileParameter
                        ? new StreamContent(fileParameter.Content)
                        : new StringContent(JsonSerializer.Serialize(paymentDraft, _jsonSerializerOptions));
                    // Headers that ClientUtils classes as content headers have to go on the
                    // content's header collection. Adding such a name to the request headers makes
                    // HttpRequestHeaders throw, which is why the key is routed through this check.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        // Content was assigned just above, so the null-conditional does not drop
                        // the header on this path.
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        // The key goes through ClientUtils.ParameterToString with the "o" format
                        // before it is sent as a header value.
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    // The list collects every token attached to this request, so that a 429 reply
                    // further down can call BeginRateLimit on each one.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is read from the builder only after all placeholders have been
                    // replaced, so the escaped values are what is sent.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token is awaited with the caller's cancellation token, so cancelling at
                    // this point also ends up in the catch block.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // StringContent starts out with a text/plain media type. When a content type
                    // is selected here, it replaces that default with application/json.
                    string? contentTypeLocalVar= ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new global::System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    // Both application/json and application/problem+json are offered, so error
                    // replies carrying Problem bodies can be negotiated as well.
                    foreach (var _mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json", }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaTypeWithQualityHeaderValue);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // The timestamp is taken right before sending. The After method later logs
                    // DownloadedAt minus this value, in seconds, as the request duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync does not throw on 4xx or 5xx replies, so error statuses continue
                    // down the normal path. Only transport failures or cancellation reach the
                    // catch block.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        global::System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The body is read into a string here, before the using block disposes the
                        // message. The response object gets that text as its raw content.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The path template, not the filled-in path, is handed to the response
                        // object, so the logged path shows the route without the ids.
                        RecordPaymentApiResponse apiResponseLocalVar = new RecordPaymentApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/ipcs/{ipcNo}/payments", requestedAtLocalVar, _jsonSerializerOptions);

                        // The order is fixed: log, then raise the event, then check for 429. Event
                        // handlers therefore see every status, including error statuses, before
                        // the method returns.
                        AfterRecordPaymentDefaultImplementation(apiResponseLocalVar, projectId, ipcNo, idempotencyKey, paymentDraft);

                        Events.ExecuteOnRecordPayment(apiResponseLocalVar);

                        // Only a 429 status triggers rate limiting, and it is applied to every
                        // token gathered for this request.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // The response is returned for every status code. Callers must inspect it
                        // (IsOk, TryOk and similar) rather than rely on an exception.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The failing exception is logged with both the template and the built path,
                // passed to error subscribers, and rethrown with "throw;" so its stack trace is
                // kept.
                OnErrorRecordPaymentDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/payments", uriBuilderLocalVar.Path, projectId, ipcNo, idempotencyKey, paymentDraft);
                Events.ExecuteOnErrorRecordPayment(e);
                throw;
            }
        }

        /// <summary>
        /// Only reference arguments are checked. ipcNo is an int and cannot be null, so any value,
        /// including zero or a negative number, reaches the URL unchanged.
        /// </summary>
        private void ValidateReturnIpcLines(string projectId, IpcReturnRequest ipcReturnRequest)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (ipcReturnRequest == null)
                throw new ArgumentNullException(nameof(ipcReturnRequest));
        }

        /// <summary>
        /// The log line has the elapsed seconds left-aligned in a 9-character column, then the
        /// status code and the path template, separated by " | ".
        /// </summary>
        private void AfterReturnIpcLinesDefaultImplementation(IReturnIpcLinesApiResponse apiResponseLocalVar, string projectId, int ipcNo, IpcReturnRequest ipcReturnRequest)
        {
            Logger.LogInformation(
                RestLogEvents.ApiRequestCompleted,
                "{0,-9} | {1} | {2}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode, 
                apiResponseLocalVar.Path
            );
        }

        /// <summary>
        /// Writes one error entry with the exception attached, using the ApiRequestFailed event id.
        /// </summary>
        private void OnErrorReturnIpcLinesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo, IpcReturnRequest ipcReturnRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <param name="ipcReturnRequest"></param>
        /// <returns>Task of IReturnIpcLinesApiResponse?</returns>
        public async System.Threading.Tasks.Task<IReturnIpcLinesApiResponse?> ReturnIpcLinesOrDefaultAsync(string projectId, int ipcNo, IpcReturnRequest ipcReturnRequest, CancellationToken cancellationToken = default)
        {
            // The wrapper awaits the full call, so anything the inner method throws, whether
            // validation, transport failure or cancellation, becomes null here. The inner method
            // has already logged and raised its error event by then. HTTP error statuses do not
            // throw, so they still come back as a response object rather than null.
            try
            {
                return await ReturnIpcLinesAsync(projectId, ipcNo, ipcReturnRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <param name="ipcReturnRequest"></param>
        /// <returns>Task of IReturnIpcLinesApiResponse</returns>
        public async System.Threading.Tasks.Task<IReturnIpcLinesApiResponse> ReturnIpcLinesAsync(string projectId, int ipcNo, IpcReturnRequest ipcReturnRequest, CancellationToken cancellationToken = default)
        {
            // This follows the same flow as RecordPaymentAsync but against the returns route, and
            // it sends no Idempotency-Key header.
            global::System.UriBuilder uriBuilderLocalVar = new global::System.UriBuilder();

            try
            {
                // Only projectId and ipcReturnRequest are checked before the request is built.
                ValidateReturnIpcLines(projectId, ipcReturnRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The prefix rule is the same as for payments: base path "/" uses the template
                    // alone, otherwise the trimmed base path is prepended.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/returns" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/returns";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", global::System.Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", global::System.Uri.EscapeDataString(ipcNo.ToString()));
                    // The request object is sent as a stream if it is a FileParameter, and as JSON
                    // otherwise.
                    httpRequestMessageLocalVar.Content = (ipcReturnRequest as object) is FileParameter fileParameter
                        ? new StreamContent(fileParameter.Content)
                        : new StringContent(JsonSerializer.Serialize(ipcReturnRequest, _jsonSerializerOptions));
                    // The token list is empty until the bearer token is added. With one token, a
                    // 429 reply calls BeginRateLimit exactly once.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    string? contentTypeLocalVar= ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new global::System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (var _mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json", }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaTypeWithQualityHeaderValue);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Non-success replies are not turned into exceptions. The response object is
                    // built and returned whatever the status.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        global::System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        ReturnIpcLinesApiResponse apiResponseLocalVar = new ReturnIpcLinesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/ipcs/{ipcNo}/returns", requestedAtLocalVar, _jsonSerializerOptions);

                        // The duration is logged before the event fires, so the log entry exists
                        // even if an event handler throws.
                        AfterReturnIpcLinesDefaultImplementation(apiResponseLocalVar, projectId, ipcNo, ipcReturnRequest);

                        Events.ExecuteOnReturnIpcLines(apiResponseLocalVar);

                        // A 429 reply starts rate limiting on the bearer token just used, then the
                        // response is still returned to the caller.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The built path shows how far URL building got before the failure; the template
                // identifies the route.
                OnErrorReturnIpcLinesDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/returns", uriBuilderLocalVar.Path, projectId, ipcNo, ipcReturnRequest);
                Events.ExecuteOnErrorReturnIpcLines(e);
                throw;
            }
        }

        /// <summary>
        /// All four reference arguments must be non-null, and each is checked in parameter order,
        /// so the first null found names the exception.
        /// </summary>
        private void ValidateReversePayment(string projectId, string paymentId, string idempotencyKey, PaymentReversal paymentReversal)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (paymentId == null)
                throw new ArgumentNullException(nameof(paymentId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (paymentReversal == null)
                throw new ArgumentNullException(nameof(paymentReversal));
        }

        /// <summary>
        /// Logs duration, status and path for the reverse call, in the same format as the other
        /// After methods.
        /// </summary>
        private void AfterReversePaymentDefaultImplementation(IReversePaymentApiResponse apiResponseLocalVar, string projectId, int ipcNo, string paymentId, string idempotencyKey, PaymentReversal paymentReversal)
        {
            Logger.LogInformation(
                RestLogEvents.ApiRequestCompleted,
                "{0,-9} | {1} | {2}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode, 
                apiResponseLocalVar.Path
            );
        }

        /// <summary>
        /// Writes the same fixed error message for this operation, with the exception attached.
        /// </summary>
        private void OnErrorReversePaymentDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo, string paymentId, string idempotencyKey, PaymentReversal paymentReversal)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <param name="paymentId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="paymentReversal"></param>
        /// <returns>Task of IReversePaymentApiResponse?</returns>
        public async System.Threading.Tasks.Task<IReversePaymentApiResponse?> ReversePaymentOrDefaultAsync(string projectId, int ipcNo, string paymentId, string idempotencyKey, PaymentReversal paymentReversal, CancellationToken cancellationToken = default)
        {
            // Any exception from ReversePaymentAsync turns into null, so a null result can mean
            // validation, transport or cancellation failure. Logging and the error event have
            // already happened inside the inner call.
            try
            {
                return await ReversePaymentAsync(projectId, ipcNo, paymentId, idempotencyKey, paymentReversal, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <param name="paymentId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="paymentReversal"></param>
        /// <returns>Task of IReversePaymentApiResponse</returns>
        public async System.Threading.Tasks.Task<IReversePaymentApiResponse> ReversePaymentAsync(string projectId, int ipcNo, string paymentId, string idempotencyKey, PaymentReversal paymentReversal, CancellationToken cancellationToken = default)
        {
            // This is the same request flow as RecordPaymentAsync, with paymentId as an extra path
            // segment.
            global::System.UriBuilder uriBuilderLocalVar = new global::System.UriBuilder();

            try
            {
                ValidateReversePayment(projectId, paymentId, idempotencyKey, paymentReversal);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The route has three placeholders, all replaced below, each after escaping.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/payments/{paymentId}/reverse" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/payments/{paymentId}/reverse";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", global::System.Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", global::System.Uri.EscapeDataString(ipcNo.ToString()));
                    // Escaping keeps the id inside one segment: a paymentId of "p/1" becomes
                    // "p%2F1" rather than adding a new path level.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpaymentId%7D", global::System.Uri.EscapeDataString(paymentId.ToString()));
                    // The reversal body goes out as a stream when it is a FileParameter; otherwise
                    // it is serialized to JSON.
                    httpRequestMessageLocalVar.Content = (paymentReversal as object) is FileParameter fileParameter
                        ? new StreamContent(fileParameter.Content)
                        : new StringContent(JsonSerializer.Serialize(paymentReversal, _jsonSerializerOptions));
                    // The Idempotency-Key is placed on the content or the request headers,
                    // depending on how ClientUtils classes the header name.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                    {
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    else
                    {
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    }
                    // This list is what the 429 branch later walks to start rate limiting.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The bearer token is fetched after the body and headers are set and before
                    // the content type is chosen; it is then written into the request headers.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // The JSON media type is applied only when a content type is selected and a
                    // body exists.
                    string? contentTypeLocalVar= ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new global::System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (var _mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json", }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaTypeWithQualityHeaderValue);
                    }

                    // Reversal is sent as POST, like the other three operations here.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The response message lives only inside this using block; everything the
                    // caller needs is copied into the response object first.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        global::System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response object gets the logger, both messages, the body text, the
                        // route template, the start time and the serializer options.
                        ReversePaymentApiResponse apiResponseLocalVar = new ReversePaymentApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/ipcs/{ipcNo}/payments/{paymentId}/reverse", requestedAtLocalVar, _jsonSerializerOptions);

                        // All arguments are passed through to the After method together with the
                        // response object.
                        AfterReversePaymentDefaultImplementation(apiResponseLocalVar, projectId, ipcNo, paymentId, idempotencyKey, paymentReversal);

                        Events.ExecuteOnReversePayment(apiResponseLocalVar);

                        // A 429 on a reversal rate-limits the same token that other calls obtain
                        // from BearerTokenProvider.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The same pattern is used here: log, raise the error event, then rethrow.
                OnErrorReversePaymentDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/payments/{paymentId}/reverse", uriBuilderLocalVar.Path, projectId, ipcNo, paymentId, idempotencyKey, paymentReversal);
                Events.ExecuteOnErrorReversePayment(e);
                throw;
            }
        }

        /// <summary>
        /// projectId is the only reference argument this call takes, so it is the only check.
        /// </summary>
        private void ValidateSubmitIpc(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Records how long the submit call took, along with its status and route template.
        /// </summary>
        private void AfterSubmitIpcDefaultImplementation(ISubmitIpcApiResponse apiResponseLocalVar, string projectId, int ipcNo)
        {
            Logger.LogInformation(
                RestLogEvents.ApiRequestCompleted,
                "{0,-9} | {1} | {2}",
                (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,
                apiResponseLocalVar.StatusCode, 
                apiResponseLocalVar.Path
            );
        }

        /// <summary>
        /// Logs the failure with its exception, using the ApiRequestFailed event id.
        /// </summary>
        private void OnErrorSubmitIpcDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <returns>Task of ISubmitIpcApiResponse?</returns>
        public async System.Threading.Tasks.Task<ISubmitIpcApiResponse?> SubmitIpcOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default)
        {
            // Unlike a thrown exception, a non-success status such as 404 or 429 comes back as a
            // response object rather than null.
            try
            {
                return await SubmitIpcAsync(projectId, ipcNo, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <returns>Task of ISubmitIpcApiResponse</returns>
        public async System.Threading.Tasks.Task<ISubmitIpcApiResponse> SubmitIpcAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default)
        {
            // Submit sends no body, so this flow has no content, no content type and no
            // Idempotency-Key.
            global::System.UriBuilder uriBuilderLocalVar = new global::System.UriBuilder();

            try
            {
                ValidateSubmitIpc(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/submit" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/submit";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", global::System.Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", global::System.Uri.EscapeDataString(ipcNo.ToString()));
                    // The list holds just the bearer token added below, which is the one
                    // rate-limited if the reply is 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The token is applied to the request headers, since there is no content to
                    // carry it.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Accept is still set, so JSON and problem+json replies can be negotiated even
                    // though nothing is sent.
                    foreach (var _mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json", }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaTypeWithQualityHeaderValue);
                    }

                    // POST is used even with no body; the request goes out with no content.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // A cancelled token or a network failure here leads to the catch block.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        global::System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // Even with no request body, the reply body is read in full so the
                        // response object can parse it later.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        SubmitIpcApiResponse apiResponseLocalVar = new SubmitIpcApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/ipcs/{ipcNo}/submit", requestedAtLocalVar, _jsonSerializerOptions);

                        // The duration logged is the time from just before sending until the
                        // response object's download time.
                        AfterSubmitIpcDefaultImplementation(apiResponseLocalVar, projectId, ipcNo);

                        Events.ExecuteOnSubmitIpc(apiResponseLocalVar);

                        // Only status 429 starts rate limiting; other error statuses simply
                        // return.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // The response is returned for any status, and the caller must check it.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The built path and the route template are both logged, then the error event
                // fires before the rethrow.
                OnErrorSubmitIpcDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/submit", uriBuilderLocalVar.Path, projectId, ipcNo);
                Events.ExecuteOnErrorSubmitIpc(e);
                throw;
            }
        }

        /// <summary>
        /// The <see cref="ApiResponse" /> class for HttpStatusCode <see cref="System.Net.HttpStatusCode.OK"/>.
        /// </summary>
        public partial class ArchiveAdvancePaymentApiResponse : ApiResponse, IArchiveAdvancePaymentApiResponse, IApiResponse, IOk<WriteOutcomeAdvancePaymentList>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// Specifies the logger
            /// </summary>
            public ILogger<IpcApi> Logger { get; }
        
            /// <summary>
            /// The <see cref="ApiResponse" /> class for HttpStatusCode OK.
            /// </summary>
            /// <param name="logger"><see cref="ILogger{IpcApi}"/></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/>.</param>
            /// <param name="rawContent">The raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
            public ArchiveAdvancePaymentApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Both constructors differ only in how the body reaches the base class: as a
                // string or as a stream. Each one also keeps the logger.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ApiResponse" /> class for HttpStatusCode OK.
            /// </summary>
            /// <param name="logger"><see cref="ILogger{IpcApi}"/></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/>.</param>
            /// <param name="contentStream">The contentStream.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions" />.</param>
            public ArchiveAdvancePaymentApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, global::System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // This overload hands the stream to the base class; the rest of the setup matches
                // the string overload.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is OK.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the status code is OK.
            /// </summary>
            public WriteOutcomeAdvancePaymentList Ok()
            {
                // Returns null for any status other than 200. Deserialization errors are not
                // caught here and go to the caller.
                return DefaultOk();
            }

            /// <summary>
            /// The status is checked before parsing, so a body belonging to another status is never
            /// read as WriteOutcomeAdvancePaymentList.
            /// </summary>
            private WriteOutcomeAdvancePaymentList DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A malformed body makes JsonSerializer throw. A body of the literal JSON null
                // deserializes to null without throwing.
                return JsonSerializer.Deserialize<WriteOutcomeAdvancePaymentList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data when the status code is OK, returns false if unable to do so.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns if the data is available</returns>
            public bool TryOk([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out WriteOutcomeAdvancePaymentList? result)
            {
                // Result is cleared first, so a thrown exception leaves it null and the method
                // returns false.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // A parse failure is handed to the deserialization error handler with status
                    // OK and is not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False is returned for a non-200 status, a parse failure or a null body. True
                // always comes with a non-null result, which matches the NotNullWhen contract.
                return result is not null;
            }

            /// <summary>
            /// Returns true if the response is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the unauthorized case response when the status code is Unauthorized.
            /// </summary>
            public Problem Unauthorized()
            {
                // Returns null unless the status is 401; otherwise the body is parsed as a
                // Problem.
                return DefaultUnauthorized();
            }

            /// <summary>
            /// This uses the same status guard as DefaultOk, so only a 401 reply is parsed as
            /// Problem here.
            /// </summary>
            private Problem DefaultUnauthorized()
            {
                // Any other status, including 404 and 429 which also carry Problem bodies, returns
                // null in this method.
                if (!IsUnauthorized)
                    return null;

                // An invalid JSON body makes this throw, and TryUnauthorized catches that.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the unauthorized case response, returns false if unable to do so.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Returns if the data is available</returns>
            public bool TryUnauthorized([global::System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                // Result is reset so that a failed parse reports false with a null value.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The failure is reported with status Unauthorized and is swallowed, so the
                    // caller only sees the false result.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                // True only when the status was 401 and the body parsed to a non-null Problem.
                return result is not null;
            }

            /// <summary>
            /// Returns true if the response is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the not found case response when the status code is NotFound.
            /// </summary>
            public Problem NotFound()
            {
                // Delegates to DefaultNotFound, the parser used for 404 replies.
                return DefaultNotFound();
            }
        }
    }
}
