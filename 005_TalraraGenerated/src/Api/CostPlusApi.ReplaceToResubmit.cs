/*
 * Sends cost-plus HTTP calls for categories, statement replies, exports, anomaly resolution and
 * statement resubmission, and wraps each reply in a typed response object. Each public call checks
 * its arguments for null, builds an absolute URI from HttpClient.BaseAddress and a route template,
 * serializes the body, adds the idempotency, bearer, content-type and accept headers, then sends
 * the request and reads the body into a string. The private After and OnError helpers log success
 * timings and failures, and the Events hooks fire after them. The OrDefault variants turn any
 * thrown exception into a null result. A 429 reply puts every token used on that call into rate
 * limiting. The calls share the class's HttpClient, BearerTokenProvider, Logger, Events and
 * _jsonSerializerOptions.
 */
#pragma warning disable CS0618  // Obsolete member

using System.Net;
using System.Net.Http.Json;
using System.Net.Mime;
using System.Text.Json;
using System.Text.Json.Serialization;

using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

#pragma warning disable CS1591

/// <inheritdoc cref="ICostPlusApi" />
public sealed partial class CostPlusApi : ICostPlusApi
{
    /// <summary>
    /// Replace cost categories
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="costCategoriesEdit"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="System.TimeoutException"></exception>
    /// <returns><see cref="Task{ReplaceCostCategoriesApiResponse}"/></returns>
    public async Task<IReplaceCostCategoriesApiResponse> ReplaceCostCategoriesAsync(string projectId, string idempotencyKey, CostCategoriesEdit costCategoriesEdit, System.Threading.CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch block can still report whatever path the builder
        // holds when the failure happens, including failures before the path was set.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        // Everything from validation to the event hooks sits in this try, so a null argument, a
        // missing BaseAddress, a token failure, a send failure, cancellation or a throwing event
        // handler all go through the same log-and-rethrow path.
        try
        {
            // Runs before any request object or token exists, so a null argument fails fast with
            // ArgumentNullException, but that exception is still logged and raised as an error
            // event by the catch below.
            ValidateReplaceCostCategories(projectId, idempotencyKey, costCategoriesEdit);

            using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

            // to determine the Uri, consider that System.Net.Http.HttpClient.BaseAddress is not used by HttpRequestMessage
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            // Host, port and scheme are copied one by one, so any query or fragment on BaseAddress
            // is not carried into the request URI. BaseAddress must be set, or these reads throw
            // and the catch path runs.
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // Keeps any base path prefix. An AbsolutePath of "/gateway/" is trimmed to "/gateway",
            // giving "/gateway/projects/{projectId}/cost-plus/categories". A bare "/" uses the
            // template alone, which avoids a double slash.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                ? "/projects/{projectId}/cost-plus/categories"
                : string.Concat(HttpClient.BaseAddress.AbsolutePath.TrimEnd('/'), "/projects/{projectId}/cost-plus/categories");
            // The Path setter has already percent-encoded the braces, so the placeholder is
            // searched for as "%7BprojectId%7D". The id is escaped with Uri.EscapeDataString
            // first, so a "/" inside it becomes "%2F" rather than a new path segment. An empty id
            // leaves an empty segment in the path.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

            // A FileParameter payload is streamed from its Content as it is. Any other payload is
            // serialized to JSON with the shared serializer options. StringContent starts with a
            // text/plain type, which the Content-Type step below replaces.
            httpRequestMessageLocalVar.Content =
                (costCategoriesEdit as object) is FileParameter file ? new StreamContent(file.Content)
                : (HttpContent)new StringContent(JsonSerializer.Serialize(costCategoriesEdit, _jsonSerializerOptions));
            // Chooses between content headers and request headers for the key, because HttpClient
            // header collections reject a name that belongs to the other collection. The key is
            // converted with the "o" format before it is added.
            if (ClientUtils.IsContentHeader("Idempotency-Key"))
            {
                httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            }
            else
            {
                httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            }

            // Collects every token applied to this request, so a 429 reply can put each of them
            // into rate limiting.
            List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

            // Assigned only after the path is complete, because reading Uri snapshots the
            // builder's current parts.
            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // A token is fetched on every call, after the body and headers are built, and the
            // cancellation token is passed through. It is recorded in the list before it is
            // written into the request headers.
            var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(bearerToken);
            bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

            // set "Content-Type" header
            string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]
            {
                "application/json"
            });
            // Overrides the default text/plain type of the JSON StringContent. The type is applied
            // only when a type was selected and a body exists.
            if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

