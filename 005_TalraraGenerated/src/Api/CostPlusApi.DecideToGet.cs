/*
 * Sends the cost-plus HTTP requests: deciding a variation, drafting a cost statement, and reading
 * consumption rates, budget, float and a cost line. Each Async method shown follows one pipeline:
 * a Validate method rejects null arguments, the path is built from the shared HttpClient's base
 * address with the escaped identifier put into it, the bearer token and headers are attached, the
 * request is sent, and the whole body is read into a typed response object. After any reply, the
 * matching After method logs timing and status, the Events hook fires, and a 429 status puts the
 * token used into rate-limit mode. On an exception the OnError method logs it, the error event
 * fires and the exception is rethrown, while each OrDefaultAsync wrapper turns that exception into
 * null.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class CostPlusApi : ICostPlusApi
{
    /// <inheritdoc/>
    public async System.Threading.Tasks.Task<IDecideCpVariationApiResponse> DecideCpVariationAsync(string variationId, string idempotencyKey, Talrara.Generated.Model.CpVariationDecision cpVariationDecision, System.Threading.CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch block can still report its Path. If validation
        // throws first, the builder still holds its default path.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            // A null argument throws ArgumentNullException here. That exception goes through the
            // same catch below, so it is logged and raised as an error event before it reaches the
            // caller.
            ValidateDecideCpVariation(variationId, idempotencyKey, cpVariationDecision);
            // The request message is disposed when this block ends, after the response object has
            // been built from it.
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                // Only host, port, scheme and path are copied from the base address, so any query
                // or fragment on BaseAddress is not carried into the request. A null BaseAddress
                // fails here with NullReferenceException and takes the error path.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/cp-variations/{variationId}/decision" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cp-variations/{variationId}/decision";
                // The Path setter percent-encodes the braces, so the placeholder is searched for
                // in its encoded form "%7BvariationId%7D". The id is escaped with EscapeDataString
                // so reserved characters such as '/' stay inside one segment. For example, "V-42"
                // gives "/api/cp-variations/V-42/decision".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BvariationId%7D", System.Uri.EscapeDataString(variationId.ToString()));

                // A FileParameter body is streamed as it is. Any other body is serialized to JSON
                // with the shared serializer options, so a null body would serialize as "null",
                // but validation has already rejected null.
                httpRequestMessageLocalVar.Content = (cpVariationDecision as object) is Talrara.Generated.Client.FileParameter fileParameterCpVariationDecision
                    ? new System.Net.Http.StreamContent(fileParameterCpVariationDecision.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(cpVariationDecision, _jsonSerializerOptions));
                // HttpClient keeps request headers and content headers in separate collections and
                // rejects a header added to the wrong one. IsContentHeader picks the right
                // collection. The null-conditional on Content skips the header if there is no
                // body.
                if (Talrara.Generated.Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, "o"));

                #region TokenProvider

                // Collects every token attached to this request so that a 429 reply can put each
                // of them into rate-limit mode.
                var tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();
                // The URI is fixed here from the finished builder. Later steps only add headers.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Fetching the token honours the cancellation token. A failure or cancellation
                // here goes to the catch block before anything is sent.
                Talrara.Generated.Client.BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerToken);
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                #endregion TokenProvider

                // Replaces the text/plain default that StringContent carries with the selected
                // type. If SelectHeaderContentType returns null or there is no content, the
                // existing header is left as it is.
                string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]
                {
                    "application/json"
                });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // Each value that SelectHeaderAcceptArray returns is added, so the server may
                // answer with either JSON or problem JSON.
                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                // Captured in UTC right before sending. The After method logs the response's
                // DownloadedAt minus this value as the request duration.
                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                // SendAsync does not throw on error status codes. Those come back as normal
                // responses, while transport failures and cancellation go to the catch block.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The whole body is read into a string before the using block disposes the
                    // response, so the returned object does not depend on the live stream. It gets
                    // the route template rather than the filled-in path.
                    var apiResponseLocalVar = new CostPlusApi.DecideCpVariationApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/cp-variations/{variationId}/decision", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging runs before the event hook, so the completion log entry comes first
                    // even if a subscriber throws.
                    AfterDecideCpVariationDefaultImplementation(apiResponseLocalVar, variationId, idempotencyKey, cpVariationDecision);

                    Events.ExecuteOnDecideCpVariation(apiResponseLocalVar);

                    // A 429 reply is still returned to the caller as a response. Its only extra
                    // effect is that the attached tokens begin rate limiting.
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
        catch (System.Exception e)
        {
            // Receives both the route template and the builder's current path, which reflects how
            // far the request got before failing.
            OnErrorDecideCpVariationDefaultImplementation(e, "/cp-variations/{variationId}/decision", uriBuilderLocalVar.Path, variationId, idempotencyKey, cpVariationDecision);

            Events.ExecuteOnErrorDecideCpVariation(e);

            // A bare throw rethrows the original exception with its stack trace intact after
            // logging and the event.
            throw;
        }
    }

    /// <summary>
    /// Checks only for null; empty strings pass through to the request.
    /// </summary>
    private void ValidateDraftCostStatement(string projectId, string idempotencyKey, Talrara.Generated.Model.CostStatementDraftRequest costStatementDraftRequest)
    {
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (idempotencyKey == null)
            throw new System.ArgumentNullException(nameof(idempotencyKey));

        if (costStatementDraftRequest == null)
            throw new System.ArgumentNullException(nameof(costStatementDraftRequest));
    }

    /// <summary>
    /// Processes the server response.
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="costStatementDraftRequest"></param>
    private void AfterDraftCostStatementDefaultImplementation(IDraftCostStatementApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, Talrara.Generated.Model.CostStatementDraftRequest costStatementDraftRequest)
    {
        // Logs duration in seconds, left-aligned to nine characters, then the status and path. For
        // example, a 0.25 s OK reply logs "0.25      | OK | " followed by the path.
        Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", new object[]{(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path});
    }

    /// <summary>
    /// Handles error if the request fails.
    /// </summary>
    /// <param name="exceptionLocalVar">The exception instance thrown while making the request.</param>
    /// <param name="pathFormatLocalVar">The raw URI string with templated path parameters specified in the OpenAPI specification.</param>
    /// <param name="pathLocalVar">The formatted URI path including path parameter values.</param>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="costStatementDraftRequest"></param>
    private void OnErrorDraftCostStatementDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, Talrara.Generated.Model.CostStatementDraftRequest costStatementDraftRequest)
    {
        // Logs a fixed message with the exception attached. The path and argument parameters it
        // receives are not included in this log.
        Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <inheritdoc />
    public async System.Threading.Tasks.Task<IDraftCostStatementApiResponse?> DraftCostStatementOrDefaultAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CostStatementDraftRequest costStatementDraftRequest, System.Threading.CancellationToken cancellationToken = default)
    {
        // Every exception is caught, including ArgumentNullException from validation and
        // OperationCanceledException. The inner call has already logged it and raised the error
        // event before it is turned into null.
        try
        {
            return await DraftCostStatementAsync(projectId, idempotencyKey, costStatementDraftRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (System.Exception)
        {
            // Null means the call failed. A non-success HTTP status still returns a response
            // object, not null.
            return null;
        }
    }

    /// <inheritdoc/>
    public async System.Threading.Tasks.Task<IDraftCostStatementApiResponse> DraftCostStatementAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CostStatementDraftRequest costStatementDraftRequest, System.Threading.CancellationToken cancellationToken = default)
    {
        // Same request pipeline as DecideCpVariationAsync, posting to the project's cost-plus
        // statements route.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            ValidateDraftCostStatement(projectId, idempotencyKey, costStatementDraftRequest);
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                // Base-address parts are taken from HttpClient on every call, so a changed
                // BaseAddress affects later requests.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Project "P1" with base path "/" gives "/projects/P1/cost-plus/statements" after
                // the placeholder below is replaced.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/statements" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/statements";
                // The id is escaped for the path. ToString on a string returns the value itself.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                // The draft request is sent as a raw stream only when it is a FileParameter;
                // otherwise it is serialized as JSON.
                httpRequestMessageLocalVar.Content = (costStatementDraftRequest as object) is Talrara.Generated.Client.FileParameter fileParameterCostStatementDraftRequest
                    ? new System.Net.Http.StreamContent(fileParameterCostStatementDraftRequest.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(costStatementDraftRequest, _jsonSerializerOptions));
                // The idempotency key is sent on every draft, placed in the header collection that
                // HttpClient accepts for it.
                if (Talrara.Generated.Client.ClientUtils.IsContentHeader("Idempotency-Key"))
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, "o"));
                else
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", Talrara.Generated.Client.ClientUtils.ParameterToString(idempotencyKey, "o"));

                #region TokenProvider

                var tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();
                // Assigned after the placeholder replacement so the request targets the real
                // project path.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is obtained per call rather than stored on the instance.
                Talrara.Generated.Client.BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerToken);
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                #endregion TokenProvider

                string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]
                {
                    "application/json"
                });
                // Both conditions must hold. Without content there is no Content.Headers to set.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // The same two media types are requested for every call in this file.
                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // The method is set last, but HttpClient reads it only at send time, so the order
                // has no effect.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                // ConfigureAwait(false) lets the continuation run without resuming on the caller's
                // context.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The duration and status come from this object when the After method logs.
                    var apiResponseLocalVar = new CostPlusApi.DraftCostStatementApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/cost-plus/statements", requestedAtLocalVar, _jsonSerializerOptions);

                    // This method's logging hook writes one information entry per completed HTTP
                    // exchange, whatever the status.
                    AfterDraftCostStatementDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, costStatementDraftRequest);

                    // Subscribers see the response after it has been logged and before the 429
                    // check.
                    Events.ExecuteOnDraftCostStatement(apiResponseLocalVar);

                    // Only status 429 triggers rate limiting; other error statuses go through
                    // unchanged.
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
        catch (System.Exception e)
        {
            // The builder path passed here is the default one if validation failed, or the full
            // request path if sending failed.
            OnErrorDraftCostStatementDefaultImplementation(e, "/projects/{projectId}/cost-plus/statements", uriBuilderLocalVar.Path, projectId, idempotencyKey, costStatementDraftRequest);

            // The error event fires after logging, and the exception is rethrown below.
            Events.ExecuteOnErrorDraftCostStatement(e);

            throw;
        }
    }

    /// <summary>
    /// Guards the only argument the consumption request needs.
    /// </summary>
    private void ValidateGetConsumptionRates(string projectId)
    {
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));
    }

    /// <summary>
    /// Processes the server response.
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    private void AfterGetConsumptionRatesDefaultImplementation(IGetConsumptionRatesApiResponse apiResponseLocalVar, string projectId)
    {
        // The duration is a double from TimeSpan.TotalSeconds, so fractions of a second show.
        Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", new object[]{(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path});
    }

    /// <summary>
    /// Handles error if the request fails.
    /// </summary>
    /// <param name="exceptionLocalVar">The exception instance thrown while making the request.</param>
    /// <param name="pathFormatLocalVar">The raw URI string with templated path parameters specified in the OpenAPI specification.</param>
    /// <param name="pathLocalVar">The formatted URI path including path parameter values.</param>
    /// <param name="projectId"></param>
    private void OnErrorGetConsumptionRatesDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
    {
        // The error level uses the ApiRequestFailed event id so these entries can be told apart
        // from completion logs.
        Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <inheritdoc />
    public async System.Threading.Tasks.Task<IGetConsumptionRatesApiResponse?> GetConsumptionRatesOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
    {
        // Lets a caller test for null instead of catching; any exception becomes null.
        try
        {
            return await GetConsumptionRatesAsync(projectId, cancellationToken).ConfigureAwait(false);
        }
        catch (System.Exception)
        {
            return null;
        }
    }

    /// <inheritdoc/>
    public async System.Threading.Tasks.Task<IGetConsumptionRatesApiResponse> GetConsumptionRatesAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
    {
        // A GET version of the pipeline. It has no body, no content type and no idempotency key.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            ValidateGetConsumptionRates(projectId);
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // A base path "/svc" gives "/svc/projects/{projectId}/cost-plus/consumption"
                // before substitution.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/consumption" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/consumption";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                #region TokenProvider

                var tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();
                // The request URI is complete here because only the one path parameter needs
                // replacing.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                Talrara.Generated.Client.BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerToken);
                // The token is written into the request headers; the other GET methods in this
                // file do the same.
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                #endregion TokenProvider

                // Without content, only the Accept headers are negotiated for this GET.
                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // GET requests here carry no Content, so nothing is set on content headers.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                // The send is awaited with the caller's cancellation token; cancelling surfaces as
                // an exception in the catch block.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The response object is built from the template route, the request start time
                    // and the buffered body.
                    var apiResponseLocalVar = new CostPlusApi.GetConsumptionRatesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/cost-plus/consumption", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetConsumptionRatesDefaultImplementation(apiResponseLocalVar, projectId);

                    // Consumers hooked on Events get each completed consumption-rate response,
                    // including non-success ones.
                    Events.ExecuteOnGetConsumptionRates(apiResponseLocalVar);

                    // The bearer token added above is the only entry in the list, so it is the one
                    // rate limited.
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
        catch (System.Exception e)
        {
            // The error log entry carries the exception. The project id is passed but not logged
            // by the default method.
            OnErrorGetConsumptionRatesDefaultImplementation(e, "/projects/{projectId}/cost-plus/consumption", uriBuilderLocalVar.Path, projectId);

            Events.ExecuteOnErrorGetConsumptionRates(e);

            throw;
        }
    }

    /// <summary>
    /// A null project id throws before any URI or token work happens.
    /// </summary>
    private void ValidateGetCostBudget(string projectId)
    {
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));
    }

    /// <summary>
    /// Processes the server response.
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    private void AfterGetCostBudgetDefaultImplementation(IGetCostBudgetApiResponse apiResponseLocalVar, string projectId)
    {
        // The "{0,-9}" placeholder pads the seconds value so the status and path columns line up
        // across log lines.
        Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", new object[]{(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path});
    }

    /// <summary>
    /// Handles error if the request fails.
    /// </summary>
    /// <param name="exceptionLocalVar">The exception instance thrown while making the request.</param>
    /// <param name="pathFormatLocalVar">The raw URI string with templated path parameters specified in the OpenAPI specification.</param>
    /// <param name="pathLocalVar">The formatted URI path including path parameter values.</param>
    /// <param name="projectId"></param>
    private void OnErrorGetCostBudgetDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
    {
        // The message is the same for every operation, so the exception is what identifies the
        // failure.
        Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <inheritdoc />
    public async System.Threading.Tasks.Task<IGetCostBudgetApiResponse?> GetCostBudgetOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
    {
        // Wraps GetCostBudgetAsync. Failures are still logged by the inner call even though this
        // returns null.
        try
        {
            return await GetCostBudgetAsync(projectId, cancellationToken).ConfigureAwait(false);
        }
        catch (System.Exception)
        {
            return null;
        }
    }

    /// <inheritdoc/>
    public async System.Threading.Tasks.Task<IGetCostBudgetApiResponse> GetCostBudgetAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
    {
        // The builder is created before the try, so it exists even when the first statement inside
        // throws.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            ValidateGetCostBudget(projectId);
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Without the "/" check, a root base address would produce a leading double slash
                // once the route is appended.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/budget" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/budget";
                // The id fills the encoded placeholder. An id containing '?' or '#' is escaped
                // rather than starting a query or fragment.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                #region TokenProvider

                var tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Waiting for the token is part of the timed work only up to the timestamp below,
                // which is taken later, so token time is not logged as request time.
                Talrara.Generated.Client.BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerToken);
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                #endregion TokenProvider

                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // The budget is read with GET; repeating the call sends the same request.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                // The timestamp is taken after every header is set, so header building is not
                // counted in the logged duration.
                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The buffered body string is given to the typed response, which holds the
                    // serializer options for later reading.
                    var apiResponseLocalVar = new CostPlusApi.GetCostBudgetApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/cost-plus/budget", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetCostBudgetDefaultImplementation(apiResponseLocalVar, projectId);

                    Events.ExecuteOnGetCostBudget(apiResponseLocalVar);

                    // The rate-limit check reads the status from the built response, not the raw
                    // message.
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
        catch (System.Exception e)
        {
            // The exception is logged against the budget route template, and the error event and
            // rethrow follow.
            OnErrorGetCostBudgetDefaultImplementation(e, "/projects/{projectId}/cost-plus/budget", uriBuilderLocalVar.Path, projectId);

            Events.ExecuteOnErrorGetCostBudget(e);

            throw;
        }
    }

    /// <summary>
    /// Rejects a null project id before the float request is built.
    /// </summary>
    private void ValidateGetCostFloat(string projectId)
    {
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));
    }

    /// <summary>
    /// Processes the server response.
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    private void AfterGetCostFloatDefaultImplementation(IGetCostFloatApiResponse apiResponseLocalVar, string projectId)
    {
        // The logged path is the route template, so entries group by route rather than by project.
        Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", new object[]{(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path});
    }

    /// <summary>
    /// Handles error if the request fails.
    /// </summary>
    /// <param name="exceptionLocalVar">The exception instance thrown while making the request.</param>
    /// <param name="pathFormatLocalVar">The raw URI string with templated path parameters specified in the OpenAPI specification.</param>
    /// <param name="pathLocalVar">The formatted URI path including path parameter values.</param>
    /// <param name="projectId"></param>
    private void OnErrorGetCostFloatDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
    {
        // The exception passed in is attached so its stack trace appears in the log.
        Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <inheritdoc />
    public async System.Threading.Tasks.Task<IGetCostFloatApiResponse?> GetCostFloatOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
    {
        // Any failure of GetCostFloatAsync, including validation, ends up as a null result here.
        try
        {
            return await GetCostFloatAsync(projectId, cancellationToken).ConfigureAwait(false);
        }
        catch (System.Exception)
        {
            return null;
        }
    }

    /// <inheritdoc/>
    public async System.Threading.Tasks.Task<IGetCostFloatApiResponse> GetCostFloatAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
    {
        // The float request follows the same GET steps as the budget and consumption requests,
        // with only the route differing.
        System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
        try
        {
            ValidateGetCostFloat(projectId);
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/cost-plus/float" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/float";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                #region TokenProvider

                var tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();
                // The URI comes from the builder after substitution; the builder keeps the base
                // scheme and port.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                Talrara.Generated.Client.BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerToken);
                bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                #endregion TokenProvider

                foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // Float data is requested with GET.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode httpResponseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // Each call creates a new response object; nothing is cached between calls.
                    var apiResponseLocalVar = new CostPlusApi.GetCostFloatApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/cost-plus/float", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetCostFloatDefaultImplementation(apiResponseLocalVar, projectId);

                    Events.ExecuteOnGetCostFloat(apiResponseLocalVar);

                    // After a 429, tokens begin rate limiting, and the response is still returned
                    // for the caller to inspect.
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
        catch (System.Exception e)
        {
            // A cancelled request also lands here, so cancellations are logged at error level.
            OnErrorGetCostFloatDefaultImplementation(e, "/projects/{projectId}/cost-plus/float", uriBuilderLocalVar.Path, projectId);

            Events.ExecuteOnErrorGetCostFloat(e);

            throw;
        }
    }

    /// <summary>
    /// Unlike the project routes, this operation is keyed by a line id, which must be non-null.
    /// </summary>
    private void ValidateGetCostLine(string lineId)
    {
        if (lineId == null)
            throw new System.ArgumentNullException(nameof(lineId));
    }

    /// <summary>
    /// Processes the server response.
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="lineId"></param>
    private void AfterGetCostLineDefaultImplementation(IGetCostLineApiResponse apiResponseLocalVar, string lineId)
    {
        // Writes the same completion line as the other operations, using the cost-line response.
        Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", new object[]{(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path});
    }

    /// <summary>
    /// Handles error if the request fails.
    /// </summary>
    /// <param name="exceptionLocalVar">The exception instance thrown while making the request.</param>
    /// <param name="pathFormatLocalVar">The raw URI string with templated path parameters specified in the OpenAPI specification.</param>
    /// <param name="pathLocalVar">The formatted URI path including path parameter values.</param>
    /// <param name="lineId"></param>
    private void OnErrorGetCostLineDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string lineId)
    {
        // Failures of the cost-line request are logged under ApiRequestFailed like every other
        // operation here.
        Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <inheritdoc />
    public async System.Threading.Tasks.Task<IGetCostLineApiResponse?> GetCostLineOrDefaultAsync(string lineId, System.Threading.CancellationToken cancellationToken = default)
    {
        // Calls GetCostLineAsync and returns its response when no exception escapes.
        try
        {
            return await GetCostLineAsync(lineId, cancellationToken).ConfigureAwait(false);
        }
        catch (System.Exception)
        {
            // The caught exception is discarded here, so the error log and event from the inner
            // call are the only record of the failure.
            return null;
        }
    }
}
