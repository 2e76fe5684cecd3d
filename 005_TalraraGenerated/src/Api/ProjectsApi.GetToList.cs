/*
 * Sends authenticated GET requests for single project resources and returns each reply wrapped in
 * a response object specific to its endpoint. A request method validates the project id, builds
 * the URI from HttpClient.BaseAddress plus a path template, attaches a bearer token and Accept
 * headers, sends the request, reads the body as a string and hands it to the response type with
 * the shared serializer options. After a reply it logs the elapsed time, raises the endpoint's
 * Events callback and, on HTTP 429, starts a rate limit on the token it used. On failure it logs,
 * raises the error event and rethrows. The OrDefault wrappers turn any exception into a null
 * result.
 */
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class ProjectsApi : IProjectsApi, IApi
    {
        /// <inheritdoc/>
        public async Task<IGetDashboardApiResponse> GetDashboardAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder is declared before the try so that the catch block can still report
            // uriBuilderLocalVar.Path. If the failure happens before the path is assigned, the
            // builder still holds its default path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try. A null projectId therefore raises an
                // ArgumentNullException that is logged and passed to the error event before it is
                // rethrown, just like a network failure.
                ValidateGetDashboard(projectId);

                // The request message is disposed when this block ends, which is after the
                // response object has been built and returned.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Scheme, host and port come from HttpClient.BaseAddress. If no base address
                    // is configured, reading it throws inside the try and the call takes the error
                    // path.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/dashboard" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/dashboard";
                    // The Path setter stores the braces percent-encoded, so the placeholder has to
                    // be matched as %7BprojectId%7D rather than {projectId}. The id is escaped
                    // with Uri.EscapeDataString first, so projectId "42" gives
                    // /projects/42/dashboard. An empty id passes validation and leaves an empty
                    // segment: /projects//dashboard.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // This list collects every token attached to the request, so that a 429 reply
                    // starts a rate limit on exactly those tokens and no others.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The Uri is read only after Path is final. Any later change to the builder
                    // would not reach the request.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The provider is awaited with the caller's cancellation token, so a
                    // cancellation here throws before anything is sent.
                    var bearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    // Both plain JSON and problem+json are offered, so error bodies in problem
                    // format are accepted too. The values added are whatever
                    // ClientUtils.SelectHeaderAcceptArray returns for these two types.
                    foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    // The time is captured in UTC just before sending. The completion log
                    // subtracts it from the response's DownloadedAt to report the round trip in
                    // seconds.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The response message is disposed when this block exits, which happens only
                    // after its body has been read into a string.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        // The body is buffered completely as a string, so the content passed to
                        // the response object no longer depends on the HTTP stream staying open.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response receives the path template rather than the resolved path,
                        // together with the request time and the class's shared serializer
                        // options.
                        var apiResponseLocalVar = new GetDashboardApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/dashboard", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logging runs before the Events callback, so the completion entry is
                        // written even if a handler throws. Such a throw would then enter the
                        // catch below and be reported as a failed request.
                        AfterGetDashboardDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnGetDashboard(apiResponseLocalVar);

                        // A 429 reply is still returned to the caller, not thrown. Its only extra
                        // effect is to mark the tokens used for this request as rate limited.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The exception is logged first, then the error event is raised, then the bare
                // throw rethrows it with its original stack trace intact.
                OnErrorGetDashboardDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/dashboard", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetDashboard(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected. Empty or whitespace ids pass through unchanged into the URI path.
        /// </summary>
        private void ValidateGetProject(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Writes one information entry per completed request: the elapsed seconds left-aligned in
        /// nine characters, the status code and the response's path. For example, a reply 0.25 s
        /// after RequestedAt with status OK starts as "0.25      | OK | " and is followed by the
        /// path.
        /// </summary>
        private void AfterGetProjectDefaultImplementation(IGetProjectApiResponse apiResponseLocalVar, string projectId)
        {
            LoggerExtensions.LogInformation(Logger, RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", ((apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds), apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception at error level under RestLogEvents.ApiRequestFailed with a fixed
        /// message. It does not rethrow; GetProjectAsync does that after raising its error event.
        /// </summary>
        private void OnErrorGetProjectDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            LoggerExtensions.LogError(Logger, RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IGetProjectApiResponse> GetProjectOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // The call is awaited inside the try, so any fault from the task is caught here
                // instead of reaching the caller.
                return await GetProjectAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception becomes a null result, whether it comes from a null id, a network
                // failure or cancellation. GetProjectAsync has already logged it and raised its
                // error event before it arrives here.
                return default;
            }
        }

        /// <inheritdoc/>
        public async Task<IGetProjectApiResponse> GetProjectAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            // The builder lives outside the try so the catch below can log whatever path had been
            // built when the failure occurred.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A null id fails here, before any token is requested or any request is sent.
                ValidateGetProject(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}";
                    // The encoded placeholder is replaced with the escaped id, so project "p1"
                    // resolves to /projects/p1 under a root base.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token is fetched for every call and is not cached here. Awaiting it with
                    // ConfigureAwait(false) avoids resuming on a captured synchronization context.
                    var bearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The token writes itself into this request's headers, and it also stays in
                    // tokenBaseLocalVars so the 429 check below can reach it.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    // The clock starts after the headers are set, so the logged duration covers
                    // sending and receiving but not building the request or fetching the token.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        // The body is read with the caller's cancellation token, so a cancellation
                        // during the download goes through the error path.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response type receives the raw string and the shared
                        // _jsonSerializerOptions, so parsing is left to it rather than done here.
                        var apiResponseLocalVar = new GetProjectApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}", requestedAtLocalVar, _jsonSerializerOptions);
                        // The completion is logged before the event handlers run and before the
                        // rate-limit check.
                        AfterGetProjectDefaultImplementation(apiResponseLocalVar, projectId);

                        // Handlers registered on Events see the response before the caller does.
                        Events.ExecuteOnGetProject(apiResponseLocalVar);

                        // On HTTP 429 each token in the list begins its rate limit. Any other
                        // status, including other errors, is returned without further action.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The catch receives both the template and the path built so far, then raises the
                // error event and rethrows.
                OnErrorGetProjectDefaultImplementation(exceptionLocalVar, "/projects/{projectId}", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetProject(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Same rule as the other validators: only a null id is refused.
        /// </summary>
        private void ValidateGetProjectApprovalChain(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Uses the same nine-character duration column as the other completion logs, so entries
        /// for different endpoints line up.
        /// </summary>
        private void AfterGetProjectApprovalChainDefaultImplementation(IGetProjectApprovalChainApiResponse apiResponseLocalVar, string projectId)
        {
            LoggerExtensions.LogInformation(Logger, RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", ((apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds), apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetProjectApprovalChainDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            LoggerExtensions.LogError(Logger, RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IGetProjectApprovalChainApiResponse> GetProjectApprovalChainOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                return await GetProjectApprovalChainAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <inheritdoc/>
        public async Task<IGetProjectApprovalChainApiResponse> GetProjectApprovalChainAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // The id is checked inside the try, so a null id is logged and raises the
                // approval-chain error event before it propagates.
                ValidateGetProjectApprovalChain(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The hyphenated segment is literal text in the template, so only the
                    // projectId placeholder is substituted. A root base gives
                    // /projects/{projectId}/approval-chain.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/approval-chain" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/approval-chain";
                    // Escaping keeps a slash inside an id from adding a path segment, because
                    // EscapeDataString encodes "/" as %2F.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The provider may wait for a token. A cancellation at this point throws
                    // before the request leaves.
                    var bearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    // The timestamp taken here becomes RequestedAt on the response and is the
                    // start of the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response object is built from the buffered string before the
                        // HttpResponseMessage is disposed by the enclosing using.
                        var apiResponseLocalVar = new GetProjectApprovalChainApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/approval-chain", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetProjectApprovalChainDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnGetProjectApprovalChain(apiResponseLocalVar);

                        // Only a 429 status triggers BeginRateLimit. The response is returned
                        // either way.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The template and the partially built path are passed along, but the default
                // error handler logs only the exception and its fixed message.
                OnErrorGetProjectApprovalChainDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/approval-chain", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetProjectApprovalChain(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Only a null member-list id is refused. Every other string reaches the path.
        /// </summary>
        private void ValidateGetProjectMembers(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Duration is computed as DownloadedAt minus RequestedAt and logged in seconds.
        /// </summary>
        private void AfterGetProjectMembersDefaultImplementation(IGetProjectMembersApiResponse apiResponseLocalVar, string projectId)
        {
            LoggerExtensions.LogInformation(Logger, RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", ((apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds), apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetProjectMembersDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            LoggerExtensions.LogError(Logger, RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IGetProjectMembersApiResponse> GetProjectMembersOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Faults from GetProjectMembersAsync are already logged by that method, so this
                // wrapper only converts them into a null result.
                return await GetProjectMembersAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <inheritdoc/>
        public async Task<IGetProjectMembersApiResponse> GetProjectMembersAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetProjectMembers(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a root base this gives /projects/{projectId}/members. A base with a
                    // path keeps that path as a prefix, without its trailing slash.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/members" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/members";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // There is one bearer token per request, so this list holds a single entry
                    // once the token has been added.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var bearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    // The send time is recorded in UTC and later feeds the completion log.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The template /projects/{projectId}/members is passed instead of the
                        // resolved path.
                        var apiResponseLocalVar = new GetProjectMembersApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/members", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetProjectMembersDefaultImplementation(apiResponseLocalVar, projectId);

                        // The members event fires after logging and before the 429 check, so a
                        // handler that throws prevents BeginRateLimit for that reply.
                        Events.ExecuteOnGetProjectMembers(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The error is reported before the event is raised, and the bare throw keeps the
                // original exception for the caller.
                OnErrorGetProjectMembersDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/members", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetProjectMembers(exceptionLocalVar);
                throw;
            }
        }

        private void ValidateGetProjectSite(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// The completion log for the site endpoint uses the same event id and format as the
        /// others.
        /// </summary>
        private void AfterGetProjectSiteDefaultImplementation(IGetProjectSiteApiResponse apiResponseLocalVar, string projectId)
        {
            LoggerExtensions.LogInformation(Logger, RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", ((apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds), apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetProjectSiteDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            LoggerExtensions.LogError(Logger, RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IGetProjectSiteApiResponse> GetProjectSiteOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Awaited here so that both synchronous and asynchronous failures of
                // GetProjectSiteAsync are caught.
                return await GetProjectSiteAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null result here can mean a bad id, a failed send or cancellation.
                return default;
            }
        }

        /// <inheritdoc/>
        public async Task<IGetProjectSiteApiResponse> GetProjectSiteAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetProjectSite(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/site" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/site";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var bearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The bearer token is applied to this request only. The HttpClient's default
                    // headers are left untouched.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        // The body is read completely before the response type parses anything.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new GetProjectSiteApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/site", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetProjectSiteDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnGetProjectSite(apiResponseLocalVar);

                        // As elsewhere, a 429 reply is returned normally after the rate limit has
                        // begun.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The site error path logs, fires ExecuteOnErrorGetProjectSite and then rethrows.
                OnErrorGetProjectSiteDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/site", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetProjectSite(exceptionLocalVar);
                throw;
            }
        }

        private void ValidateGetProjectTerms(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        private void AfterGetProjectTermsDefaultImplementation(IGetProjectTermsApiResponse apiResponseLocalVar, string projectId)
        {
            // Writes the terms request's duration, status and path as one information entry.
            LoggerExtensions.LogInformation(Logger, RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", ((apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds), apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetProjectTermsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            LoggerExtensions.LogError(Logger, RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IGetProjectTermsApiResponse> GetProjectTermsOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // Exceptions from GetProjectTermsAsync, including ArgumentNullException for a null
                // id, end here as a null result.
                return await GetProjectTermsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <inheritdoc/>
        public async Task<IGetProjectTermsApiResponse> GetProjectTermsAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetProjectTerms(projectId);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The terms path follows the same base-path rule: the template alone under a
                    // root base, otherwise the trimmed base path followed by the template.
                    uriBuilderLocalVar.Path = (HttpClient.BaseAddress.AbsolutePath == "/") ? "/projects/{projectId}/terms" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/terms";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var bearerTokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // The token's header is set before the Accept headers and before the method,
                    // but the order has no effect until SendAsync runs.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    foreach (var httpHeaderAcceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(httpHeaderAcceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response type gets the logger too, so it can write its own log
                        // entries while handling the body.
                        var apiResponseLocalVar = new GetProjectTermsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/terms", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetProjectTermsDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnGetProjectTerms(apiResponseLocalVar);

                        // When the server answers 429, the token that carried this request is put
                        // into its rate-limit state.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Failures are reported with the terms template and the path built so far, and
                // then rethrown.
                OnErrorGetProjectTermsDefaultImplementation(exceptionLocalVar, "/projects/{projectId}/terms", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorGetProjectTerms(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// The floor list needs a non-null project id. An empty string is accepted.
        /// </summary>
        private void ValidateListFloors(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        private void AfterListFloorsDefaultImplementation(IListFloorsApiResponse apiResponseLocalVar, string projectId)
        {
            // Elapsed seconds, status and path are logged for every completed floor-list request,
            // whatever the status code.
            LoggerExtensions.LogInformation(Logger, RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", ((apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds), apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorListFloorsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            // Only the exception and the fixed message are written. The path arguments are not
            // part of the entry.
            LoggerExtensions.LogError(Logger, RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IListFloorsApiResponse> ListFloorsOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // ListFloorsAsync does its own logging and raises its own events before any
                // exception reaches this catch.
                return await ListFloorsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure of the floor-list request is turned into a null result instead of
                // being thrown.
                return default;
            }
        }
    }
}
