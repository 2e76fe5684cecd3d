/*
 * Sends POST requests to the Cost Plus endpoints of a project or variation and wraps each reply in
 * a typed response object. Each public Async method validates its arguments, builds a URI from the
 * HttpClient base address and a path template, serializes the body as JSON, and adds a bearer
 * token and headers. It then sends the request, logs the timing, raises the matching event and
 * returns the response. On any exception it logs, raises the error event and rethrows. Each
 * OrDefault wrapper turns that rethrown exception into a null result.
 */
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a RestClient for HttpClient.
/// </summary>
#pragma warning disable // Ignore all warnings
public sealed partial class CostPlusApi : ICostPlusApi, IApi
{
    /// <summary>
    /// Checks whether a cost line of the project duplicates an existing line.
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>A Task containing <see cref="CostPlusApi.CheckCostLineDuplicateApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<ICheckCostLineDuplicateApiResponse?> CheckCostLineDuplicateAsync(string projectId, Talrara.Generated.Model.CpDuplicateCheck cpDuplicateCheck, System.Threading.CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch block can still pass the path built so far to the
        // error hook. If validation fails first, that path is still the default of a fresh
        // builder.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            // Validation runs inside the try, so a null-argument exception also goes through the
            // error hook and error event before it is rethrown.
            ValidateCheckCostLineDuplicate(projectId, cpDuplicateCheck);

            // The request is disposed when the block ends. Everything that needs it, the response
            // object included, is created and returned inside this block.
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                // Only host, port and scheme are copied from the base address. Any query or
                // fragment on the base address is not carried into the request URI.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/lines/check" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/lines/check";

                // The UriBuilder Path setter escapes the braces, so the template segment is stored
                // as %7BprojectId%7D and has to be matched in that form. With projectId 42 the
                // example path becomes /api/projects/42/cost-plus/lines/check.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                // A FileParameter body is streamed as-is. Anything else is serialized to JSON with
                // the shared serializer options.
                httpRequestMessageLocalVar.Content = (object)cpDuplicateCheck is Talrara.Generated.Client.FileParameter cpDuplicateCheckFileParameter
                    ? new System.Net.Http.StreamContent(cpDuplicateCheckFileParameter.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(cpDuplicateCheck, _jsonSerializerOptions));
                // Collects every token placed on this request, so that a 429 reply can put each of
                // them into rate limiting after the response arrives.
                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                // Set only after the placeholder substitution, because reading Uri snapshots the
                // builder's current state.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                {
                    // The token is awaited before the send and honours the same cancellation
                    // token. If fetching it fails, the failure goes through the catch block like
                    // any other error.
                    Talrara.Generated.Client.BearerToken tokenLocalVar = (await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(tokenLocalVar);

                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                }

