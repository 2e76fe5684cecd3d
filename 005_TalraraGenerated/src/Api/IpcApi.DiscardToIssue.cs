#nullable enable

using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class IpcApi : IIpcApi
    {
        /// <summary>
        /// Discards the IPC of the specific project
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IDiscardIpcApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IDiscardIpcApiResponse?> DiscardIpcAsync(string projectId, int ipcNo, System.Threading.CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can still log whatever path had been built
            // when the failure happened, which may be empty if validation threw first.
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Only a null project ID is rejected; an empty string passes and produces a path
                // with an empty segment.
                ValidateDiscardIpc(projectId);
                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template keeps its braces, and assigning Path to UriBuilder escapes them
                    // to %7B and %7D, so the Replace calls below must search for the escaped form;
                    // matching on "{projectId}" would leave the placeholder in the URL. A base
                    // address with a path prefix, such as "/api/", is kept as "/api" with the
                    // route appended, so the prefix is never lost and never doubled to "//".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/archive";
                    // EscapeDataString encodes characters like '/' or '?' in the project ID, so a
                    // value such as "a/b" becomes "a%2Fb" and stays one path segment instead of
                    // changing the route.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                    // ipcNo is not range-checked here; zero or a negative number is sent as is,
                    // and only the server can reject it.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", System.Uri.EscapeDataString(ipcNo.ToString()));

                    // Every token used on this request is collected so that a 429 reply can put
                    // each of them into rate-limit back-off.
                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token is fetched per request, so cancellation can end the call while it
                    // waits for a token, before anything is sent.
                    Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);

                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // Discarding is a POST to the archive route, not a DELETE, so the certificate
                    // is archived on the server side rather than removed by method.
                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                    // Taken just before sending so the logged duration covers the network round
                    // trip and response read, not request building.
                    var requestedAtLocalVar = DateTime.UtcNow;
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The body is read in full as a string before the response is disposed,
                        // because the response object built next parses it after this scope ends.
                        var responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        DiscardIpcApiResponse apiResponseLocalVar = new DiscardIpcApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/projects/{projectId}/ipcs/{ipcNo}/archive", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logging runs before the event hook so the completion entry is written
                        // even if a subscriber throws; such an exception falls into the catch
                        // below and is logged again as a failure.
                        AfterDiscardIpcDefaultImplementation(apiResponseLocalVar, projectId, ipcNo);

                        Events.ExecuteOnDiscardIpc(apiResponseLocalVar);

                        // A 429 does not throw; the caller still gets the response, and only the
                        // tokens are marked so later calls back off.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Both the path template and the filled-in path are passed so the handler can tell
                // which endpoint failed even if the path was only half built.
                OnErrorDiscardIpcDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/archive", uriBuilderLocalVar.Path, projectId, ipcNo);
                Events.ExecuteOnErrorDiscardIpc(e);
                // Rethrown with throw; to keep the original stack trace after logging and raising
                // the error event.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        private void ValidateGetCertificationTerms(string projectId)
        {
            if (projectId == null)
                throw new System.ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        private void AfterGetCertificationTermsDefaultImplementation(IGetCertificationTermsApiResponse apiResponseLocalVar, string projectId, int ipcNo)
        {
            // The elapsed seconds are left-aligned in a 9-character column so log lines for
            // different calls line up, for example "0.25     | OK |
            // /projects/{projectId}/ipcs/{ipcNo}/certification-terms". The path logged is the
            // template, not the filled-in one.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        private void OnErrorGetCertificationTermsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Terms of certification
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IGetCertificationTermsApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetCertificationTermsApiResponse?> GetCertificationTermsOrDefaultAsync(string projectId, int ipcNo, System.Threading.CancellationToken cancellationToken = default)
        {
            // Any exception, including cancellation and argument errors, is swallowed and turned
            // into null; the failure is still logged and raised as an event inside the called
            // method before it reaches here.
            try
            {
                return await GetCertificationTermsAsync(projectId, ipcNo, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Null here means the call failed outright; a non-success status code still comes
                // back as a response object, not null.
                return null;
            }
        }


        /// <summary>
        /// Terms of certification
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IGetCertificationTermsApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetCertificationTermsApiResponse?> GetCertificationTermsAsync(string projectId, int ipcNo, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetCertificationTerms(projectId);
                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The same brace-escaping rule applies: the Replace calls must look for %7B
                    // and %7D because UriBuilder escapes the braces when Path is set.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/certification-terms" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/certification-terms";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", System.Uri.EscapeDataString(ipcNo.ToString()));

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);

                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    var requestedAtLocalVar = DateTime.UtcNow;
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        var responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        GetCertificationTermsApiResponse apiResponseLocalVar = new GetCertificationTermsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/projects/{projectId}/ipcs/{ipcNo}/certification-terms", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetCertificationTermsDefaultImplementation(apiResponseLocalVar, projectId, ipcNo);

                        Events.ExecuteOnGetCertificationTerms(apiResponseLocalVar);

                        // A rate-limited reply is returned to the caller like any other status;
                        // back-off is applied only through the tokens.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorGetCertificationTermsDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/certification-terms", uriBuilderLocalVar.Path, projectId, ipcNo);
                Events.ExecuteOnErrorGetCertificationTerms(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        private void ValidateGetIpc(string projectId)
        {
            if (projectId == null)
                throw new System.ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        private void AfterGetIpcDefaultImplementation(IGetIpcApiResponse apiResponseLocalVar, string projectId, int ipcNo)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        private void OnErrorGetIpcDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Retrieves IPC details
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IGetIpcApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetIpcApiResponse?> GetIpcOrDefaultAsync(string projectId, int ipcNo, System.Threading.CancellationToken cancellationToken = default)
        {
            // Swallows every exception from the full call and returns null instead, so callers
            // cannot tell a network error from a bad argument.
            try
            {
                return await GetIpcAsync(projectId, ipcNo, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Retrieves IPC details
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IGetIpcApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetIpcApiResponse?> GetIpcAsync(string projectId, int ipcNo, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetIpc(projectId);
                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // This route has no trailing segment, so with base path "/v1" the result is
                    // "/v1/projects/%7BprojectId%7D/ipcs/%7BipcNo%7D" before substitution.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", System.Uri.EscapeDataString(ipcNo.ToString()));

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);

                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    var requestedAtLocalVar = DateTime.UtcNow;
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        var responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        GetIpcApiResponse apiResponseLocalVar = new GetIpcApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/projects/{projectId}/ipcs/{ipcNo}", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetIpcDefaultImplementation(apiResponseLocalVar, projectId, ipcNo);

                        Events.ExecuteOnGetIpc(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorGetIpcDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}", uriBuilderLocalVar.Path, projectId, ipcNo);
                Events.ExecuteOnErrorGetIpc(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        private void ValidateGetIpcReadiness(string projectId)
        {
            if (projectId == null)
                throw new System.ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        private void AfterGetIpcReadinessDefaultImplementation(IGetIpcReadinessApiResponse apiResponseLocalVar, string projectId, int ipcNo)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        private void OnErrorGetIpcReadinessDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Retrieves the readiness of the IPC
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IGetIpcReadinessApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetIpcReadinessApiResponse?> GetIpcReadinessOrDefaultAsync(string projectId, int ipcNo, System.Threading.CancellationToken cancellationToken = default)
        {
            // Returns null on any failure, including cancellation; HTTP error statuses still
            // produce a response.
            try
            {
                return await GetIpcReadinessAsync(projectId, ipcNo, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Retrieves the readiness of the IPC
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IGetIpcReadinessApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetIpcReadinessApiResponse?> GetIpcReadinessAsync(string projectId, int ipcNo, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetIpcReadiness(projectId);
                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/readiness" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/readiness";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", System.Uri.EscapeDataString(ipcNo.ToString()));

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);

                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    var requestedAtLocalVar = DateTime.UtcNow;
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        var responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        GetIpcReadinessApiResponse apiResponseLocalVar = new GetIpcReadinessApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/projects/{projectId}/ipcs/{ipcNo}/readiness", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetIpcReadinessDefaultImplementation(apiResponseLocalVar, projectId, ipcNo);

                        Events.ExecuteOnGetIpcReadiness(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorGetIpcReadinessDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/readiness", uriBuilderLocalVar.Path, projectId, ipcNo);
                Events.ExecuteOnErrorGetIpcReadiness(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="itemCode"></param>
        private void ValidateGetSettlementFor(string projectId, string itemCode)
        {
            if (projectId == null)
                throw new System.ArgumentNullException(nameof(projectId));

            // The item code is required because it is always sent as a query parameter; an empty
            // string is allowed through and sent as "itemCode=".
            if (itemCode == null)
                throw new System.ArgumentNullException(nameof(itemCode));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="itemCode">Settlement line item code</param>
        private void AfterGetSettlementForDefaultImplementation(IGetSettlementForApiResponse apiResponseLocalVar, string projectId, int ipcNo, string itemCode)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="itemCode">Settlement line item code</param>
        private void OnErrorGetSettlementForDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo, string itemCode)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Get settlement for item
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="itemCode">Settlement line item code</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IGetSettlementForApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetSettlementForApiResponse?> GetSettlementForOrDefaultAsync(string projectId, int ipcNo, string itemCode, System.Threading.CancellationToken cancellationToken = default)
        {
            // Null is returned for any exception, which also hides a null item code argument.
            try
            {
                return await GetSettlementForAsync(projectId, ipcNo, itemCode, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Get settlement for item
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="itemCode">Settlement line item code</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IGetSettlementForApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IGetSettlementForApiResponse?> GetSettlementForAsync(string projectId, int ipcNo, string itemCode, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetSettlementFor(projectId, itemCode);
                using (var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/ipcs/{ipcNo}/settlement" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/ipcs/{ipcNo}/settlement";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BipcNo%7D", System.Uri.EscapeDataString(ipcNo.ToString()));

                    // Parsing an empty string gives an empty, writable collection whose ToString
                    // URL-encodes its values, so the item code needs no manual escaping.
                    var parseQueryStringItemCodeLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // The "o" format only matters for date values; a string item code passes
                    // through unchanged.
                    parseQueryStringItemCodeLocalVar["itemCode"] = Client.ClientUtils.ParameterToString(itemCode, "o");

                    // Query is set after the path is finished and before RequestUri is read from
                    // the builder, so the item code is part of the URI that is sent.
                    uriBuilderLocalVar.Query = parseQueryStringItemCodeLocalVar.ToString();

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    Client.BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);

                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

                    var requestedAtLocalVar = DateTime.UtcNow;
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var responseStatusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        var responseContent = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The stored path is the template without the query string, so logs and
                        // events do not show the item code.
                        GetSettlementForApiResponse apiResponseLocalVar = new GetSettlementForApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContent, "/projects/{projectId}/ipcs/{ipcNo}/settlement", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetSettlementForDefaultImplementation(apiResponseLocalVar, projectId, ipcNo, itemCode);

                        Events.ExecuteOnGetSettlementFor(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorGetSettlementForDefaultImplementation(e, "/projects/{projectId}/ipcs/{ipcNo}/settlement", uriBuilderLocalVar.Path, projectId, ipcNo, itemCode);
                Events.ExecuteOnErrorGetSettlementFor(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="projectId"></param>
        private void ValidateIssueIpc(string projectId)
        {
            // Issuing checks only the project ID, the same as the other calls; the IPC number goes
            // to the server unchecked.
            if (projectId == null)
                throw new System.ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        private void AfterIssueIpcDefaultImplementation(IIssueIpcApiResponse apiResponseLocalVar, string projectId, int ipcNo)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        private void OnErrorIssueIpcDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, int ipcNo)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Issues the IPC
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID of the project</param>
        /// <param name="ipcNo">IPC number of the project (&gt;&#x3D;1)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="IIssueIpcApiResponse"/></returns>
        public async System.Threading.Tasks.Task<IIssueIpcApiResponse?> IssueIpcOrDefaultAsync(string projectId, int ipcNo, System.Threading.CancellationToken cancellationToken = default)
        {
            // Issuing is a state-changing call, and a swallowed failure here returns null even
            // when the request may have reached the server before the error, so null does not
            // prove the IPC was left unissued.
            try
            {
                return await IssueIpcAsync(projectId, ipcNo, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }


    }
}
