/*
 * Builds and sends the cost-plus HTTP requests for a project: a multipart cost-import preview, a
 * contract PUT, a cost-statement question and a variation POST. The put, question, variation and
 * fee-milestone calls also get OrDefault wrappers that turn any exception into null. Each request
 * method follows the same path: validate arguments, rebuild the URL from HttpClient.BaseAddress
 * with the route placeholder filled in, attach body, bearer token and Accept headers, send, wrap
 * the reply in a typed response, log it, raise the success event, and start rate limiting on a
 * 429. Any exception on that path is logged, raised as an error event and rethrown. All calls
 * share the class's HttpClient, Logger, Events, BearerTokenProvider and _jsonSerializerOptions.
 */
namespace Talrara.Generated.Api
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Extensions.Logging;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Web;
    using Talrara.Generated.Client;
    using Talrara.Generated.Logging;
    using Talrara.Generated.Model;

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi
    {
        /// <summary>
        /// Preview cost import Validates and previews a cost ledger before applying it.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Target project ID.</param>
        /// <param name="file">Uploaded file.</param>
        /// <param name="fileName">Optional file name override for format detection. (optional)</param>
        /// <returns>Task of IPreviewCostImportApiResponse</returns>
        public async Task<IPreviewCostImportApiResponse> PreviewCostImportAsync(string projectId, FileParameter file, Option<string> fileName = default, CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can still pass the builder's Path to the
            // error hook, even when validation throws before any path is set.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Runs before anything is built or sent, so bad arguments fail fast, and they
                // still go through the catch below: logged, error event raised, then rethrown.
                ValidatePreviewCostImport(projectId, file, fileName);

                // The request and the content attached to it are disposed when this block exits,
                // whether the call returns normally or throws.
                using (HttpRequestMessage httprequestmessagelocalVar = new HttpRequestMessage())
                {
                    // Host, port and scheme are copied from HttpClient.BaseAddress, so BaseAddress
                    // must be set; if it is null, this line throws and the catch block logs and
                    // rethrows that exception.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/import/preview" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/import/preview";
                    // Setting UriBuilder.Path percent-escapes the braces, so the stored
                    // placeholder reads %7BprojectId%7D, and that escaped form is what gets
                    // replaced. The id is data-escaped first, so reserved characters in it are
                    // percent-encoded instead of changing the route.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The upload goes as multipart/form-data. The file and any form fields become
                    // separate named parts of this one content object.
                    MultipartFormDataContent multipartcontentlocalVar = new MultipartFormDataContent();
                    httprequestmessagelocalVar.Content = multipartcontentlocalVar;

                    List<KeyValuePair<string, string>> formParameterslocalVar = new List<KeyValuePair<string, string>>();
                    // Wraps the caller's stream without reading it here; the stream is consumed
                    // when SendAsync writes the body, so it must still be open and positioned at
                    // the data to upload.
                    StreamContent filelocalVarStreamContent = new StreamContent(file.Content);
                    // The part's media type comes straight from the FileParameter, so the caller
                    // decides how the server should read the upload.
                    filelocalVarStreamContent.Headers.ContentType = new MediaTypeHeaderValue(file.ContentType);
                    // The part is always named "file". The file name sent with it falls back to
                    // "file" when FileParameter.FileName is null.
                    multipartcontentlocalVar.Add(filelocalVarStreamContent, "file", file.FileName ?? "file");
                    // Option distinguishes "not supplied" from a supplied value, so the fileName
                    // field is only sent when the caller set it explicitly.
                    if (fileName.IsSet)
                        formParameterslocalVar.Add(new KeyValuePair<string, string>("fileName", ClientUtils.ParameterToString(fileName.Value!, "o")));

                    // Each collected field becomes its own string part keyed by its name. A null
                    // value is sent as an empty string rather than skipped.
                    foreach (var formParameter in formParameterslocalVar)
                        multipartcontentlocalVar.Add(new StringContent(formParameter.Value ?? string.Empty), formParameter.Key);

                    // Collects every token applied to this request, so a 429 reply below can start
                    // rate limiting on each of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httprequestmessagelocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token is awaited before sending and honours the cancellation token; a
                    // failure or cancellation here lands in the catch block like any other error.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // Applies the fetched token to this request's headers before it is sent.
                    bearerTokenLocalVar.UseInHeader(httprequestmessagelocalVar, "");
                    string[] contentTypes = new string[]
                    {
                        "multipart/form-data"
                    };

                    // Both JSON and problem+json are offered in Accept, passed through
                    // ClientUtils.SelectHeaderAcceptArray, so error bodies in problem format can
                    // be received alongside normal results.
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httprequestmessagelocalVar.Headers.Accept.Add(acceptLocalVar);

                    httprequestmessagelocalVar.Method = HttpMethod.Post;

                    // Taken just before sending. The after-response hook subtracts it from the
                    // response's DownloadedAt to log the call's duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // HttpClient.SendAsync does not throw on 4xx or 5xx statuses, so those replies
                    // come through this block as normal responses, not through the catch.
                    using (HttpResponseMessage httpresponsemessagelocalVar = await HttpClient.SendAsync(httprequestmessagelocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodelocalVar = httpresponsemessagelocalVar.StatusCode;
                        // The whole body is read into a string before the response message is
                        // disposed, so the typed response can work from it later.
                        string responseContentlocalVar = await httpresponsemessagelocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Gets the route template with the placeholder still in it, plus the
                        // request time and serializer options the response object works with.
                        PreviewCostImportApiResponse apiresponselocalVar = new PreviewCostImportApiResponse(Logger, httprequestmessagelocalVar, httpresponsemessagelocalVar, responseContentlocalVar, "/projects/{projectId}/cost-plus/import/preview", requestedAtLocalVar, _jsonSerializerOptions);

                        // Runs the after-response hook before subscribers see the response.
                        AfterPreviewCostImportDefaultImplementation(apiresponselocalVar, projectId, file, fileName);

                        // Notifies subscribers of the response. An exception thrown by a handler
                        // falls into the catch block and is rethrown to the caller.
                        Events.ExecuteOnPreviewCostImport(apiresponselocalVar);

                        // On 429 Too Many Requests, each token used for this request is told to
                        // begin rate limiting; the response is still returned normally.
                        if (apiresponselocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalvar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalvar.BeginRateLimit();
                            }
                        }
                        // Returned whatever the status, so callers must check the status code
                        // themselves rather than rely on an exception.
                        return apiresponselocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Receives both the route template and the path built so far, so a failure before
                // the placeholder was replaced can still be told apart from one after.
                OnErrorPreviewCostImportDefaultImplementation(e, "/projects/{projectId}/cost-plus/import/preview", uriBuilderLocalVar.Path, projectId, file, fileName);
                Events.ExecuteOnErrorPreviewCostImport(e);
                // A bare throw keeps the original stack trace after the logging and the error
                // event.
                throw;
            }
        }
        /// <summary>
        /// Put cost plus contract Creates or replaces the project cost-plus contract; accepts JSON or multipart upload.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Target project ID.</param>
        /// <param name="idempotencyKey">Unique idempotency key for replay-safety.</param>
        /// <param name="costPlusContractDraft">Cost plus contract payload.</param>
        /// <returns>Task of IPutCostPlusContractApiResponse</returns>
        public async Task<IPutCostPlusContractApiResponse?> PutCostPlusContractOrDefaultAsync(string projectId, string idempotencyKey, CostPlusContractDraft? costPlusContractDraft, CancellationToken cancellationToken = default)
        {
            // Calls the full method and keeps its result, including responses with error statuses.
            try
            {
                return await PutCostPlusContractAsync(projectId, idempotencyKey, costPlusContractDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception becomes null, including argument errors, network failures and
                // cancellation, so a null result cannot tell these causes apart.
                return null;
            }
        }

        /// <summary>
        /// Only null is rejected. Empty strings pass, so an empty projectId yields the path
        /// "/projects//cost-plus/contract".
        /// </summary>
        private void ValidatePutCostPlusContract(string projectId, string idempotencyKey, CostPlusContractDraft? costPlusContractDraft)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            // The draft is null-checked even though its parameter type is nullable, so a null
            // payload throws ArgumentNullException before any request is made.
            if (costPlusContractDraft == null)
                throw new ArgumentNullException(nameof(costPlusContractDraft));
        }

        private void AfterPutCostPlusContractDefaultImplementation(IPutCostPlusContractApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, CostPlusContractDraft? costPlusContractDraft)
        {
            // Logs the elapsed seconds, left-aligned in a 9-character column, then status and
            // path. For example, RequestedAt 10:00:00.00 and DownloadedAt 10:00:00.25 log "0.25
            // | OK | …".
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorPutCostPlusContractDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, CostPlusContractDraft? costPlusContractDraft)
        {
            // Only logs the exception with a fixed message; the caller's catch block raises the
            // error event and rethrows.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Put cost plus contract Creates or replaces the project cost-plus contract; accepts JSON or multipart upload.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Target project ID.</param>
        /// <param name="idempotencyKey">Unique idempotency key for replay-safety.</param>
        /// <param name="costPlusContractDraft">Cost plus contract payload.</param>
        /// <returns>Task of IPutCostPlusContractApiResponse</returns>
        public async Task<IPutCostPlusContractApiResponse> PutCostPlusContractAsync(string projectId, string idempotencyKey, CostPlusContractDraft? costPlusContractDraft, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can report the path reached before the
            // failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Null projectId, idempotencyKey or draft throws here, and the catch block logs
                // and rethrows it.
                ValidatePutCostPlusContract(projectId, idempotencyKey, costPlusContractDraft);

                using (HttpRequestMessage httprequestmessagelocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same base-path joining as the preview call: a base path other than "/" loses
                    // its trailing slash before "/projects/{projectId}/cost-plus/contract" is
                    // appended.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/contract" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/contract";
                    // The escaped placeholder %7BprojectId%7D is matched because setting Path
                    // already escaped the braces.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The cast to object lets the pattern test run against FileParameter. A match
                    // sends the raw stream; anything else is serialized to JSON with the shared
                    // serializer options.
                    httprequestmessagelocalVar.Content = ((object?)costPlusContractDraft is FileParameter fileParameteRlocalVar) ? new StreamContent(fileParameteRlocalVar.Content) : new StringContent(JsonSerializer.Serialize(costPlusContractDraft, _jsonSerializerOptions));
                    // Idempotency-Key goes on the content headers if ClientUtils classes it as a
                    // content header, otherwise on the request headers. The null-conditional only
                    // skips the header when there is no content.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httprequestmessagelocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o")); 
                    else
                        httprequestmessagelocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httprequestmessagelocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The bearer token is fetched per call and awaited before the request is sent.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httprequestmessagelocalVar, "");
                    string[] contentTypes = new string[] {
                        "application/json"
                    };
                    // StringContent defaults to text/plain, so this step replaces it with
                    // application/json when a type is selected and a body exists.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(contentTypes);
                    if (contentTypeLocalVar != null && httprequestmessagelocalVar.Content != null)
                        httprequestmessagelocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // Both JSON media types are requested so either a normal result or a
                    // problem-details body can come back.
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httprequestmessagelocalVar.Headers.Accept.Add(acceptLocalVar);

                    // PUT replaces the contract as a whole at this URL, carrying the
                    // Idempotency-Key header set above.
                    httprequestmessagelocalVar.Method = HttpMethod.Put;

                    // Start time for the duration logged by
                    // AfterPutCostPlusContractDefaultImplementation.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpresponsemessagelocalVar = await HttpClient.SendAsync(httprequestmessagelocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodelocalVar = httpresponsemessagelocalVar.StatusCode;
                        // Read fully before the using block disposes the response message.
                        string responseContentlocalVar = await httpresponsemessagelocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Keeps the unfilled route template as the path it is given, plus the
                        // request time for timing.
                        PutCostPlusContractApiResponse apiresponselocalVar = new PutCostPlusContractApiResponse(Logger, httprequestmessagelocalVar, httpresponsemessagelocalVar, responseContentlocalVar, "/projects/{projectId}/cost-plus/contract", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logs timing and status before the event below fires.
                        AfterPutCostPlusContractDefaultImplementation(apiresponselocalVar, projectId, idempotencyKey, costPlusContractDraft);

                        Events.ExecuteOnPutCostPlusContract(apiresponselocalVar);

                        // A 429 starts rate limiting on the token used here; the response is still
                        // returned to the caller.
                        if (apiresponselocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalvar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalvar.BeginRateLimit();
                            }
                        }
                        return apiresponselocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Passes the route template and the built path to the logger; the path is the
                // builder's default if the failure came before it was set.
                OnErrorPutCostPlusContractDefaultImplementation(e, "/projects/{projectId}/cost-plus/contract", uriBuilderLocalVar.Path, projectId, idempotencyKey, costPlusContractDraft);
                Events.ExecuteOnErrorPutCostPlusContract(e);
                // Rethrows the original exception so the OrDefault wrapper can turn it into null.
                throw;
            }
        }
        /// <summary>
        /// Question cost statement Opens a dispute against a specific line.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="statementId">Statement ID.</param>
        /// <param name="idempotencyKey">Unique idempotency key for replay-safety.</param>
        /// <param name="costStatementQuestion">Question payload.</param>
        /// <returns>Task of IQuestionCostStatementApiResponse</returns>
        public async Task<IQuestionCostStatementApiResponse?> QuestionCostStatementOrDefaultAsync(string statementId, string idempotencyKey, CostStatementQuestion? costStatementQuestion, CancellationToken cancellationToken = default)
        {
            try
            {
                // Non-success HTTP statuses still produce a response object here; only thrown
                // exceptions become null.
                return await QuestionCostStatementAsync(statementId, idempotencyKey, costStatementQuestion, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception type, cancellation included, is swallowed and reported as null.
                return null;
            }
        }

        /// <summary>
        /// Rejects null only; an empty statementId passes and yields "/cost-statements//question".
        /// </summary>
        private void ValidateQuestionCostStatement(string statementId, string idempotencyKey, CostStatementQuestion? costStatementQuestion)
        {
            if (statementId == null)
                throw new ArgumentNullException(nameof(statementId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            // The question payload must be non-null even though its parameter type is nullable.
            if (costStatementQuestion == null)
                throw new ArgumentNullException(nameof(costStatementQuestion));
        }

        private void AfterQuestionCostStatementDefaultImplementation(IQuestionCostStatementApiResponse apiResponseLocalVar, string statementId, string idempotencyKey, CostStatementQuestion? costStatementQuestion)
        {
            // Same timing line as the other calls: seconds between request and download, status
            // code, path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorQuestionCostStatementDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string statementId, string idempotencyKey, CostStatementQuestion? costStatementQuestion)
        {
            // Only logs; the error event and the rethrow happen in the caller's catch block.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Question cost statement Opens a dispute against a specific line.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="statementId">Statement ID.</param>
        /// <param name="idempotencyKey">Unique idempotency key for replay-safety.</param>
        /// <param name="costStatementQuestion">Question payload.</param>
        /// <returns>Task of IQuestionCostStatementApiResponse</returns>
        public async Task<IQuestionCostStatementApiResponse> QuestionCostStatementAsync(string statementId, string idempotencyKey, CostStatementQuestion? costStatementQuestion, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can read its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateQuestionCostStatement(statementId, idempotencyKey, costStatementQuestion);

                using (HttpRequestMessage httprequestmessagelocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Route is rooted at cost-statements and keyed by the statement, not the
                    // project; the base path is joined the same way as in the other calls.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/cost-statements/{statementId}/question" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-statements/{statementId}/question";
                    // Placeholder matched in its brace-escaped form, with the statement id
                    // data-escaped before it is substituted.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstatementId%7D", Uri.EscapeDataString(statementId.ToString()));

                    // A FileParameter payload is streamed as it is; any other payload is
                    // serialized to JSON with the shared options.
                    httprequestmessagelocalVar.Content = ((object?)costStatementQuestion is FileParameter fileParameteRlocalVar) ? new StreamContent(fileParameteRlocalVar.Content) : new StringContent(JsonSerializer.Serialize(costStatementQuestion, _jsonSerializerOptions));
                    // Header placement depends on ClientUtils.IsContentHeader; the same key string
                    // is used in both branches.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httprequestmessagelocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o")); 
                    else
                        httprequestmessagelocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httprequestmessagelocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httprequestmessagelocalVar, "");
                    string[] contentTypes = new string[] {
                        "application/json"
                    };
                    // Content-Type is only changed when a type was selected and content exists.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(contentTypes);
                    if (contentTypeLocalVar != null && httprequestmessagelocalVar.Content != null)
                        httprequestmessagelocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httprequestmessagelocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST to the question route.
                    httprequestmessagelocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpresponsemessagelocalVar = await HttpClient.SendAsync(httprequestmessagelocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodelocalVar = httpresponsemessagelocalVar.StatusCode;
                        string responseContentlocalVar = await httpresponsemessagelocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Wraps the already-read body together with the request and the route
                        // template.
                        QuestionCostStatementApiResponse apiresponselocalVar = new QuestionCostStatementApiResponse(Logger, httprequestmessagelocalVar, httpresponsemessagelocalVar, responseContentlocalVar, "/cost-statements/{statementId}/question", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterQuestionCostStatementDefaultImplementation(apiresponselocalVar, statementId, idempotencyKey, costStatementQuestion);

                        Events.ExecuteOnQuestionCostStatement(apiresponselocalVar);

                        // On 429, rate limiting is started for each token used for this request.
                        if (apiresponselocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalvar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalvar.BeginRateLimit();
                            }
                        }
                        return apiresponselocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook receives the template, the path built so far, and the original
                // arguments.
                OnErrorQuestionCostStatementDefaultImplementation(e, "/cost-statements/{statementId}/question", uriBuilderLocalVar.Path, statementId, idempotencyKey, costStatementQuestion);
                Events.ExecuteOnErrorQuestionCostStatement(e);
                throw;
            }
        }
        /// <summary>
        /// Raise cp variation Raises a variation against the cost-plus contract.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Target project ID.</param>
        /// <param name="idempotencyKey">Unique idempotency key for replay-safety.</param>
        /// <param name="cpVariationDraft">Variation payload.</param>
        /// <returns>Task of IRaiseCpVariationApiResponse</returns>
        public async Task<IRaiseCpVariationApiResponse?> RaiseCpVariationOrDefaultAsync(string projectId, string idempotencyKey, CpVariationDraft? cpVariationDraft, CancellationToken cancellationToken = default)
        {
            try
            {
                // Delegates to the full variation call and returns its response unchanged.
                return await RaiseCpVariationAsync(projectId, idempotencyKey, cpVariationDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure, cancellation included, becomes a null result.
                return null;
            }
        }

        /// <summary>
        /// Null checks only; an empty projectId yields "/projects//cost-plus/variations".
        /// </summary>
        private void ValidateRaiseCpVariation(string projectId, string idempotencyKey, CpVariationDraft? cpVariationDraft)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (cpVariationDraft == null)
                throw new ArgumentNullException(nameof(cpVariationDraft));
        }

        /// <summary>
        /// Duration is the response's DownloadedAt minus the RequestedAt captured just before
        /// sending.
        /// </summary>
        private void AfterRaiseCpVariationDefaultImplementation(IRaiseCpVariationApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, CpVariationDraft? cpVariationDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorRaiseCpVariationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, CpVariationDraft? cpVariationDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Raise cp variation Raises a variation against the cost-plus contract.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Target project ID.</param>
        /// <param name="idempotencyKey">Unique idempotency key for replay-safety.</param>
        /// <param name="cpVariationDraft">Variation payload.</param>
        /// <returns>Task of IRaiseCpVariationApiResponse</returns>
        public async Task<IRaiseCpVariationApiResponse> RaiseCpVariationAsync(string projectId, string idempotencyKey, CpVariationDraft? cpVariationDraft, CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch block can report how far the URL got.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateRaiseCpVariation(projectId, idempotencyKey, cpVariationDraft);

                using (HttpRequestMessage httprequestmessagelocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Base paths other than "/" are trimmed of a trailing slash before the
                    // variations route is appended.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/variations" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/variations";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The variation draft is sent as JSON unless it is a FileParameter, which is
                    // streamed.
                    httprequestmessagelocalVar.Content = ((object?)cpVariationDraft is FileParameter fileParameteRlocalVar) ? new StreamContent(fileParameteRlocalVar.Content) : new StringContent(JsonSerializer.Serialize(cpVariationDraft, _jsonSerializerOptions));
                    // The Idempotency-Key header is set before sending so a repeated POST carries
                    // the same key the caller supplied.
                    if (ClientUtils.IsContentHeader("Idempotency-Key"))
                        httprequestmessagelocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o")); 
                    else
                        httprequestmessagelocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httprequestmessagelocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token is fetched before sending and added to the list used for 429
                    // handling.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httprequestmessagelocalVar, "");
                    string[] contentTypes = new string[] {
                        "application/json"
                    };
                    // Replaces StringContent's default text/plain with the selected JSON type when
                    // there is a body.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(contentTypes);
                    if (contentTypeLocalVar != null && httprequestmessagelocalVar.Content != null)
                        httprequestmessagelocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httprequestmessagelocalVar.Headers.Accept.Add(acceptLocalVar);

                    // POST creates a new variation under the project's cost-plus contract route.
                    httprequestmessagelocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpresponsemessagelocalVar = await HttpClient.SendAsync(httprequestmessagelocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var statusCodelocalVar = httpresponsemessagelocalVar.StatusCode;
                        string responseContentlocalVar = await httpresponsemessagelocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Wraps the reply with the route template and request time for logging and
                        // timing.
                        RaiseCpVariationApiResponse apiresponselocalVar = new RaiseCpVariationApiResponse(Logger, httprequestmessagelocalVar, httpresponsemessagelocalVar, responseContentlocalVar, "/projects/{projectId}/cost-plus/variations", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterRaiseCpVariationDefaultImplementation(apiresponselocalVar, projectId, idempotencyKey, cpVariationDraft);

                        Events.ExecuteOnRaiseCpVariation(apiresponselocalVar);

                        // A 429 starts rate limiting on each token used for this request.
                        if (apiresponselocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBaseLocalvar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalvar.BeginRateLimit();
                            }
                        }
                        return apiresponselocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook gets the template, the path built so far, and the original
                // arguments.
                OnErrorRaiseCpVariationDefaultImplementation(e, "/projects/{projectId}/cost-plus/variations", uriBuilderLocalVar.Path, projectId, idempotencyKey, cpVariationDraft);
                Events.ExecuteOnErrorRaiseCpVariation(e);
                // Rethrows the original exception unchanged, so RaiseCpVariationOrDefaultAsync
                // returns null for it.
                throw;
            }
        }
        /// <summary>
        /// Reach fee milestone Marks a markup milestone as reached.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Target project ID.</param>
        /// <param name="milestoneId">Milestone ID.</param>
        /// <param name="idempotencyKey">Unique idempotency key for replay-safety.</param>
        /// <returns>Task of IReachFeeMilestoneApiResponse</returns>
        public async Task<IReachFeeMilestoneApiResponse?> ReachFeeMilestoneOrDefaultAsync(string projectId, string milestoneId, string idempotencyKey, CancellationToken cancellationToken = default)
        {
            try
            {
                // Passes both ids and the key through to ReachFeeMilestoneAsync; no request body
                // is involved.
                return await ReachFeeMilestoneAsync(projectId, milestoneId, idempotencyKey, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception, cancellation included, is reported as null.
                return null;
            }
        }

        /// <summary>
        /// All three strings must be non-null; empty strings are not rejected.
        /// </summary>
        private void ValidateReachFeeMilestone(string projectId, string milestoneId, string idempotencyKey)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (milestoneId == null)
                throw new ArgumentNullException(nameof(milestoneId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));
        }

        private void AfterReachFeeMilestoneDefaultImplementation(IReachFeeMilestoneApiResponse apiResponseLocalVar, string projectId, string milestoneId, string idempotencyKey)
        {
            // Logs elapsed seconds, status and path, like the other after-response hooks.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorReachFeeMilestoneDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string milestoneId, string idempotencyKey)
        {
            // Logs the exception with a fixed message; rethrowing is left to the caller.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
    }
}