                // Sets the Content-Type of the JSON body. The null checks skip this when no type
                // is selected or there is no content.
                string? acceptLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(["application/json"]);
                if (acceptLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(acceptLocalVar);

                // Advertises both plain JSON and problem+json, so error bodies in problem-details
                // form are accepted as well as normal results.
                foreach (var httpRequestHeaderAccept in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpRequestHeaderAccept);
                }

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                // Taken just before the send. It is handed to the response object and later used
                // as the start of the duration logged by the After hook.
                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                // A non-success status code does not throw here. A 4xx or 5xx reply still becomes
                // a response object that the caller has to inspect.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is read in full while the response is still undisposed, and is
                    // handed to the response object as a string.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The unexpanded template path is passed rather than the concrete URI, so logs
                    // and events group calls by endpoint and not by project id.
                    CheckCostLineDuplicateApiResponse apiResponseLocalVar = new CheckCostLineDuplicateApiResponse(this.Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/cost-plus/lines/check", requestedAtLocalVar, _jsonSerializerOptions);

                    // The logging hook runs before the event, so the completion log line is
                    // written before any subscriber code runs.
                    AfterCheckCostLineDuplicateDefaultImplementation(apiResponseLocalVar, projectId, cpDuplicateCheck);

                    Events.ExecuteOnCheckCostLineDuplicate(apiResponseLocalVar);

                    // A 429 marks every token used on this request through BeginRateLimit. The
                    // response itself is still returned normally.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (Talrara.Generated.Client.TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
        }
        catch(System.Exception e)
        {
            // Receives both the template and the concrete path built so far, along with the
            // original arguments.
            OnErrorCheckCostLineDuplicateDefaultImplementation(e, "/projects/{projectId}/cost-plus/lines/check", uriBuilderLocalVar.Path, projectId, cpDuplicateCheck);
            Events.ExecuteOnErrorCheckCostLineDuplicate(e);
            // A bare throw keeps the original stack trace after the hook and the error event have
            // run.
            throw;
        }
    }

    /// <summary>
    /// Checks for null only. Empty strings pass and are left to the server to reject.
    /// </summary>
    private void ValidateCommitCostImport(string projectId, string idempotencyKey, Talrara.Generated.Model.CpImportCommit cpImportCommit)
    {
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new System.ArgumentNullException(nameof(idempotencyKey));

        if (cpImportCommit == null)
            throw new System.ArgumentNullException(nameof(cpImportCommit));
    }

    /// <summary>
    /// Logs the completed request.
    /// </summary>
    private void AfterCommitCostImportDefaultImplementation(ICommitCostImportApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, Talrara.Generated.Model.CpImportCommit cpImportCommit)
    {
        // Logs the elapsed seconds, the status code and the template path. The -9 alignment pads
        // the seconds field to nine characters so the columns line up.
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the failed request.
    /// </summary>
    private void OnErrorCommitCostImportDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, Talrara.Generated.Model.CpImportCommit cpImportCommit)
    {
        // Logs only the exception under the failed-request event. The path and argument parameters
        // are accepted but not written to the log.
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Commits a cost import of the project. Returns null when the call fails.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>A Task containing <see cref="CostPlusApi.CommitCostImportApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<ICommitCostImportApiResponse?> CommitCostImportOrDefaultAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CpImportCommit cpImportCommit, System.Threading.CancellationToken cancellationToken = default)
    {
        // Awaits the throwing version, which has already logged and raised its error event before
        // rethrowing.
        try
        {
            return await CommitCostImportAsync(projectId, idempotencyKey, cpImportCommit, cancellationToken).ConfigureAwait(false);
        }
        catch(System.Exception)
        {
            // Every exception becomes null, including validation failures and cancellation.
            // Callers cannot tell a failed call from a cancelled one by the result alone.
            return null;
        }
    }

    /// <summary>
    /// Commits a cost import of the project. An idempotency key is required.
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>A Task containing <see cref="CostPlusApi.CommitCostImportApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<ICommitCostImportApiResponse?> CommitCostImportAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CpImportCommit cpImportCommit, System.Threading.CancellationToken cancellationToken = default)
    {
        // Same request pipeline as the duplicate check, with one extra step: an Idempotency-Key
        // header carrying the caller's key.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            // The idempotency key must be non-null here. An empty key is not rejected before it is
            // sent.
            ValidateCommitCostImport(projectId, idempotencyKey, cpImportCommit);

            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // For a base address whose AbsolutePath is /, this yields
                // /projects/{projectId}/cost-plus/import/commit with no prefix.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/import/commit" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/import/commit";

                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                // Body selection as elsewhere: a FileParameter is streamed, any other value is
                // serialized to JSON.
                httpRequestMessageLocalVar.Content = (object)cpImportCommit is Talrara.Generated.Client.FileParameter cpImportCommitFileParameter
                    ? new System.Net.Http.StreamContent(cpImportCommitFileParameter.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(cpImportCommit, _jsonSerializerOptions));
                // ClientUtils decides whether Idempotency-Key belongs among the content headers or
                // the request headers. The content branch uses ?. so it adds nothing when there is
                // no content.
                if (Talrara.Generated.Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, format:"o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, format:"o"));
                // Created after the idempotency header is in place. Only the bearer token is ever
                // added to this list.
                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                {
                    // The empty string is the argument the provider is called with for its token.
                    // The same argument is used for the header placement below.
                    Talrara.Generated.Client.BearerToken tokenLocalVar = (await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(tokenLocalVar);

                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                }

                string? acceptLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(["application/json"]);
                if (acceptLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(acceptLocalVar);

                // Accept headers are added one by one from whatever array ClientUtils returns for
                // the two media types.
                foreach (var httpRequestHeaderAccept in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpRequestHeaderAccept);
                }

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                // The start time is recorded after all headers are set, so token retrieval does
                // not count toward the logged duration.
                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // Reading honours the caller's cancellation token. A cancellation at this
                    // point reaches the catch block and is rethrown.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    CommitCostImportApiResponse apiResponseLocalVar = new CommitCostImportApiResponse(this.Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/cost-plus/import/commit", requestedAtLocalVar, _jsonSerializerOptions);

                    // The hook receives the key and the body as well as the response, though the
                    // default implementation logs only timing, status and path.
                    AfterCommitCostImportDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, cpImportCommit);

                    Events.ExecuteOnCommitCostImport(apiResponseLocalVar);

                    // A rate-limited reply marks the token but does not retry. The caller sees the
                    // 429 in the returned response.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (Talrara.Generated.Client.TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
        }
        catch(System.Exception e)
        {
            // The concrete path passed here is the one with the project id filled in, unless the
            // failure happened before the substitution.
            OnErrorCommitCostImportDefaultImplementation(e, "/projects/{projectId}/cost-plus/import/commit", uriBuilderLocalVar.Path, projectId, idempotencyKey, cpImportCommit);
            Events.ExecuteOnErrorCommitCostImport(e);
            throw;
        }
    }

    /// <summary>
    /// Same null-only checks as the other validators, for the project id, the key and the
    /// conversion body.
    /// </summary>
    private void ValidateConvertToCostPlus(string projectId, string idempotencyKey, Talrara.Generated.Model.CostPlusConversion costPlusConversion)
    {
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new System.ArgumentNullException(nameof(idempotencyKey));

        if (costPlusConversion == null)
            throw new System.ArgumentNullException(nameof(costPlusConversion));
    }

    /// <summary>
    /// Logs the completed request.
    /// </summary>
    private void AfterConvertToCostPlusDefaultImplementation(IConvertToCostPlusApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, Talrara.Generated.Model.CostPlusConversion costPlusConversion)
    {
        // Duration is DownloadedAt minus RequestedAt. For example, 0.35 seconds with a 200 reply
        // logs the seconds padded to nine characters, then the status and the convert template
        // path.
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the failed request.
    /// </summary>
    private void OnErrorConvertToCostPlusDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, Talrara.Generated.Model.CostPlusConversion costPlusConversion)
    {
        // The conversion-specific parameters are available to the hook but unused in this default.
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Converts the project to Cost Plus. Returns null when the call fails.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>A Task containing <see cref="CostPlusApi.ConvertToCostPlusApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<IConvertToCostPlusApiResponse?> ConvertToCostPlusOrDefaultAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CostPlusConversion costPlusConversion, System.Threading.CancellationToken cancellationToken = default)
    {
        // Delegates to ConvertToCostPlusAsync and keeps its result whenever no exception escapes.
        try
        {
            return await ConvertToCostPlusAsync(projectId, idempotencyKey, costPlusConversion, cancellationToken).ConfigureAwait(false);
        }
        catch(System.Exception)
        {
            // Swallows the exception that was already logged and published by the inner method.
            return null;
        }
    }

    /// <summary>
    /// Converts the project to Cost Plus. An idempotency key is required.
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>A Task containing <see cref="CostPlusApi.ConvertToCostPlusApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<IConvertToCostPlusApiResponse?> ConvertToCostPlusAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CostPlusConversion costPlusConversion, System.Threading.CancellationToken cancellationToken = default)
    {
        // Builds and sends POST /projects/{projectId}/cost-plus/convert through the same steps as
        // the other Cost Plus calls, idempotency key included.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            ValidateConvertToCostPlus(projectId, idempotencyKey, costPlusConversion);

            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/convert" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/convert";

                // The id is escaped as a single data segment, so a slash inside projectId cannot
                // add extra path segments.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                httpRequestMessageLocalVar.Content = (object)costPlusConversion is Talrara.Generated.Client.FileParameter costPlusConversionFileParameter
                    ? new System.Net.Http.StreamContent(costPlusConversionFileParameter.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(costPlusConversion, _jsonSerializerOptions));
                // The key is placed on the content or the request headers according to
                // ClientUtils, exactly as in the import commit call.
                if (Talrara.Generated.Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, format:"o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, format:"o"));
                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                {
                    Talrara.Generated.Client.BearerToken tokenLocalVar = (await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(tokenLocalVar);

                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                }

                string? acceptLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(["application/json"]);
                if (acceptLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(acceptLocalVar);

                foreach (var httpRequestHeaderAccept in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpRequestHeaderAccept);
                }

                // The method is set last, but any point before SendAsync works, because nothing
                // before the send reads it.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The response object gets the logger, the request, the response, the raw body
                    // and the start time, and derives its own typed view from them.
                    ConvertToCostPlusApiResponse apiResponseLocalVar = new ConvertToCostPlusApiResponse(this.Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/cost-plus/convert", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterConvertToCostPlusDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, costPlusConversion);

                    // Subscribers see the response only after the completion log line has been
                    // written.
                    Events.ExecuteOnConvertToCostPlus(apiResponseLocalVar);

                    // Applies to every token collected for this request, which here is the single
                    // bearer token.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (Talrara.Generated.Client.TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
        }
        catch(System.Exception e)
        {
            // The error hook runs before the error event, mirroring the order of the success path.
            OnErrorConvertToCostPlusDefaultImplementation(e, "/projects/{projectId}/cost-plus/convert", uriBuilderLocalVar.Path, projectId, idempotencyKey, costPlusConversion);
            Events.ExecuteOnErrorConvertToCostPlus(e);
            throw;
        }
    }

    /// <summary>
    /// The piecework draft, the project id and the key are all required to be non-null. Nothing
    /// else about them is checked.
    /// </summary>
    private void ValidateCreatePiecework(string projectId, string idempotencyKey, Talrara.Generated.Model.PieceworkDraft pieceworkDraft)
    {
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new System.ArgumentNullException(nameof(idempotencyKey));

        if (pieceworkDraft == null)
            throw new System.ArgumentNullException(nameof(pieceworkDraft));
    }

    /// <summary>
    /// Logs the completed request.
    /// </summary>
    private void AfterCreatePieceworkDefaultImplementation(ICreatePieceworkApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, Talrara.Generated.Model.PieceworkDraft pieceworkDraft)
    {
        // Uses the same log format and event id as the other completed calls, so piecework timings
        // line up with them in the logs.
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the failed request.
    /// </summary>
    private void OnErrorCreatePieceworkDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, Talrara.Generated.Model.PieceworkDraft pieceworkDraft)
    {
        // Failure logging is identical for every endpoint here. Only the exception distinguishes
        // which call failed.
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Files a Cost Plus piecework report for the project. Returns null when the call fails.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>A Task containing <see cref="CostPlusApi.CreatePieceworkApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<ICreatePieceworkApiResponse?> CreatePieceworkOrDefaultAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.PieceworkDraft pieceworkDraft, System.Threading.CancellationToken cancellationToken = default)
    {
        // Passes all arguments through unchanged, the cancellation token included.
        try
        {
            return await CreatePieceworkAsync(projectId, idempotencyKey, pieceworkDraft, cancellationToken).ConfigureAwait(false);
        }
        catch(System.Exception)
        {
            // A null here may come from validation, authentication, network or hook failures
            // alike.
            return null;
        }
    }

    /// <summary>
    /// Files a Cost Plus piecework report for the project. An idempotency key is required.
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call.</exception>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>A Task containing <see cref="CostPlusApi.CreatePieceworkApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<ICreatePieceworkApiResponse?> CreatePieceworkAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.PieceworkDraft pieceworkDraft, System.Threading.CancellationToken cancellationToken = default)
    {
        // Builds and sends POST /projects/{projectId}/cost-plus/piecework with an Idempotency-Key,
        // then wraps the reply like the other calls.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            ValidateCreatePiecework(projectId, idempotencyKey, pieceworkDraft);

            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Appends the piecework template to the trimmed base path, or uses it alone when
                // the base path is the root.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/piecework" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/piecework";

                // Fills the single projectId placeholder. No other placeholders exist in this
                // template.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                httpRequestMessageLocalVar.Content = (object)pieceworkDraft is Talrara.Generated.Client.FileParameter pieceworkDraftFileParameter
                    ? new System.Net.Http.StreamContent(pieceworkDraftFileParameter.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(pieceworkDraft, _jsonSerializerOptions));
                // Sends the caller's key through ParameterToString with the "o" format before
                // adding it as a header.
                if (Talrara.Generated.Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, format:"o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, format:"o"));
                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                {
                    Talrara.Generated.Client.BearerToken tokenLocalVar = (await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.Add(tokenLocalVar);

                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                }

                string? acceptLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(["application/json"]);
                if (acceptLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(acceptLocalVar);

                foreach (var httpRequestHeaderAccept in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(httpRequestHeaderAccept);
                }

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The template path passed here is what the completion log prints and what the
                    // events carry.
                    CreatePieceworkApiResponse apiResponseLocalVar = new CreatePieceworkApiResponse(this.Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/cost-plus/piecework", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterCreatePieceworkDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, pieceworkDraft);

                    Events.ExecuteOnCreatePiecework(apiResponseLocalVar);

                    // A 429 reply triggers BeginRateLimit on the collected tokens, with no other
                    // change to the result.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (Talrara.Generated.Client.TokenBase tokenBase in tokenBaseLocalVars)
                            tokenBase.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
        }
        catch(System.Exception e)
        {
            // Logs, publishes and rethrows, so the OrDefault wrapper and direct callers both see
            // the error path run exactly once.
            OnErrorCreatePieceworkDefaultImplementation(e, "/projects/{projectId}/cost-plus/piecework", uriBuilderLocalVar.Path, projectId, idempotencyKey, pieceworkDraft);
            Events.ExecuteOnErrorCreatePiecework(e);
            throw;
        }
    }

    /// <summary>
    /// Unlike the other validators this one checks a variation id rather than a project id,
    /// together with the key and the decision body.
    /// </summary>
    private void ValidateDecideCpVariation(string variationId, string idempotencyKey, Talrara.Generated.Model.CpVariationDecision cpVariationDecision)
    {
        if (variationId == null)
            throw new System.ArgumentNullException(nameof(variationId));

        if (idempotencyKey == null)
            throw new System.ArgumentNullException(nameof(idempotencyKey));

        if (cpVariationDecision == null)
            throw new System.ArgumentNullException(nameof(cpVariationDecision));
    }

    /// <summary>
    /// Logs the completed request.
    /// </summary>
    private void AfterDecideCpVariationDefaultImplementation(IDecideCpVariationApiResponse apiResponseLocalVar, string variationId, string idempotencyKey, Talrara.Generated.Model.CpVariationDecision cpVariationDecision)
    {
        // Logs the duration, status code and template path of a completed variation decision.
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the failed request.
    /// </summary>
    private void OnErrorDecideCpVariationDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string variationId, string idempotencyKey, Talrara.Generated.Model.CpVariationDecision cpVariationDecision)
    {
        // Logs the failed variation decision under the shared failed-request event.
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Decides a Cost Plus imported variation. Returns null when the call fails.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>A Task containing <see cref="CostPlusApi.DecideCpVariationApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<IDecideCpVariationApiResponse?> DecideCpVariationOrDefaultAsync(string variationId, string idempotencyKey, Talrara.Generated.Model.CpVariationDecision cpVariationDecision, System.Threading.CancellationToken cancellationToken = default)
    {
        // Forwards to DecideCpVariationAsync, which is expected to carry out the logging and event
        // steps before any exception reaches this catch.
        try
        {
            return await DecideCpVariationAsync(variationId, idempotencyKey, cpVariationDecision, cancellationToken).ConfigureAwait(false);
        }
        catch(System.Exception)
        {
            // Turns any exception from the decision call into a null result for callers who prefer
            // no exceptions.
            return null;
        }
    }
}