            // set "Accept" header
            foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]
            {
                "application/json",
                "application/problem+json"
            }))
            {
                // Both plain JSON and problem+json are offered, so error bodies in problem format
                // are accepted as well as normal replies.
                httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
            }

            // Category replacement is the only call here sent as PUT; the other calls use POST.
            httpRequestMessageLocalVar.Method = new HttpMethod("PUT");

            // Taken just before the send, so the duration logged later, DownloadedAt minus
            // RequestedAt, covers the network round trip plus reading the body.
            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

            _ = httpResponseMessageLocalVar.StatusCode;

            // The whole body is read into a string here, because the using declarations dispose
            // both the request and the response when the method returns.
            string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            // The route template, not the filled-in path, is handed to the response wrapper
            // together with the request time and serializer options.
            ReplaceCostCategoriesApiResponse apiResponseLocalVar = new ReplaceCostCategoriesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/cost-plus/categories", requestedAtLocalVar, _jsonSerializerOptions);

            // Logging runs first, then the event hooks. A non-success status does not throw here;
            // it is handed back inside the response object.
            AfterReplaceCostCategoriesDefaultImplementation(apiResponseLocalVar, projectId, idempotencyKey, costCategoriesEdit);

            // An exception thrown by a subscriber lands in the catch below, so it is logged as a
            // request failure and rethrown even though the HTTP call itself succeeded.
            Events.ExecuteOnReplaceCostCategories(apiResponseLocalVar);

            // Only status 429 triggers rate limiting, and it applies to every token collected for
            // this call. Other error statuses leave the tokens untouched.
            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                foreach (TokenBase i in tokenBaseLocalVars)
                    i.BeginRateLimit();

            // Returned for every status the server sends, so callers must check the status on the
            // response themselves.
            return apiResponseLocalVar;
        }
        catch (Exception ex)
        {
            // Gets both the route template and the builder's current path. The path is still the
            // builder's default if the failure happened before it was set.
            OnErrorReplaceCostCategoriesDefaultImplementation(ex, "/projects/{projectId}/cost-plus/categories", uriBuilderLocalVar.Path, projectId, idempotencyKey, costCategoriesEdit);
            Events.ExecuteOnErrorReplaceCostCategories(ex);
            // A bare throw rethrows the original exception with its stack trace, after logging and
            // the error event have run.
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="statementId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="costStatementQuestion"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    private void ValidateReplyCostStatement(string statementId, string idempotencyKey, CostStatementQuestion costStatementQuestion)
    {
        // Only null is rejected, so an empty statement id or key passes and produces an empty path
        // segment or header value.
        if (statementId == null)
            throw new System.ArgumentNullException(nameof(statementId));

        if (idempotencyKey == null)
            throw new System.ArgumentNullException(nameof(idempotencyKey));

        if (costStatementQuestion == null)
            throw new System.ArgumentNullException(nameof(costStatementQuestion));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="statementId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="costStatementQuestion"></param>
    private void AfterReplyCostStatementDefaultImplementation(IReplyCostStatementApiResponse apiResponseLocalVar, string statementId, string idempotencyKey, CostStatementQuestion costStatementQuestion)
    {
        // The elapsed seconds are left-aligned in a nine-character column, so a 0.5 second call
        // logs "0.5" padded with spaces, then the status code and the response Path.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="statementId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="costStatementQuestion"></param>
    private void OnErrorReplyCostStatementDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string statementId, string idempotencyKey, CostStatementQuestion costStatementQuestion)
    {
        // Writes the exception under the ApiRequestFailed event id with a fixed message. The path
        // and argument values are passed in but are not part of the logged text.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Reply to a cost statement, returning null when the request fails
    /// </summary>
    /// <param name="statementId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="costStatementQuestion"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task{ReplyCostStatementApiResponse}"/></returns>
    public async Task<IReplyCostStatementApiResponse> ReplyCostStatementOrDefaultAsync(string statementId, string idempotencyKey, CostStatementQuestion costStatementQuestion, System.Threading.CancellationToken cancellationToken = default)
    {
        // Every exception is swallowed, including ArgumentNullException and cancellation. By then
        // ReplyCostStatementAsync has already logged it and raised its error event, so a null
        // result still leaves a log entry.
        try
        {
            return await ReplyCostStatementAsync(statementId, idempotencyKey, costStatementQuestion, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Null means the call threw. It does not mean the server returned an error status,
            // which still comes back as a response object.
            return null;
        }
    }

    /// <summary>
    /// Reply to a cost statement
    /// </summary>
    /// <param name="statementId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="costStatementQuestion"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task{ReplyCostStatementApiResponse}"/></returns>
    public async Task<IReplyCostStatementApiResponse> ReplyCostStatementAsync(string statementId, string idempotencyKey, CostStatementQuestion costStatementQuestion, System.Threading.CancellationToken cancellationToken = default)
    {
        // Same request pipeline as category replacement, sent as POST to the reply route with the
        // question object as the JSON body.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            // Runs inside the try, so a null statement id, key or question is logged and raised as
            // an error event before it propagates.
            ValidateReplyCostStatement(statementId, idempotencyKey, costStatementQuestion);

            using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

            // BaseAddress must be non-null here; if it is null, the failure is reported through
            // the catch block with the builder's default path.
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // A base path prefix is kept and its trailing slash trimmed before the
            // "/cost-statements/{statementId}/reply" template is appended.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                ? "/cost-statements/{statementId}/reply"
                : string.Concat(HttpClient.BaseAddress.AbsolutePath.TrimEnd('/'), "/cost-statements/{statementId}/reply");
            // Matches the placeholder in its percent-encoded form, because the Path setter encoded
            // the braces, and inserts the id escaped by EscapeDataString.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstatementId%7D", Uri.EscapeDataString(statementId.ToString()));

            // The question is sent as JSON with the shared options unless it is a FileParameter,
            // in which case its stream is sent as the body.
            httpRequestMessageLocalVar.Content =
                (costStatementQuestion as object) is FileParameter file ? new StreamContent(file.Content)
                : (HttpContent)new StringContent(JsonSerializer.Serialize(costStatementQuestion, _jsonSerializerOptions));
            // The key goes to content headers or request headers, depending on which collection
            // accepts that header name.
            if (ClientUtils.IsContentHeader("Idempotency-Key"))
            {
                httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            }
            else
            {
                httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            }

            // Holds the tokens used on this request so each one can be put into rate limiting if
            // the reply is 429.
            List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // A token is requested on each call with an empty name, then recorded before
            // UseInHeader writes it into the request.
            var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(bearerToken);
            bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

            // set "Content-Type" header
            string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]
            {
                "application/json"
            });
            // Replaces the text/plain default of StringContent with the selected JSON type;
            // nothing is set if no type was selected.
            if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

            // set "Accept" header
            foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]
            {
                "application/json",
                "application/problem+json"
            }))
            {
                // Each selected Accept value is appended to the request's Accept list.
                httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
            }

            // Sent as POST, unlike the PUT used for category replacement.
            httpRequestMessageLocalVar.Method = HttpMethod.Post;

            // Start time for the duration that AfterReplyCostStatementDefaultImplementation logs.
            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

            _ = httpResponseMessageLocalVar.StatusCode;

            // Read before the using declarations dispose the response at the end of the method.
            string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            // Wrapped with the route template rather than the filled-in path.
            ReplyCostStatementApiResponse apiResponseLocalVar = new ReplyCostStatementApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/cost-statements/{statementId}/reply", requestedAtLocalVar, _jsonSerializerOptions);

            // Success logging runs before the event hooks, whatever the status code.
            AfterReplyCostStatementDefaultImplementation(apiResponseLocalVar, statementId, idempotencyKey, costStatementQuestion);

            // If a subscriber throws, the catch below logs it and rethrows it to the caller.
            Events.ExecuteOnReplyCostStatement(apiResponseLocalVar);

            // Rate limiting starts only on status 429, for every token collected on this call.
            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                foreach (TokenBase i in tokenBaseLocalVars)
                    i.BeginRateLimit();

            // Any status comes back as a response object, so callers inspect the status rather
            // than catch.
            return apiResponseLocalVar;
        }
        catch (Exception ex)
        {
            // Logs through the OnError helper, raises the error event, then rethrows the original
            // exception.
            OnErrorReplyCostStatementDefaultImplementation(ex, "/cost-statements/{statementId}/reply", uriBuilderLocalVar.Path, statementId, idempotencyKey, costStatementQuestion);
            Events.ExecuteOnErrorReplyCostStatement(ex);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="costExportRequest"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    private void ValidateRequestCostExport(string projectId, CostExportRequest costExportRequest)
    {
        // Only null checks; this call takes no idempotency key, so only the project id and request
        // body are required.
        if (projectId == null)
            throw new System.ArgumentNullException(nameof(projectId));

        if (costExportRequest == null)
            throw new System.ArgumentNullException(nameof(costExportRequest));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId"></param>
    /// <param name="costExportRequest"></param>
    private void AfterRequestCostExportDefaultImplementation(IRequestCostExportApiResponse apiResponseLocalVar, string projectId, CostExportRequest costExportRequest)
    {
        // Logs the seconds between RequestedAt and DownloadedAt in a left-aligned nine-character
        // column, followed by the status and Path.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="projectId"></param>
    /// <param name="costExportRequest"></param>
    private void OnErrorRequestCostExportDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, CostExportRequest costExportRequest)
    {
        // Records the exception with a fixed message; the template, path and arguments are not
        // included in the text.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Request a cost export, returning null when the request fails
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="costExportRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task{RequestCostExportApiResponse}"/></returns>
    public async Task<IRequestCostExportApiResponse> RequestCostExportOrDefaultAsync(string projectId, CostExportRequest costExportRequest, System.Threading.CancellationToken cancellationToken = default)
    {
        // Any exception from RequestCostExportAsync, cancellation included, becomes a null result
        // after the inner method has already logged it.
        try
        {
            return await RequestCostExportAsync(projectId, costExportRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Request a cost export
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="costExportRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task{RequestCostExportApiResponse}"/></returns>
    public async Task<IRequestCostExportApiResponse> RequestCostExportAsync(string projectId, CostExportRequest costExportRequest, System.Threading.CancellationToken cancellationToken = default)
    {
        // Kept outside the try so the catch can pass its path even when validation fails first.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            // Only the project id and the export request are checked, because this call sends no
            // idempotency key.
            ValidateRequestCostExport(projectId, costExportRequest);

            using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

            // The scheme, host and port come from BaseAddress; the request URI carries no query.
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // A base path such as "/gateway/" becomes
            // "/gateway/projects/{projectId}/cost-plus/exports"; a root base uses the template
            // alone.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                ? "/projects/{projectId}/cost-plus/exports"
                : string.Concat(HttpClient.BaseAddress.AbsolutePath.TrimEnd('/'), "/projects/{projectId}/cost-plus/exports");
            // Swaps the encoded placeholder for the EscapeDataString form of the project id.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

            // Serialized with the shared options unless the export request is a FileParameter,
            // whose stream is sent unchanged.
            httpRequestMessageLocalVar.Content =
                (costExportRequest as object) is FileParameter file ? new StreamContent(file.Content)
                : (HttpContent)new StringContent(JsonSerializer.Serialize(costExportRequest, _jsonSerializerOptions));

            // Unlike the other calls, no Idempotency-Key header is added before the token step, so
            // a repeated export request carries no key.
            List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // The token is fetched, recorded for possible rate limiting, then written into the
            // request headers.
            var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(bearerToken);
            bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

            // set "Content-Type" header
            string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]
            {
                "application/json"
            });
            // Sets the JSON content type only when one was selected and a body exists.
            if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

            // set "Accept" header
            foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]
            {
                "application/json",
                "application/problem+json"
            }))
            {
                // Accept gets both the JSON and problem+json types.
                httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
            }

            // Export requests are sent as POST.
            httpRequestMessageLocalVar.Method = HttpMethod.Post;

            // Start time used for the duration that the After helper logs.
            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

            _ = httpResponseMessageLocalVar.StatusCode;

            // The body is read as a string before the response is disposed on return.
            string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            // The wrapper gets the exports route template, the request time and the serializer
            // options.
            RequestCostExportApiResponse apiResponseLocalVar = new RequestCostExportApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/cost-plus/exports", requestedAtLocalVar, _jsonSerializerOptions);

            // Logs timing, status and path before subscribers see the response.
            AfterRequestCostExportDefaultImplementation(apiResponseLocalVar, projectId, costExportRequest);

            // A subscriber exception goes through the catch path and is rethrown.
            Events.ExecuteOnRequestCostExport(apiResponseLocalVar);

            // Status 429 starts rate limiting on the single bearer token used here.
            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                foreach (TokenBase i in tokenBaseLocalVars)
                    i.BeginRateLimit();

            // Non-success statuses come back as a normal response object rather than an exception.
            return apiResponseLocalVar;
        }
        catch (Exception ex)
        {
            // Reports the template and the current builder path, raises the error event, then
            // rethrows with the original stack trace.
            OnErrorRequestCostExportDefaultImplementation(ex, "/projects/{projectId}/cost-plus/exports", uriBuilderLocalVar.Path, projectId, costExportRequest);
            Events.ExecuteOnErrorRequestCostExport(ex);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="anomalyId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cpAnomalyResolve"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    private void ValidateResolveCpAnomaly(string anomalyId, string idempotencyKey, CpAnomalyResolve cpAnomalyResolve)
    {
        // Null checks only; an empty anomaly id passes and yields an empty path segment.
        if (anomalyId == null)
            throw new System.ArgumentNullException(nameof(anomalyId));

        if (idempotencyKey == null)
            throw new System.ArgumentNullException(nameof(idempotencyKey));

        if (cpAnomalyResolve == null)
            throw new System.ArgumentNullException(nameof(cpAnomalyResolve));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="anomalyId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cpAnomalyResolve"></param>
    private void AfterResolveCpAnomalyDefaultImplementation(IResolveCpAnomalyApiResponse apiResponseLocalVar, string anomalyId, string idempotencyKey, CpAnomalyResolve cpAnomalyResolve)
    {
        // Same timing log as the other calls: elapsed seconds padded to nine characters, then
        // status and Path.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="anomalyId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cpAnomalyResolve"></param>
    private void OnErrorResolveCpAnomalyDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string anomalyId, string idempotencyKey, CpAnomalyResolve cpAnomalyResolve)
    {
        // Logs the exception with a fixed message; the anomaly id and body are not written to the
        // log.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Resolve a cost anomaly, returning null when the request fails
    /// </summary>
    /// <param name="anomalyId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cpAnomalyResolve"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task{ResolveCpAnomalyApiResponse}"/></returns>
    public async Task<IResolveCpAnomalyApiResponse> ResolveCpAnomalyOrDefaultAsync(string anomalyId, string idempotencyKey, CpAnomalyResolve cpAnomalyResolve, System.Threading.CancellationToken cancellationToken = default)
    {
        // Turns every exception from ResolveCpAnomalyAsync into null, after the inner call has
        // already logged it and raised the error event.
        try
        {
            return await ResolveCpAnomalyAsync(anomalyId, idempotencyKey, cpAnomalyResolve, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Resolve a cost anomaly
    /// </summary>
    /// <param name="anomalyId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cpAnomalyResolve"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task{ResolveCpAnomalyApiResponse}"/></returns>
    public async Task<IResolveCpAnomalyApiResponse> ResolveCpAnomalyAsync(string anomalyId, string idempotencyKey, CpAnomalyResolve cpAnomalyResolve, System.Threading.CancellationToken cancellationToken = default)
    {
        // Kept outside the try so the catch can report its path even when the failure is early.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            // A null anomaly id, key or resolution body is reported through the catch path like
            // any other failure.
            ValidateResolveCpAnomaly(anomalyId, idempotencyKey, cpAnomalyResolve);

            using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

            // Taken from BaseAddress, which must be set for the call to proceed.
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // Appends "/cp-anomalies/{anomalyId}/resolve" to any base path prefix after trimming
            // its trailing slash.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                ? "/cp-anomalies/{anomalyId}/resolve"
                : string.Concat(HttpClient.BaseAddress.AbsolutePath.TrimEnd('/'), "/cp-anomalies/{anomalyId}/resolve");
            // Replaces the encoded placeholder with the anomaly id escaped by EscapeDataString.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BanomalyId%7D", Uri.EscapeDataString(anomalyId.ToString()));

            // The resolution body is JSON-serialized with the shared options unless it is a
            // FileParameter stream.
            httpRequestMessageLocalVar.Content =
                (cpAnomalyResolve as object) is FileParameter file ? new StreamContent(file.Content)
                : (HttpContent)new StringContent(JsonSerializer.Serialize(cpAnomalyResolve, _jsonSerializerOptions));
            // Places the idempotency key in whichever header collection accepts that name.
            if (ClientUtils.IsContentHeader("Idempotency-Key"))
            {
                httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            }
            else
            {
                httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
            }

            // Gathers the tokens used so a 429 reply can rate-limit each of them.
            List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // The token is requested per call and recorded before UseInHeader writes it into the
            // request.
            var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(bearerToken);
            bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

            // set "Content-Type" header
            string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]
            {
                "application/json"
            });
            // Replaces the default text/plain type with the selected JSON type when both the type
            // and the body exist.
            if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

            // set "Accept" header
            foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[]
            {
                "application/json",
                "application/problem+json"
            }))
            {
                // Adds each selected Accept type.
                httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
            }

            // Anomaly resolution is sent as POST.
            httpRequestMessageLocalVar.Method = HttpMethod.Post;

            // Start time for the logged request duration.
            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

            _ = httpResponseMessageLocalVar.StatusCode;

            // Read into a string before disposal at the end of the method.
            string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

            // The wrapper gets the route template, not the resolved path.
            ResolveCpAnomalyApiResponse apiResponseLocalVar = new ResolveCpAnomalyApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/cp-anomalies/{anomalyId}/resolve", requestedAtLocalVar, _jsonSerializerOptions);

            // Logging runs before the event hooks for every returned status.
            AfterResolveCpAnomalyDefaultImplementation(apiResponseLocalVar, anomalyId, idempotencyKey, cpAnomalyResolve);

            // A throwing subscriber turns a completed request into a logged and rethrown failure.
            Events.ExecuteOnResolveCpAnomaly(apiResponseLocalVar);

            // Rate limiting starts only for status 429.
            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                foreach (TokenBase i in tokenBaseLocalVars)
                    i.BeginRateLimit();

            // Returned for every status code the server sends.
            return apiResponseLocalVar;
        }
        catch (Exception ex)
        {
            // Passes the template and the current builder path to the error logger, raises the
            // error event, then rethrows.
            OnErrorResolveCpAnomalyDefaultImplementation(ex, "/cp-anomalies/{anomalyId}/resolve", uriBuilderLocalVar.Path, anomalyId, idempotencyKey, cpAnomalyResolve);
            Events.ExecuteOnErrorResolveCpAnomaly(ex);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <param name="statementId"></param>
    /// <param name="idempotencyKey"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    private void ValidateResubmitCostStatement(string statementId, string idempotencyKey)
    {
        // Only null is rejected for the statement id and key; this call sends no request body to
        // check.
        if (statementId == null)
            throw new System.ArgumentNullException(nameof(statementId));

        if (idempotencyKey == null)
            throw new System.ArgumentNullException(nameof(idempotencyKey));
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="statementId"></param>
    /// <param name="idempotencyKey"></param>
    private void AfterResubmitCostStatementDefaultImplementation(IResubmitCostStatementApiResponse apiResponseLocalVar, string statementId, string idempotencyKey)
    {
        // Logs elapsed seconds, status and Path in the same column layout as the other calls.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="statementId"></param>
    /// <param name="idempotencyKey"></param>
    private void OnErrorResubmitCostStatementDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string statementId, string idempotencyKey)
    {
        // Logs the exception with a fixed message under ApiRequestFailed; the statement id and key
        // are not included.
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Resubmit a cost statement, returning null when the request fails
    /// </summary>
    /// <param name="statementId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task{ResubmitCostStatementApiResponse}"/></returns>
    public async Task<IResubmitCostStatementApiResponse> ResubmitCostStatementOrDefaultAsync(string statementId, string idempotencyKey, System.Threading.CancellationToken cancellationToken = default)
    {
        // Awaits ResubmitCostStatementAsync with the same arguments and cancellation token.
        try
        {
            return await ResubmitCostStatementAsync(statementId, idempotencyKey, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Any exception, including cancellation, becomes a null result here, so callers cannot
            // tell the kinds of failure apart from this value.
            return null;
        }
    }
#pragma warning restore CS8618
}
#pragma warning restore CS1591
