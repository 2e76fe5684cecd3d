/*
 * Issues the HTTP calls behind several project and piecework endpoints of a partial API client
 * class and turns each reply into a typed response object. Each full request method follows the
 * same steps. It validates its arguments, rebuilds the URL from the HttpClient base address plus a
 * path template, and attaches a bearer token and Accept headers; POST methods also add a JSON or
 * stream body and an Idempotency-Key header. It then sends the request, logs, raises the matching
 * event and returns the response whatever its status. On any exception it logs, raises an error
 * event and rethrows, while each OrDefault wrapper turns such failures into null. The HttpClient,
 * token provider, logger, events and serializer options are members shared by all these methods.
 */
#pragma warning disable CS0618 // Type or member is obsolete
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi, IApi
    {
        /// <summary>
        /// List per-record piecework attainment and payments for a project
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException"></exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListPieceworkApiResponse</returns>
        public async Task<IListPieceworkApiResponse> ListPieceworkAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch block can still report the path built so far;
            // if validation throws first, the builder still holds its default path because nothing
            // has been assigned to it yet.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try, so an argument exception also goes through the
                // error logging and the error event before being rethrown.
                ValidateListPiecework(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port, scheme and path are copied from the base address, so any
                    // query or fragment on BaseAddress does not reach the request. The
                    // null-forgiving operator means a client without a BaseAddress fails here with
                    // a NullReferenceException, which the catch logs and rethrows.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/piecework" : $"{HttpClient.BaseAddress.AbsolutePath.TrimEnd('/')}/projects/{{projectId}}/cost-plus/piecework";
                    // The Path setter percent-escapes the braces, so the placeholder is searched
                    // for as %7BprojectId%7D and replaced by the escaped id; with projectId "p42"
                    // the path above becomes "/api/projects/p42/cost-plus/piecework".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // Collects the tokens used for this request so that a 429 reply can put each
                    // of them into rate limiting further down.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // A token is fetched for every call, with an empty-string argument and the
                    // caller's cancellation token, so cancellation can end the call before
                    // anything is sent. The token is then recorded and written onto this request
                    // message by UseInHeader.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // Both JSON and problem+json are offered; whatever headers
                    // SelectHeaderAcceptArray returns are added one by one to the Accept
                    // collection.
                    foreach (var headerValue in ClientUtils.SelectHeaderAcceptArray(new string[] {
            "application/json",
            "application/problem+json"
        }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // Taken in UTC right before sending and handed to the response, so the
                    // completion log can compute elapsed seconds from it and the response's
                    // DownloadedAt.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync honours the cancellation token; a cancelled or failed send throws
                    // into the catch below instead of producing a response.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                    // The switch has only a default branch, so every status code, success or
                    // error, takes the same path and is returned rather than thrown by this
                    // method.
                    switch (httpResponseMessageLocalVar.StatusCode)
                    {

                        

                        default:
                            // The body is read into a string here, inside the using block, because
                            // the response message is disposed when the block exits on the return
                            // below.
                            string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                            // Built from the request, the response, the raw text, the unexpanded
                            // path template, the send time and the shared serializer options; any
                            // parsing of the body is left to this response type.
                            ListPieceworkApiResponse listPieceworkApiResponseLocalVar = new ListPieceworkApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/cost-plus/piecework", requestedAtLocalVar, _jsonSerializerOptions);
            
                            // The completion log is written before the event is raised, and both
                            // happen before the rate-limit check and the return.
                            AfterListPieceworkDefaultImplementation(listPieceworkApiResponseLocalVar, projectId);

                            Events.ExecuteOnListPiecework(listPieceworkApiResponseLocalVar);
            
                            // On HTTP 429 each token used for this request is told to begin rate
                            // limiting; other statuses leave the tokens untouched, and the 429
                            // response itself is still returned to the caller.
                            if (listPieceworkApiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            {
                                foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                    tokenBaseLocalVar.BeginRateLimit();
                            }
                            return listPieceworkApiResponseLocalVar;
                    }
                }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The hook receives both the path template and the concrete path built so far; it
                // logs the exception, and then the error event fires.
                OnErrorListPieceworkDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/cost-plus/piecework", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListPiecework(exceptionLocalVar);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers of this method still see the failure; only the OrDefault wrappers hide
                // it.
                throw;
            }

        }

        /// <summary>
        /// List a project&#39;s client memberships with resolved display names
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListProjectClientsApiResponse</returns>
        public async Task<IListProjectClientsApiResponse?> ListProjectClientsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Any exception from ListProjectClientsAsync, including argument, network and
            // cancellation errors, is swallowed here; the inner method has already logged it and
            // raised its error event before rethrowing.
            try
            {
                return await ListProjectClientsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // Default for a nullable reference type is null, so callers must check the result;
                // a non-null result can still carry an error status, because the inner method
                // returns non-success responses too.
                return default;
            }
        }

            /// <summary>
            /// List a project&#39;s client memberships with resolved display names
            /// </summary>
            /// <exception cref="Talrara.Generated.Client.ApiException"></exception>
            /// <param name="projectId"></param>
            /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
            /// <returns>Task of IListProjectClientsApiResponse</returns>
            public async Task<IListProjectClientsApiResponse> ListProjectClientsAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Same flow as ListPieceworkAsync against /projects/{projectId}/clients; the builder
            // again sits outside the try so the catch block can read its path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Throws ArgumentNullException for a null projectId before any token is fetched or
                // request sent.
                ValidateListProjectClients(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/clients" : $"{HttpClient.BaseAddress.AbsolutePath.TrimEnd('/')}/projects/{{projectId}}/clients";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The fresh token goes both into the header and into the list read by the 429
                    // handling.
                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    foreach (var headerValue in ClientUtils.SelectHeaderAcceptArray(new string[] {
            "application/json",
            "application/problem+json"
        }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Token, Accept values and method are all set before this send; nothing on the
                    // request changes afterwards.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                    switch (httpResponseMessageLocalVar.StatusCode)
                    {

                        

                        // Only the default branch exists, so the response type receives every
                        // status together with its raw body.
                        default:
                            string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                            ListProjectClientsApiResponse listProjectClientsApiResponseLocalVar = new ListProjectClientsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/clients", requestedAtLocalVar, _jsonSerializerOptions);
            
                            AfterListProjectClientsDefaultImplementation(listProjectClientsApiResponseLocalVar, projectId);

                            Events.ExecuteOnListProjectClients(listProjectClientsApiResponseLocalVar);
            
                            // As in the other methods, only status 429 triggers BeginRateLimit;
                            // the response is returned either way.
                            if (listProjectClientsApiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            {
                                foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                    tokenBaseLocalVar.BeginRateLimit();
                            }
                            return listProjectClientsApiResponseLocalVar;
                    }
                }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Reports the template and the concrete path; if validation failed, the concrete
                // path is the builder's default because no path had been assigned.
                OnErrorListProjectClientsDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/clients", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListProjectClients(exceptionLocalVar);
                throw;
            }

        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>

        /// <returns></returns>
        private void ValidateListProjectClients(string projectId)
        {
            // Only null is rejected; an empty projectId passes and yields a path with an empty
            // segment, "/projects//clients".
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        
        }

    
        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>

        /// <returns></returns>
        private void AfterListProjectClientsDefaultImplementation(IListProjectClientsApiResponse apiResponseLocalVar, string projectId)
        {
          // Logs elapsed seconds (DownloadedAt minus RequestedAt), status code and the response's
          // Path at information level; {0,-9} left-aligns the seconds in a nine-character column,
          // so 0.25 prints as "0.25" plus five spaces before the first bar.
          Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>

        /// <returns></returns>
        private void OnErrorListProjectClientsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
          // Logs the exception at error level under ApiRequestFailed; the path and argument values
          // passed in are not part of the message.
          Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Pay a worker&#39;s entire achieved balance on a piecework agreement
        /// </summary>
        /// <param name="agreementId"></param>
        /// <param name="idempotencyKey">Idempotency key for POST</param>
        /// <param name="pieceworkPayRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IPayPieceworkApiResponse</returns>
        public async Task<IPayPieceworkApiResponse?> PayPieceworkOrDefaultAsync(string agreementId, string idempotencyKey, PieceworkPayRequest pieceworkPayRequest, CancellationToken cancellationToken = default)
        {
            // Returns null instead of throwing for any failure of PayPieceworkAsync; since a POST
            // can fail after it was sent, a null result does not show whether the request reached
            // the server.
            try
            {
                return await PayPieceworkAsync(agreementId, idempotencyKey, pieceworkPayRequest, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // Null stands only for a thrown exception; error statuses still come back as
                // non-null responses.
                return default;
            }
        }

            /// <summary>
            /// Pay a worker&#39;s entire achieved balance on a piecework agreement
            /// </summary>
            /// <exception cref="Talrara.Generated.Client.ApiException"></exception>
            /// <param name="agreementId"></param>
            /// <param name="idempotencyKey">Idempotency key for POST</param>
            /// <param name="pieceworkPayRequest"></param>
            /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
            /// <returns>Task of IPayPieceworkApiResponse</returns>
            public async Task<IPayPieceworkApiResponse> PayPieceworkAsync(string agreementId, string idempotencyKey, PieceworkPayRequest pieceworkPayRequest, CancellationToken cancellationToken = default)
        {
            // POST flow: besides the shared steps it adds a body, an Idempotency-Key header and a
            // Content-Type before sending.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // All three arguments must be non-null; the check runs before any body is
                // serialized or token fetched.
                ValidatePayPiecework(agreementId, idempotencyKey, pieceworkPayRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Uses agreementId as the placeholder; a root base and agreementId "a7" give
                    // "/piecework/a7/payments".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/piecework/{agreementId}/payments" : $"{HttpClient.BaseAddress.AbsolutePath.TrimEnd('/')}/piecework/{{agreementId}}/payments";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BagreementId%7D", Uri.EscapeDataString(agreementId.ToString()));

                    // A FileParameter is sent as a raw stream; any other request object is
                    // serialized to JSON with the shared options. The cast to object lets the type
                    // pattern compile against the declared parameter type.
                    httpRequestMessageLocalVar.Content = ((pieceworkPayRequest as object) is FileParameter fileParameterpieceworkPayRequest
            ? new StreamContent(fileParameterpieceworkPayRequest.Content)
            : new StringContent(JsonSerializer.Serialize(pieceworkPayRequest, _jsonSerializerOptions)));

                    // The body must already exist here: when IsContentHeader places this name
                    // among content headers, the key is added to Content.Headers, otherwise to the
                    // request headers. The key is passed through ParameterToString with the "o"
                    // format.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    // The token list is created after the body but serves the same role as
                    // elsewhere, holding this request's tokens for the 429 handling.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // The type is chosen from the listed ones; StringContent otherwise carries
                    // text/plain, so this is what labels the body as application/json, and the
                    // stream body gets the same label.
                    string? contentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] {
            "application/json"
        });
                    // Skipped when no content type was selected or when there is no body to label.
                    if (contentTypeHeaderLocalVar != null
                    && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                    foreach (var headerValue in ClientUtils.SelectHeaderAcceptArray(new string[] {
            "application/json",
            "application/problem+json"
        }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);

                    // Without this the message would stay a GET, the HttpRequestMessage default,
                    // even though it carries a body.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Disposing the request message at the end of its using block also disposes
                    // the body content attached above.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                    switch (httpResponseMessageLocalVar.StatusCode)
                    {

                        

                        default:
                            // Read into a string before the response message is disposed at the
                            // end of this block.
                            string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                            PayPieceworkApiResponse payPieceworkApiResponseLocalVar = new PayPieceworkApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/piecework/{agreementId}/payments", requestedAtLocalVar, _jsonSerializerOptions);
            
                            // The request body and idempotency key are handed to the completion
                            // hook along with the response, though it logs only timing, status and
                            // path.
                            AfterPayPieceworkDefaultImplementation(payPieceworkApiResponseLocalVar, agreementId, idempotencyKey, pieceworkPayRequest);

                            Events.ExecuteOnPayPiecework(payPieceworkApiResponseLocalVar);
            
                            // A rate-limited payment is returned, not retried; any retry is left
                            // to the caller.
                            if (payPieceworkApiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            {
                                foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                    tokenBaseLocalVar.BeginRateLimit();
                            }
                            return payPieceworkApiResponseLocalVar;
                    }
                }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The error hook also receives the body and key; after the event, the rethrow
                // keeps the original exception for PayPieceworkAsync callers.
                OnErrorPayPieceworkDefaultImplementation(exceptionLocalVar, "/piecework/{agreementId}/payments", uriBuilderLocalVar.Path, agreementId, idempotencyKey, pieceworkPayRequest);
                Events.ExecuteOnErrorPayPiecework(exceptionLocalVar);
                throw;
            }

        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="agreementId"></param>
        /// <param name="idempotencyKey">Idempotency key for POST</param>
        /// <param name="pieceworkPayRequest"></param>

        /// <returns></returns>
        private void ValidatePayPiecework(string agreementId, string idempotencyKey, PieceworkPayRequest pieceworkPayRequest)
        {
            // Arguments are checked in order, so with both agreementId and idempotencyKey null the
            // exception names agreementId. Only null is tested, so an empty idempotency key
            // passes.
            if (agreementId == null)
                throw new ArgumentNullException(nameof(agreementId));
        
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));
        
            if (pieceworkPayRequest == null)
                throw new ArgumentNullException(nameof(pieceworkPayRequest));
        
        }

    
        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="agreementId"></param>
        /// <param name="idempotencyKey">Idempotency key for POST</param>
        /// <param name="pieceworkPayRequest"></param>

        /// <returns></returns>
        private void AfterPayPieceworkDefaultImplementation(IPayPieceworkApiResponse apiResponseLocalVar, string agreementId, string idempotencyKey, PieceworkPayRequest pieceworkPayRequest)
        {
          // Same log line as the other completion hooks: elapsed seconds, status and path, at
          // information level.
          Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="agreementId"></param>
        /// <param name="idempotencyKey">Idempotency key for POST</param>
        /// <param name="pieceworkPayRequest"></param>

        /// <returns></returns>
        private void OnErrorPayPieceworkDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string agreementId, string idempotencyKey, PieceworkPayRequest pieceworkPayRequest)
        {
          // The message text is identical for every endpoint, so the attached exception is what
          // tells these failures apart in the log.
          Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Open or update a project&#39;s CP Final account
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Idempotency key for POST</param>
        /// <param name="cpFinalPrepare"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IPrepareCpFinalAccountApiResponse</returns>
        public async Task<IPrepareCpFinalAccountApiResponse?> PrepareCpFinalAccountOrDefaultAsync(string projectId, string idempotencyKey, CpFinalPrepare cpFinalPrepare, CancellationToken cancellationToken = default)
        {
            // Null on any exception from PrepareCpFinalAccountAsync; error statuses still return a
            // response object.
            try
            {
                return await PrepareCpFinalAccountAsync(projectId, idempotencyKey, cpFinalPrepare, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                return default;
            }
        }

            /// <summary>
            /// Open or update a project&#39;s CP Final account
            /// </summary>
            /// <exception cref="Talrara.Generated.Client.ApiException"></exception>
            /// <param name="projectId"></param>
            /// <param name="idempotencyKey">Idempotency key for POST</param>
            /// <param name="cpFinalPrepare"></param>
            /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
            /// <returns>Task of IPrepareCpFinalAccountApiResponse</returns>
            public async Task<IPrepareCpFinalAccountApiResponse> PrepareCpFinalAccountAsync(string projectId, string idempotencyKey, CpFinalPrepare cpFinalPrepare, CancellationToken cancellationToken = default)
        {
            // Shared POST flow with the path /projects/{projectId}/cost-plus/final and a
            // CpFinalPrepare body.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Rejects a null projectId, idempotencyKey or body before the URL or body are
                // built.
                ValidatePrepareCpFinalAccount(projectId, idempotencyKey, cpFinalPrepare);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/final" : $"{HttpClient.BaseAddress.AbsolutePath.TrimEnd('/')}/projects/{{projectId}}/cost-plus/final";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // Same body choice as the payment call: a stream for a FileParameter, JSON
                    // text otherwise.
                    httpRequestMessageLocalVar.Content = ((cpFinalPrepare as object) is FileParameter fileParametercpFinalPrepare
            ? new StreamContent(fileParametercpFinalPrepare.Content)
            : new StringContent(JsonSerializer.Serialize(cpFinalPrepare, _jsonSerializerOptions)));

                    // Must follow the body assignment; with content-header placement and no
                    // content yet, Content?. would skip the add and the key would silently be left
                    // off.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                    else
                        httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenBearerToken);
                    tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Set after the Idempotency-Key, but both act on the existing content, so
                    // their relative order makes no difference.
                    string? contentTypeHeaderLocalVar = ClientUtils.SelectHeaderContentType(new string[] {
            "application/json"
        });
                    if (contentTypeHeaderLocalVar != null
                    && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                    foreach (var headerValue in ClientUtils.SelectHeaderAcceptArray(new string[] {
            "application/json",
            "application/problem+json"
        }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Send time recorded for the elapsed-seconds log.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                    switch (httpResponseMessageLocalVar.StatusCode)
                    {

                        

                        default:
                            string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                            // The response is given the template
                            // "/projects/{projectId}/cost-plus/final" rather than the expanded
                            // path.
                            PrepareCpFinalAccountApiResponse prepareCpFinalAccountApiResponseLocalVar = new PrepareCpFinalAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/cost-plus/final", requestedAtLocalVar, _jsonSerializerOptions);
            
                            AfterPrepareCpFinalAccountDefaultImplementation(prepareCpFinalAccountApiResponseLocalVar, projectId, idempotencyKey, cpFinalPrepare);

                            Events.ExecuteOnPrepareCpFinalAccount(prepareCpFinalAccountApiResponseLocalVar);
            
                            // 429 puts this request's token into rate limiting; the response is
                            // still returned.
                            if (prepareCpFinalAccountApiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            {
                                foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                    tokenBaseLocalVar.BeginRateLimit();
                            }
                            return prepareCpFinalAccountApiResponseLocalVar;
                    }
                }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Logs and raises the error event for this endpoint, then the exception is
                // rethrown unchanged.
                OnErrorPrepareCpFinalAccountDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/cost-plus/final", uriBuilderLocalVar.Path, projectId, idempotencyKey, cpFinalPrepare);
                Events.ExecuteOnErrorPrepareCpFinalAccount(exceptionLocalVar);
                throw;
            }

        }
        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Idempotency key for POST</param>
        /// <param name="cpFinalPrepare"></param>

        /// <returns></returns>
        private void ValidatePrepareCpFinalAccount(string projectId, string idempotencyKey, CpFinalPrepare cpFinalPrepare)
        {
            // Same order of null checks as the payment validator; the body is only checked for
            // null, not for its contents.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        
            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));
        
            if (cpFinalPrepare == null)
                throw new ArgumentNullException(nameof(cpFinalPrepare));
        
        }

    
        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Idempotency key for POST</param>
        /// <param name="cpFinalPrepare"></param>

        /// <returns></returns>
        private void AfterPrepareCpFinalAccountDefaultImplementation(IPrepareCpFinalAccountApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, CpFinalPrepare cpFinalPrepare)
        {
          // Logs the round-trip seconds, status and path; the body and key are not logged.
          Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Idempotency key for POST</param>
        /// <param name="cpFinalPrepare"></param>

        /// <returns></returns>
        private void OnErrorPrepareCpFinalAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, CpFinalPrepare cpFinalPrepare)
        {
          // Same fixed error message as the other error hooks, with the exception attached.
          Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Parse an uploaded cost-book spreadsheet and return a mapping preview
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="file"></param>
        /// <param name="fileName"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IPreviewCostImportApiResponse</returns>
        public async Task<IPreviewCostImportApiResponse?> PreviewCostImportOrDefaultAsync(string projectId, FileParameter file, Option<string?> fileName = default, CancellationToken cancellationToken = default)
        {
            // Passes fileName through unchanged to PreviewCostImportAsync, so an unset Option
            // stays unset.
            try
            {
                return await PreviewCostImportAsync(projectId, file, fileName, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // Null for any exception; the inner call's error hook has already logged it.
                return default;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="file"></param>
        /// <param name="fileName"> (optional)</param>

        /// <returns></returns>
        private void ValidatePreviewCostImport(string projectId, FileParameter file, Option<string?> fileName = default)
        {
            // Null checks on projectId and file run first; the file's content is not inspected
            // here.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        
            if (file == null)
                throw new ArgumentNullException(nameof(file));
        
            // Option separates "not given" from "given as null": an unset fileName, the default,
            // passes, while one explicitly set to a null value throws ArgumentNullException.
            if (fileName.IsSet && fileName.Value == null)
                throw new ArgumentNullException(nameof(fileName));
        
        }

    
        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="file"></param>
        /// <param name="fileName"> (optional)</param>

        /// <returns></returns>
        private void AfterPreviewCostImportDefaultImplementation(IPreviewCostImportApiResponse apiResponseLocalVar, string projectId, FileParameter file, Option<string?> fileName = default)
        {
          // Same completion log as the other endpoints; the file and its name are not logged.
          Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="file"></param>
        /// <param name="fileName"> (optional)</param>

        /// <returns></returns>
        private void OnErrorPreviewCostImportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, FileParameter file, Option<string?> fileName = default)
        {
          // Logs the failure with the shared fixed message; the file arguments are not written
          // out.
          Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    }
}
#pragma warning restore CS0618 // Type or member is obsolete
