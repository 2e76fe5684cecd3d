/*
 * Sends authenticated HTTP GET requests for cost lines, line threads, receipts, statements and the
 * cost-plus contract and dashboard, and wraps each reply in a typed response object. Each public
 * *Async method validates its identifiers and builds an absolute URI from HttpClient.BaseAddress
 * plus an escaped route. It then attaches a bearer token and Accept headers, sends the request,
 * and runs a logging hook and an Events callback before returning. A 429 reply switches the token
 * used into rate limiting, and any exception is logged, raised through an Events error callback
 * and rethrown. Each *OrDefaultAsync wrapper turns that exception into a null result, and all
 * methods share the class members HttpClient, BearerTokenProvider, Logger, Events and
 * _jsonSerializerOptions.
 */
using System.Net;
using System.Runtime.CompilerServices;

using Microsoft.Extensions.Logging;

using Talrara.Generated.Client;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi, IApi
    {
        /// <summary>
        /// Cost line details including receipts and interim claims
        /// </summary>
        /// <exception cref="CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="lineId"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostLineApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostLineApiResponse> GetCostLineAsync(string lineId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Declared before the try so the catch block can still pass its Path to the error
            // hook; if the call fails before the path is set, the logged path is the builder's
            // default "/".
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Runs before any URI, token or network work, so a rejected argument costs
                // nothing; whatever it throws goes through the catch below and is rethrown.
                ValidateGetCostLine(lineId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    // Scheme, host and port are copied from HttpClient.BaseAddress, so the request
                    // URI is absolute; a null BaseAddress throws here and is handled by the catch
                    // below.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base path of exactly "/" takes the route as is; otherwise the trailing
                    // slash is trimmed first, so a base path "/v1/" becomes "/v1" and the result
                    // is "/v1/cost-lines/{lineId}" with no double slash.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/cost-lines/{lineId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-lines/{lineId}";
                    // The Path setter stores the braces percent-encoded, which is why the template
                    // is searched for "%7BlineId%7D". EscapeDataString encodes the id, so "a/b"
                    // becomes "a%2Fb" and stays one path segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BlineId%7D", System.Uri.EscapeDataString(lineId.ToString()));

                    // Holds every token attached to this request so the 429 branch can switch each
                    // one into rate limiting; here it only ever receives the one bearer token.
                    System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                    // Read only after the path is final, because this call turns the builder's
                    // current state into the request URI.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The caller's cancellation token is passed to the provider, so cancellation
                    // can end the call here, before anything is sent.
                    Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Every header value returned for the two media types is added, so the server
                    // may answer with plain JSON or with a problem+json error body.
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json","application/problem+json"}))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;
                    // Captured immediately before sending and passed to the response, so the
                    // completion log measures time from this point.
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    // ConfigureAwait(false) keeps continuations off the caller's synchronization
                    // context. The response message is disposed when this block ends, so its body
                    // is read into a string first.
                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The body is read whatever the status code, so error replies reach the
                        // response object as well.
                        string responseDataLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response receives the route template rather than the resolved path,
                        // along with the request, the raw body, the request time and the shared
                        // serializer options.
                        GetCostLineApiResponse apiResponseLocalVar = new GetCostLineApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseDataLocalVar, "/cost-lines/{lineId}", requestedAtLocalVar, _jsonSerializerOptions);

                        // The logging hook runs before the Events callback, so the completion line
                        // is written even if a subscriber throws; a throw from either goes to the
                        // catch below.
                        AfterGetCostLineDefaultImplementation(apiResponseLocalVar, lineId);

                        Events.ExecuteOnGetCostLine(apiResponseLocalVar);

                        // A 429 status does not throw. Each token used is switched into rate
                        // limiting, and the response is still returned.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        // Returned for every status code; no HTTP status is turned into an
                        // exception here.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // The template and the path built so far are both passed to the hook. The bare
                // throw below rethrows the same exception with its original stack trace.
                OnErrorGetCostLineDefaultImplementation(e, "/cost-lines/{lineId}", uriBuilderLocalVar.Path, lineId);
                Events.ExecuteOnErrorGetCostLine(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="lineId"></param>
        private void ValidateGetCostLineThread(string lineId)
        {
            // Only null is rejected; an empty id passes and, after substitution, yields
            // "/cost-lines//thread".
            if (lineId == null)
                throw new System.ArgumentNullException(nameof(lineId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="lineId"></param>
        private void AfterGetCostLineThreadDefaultImplementation(IGetCostLineThreadApiResponse apiResponseLocalVar, string lineId)
        {
            // Elapsed time is DownloadedAt minus RequestedAt in seconds, padded on the right to
            // nine characters; 0.25 seconds with status OK starts the line "0.25      | OK | ",
            // followed by the response's Path. The lineId argument is not written.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path );
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="lineId"></param>
        private void OnErrorGetCostLineThreadDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string lineId)
        {
            // Only the exception and a fixed message are logged; the template, resolved path and
            // id are accepted but not written.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Cost line thread (original lines, claims, receipts and statements)
        /// </summary>
        /// <exception cref="Talrara.Generated.Api.CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="lineId"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostLineThreadApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostLineThreadApiResponse> GetCostLineThreadOrDefaultAsync(string lineId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            try
            {
                // Any exception from the inner call is caught below, including argument, token,
                // network, cancellation and subscriber errors. By then the inner method has
                // already logged it and raised the error event.
                return await GetCostLineThreadAsync(lineId, cancellationToken).ConfigureAwait(false);
            }
            catch(System.Exception)
            {
                // Null signals a failed call. A non-success HTTP status never lands here, because
                // the inner method returns such responses instead of throwing.
                return null;
            }
        }

        /// <summary>
        /// Cost line thread (original lines, claims, receipts and statements)
        /// </summary>
        /// <exception cref="CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="lineId"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostLineThreadApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostLineThreadApiResponse> GetCostLineThreadAsync(string lineId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Created outside the try so the error hook below can still report the path, even when
            // validation fails first.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // Throws ArgumentNullException for a null lineId before the id is used in the
                // lineId.ToString() call further down.
                ValidateGetCostLineThread(lineId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With base path "/api" this gives "/api/cost-lines/{lineId}/thread"; with
                    // base path "/" it gives "/cost-lines/{lineId}/thread".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/cost-lines/{lineId}/thread" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-lines/{lineId}/thread";
                    // The braces are matched in their escaped form because the Path setter encoded
                    // them; an id such as "x y" is inserted as "x%20y".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BlineId%7D", System.Uri.EscapeDataString(lineId.ToString()));

                    // Collects the tokens attached below so each can be rate-limited if the server
                    // answers 429.
                    System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched for every request. Cancellation during this await ends
                    // the call through the catch block.
                    Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Accept lists both JSON and problem+json, so error bodies in problem format
                    // are accepted alongside normal ones.
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json","application/problem+json"}))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;
                    // The start time for the elapsed seconds that
                    // AfterGetCostLineThreadDefaultImplementation logs.
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    // Both the request and the response are disposed when their using blocks end,
                    // after the typed response has been built from the body string.
                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The body is read in full before disposal and handed to the typed
                        // response as text.
                        string responseDataLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The route template, not the resolved URI, is stored with the response;
                        // the serializer options come from the class field.
                        GetCostLineThreadApiResponse apiResponseLocalVar = new GetCostLineThreadApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseDataLocalVar, "/cost-lines/{lineId}/thread", requestedAtLocalVar, _jsonSerializerOptions);

                        // The default hook writes the timing line; it runs before subscribers are
                        // notified.
                        AfterGetCostLineThreadDefaultImplementation(apiResponseLocalVar, lineId);

                        // Subscribers see the same response instance that is returned to the
                        // caller.
                        Events.ExecuteOnGetCostLineThread(apiResponseLocalVar);

                        // On 429 every collected token is switched into rate limiting before the
                        // response is returned; no exception is raised.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        // Any status, success or not, leaves by this return.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // Receives the template and whatever path the builder held when the exception
                // occurred. The Events call and the rethrow follow, in that order.
                OnErrorGetCostLineThreadDefaultImplementation(e, "/cost-lines/{lineId}/thread", uriBuilderLocalVar.Path, lineId);
                Events.ExecuteOnErrorGetCostLineThread(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        private void ValidateGetCostPlusContract(string projectId)
        {
            // A null projectId is rejected here; any other string, including an empty one, is
            // substituted into the contract route.
            if (projectId == null)
                throw new System.ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        private void AfterGetCostPlusContractDefaultImplementation(IGetCostPlusContractApiResponse apiResponseLocalVar, string projectId)
        {
            // Logs elapsed seconds, status and path at information level; the projectId argument
            // is accepted but not logged.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path );
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        private void OnErrorGetCostPlusContractDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            // Writes the exception at error level with a fixed message; the route details passed
            // in are not included.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Contract + line items for cost-plus projects
        /// </summary>
        /// <exception cref="CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostPlusContractApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostPlusContractApiResponse> GetCostPlusContractOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            try
            {
                // Delegates to GetCostPlusContractAsync, which already logs the failure and raises
                // the error event before any exception reaches the catch.
                return await GetCostPlusContractAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch(System.Exception)
            {
                // Every exception type, cancellation included, becomes a null result, so callers
                // cannot tell the causes apart from this value.
                return null;
            }
        }

        /// <summary>
        /// Contract + line items for cost-plus projects
        /// </summary>
        /// <exception cref="CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostPlusContractApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostPlusContractApiResponse> GetCostPlusContractAsync(string projectId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Kept outside the try so its Path is available to the error hook.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // A null projectId throws here, before projectId.ToString() can be reached below.
                ValidateGetCostPlusContract(projectId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The contract route has a single placeholder nested under "/projects"; a base
                    // path "/v2/" gives "/v2/projects/{projectId}/cost-plus/contract".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/cost-plus/contract" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/contract";
                    // The encoded placeholder "%7BprojectId%7D" is replaced by the escaped id, so
                    // a slash inside the id cannot add a path level.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The bearer token is obtained asynchronously with the caller's cancellation
                    // token and then applied to the request headers.
                    Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json","application/problem+json"}))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);
                    }

                    // GET with no body; the method is set after the headers, which has no effect
                    // on their contents.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    // Continuations run without the captured context; the response is disposed at
                    // the end of this block.
                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        string responseDataLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The typed response receives the raw JSON text, the request time and the
                        // shared serializer options.
                        GetCostPlusContractApiResponse apiResponseLocalVar = new GetCostPlusContractApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseDataLocalVar, "/projects/{projectId}/cost-plus/contract", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging happens first so a throwing Events subscriber cannot suppress
                        // the completion line.
                        AfterGetCostPlusContractDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnGetCostPlusContract(apiResponseLocalVar);

                        // Throttling is recorded on the token rather than raised as an error; the
                        // caller still gets the 429 response.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        // The returned object outlives the disposed request and response messages
                        // it was built from.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // Failure path: log through the hook, notify subscribers, then rethrow with the
                // original stack trace.
                OnErrorGetCostPlusContractDefaultImplementation(e, "/projects/{projectId}/cost-plus/contract", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetCostPlusContract(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        private void ValidateGetCostPlusDashboard(string projectId)
        {
            // Only projectId is checked; planTo is an Option and needs no null check.
            if (projectId == null)
                throw new System.ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="planTo"></param>
        private void AfterGetCostPlusDashboardDefaultImplementation(IGetCostPlusDashboardApiResponse apiResponseLocalVar, string projectId, Option<System.DateOnly> planTo)
        {
            // The planTo argument is accepted but not written; the line holds elapsed seconds,
            // status and path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path );
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="planTo"></param>
        private void OnErrorGetCostPlusDashboardDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, Option<System.DateOnly> planTo)
        {
            // Neither planTo nor the paths appear in the error log entry.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Dashboard snapshot
        /// </summary>
        /// <exception cref="CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId"></param>
        /// <param name="planTo">Time-travel: omit = present; ISO date = historical (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostPlusDashboardApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostPlusDashboardApiResponse> GetCostPlusDashboardOrDefaultAsync(string projectId, Option<System.DateOnly> planTo = default(Option<System.DateOnly>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            try
            {
                // planTo is forwarded unchanged, so an unset Option still means no query parameter
                // in the inner call.
                return await GetCostPlusDashboardAsync(projectId, planTo, cancellationToken).ConfigureAwait(false);
            }
            catch(System.Exception)
            {
                // Any failure, including a cancelled token, produces null instead of an exception.
                return null;
            }
        }

        /// <summary>
        /// Dashboard snapshot
        /// </summary>
        /// <exception cref="CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="projectId"></param>
        /// <param name="planTo">Time-travel: omit = present; ISO date = historical (optional)</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostPlusDashboardApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostPlusDashboardApiResponse> GetCostPlusDashboardAsync(string projectId, Option<System.DateOnly> planTo = default(Option<System.DateOnly>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Declared outside the try so the catch block can report the path that was built.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                // A null projectId stops the call here, before the URI or token work.
                ValidateGetCostPlusDashboard(projectId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The dashboard route is appended to the trimmed base path, or used as is when
                    // the base path is "/".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/cost-plus/dashboard" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/cost-plus/dashboard";
                    // Replaces the encoded placeholder with the escaped project id.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                    // Parsing an empty string yields an empty, mutable name-value collection whose
                    // ToString produces a URL-encoded query.
                    System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                    // IsSet separates an omitted planTo from a supplied one; only a supplied value
                    // adds the key, formatted with "o".
                    if (planTo.IsSet)
                        parseQueryStringLocalVar["planTo"] = Talrara.Generated.Client.ClientUtils.ParameterToString(planTo.Value, "o");

                    // With planTo unset the collection is empty and the query string is empty.
                    // Query must be set before Uri is read below, or the parameter would be lost.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                    // At this point the URI carries both the resolved path and any planTo query.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json","application/problem+json"}))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        string responseDataLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The route template stored with the response omits the query string.
                        GetCostPlusDashboardApiResponse apiResponseLocalVar = new GetCostPlusDashboardApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseDataLocalVar, "/projects/{projectId}/cost-plus/dashboard", requestedAtLocalVar, _jsonSerializerOptions);

                        // planTo is passed through to the hook, which does not use it in the
                        // message.
                        AfterGetCostPlusDashboardDefaultImplementation(apiResponseLocalVar, projectId, planTo);

                        Events.ExecuteOnGetCostPlusDashboard(apiResponseLocalVar);

                        // On 429 the single bearer token enters its rate-limited state; the
                        // response is still returned normally.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // The error hook receives planTo as well, though its default body logs only the
                // exception.
                OnErrorGetCostPlusDashboardDefaultImplementation(e, "/projects/{projectId}/cost-plus/dashboard", uriBuilderLocalVar.Path, projectId, planTo);
                Events.ExecuteOnErrorGetCostPlusDashboard(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="lineId"></param>
        /// <param name="receiptId"></param>
        private void ValidateGetCostReceipt(string lineId, string receiptId)
        {
            // lineId is checked first, so when both ids are null the exception names lineId.
            if (lineId == null)
                throw new System.ArgumentNullException(nameof(lineId));

            // receiptId gets the same null check; empty strings pass both checks.
            if (receiptId == null)
                throw new System.ArgumentNullException(nameof(receiptId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="lineId"></param>
        /// <param name="receiptId"></param>
        private void AfterGetCostReceiptDefaultImplementation(IGetCostReceiptApiResponse apiResponseLocalVar, string lineId, string receiptId)
        {
            // Both ids are accepted but absent from the timing line.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path );
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="lineId"></param>
        /// <param name="receiptId"></param>
        private void OnErrorGetCostReceiptDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string lineId, string receiptId)
        {
            // The exception is logged with a fixed message; the two ids are not written.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Receipt detail
        /// </summary>
        /// <exception cref="Talrara.Generated.Api.CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="lineId"></param>
        /// <param name="receiptId"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostReceiptApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostReceiptApiResponse> GetCostReceiptOrDefaultAsync(string lineId, string receiptId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            try
            {
                // Both ids are forwarded; failures are logged by the inner method before the catch
                // below sees them.
                return await GetCostReceiptAsync(lineId, receiptId, cancellationToken).ConfigureAwait(false);
            }
            catch(System.Exception)
            {
                // Returns null for every exception, including validation of either id.
                return null;
            }
        }

        /// <summary>
        /// Receipt detail
        /// </summary>
        /// <exception cref="CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="lineId"></param>
        /// <param name="receiptId"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostReceiptApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostReceiptApiResponse> GetCostReceiptAsync(string lineId, string receiptId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Outside the try so a failure before the path is built still reports the builder's
            // default path.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                ValidateGetCostReceipt(lineId, receiptId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The route holds two placeholders, one per id; both are in escaped form after
                    // this assignment.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/cost-lines/{lineId}/receipts/{receiptId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-lines/{lineId}/receipts/{receiptId}";
                    // The two replacements target different placeholders, so their order does not
                    // change the result.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BlineId%7D", System.Uri.EscapeDataString(lineId.ToString()));
                    // Each id is escaped on its own, so "r/1" is inserted as "r%2F1" and cannot
                    // break the route's segment structure.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BreceiptId%7D", System.Uri.EscapeDataString(receiptId.ToString()));

                    System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Token retrieval honours cancellation, like the send below.
                    Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json","application/problem+json"}))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    // The send uses the caller's cancellation token; cancellation surfaces as an
                    // exception handled by the catch.
                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        string responseDataLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The receipt response stores the two-placeholder template, not the
                        // resolved ids.
                        GetCostReceiptApiResponse apiResponseLocalVar = new GetCostReceiptApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseDataLocalVar, "/cost-lines/{lineId}/receipts/{receiptId}", requestedAtLocalVar, _jsonSerializerOptions);

                        // Both ids are passed to the hook, which logs only timing, status and
                        // path.
                        AfterGetCostReceiptDefaultImplementation(apiResponseLocalVar, lineId, receiptId);

                        Events.ExecuteOnGetCostReceipt(apiResponseLocalVar);

                        // Rate limiting is recorded on the token, not raised; the 429 response
                        // still goes back to the caller.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // The template, the partial or full path and both ids go to the error hook; the
                // exception is then rethrown unchanged.
                OnErrorGetCostReceiptDefaultImplementation(e, "/cost-lines/{lineId}/receipts/{receiptId}", uriBuilderLocalVar.Path, lineId, receiptId);
                Events.ExecuteOnErrorGetCostReceipt(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="statementId"></param>
        private void ValidateGetCostStatement(string statementId)
        {
            // A null statementId is rejected; the statement route has no other parameters.
            if (statementId == null)
                throw new System.ArgumentNullException(nameof(statementId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="statementId"></param>
        private void AfterGetCostStatementDefaultImplementation(IGetCostStatementApiResponse apiResponseLocalVar, string statementId)
        {
            // Timing line for statement requests, in the same format as the other routes;
            // statementId is not logged.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path );
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="statementId"></param>
        private void OnErrorGetCostStatementDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string statementId)
        {
            // Logs the exception only; route details are ignored.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Statement detail
        /// </summary>
        /// <exception cref="CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="statementId"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostStatementApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostStatementApiResponse> GetCostStatementOrDefaultAsync(string statementId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            try
            {
                // Forwards to GetCostStatementAsync, which logs any failure and raises the error
                // event before rethrowing.
                return await GetCostStatementAsync(statementId, cancellationToken).ConfigureAwait(false);
            }
            catch(System.Exception)
            {
                // Swallows every exception and returns null.
                return null;
            }
        }

        /// <summary>
        /// Statement detail
        /// </summary>
        /// <exception cref="CostPlusApiException">Thrown when fails to make API call.</exception>
        /// <param name="statementId"></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IGetCostStatementApiResponse</returns>
        public async System.Threading.Tasks.Task<IGetCostStatementApiResponse> GetCostStatementAsync(string statementId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Stays in scope for the catch block, which reports its Path.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                ValidateGetCostStatement(statementId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The statement route sits directly under the base path: "/v1/" gives
                    // "/v1/cost-statements/{statementId}".
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/cost-statements/{statementId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/cost-statements/{statementId}";
                    // The escaped statement id replaces the encoded placeholder, so reserved
                    // characters in it stay inside one segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstatementId%7D", System.Uri.EscapeDataString(statementId.ToString()));

                    System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();
                    // The URI is fixed here; statement requests carry no query string.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new[]{"application/json","application/problem+json"}))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    // The reply is disposed after the typed response has been built and the hooks
                    // have run.
                    using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        string responseDataLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The statement response receives the raw body, the route template, the
                        // start time and the shared serializer options.
                        GetCostStatementApiResponse apiResponseLocalVar = new GetCostStatementApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseDataLocalVar, "/cost-statements/{statementId}", requestedAtLocalVar, _jsonSerializerOptions);

                        // The log line is written before subscribers run, so it appears even if
                        // one of them throws.
                        AfterGetCostStatementDefaultImplementation(apiResponseLocalVar, statementId);

                        Events.ExecuteOnGetCostStatement(apiResponseLocalVar);

                        // A 429 marks the token as rate-limited and does not throw.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(System.Exception e)
            {
                // Log through the hook, notify subscribers, then rethrow the same exception.
                OnErrorGetCostStatementDefaultImplementation(e, "/cost-statements/{statementId}", uriBuilderLocalVar.Path, statementId);
                Events.ExecuteOnErrorGetCostStatement(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        private void ValidateGetCpFinalAccount(string projectId)
        {
            // Only null is rejected; the project id is otherwise accepted as given.
            if (projectId == null)
                throw new System.ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        private void AfterGetCpFinalAccountDefaultImplementation(IGetCpFinalAccountApiResponse apiResponseLocalVar, string projectId)
        {
            // Writes elapsed seconds, status code and path at information level; projectId is not
            // part of the message.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path );
        }
    }
}
