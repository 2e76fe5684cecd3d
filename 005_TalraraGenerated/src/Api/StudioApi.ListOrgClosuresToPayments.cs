using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Channels;
using System.Web;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Http;
using Polly;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;

using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi, IApi
    {
        /// <summary>
        /// Studio lists organization closures — Talrara wind-down entries.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="status">Filter by closure status. Use &#x60;active&#x60; for current closures, &#x60;historical&#x60; for prior ones, omit for all. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListOrgClosuresApiResponse</returns>
        public async Task<IStudioListOrgClosuresApiResponse> StudioListOrgClosuresAsync(Option<string> status = default, CancellationToken cancellationToken = default)
        {
            // The builder is declared outside the try so the catch block can pass its Path to the
            // error hook. If the failure happens before the path is assigned, the logged path is
            // the builder's default and not the resource path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateStudioListOrgClosures(status);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Host, port and scheme are copied one by one from the base address. Only the
                    // path of the base address is combined with the resource path, and any query
                    // string on the base address is not carried over.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme =  HttpClient.BaseAddress.Scheme;
                    // An API base address of "/" takes the resource path as is; any other base
                    // path has its trailing slash trimmed before the resource path is appended, so
                    // a base path of "/api/" yields "/api/studio/org-closures" and never
                    // "/api//studio/org-closures".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/org-closures" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/org-closures";

                    // Parsing an empty string yields an empty collection whose ToString
                    // URL-encodes the keys and values. An option that is not set adds no key at
                    // all, so an empty collection produces an empty query string.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    if (status.IsSet)
                        parseQueryStringLocalVar["status"] = ClientUtils.ParameterToString(status.Value, "o");

                    // Assigning the query text here means the query must be complete before
                    // RequestUri is taken from the builder below.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    
                    // The staff token is the only credential on these requests. First() below is
                    // therefore this same token, and it writes itself into the request headers.
                    tokenBaseLocalVars.Add(await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.First().UseInHeader(httpRequestMessageLocalVar);

                    // The URI is taken from the builder only after both the path and the query are
                    // final, so later changes to the builder do not affect this request.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // Accepting application/problem+json alongside JSON lets error replies come
                    // back with their problem-details body instead of being negotiated away.
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue httpRequestMessageLocalVarAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpRequestMessageLocalVarAccept);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    // The timestamp is taken just before the send, so the logged duration covers
                    // the network round trip and the body download, but not the URI building or
                    // the token lookup.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseMessageLocalVarStatusCode = (int)httpResponseMessageLocalVar.StatusCode;

                        // The whole body is buffered as a string while the response is still open.
                        // The response object is built from this string, so it remains usable
                        // after the HttpResponseMessage is disposed at the end of the using block.
                        string stringResponse = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                        StudioApi.StudioListOrgClosuresApiResponse apiResponseLocalVar = new StudioApi.StudioListOrgClosuresApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponse, "/studio/org-closures", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logging runs before the event is raised, so the completion line is
                        // written even if an event handler throws. In that case the catch block
                        // also logs the handler's exception as a failed request.
                        AfterStudioListOrgClosuresDefaultImplementation(apiResponseLocalVar, status);
                        Events.ExecuteOnStudioListOrgClosures(apiResponseLocalVar);
                        
                        
                        // A 429 reply is still returned to the caller as a normal response and is
                        // not thrown. The only extra effect is that every token used on this
                        // request starts its rate-limit pause, after logging and events have
                        // already run.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            // Only one token is ever added for this request, but the loop pauses
                            // all of them, so adding a second auth scheme needs no change here.
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // The response is returned from inside the using blocks, so the request
                        // and response messages are disposed when this method returns. The
                        // returned object relies on the body string it received and not on a live
                        // stream.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook runs before the error event, and both run before the rethrow.
                // Listeners see the exception even though the caller also receives it.
                OnErrorStudioListOrgClosuresDefaultImplementation(e, "/studio/org-closures", uriBuilderLocalVar.Path, status);
                Events.ExecuteOnErrorStudioListOrgClosures(e);
                // A bare throw keeps the original stack trace. Network, cancellation and
                // validation exceptions all reach the caller through this path.
                throw;
            }
        }

        /// <summary>
        /// Tracks the api response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="orgId"></param>
        private void AfterStudioListOrgNotesDefaultImplementation(IStudioListOrgNotesApiResponse apiResponseLocalVar, Guid orgId)
        {
            // The elapsed time is written left-aligned in a nine-character column, then the status
            // code and the response path. A reply taking 0.25 seconds logs as "0.25      | OK |
            // ...".
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Tracks the error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="orgId"></param>
        private void OnErrorStudioListOrgNotesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid orgId)
        {
            // Only the exception and a fixed message are logged; the path and the arguments passed
            // in do not appear in this log entry.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Pulls the notes Talrara has on record for an organization.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="orgId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListOrgNotesApiResponse?</returns>
        public async Task<IStudioListOrgNotesApiResponse?> StudioListOrgNotesOrDefaultAsync(Guid orgId, CancellationToken cancellationToken = default)
        {
            try
            {
                // This wrapper turns every exception into null, including cancellation, validation
                // failures and transport errors. A null result therefore cannot tell a cancelled
                // call from a failed one. The inner call has already logged the error and raised
                // the error event before null is returned.
                return await StudioListOrgNotesAsync(orgId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Callers get null and never a partial response, because any exception is caught
                // before a response exists to return.
                return null;
            }
        }

        /// <summary>
        /// Pulls the notes Talrara has on record for an organization.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="orgId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListOrgNotesApiResponse</returns>
        public async Task<IStudioListOrgNotesApiResponse> StudioListOrgNotesAsync(Guid orgId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme =  HttpClient.BaseAddress.Scheme;
                    // The template still holds the "{orgId}" placeholder at this point; the next
                    // statement substitutes the escaped Guid text into it.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}/notes" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}/notes";
                    // The UriBuilder Path setter percent-escapes the braces, so the placeholder is
                    // matched in its escaped form "%7BorgId%7D". Searching for the literal
                    // "{orgId}" would find nothing and send the placeholder to the server.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    
                    tokenBaseLocalVars.Add(await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.First().UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue httpRequestMessageLocalVarAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpRequestMessageLocalVarAccept);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseMessageLocalVarStatusCode = (int)httpResponseMessageLocalVar.StatusCode;

                        string stringResponse = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                        // The path template, not the resolved path, is passed to the response, so
                        // log lines for different organizations share one path text.
                        StudioApi.StudioListOrgNotesApiResponse apiResponseLocalVar = new StudioApi.StudioListOrgNotesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponse, "/studio/orgs/{orgId}/notes", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterStudioListOrgNotesDefaultImplementation(apiResponseLocalVar, orgId);
                        Events.ExecuteOnStudioListOrgNotes(apiResponseLocalVar);
                        
                        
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
                // The error hook receives both the template and the resolved path; if the failure
                // came before substitution, the resolved path still holds the escaped placeholder
                // or the builder default.
                OnErrorStudioListOrgNotesDefaultImplementation(e, "/studio/orgs/{orgId}/notes", uriBuilderLocalVar.Path, orgId);
                Events.ExecuteOnErrorStudioListOrgNotes(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="q"></param>
        /// <param name="subscription"></param>
        /// <param name="after"></param>
        /// <returns></returns>
        private void ValidateStudioListOrgs(Option<string> q, Option<string> subscription, Option<string> after)
        {
            // An Option that is set but holds null is rejected, while an Option that is not set
            // passes. The caller must either omit a filter or give it a value, because null is
            // never sent as an empty query parameter.
            if (q.IsSet && q.Value == null)
                throw new ArgumentNullException(nameof(q));

            // The status filter is not checked here because SubscriptionStatus is passed as an
            // enum value and cannot be null.
            if (subscription.IsSet && subscription.Value == null)
                throw new ArgumentNullException(nameof(subscription));

            // The cursor is passed through exactly as received. Only its presence is checked here;
            // its content is not.
            if (after.IsSet && after.Value == null)
                throw new ArgumentNullException(nameof(after));
        }

        /// <summary>
        /// Tracks the api response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="q"></param>
        /// <param name="status"></param>
        /// <param name="subscription"></param>
        /// <param name="limit"></param>
        /// <param name="after"></param>
        private void AfterStudioListOrgsDefaultImplementation(IStudioListOrgsApiResponse apiResponseLocalVar, Option<string> q, Option<SubscriptionStatus> status, Option<string> subscription, Option<int> limit, Option<string> after)
        {
            // All the filter arguments are accepted but not logged. Only the timing, the status
            // code and the path appear in the completion line.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Tracks the error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="q"></param>
        /// <param name="status"></param>
        /// <param name="subscription"></param>
        /// <param name="limit"></param>
        /// <param name="after"></param>
        private void OnErrorStudioListOrgsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string> q, Option<SubscriptionStatus> status, Option<string> subscription, Option<int> limit, Option<string> after)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Studio lists every organization in the Talrara control plane with cross-cutting status. Supports free-text search, status filtering and subscription-state filtering; every filter combines with the others. Page with after.
        /// <!-- x-talrara-capabilities: maxListLimit: clamp25 -->
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="q">Free-text search across org name and support email. (optional)</param>
        /// <param name="status"> (optional)</param>
        /// <param name="subscription">Filter by subscription state. (optional)</param>
        /// <param name="limit">Maximum rows to return, 1–25 (a larger value clamps to 25). (optional, default to 25)</param>
        /// <param name="after">Opaque continuation cursor from a prior page’s nextCursor. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListOrgsApiResponse?</returns>
        public async Task<IStudioListOrgsApiResponse?> StudioListOrgsOrDefaultAsync(Option<string> q = default, Option<SubscriptionStatus> status = default, Option<string> subscription = default, Option<int> limit = default, Option<string> after = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // The null on failure hides whether the fault came from validation or from the
                // server. The error log and the error event from the inner call are the only
                // records of which it was.
                return await StudioListOrgsAsync(q, status, subscription, limit, after, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Studio lists every organization in the Talrara control plane with cross-cutting status. Supports free-text search, status filtering and subscription-state filtering; every filter combines with the others. Page with after.
        /// <!-- x-talrara-capabilities: maxListLimit: clamp25 -->
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="q">Free-text search across org name and support email. (optional)</param>
        /// <param name="status"> (optional)</param>
        /// <param name="subscription">Filter by subscription state. (optional)</param>
        /// <param name="limit">Maximum rows to return, 1–25 (a larger value clamps to 25). (optional, default to 25)</param>
        /// <param name="after">Opaque continuation cursor from a prior page’s nextCursor. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListOrgsApiResponse</returns>
        public async Task<IStudioListOrgsApiResponse> StudioListOrgsAsync(Option<string> q = default, Option<SubscriptionStatus> status = default, Option<string> subscription = default, Option<int> limit = default, Option<string> after = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try block, so an ArgumentNullException also goes
                // through the error hook and the error event before it is rethrown.
                ValidateStudioListOrgs(q, subscription, after);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme =  HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs";

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // Every query parameter is formatted with the "o" format through
                    // ParameterToString. For strings this leaves the value as it is, and the
                    // collection applies the URL encoding.
                    if (q.IsSet)
                        parseQueryStringLocalVar["q"] = ClientUtils.ParameterToString(q.Value, "o");

                    if (status.IsSet)
                        parseQueryStringLocalVar["status"] = ClientUtils.ParameterToString(status.Value, "o");

                    if (subscription.IsSet)
                        parseQueryStringLocalVar["subscription"] = ClientUtils.ParameterToString(subscription.Value, "o");

                    // The limit is sent unchanged whenever it is set. Per the endpoint text above,
                    // values above 25 are clamped by the server and are not rejected by this
                    // client.
                    if (limit.IsSet)
                        parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value, "o");

                    // The "after" value should be the nextCursor taken from a previous page.
                    // Sending it unchanged keeps the server's paging position.
                    if (after.IsSet)
                        parseQueryStringLocalVar["after"] = ClientUtils.ParameterToString(after.Value, "o");

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    
                    tokenBaseLocalVars.Add(await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.First().UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue httpRequestMessageLocalVarAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpRequestMessageLocalVarAccept);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseMessageLocalVarStatusCode = (int)httpResponseMessageLocalVar.StatusCode;

                        string stringResponse = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                        StudioApi.StudioListOrgsApiResponse apiResponseLocalVar = new StudioApi.StudioListOrgsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponse, "/studio/orgs", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterStudioListOrgsDefaultImplementation(apiResponseLocalVar, q, status, subscription, limit, after);
                        Events.ExecuteOnStudioListOrgs(apiResponseLocalVar);
                        
                        
                        // The rate-limit pause affects the shared token, so any later call that
                        // uses the same token through the provider is also held up, not just this
                        // endpoint.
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
                OnErrorStudioListOrgsDefaultImplementation(e, "/studio/orgs", uriBuilderLocalVar.Path, q, status, subscription, limit, after);
                Events.ExecuteOnErrorStudioListOrgs(e);
                throw;
            }
        }

        /// <summary>
        /// Tracks the api response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterStudioListPasskeysDefaultImplementation(IStudioListPasskeysApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Tracks the error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        private void OnErrorStudioListPasskeysDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Lists the calling staff member&#x27;s enrolled passkeys. Staff identity is derived from &#x60;X-Talrara-Staff-Token&#x60; only. Raw secret material (credential id, signing public key) is never echoed. Requires a staff control-plane token.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListPasskeysApiResponse?</returns>
        public async Task<IStudioListPasskeysApiResponse?> StudioListPasskeysOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // Like the other wrappers, this one returns null when the call fails and gives no
                // reason.
                return await StudioListPasskeysAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the calling staff member&#x27;s enrolled passkeys. Staff identity is derived from &#x60;X-Talrara-Staff-Token&#x60; only. Raw secret material (credential id, signing public key) is never echoed. Requires a staff control-plane token.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListPasskeysApiResponse</returns>
        public async Task<IStudioListPasskeysApiResponse> StudioListPasskeysAsync(CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme =  HttpClient.BaseAddress.Scheme;
                    // This path takes no identifier. The staff member is identified only by the
                    // token header added below, so calls made with different tokens return
                    // different results from the same URL.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/me/passkeys" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/me/passkeys";

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    
                    // Because the caller is identified by this header, the token provider
                    // determines whose passkeys are listed.
                    tokenBaseLocalVars.Add(await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.First().UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue httpRequestMessageLocalVarAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpRequestMessageLocalVarAccept);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseMessageLocalVarStatusCode = (int)httpResponseMessageLocalVar.StatusCode;

                        string stringResponse = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                        StudioApi.StudioListPasskeysApiResponse apiResponseLocalVar = new StudioApi.StudioListPasskeysApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponse, "/studio/me/passkeys", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterStudioListPasskeysDefaultImplementation(apiResponseLocalVar);
                        Events.ExecuteOnStudioListPasskeys(apiResponseLocalVar);
                        
                        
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
                OnErrorStudioListPasskeysDefaultImplementation(e, "/studio/me/passkeys", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioListPasskeys(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="outcome"></param>
        /// <param name="after"></param>
        /// <returns></returns>
        private void ValidateStudioListPaymentEvents(Option<string> outcome, Option<string> after)
        {
            // An outcome that is set but null is rejected. An outcome that is not set means no
            // filter on outcome.
            if (outcome.IsSet && outcome.Value == null)
                throw new ArgumentNullException(nameof(outcome));

            // The since and until bounds are DateTimeOffset values and cannot be null, so only the
            // string options are checked here.
            if (after.IsSet && after.Value == null)
                throw new ArgumentNullException(nameof(after));
        }

        /// <summary>
        /// Tracks the api response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="outcome"></param>
        /// <param name="since"></param>
        /// <param name="until"></param>
        /// <param name="limit"></param>
        /// <param name="after"></param>
        private void AfterStudioListPaymentEventsDefaultImplementation(IStudioListPaymentEventsApiResponse apiResponseLocalVar, Option<string> outcome, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<string> after)
        {
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Tracks the error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="outcome"></param>
        /// <param name="since"></param>
        /// <param name="until"></param>
        /// <param name="limit"></param>
        /// <param name="after"></param>
        private void OnErrorStudioListPaymentEventsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string> outcome, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<string> after)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Studio pages subscription payment-confirmation outcomes for operators. Each item is id, orgId, outcome, createdAt (RFC3339). The optional since and until bound the creation time; the optional outcome filter AND-combines with either bound.
        /// <!-- x-talrara-capabilities: maxListLimit: clamp25 -->
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="outcome">Exact outcome filter. (optional)</param>
        /// <param name="since"> (optional)</param>
        /// <param name="until"> (optional)</param>
        /// <param name="limit">Maximum rows to return, 1–25 (a larger value clamps to 25). (optional, default to 25)</param>
        /// <param name="after">Opaque continuation cursor from a prior page’s nextCursor. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListPaymentEventsApiResponse?</returns>
        public async Task<IStudioListPaymentEventsApiResponse?> StudioListPaymentEventsOrDefaultAsync(Option<string> outcome = default, Option<DateTimeOffset> since = default, Option<DateTimeOffset> until = default, Option<int> limit = default, Option<string> after = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await StudioListPaymentEventsAsync(outcome, since, until, limit, after, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Studio pages subscription payment-confirmation outcomes for operators. Each item is id, orgId, outcome, createdAt (RFC3339). The optional since and until bound the creation time; the optional outcome filter AND-combines with either bound.
        /// <!-- x-talrara-capabilities: maxListLimit: clamp25 -->
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="outcome">Exact outcome filter. (optional)</param>
        /// <param name="since"> (optional)</param>
        /// <param name="until"> (optional)</param>
        /// <param name="limit">Maximum rows to return, 1–25 (a larger value clamps to 25). (optional, default to 25)</param>
        /// <param name="after">Opaque continuation cursor from a prior page’s nextCursor. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListPaymentEventsApiResponse</returns>
        public async Task<IStudioListPaymentEventsApiResponse> StudioListPaymentEventsAsync(Option<string> outcome = default, Option<DateTimeOffset> since = default, Option<DateTimeOffset> until = default, Option<int> limit = default, Option<string> after = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation covers only the string options; limit and the time bounds go out as
                // given, and no check here requires since to come before until.
                ValidateStudioListPaymentEvents(outcome, after);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme =  HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/payment-events" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/payment-events";

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    if (outcome.IsSet)
                        parseQueryStringLocalVar["outcome"] = ClientUtils.ParameterToString(outcome.Value, "o");

                    // The "o" format writes a DateTimeOffset as a round-trip ISO 8601 string that
                    // includes the offset, so the server receives the exact instant along with its
                    // offset.
                    if (since.IsSet)
                        parseQueryStringLocalVar["since"] = ClientUtils.ParameterToString(since.Value, "o");

                    // The until bound is formatted the same way as since. If both are set, both
                    // are sent and the server combines them.
                    if (until.IsSet)
                        parseQueryStringLocalVar["until"] = ClientUtils.ParameterToString(until.Value, "o");

                    if (limit.IsSet)
                        parseQueryStringLocalVar["limit"] = ClientUtils.ParameterToString(limit.Value, "o");

                    if (after.IsSet)
                        parseQueryStringLocalVar["after"] = ClientUtils.ParameterToString(after.Value, "o");

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    
                    tokenBaseLocalVars.Add(await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false));
                    tokenBaseLocalVars.First().UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue httpRequestMessageLocalVarAccept in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpRequestMessageLocalVarAccept);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // Sending uses the injected HttpClient, so any handlers or policies registered
                    // on that client apply to this request before the status is examined.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseMessageLocalVarStatusCode = (int)httpResponseMessageLocalVar.StatusCode;

                        string stringResponse = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                
                        StudioApi.StudioListPaymentEventsApiResponse apiResponseLocalVar = new StudioApi.StudioListPaymentEventsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, stringResponse, "/studio/payment-events", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterStudioListPaymentEventsDefaultImplementation(apiResponseLocalVar, outcome, since, until, limit, after);
                        Events.ExecuteOnStudioListPaymentEvents(apiResponseLocalVar);
                        
                        
                        // A 429 from the payment-event list pauses the same staff token that the
                        // organization and passkey calls use.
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
                OnErrorStudioListPaymentEventsDefaultImplementation(e, "/studio/payment-events", uriBuilderLocalVar.Path, outcome, since, until, limit, after);
                Events.ExecuteOnErrorStudioListPaymentEvents(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="method"></param>
        /// <param name="after"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private void ValidateStudioListPayments(Option<string> method, Option<string> after, Option<string> format)
        {
            // A method that is set but null is rejected. The orgId filter is a Guid value and
            // needs no null check.
            if (method.IsSet && method.Value == null)
                throw new ArgumentNullException(nameof(method));

            if (after.IsSet && after.Value == null)
                throw new ArgumentNullException(nameof(after));

            // A format that is set but null is rejected. Any non-null text passes here, and only
            // the literal "csv" is described as changing the response representation.
            if (format.IsSet && format.Value == null)
                throw new ArgumentNullException(nameof(format));
        }

        /// <summary>
        /// Tracks the api response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="method"></param>
        /// <param name="orgId"></param>
        /// <param name="since"></param>
        /// <param name="until"></param>
        /// <param name="limit"></param>
        /// <param name="after"></param>
        /// <param name="format"></param>
        private void AfterStudioListPaymentsDefaultImplementation(IStudioListPaymentsApiResponse apiResponseLocalVar, Option<string> method, Option<Guid> orgId, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<string> after, Option<string> format)
        {
            // None of the filter values, including format, appear in the completion log line.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Tracks the error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="method"></param>
        /// <param name="orgId"></param>
        /// <param name="since"></param>
        /// <param name="until"></param>
        /// <param name="limit"></param>
        /// <param name="after"></param>
        /// <param name="format"></param>
        private void OnErrorStudioListPaymentsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string> method, Option<Guid> orgId, Option<DateTimeOffset> since, Option<DateTimeOffset> until, Option<int> limit, Option<string> after, Option<string> format)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Studio lists payments across organizations with optional method, org, since, until, limit, and after filters. Rows are the closed projection (no card data). The optional format&#x3D;csv query parameter instead returns the same filtered, cursor-paginated set as CSV; the filter and pagination contract is unchanged.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
        /// <param name="method">Exact payment method filter. (optional)</param>
        /// <param name="orgId">Exact org filter. (optional)</param>
        /// <param name="since"> (optional)</param>
        /// <param name="until"> (optional)</param>
        /// <param name="limit">Maximum rows to return. (optional)</param>
        /// <param name="after">Opaque continuation cursor. (optional)</param>
        /// <param name="format">Optional output representation. When set to the literal csv, the response is the same filtered, cursor-paginated set rendered as CSV instead of the JSON envelope. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioListPaymentsApiResponse?</returns>
        public async Task<IStudioListPaymentsApiResponse?> StudioListPaymentsOrDefaultAsync(Option<string> method = default, Option<Guid> orgId = default, Option<DateTimeOffset> since = default, Option<DateTimeOffset> until = default, Option<int> limit = default, Option<string> after = default, Option<string> format = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // The format option is passed through as well. With "csv", the response holds CSV
                // text rather than the JSON envelope, so the caller must be prepared for either
                // body in the same response type.
                return await StudioListPaymentsAsync(method, orgId, since, until, limit, after, format, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // The null here also covers the failure of a CSV request, so the caller cannot
                // tell it apart from any other failure.
                return null;
            }
        }
    }
}
