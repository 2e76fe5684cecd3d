/*
 * Sends organisation-management requests over the shared HttpClient: revoking a support-access
 * grant, saving org settings, setting an approval chain, changing a person's role and transferring
 * ownership. Every request method shown here runs the same steps. It checks arguments for null,
 * builds the URI from HttpClient.BaseAddress plus the route with its placeholders filled in,
 * attaches a JSON body where there is one, adds the bearer token and Accept headers, and sends. It
 * then reads the body into a string, wraps it in a typed response, logs the elapsed time, raises
 * the success event and starts rate limiting on a 429. Failures are logged, raised as error events
 * and rethrown, and each OrDefault wrapper turns any exception into null. Logger,
 * BearerTokenProvider, Events and _jsonSerializerOptions are state shared by all operations.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net;
using System.Net.Mime;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class OrgApi : IOrgApi
    {
        /// <summary>
        /// Logs a finished revoke call at information level: elapsed seconds from RequestedAt to
        /// DownloadedAt, left-aligned in a nine-character column, then the status code and path. A
        /// call sent at 10.00 s and downloaded at 10.25 s logs 0.25 padded to nine characters. It
        /// runs for every wrapped response, whatever its status, and before any event subscriber is
        /// notified.
        /// </summary>
        private void AfterRevokeOrgSupportAccessDefaultImplementation(IRevokeOrgSupportAccessApiResponse apiResponseLocalVar, Guid grantId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Called only from the catch block of RevokeOrgSupportAccessAsync, with the route template
        /// and the path as built so far. It logs the exception at error level under a fixed
        /// message; the template, path and grantId are not written into the log text.
        /// </summary>
        private void OnErrorRevokeOrgSupportAccessDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid grantId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Platform revokes a support-access grant (owner only) Immediately invalidates any impersonation tokens  under the grant.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call with status codes - 400</exception>
        /// <param name="grantId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task containing IRevokeOrgSupportAccessApiResponse</returns>
        public async Task<IRevokeOrgSupportAccessApiResponse?> RevokeOrgSupportAccessOrDefaultAsync(Guid grantId, CancellationToken cancellationToken = default)
        {
            // RevokeOrgSupportAccessAsync returns the wrapped response for any HTTP status and
            // throws only when something fails along the way. A null here therefore means the call
            // did not complete, while a non-null result can still carry 400 or 429.
            try
            {
                return await RevokeOrgSupportAccessAsync(grantId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // The exception is dropped at this point; if it came from inside the request
                // method's try, that method has already logged it and raised the error event.
                return null;
            }
        }

        /// <summary>
        /// Platform revokes a support-access grant (owner only) Immediately invalidates any impersonation tokens  under the grant.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call with status codes - 400</exception>
        /// <param name="grantId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRevokeOrgSupportAccessApiResponse</returns>
        public async Task<IRevokeOrgSupportAccessApiResponse> RevokeOrgSupportAccessAsync(Guid grantId, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so that the catch block can report the path built so far,
            // even when the failure happens before the path is assigned.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // The request message is disposed when this block exits, which is after the
                // response has been wrapped and returned.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // HttpClient.BaseAddress must be set before any call. Only its scheme, host,
                    // port and path are used, so any query or fragment on the base address is not
                    // carried into the request.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A root base path uses the route as it is. Any other base path has its
                    // trailing slashes trimmed before the route is appended, so a base path of
                    // /api/ gives /api/org/support-access/{grantId}/revoke with no double slash.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ?  "/org/support-access/{grantId}/revoke" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/support-access/{grantId}/revoke";
                    // Assigning UriBuilder.Path percent-encodes the braces, which is why the
                    // placeholder is matched as %7BgrantId%7D. The Guid is written in its default
                    // hyphenated form and escaped before it is inserted.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BgrantId%7D", System.Uri.EscapeDataString(grantId.ToString()));
                    // Records every token attached to this request so that a 429 reply can start
                    // rate limiting on each of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // A token is fetched for each call, honouring cancellation, and the token then
                    // writes its own authorization header onto the request.
                    var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // Adds every media type that ClientUtils selects from the two offered to the
                    // Accept header, so both ordinary JSON and problem+json error bodies are
                    // acceptable.
                    foreach (var _mediaType_ in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType_);
                    }

                    // Revoking sends POST without a body, so no Content-Type header is set for
                    // this call.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    // Taken in UTC just before sending. It reaches the response wrapper as
                    // RequestedAt, and the completion log subtracts it from DownloadedAt.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The whole body is read into a string before the response message is
                        // disposed. The wrapper is given the route template, not the filled-in
                        // path.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new RevokeOrgSupportAccessApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/support-access/{grantId}/revoke", requestedAtLocalVar, _jsonSerializerOptions);

                        // The order is fixed: logging first, then event subscribers, then the 429
                        // check, then the return.
                        AfterRevokeOrgSupportAccessDefaultImplementation(apiResponseLocalVar, grantId);

                        Events.ExecuteOnRevokeOrgSupportAccess(apiResponseLocalVar);

            // A 429 is not thrown. It starts rate limiting on each token used for this request,
            // and the response is still returned to the caller.
            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
            {
                foreach (var tokenBase in tokenBaseLocalVars)
                    tokenBase.BeginRateLimit();
            }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Any failure inside the try ends here, including the token fetch, sending,
                // cancellation and reading the body. It is logged, raised through the error event,
                // and rethrown by the bare throw with its original stack trace.
                OnErrorRevokeOrgSupportAccessDefaultImplementation(e, "/org/support-access/{grantId}/revoke", uriBuilderLocalVar.Path, grantId);
                Events.ExecuteOnErrorRevokeOrgSupportAccess(e);
                throw;
            }
        }

        /// <summary>
        /// Rejects a null draft. SaveSettingsAsync calls this inside its try, so the
        /// ArgumentNullException is logged and raised as an error event before it reaches the
        /// caller, and SaveSettingsOrDefaultAsync turns it into null.
        /// </summary>
        private void ValidateSaveSettings(SettingsDraft settingsDraft)
        {
            if (settingsDraft == null)
                throw new ArgumentNullException(nameof(settingsDraft));
        }

        /// <summary>
        /// Same completion log as the other operations. It prints elapsed seconds, status and path,
        /// and the draft is not included.
        /// </summary>
        private void AfterSaveSettingsDefaultImplementation(ISaveSettingsApiResponse apiResponseLocalVar, SettingsDraft settingsDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error-level log for a failed settings save, with a fixed message; the path arguments and
        /// the draft are not written out.
        /// </summary>
        private void OnErrorSaveSettingsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, SettingsDraft settingsDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Patches editable settings for the caller&#x27;s org.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call with status codes - 200 - 400</exception>
        /// <param name="settingsDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task containing ISaveSettingsApiResponse</returns>
        public async Task<ISaveSettingsApiResponse?> SaveSettingsOrDefaultAsync(SettingsDraft settingsDraft, CancellationToken cancellationToken = default)
        {
            // Any exception becomes null, including the one thrown for a null draft, so null
            // cannot tell a bad argument apart from a network failure.
            try
            {
                return await SaveSettingsAsync(settingsDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Patches editable settings for the caller&#x27;s org.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call with status codes - 200 - 400</exception>
        /// <param name="settingsDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISaveSettingsApiResponse</returns>
        public async Task<ISaveSettingsApiResponse> SaveSettingsAsync(SettingsDraft settingsDraft, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the error hook. With a null draft the path is never
            // assigned before the catch runs.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs first, so for a null draft no token is fetched and nothing is
                // sent.
                ValidateSaveSettings(settingsDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base path of / gives /org/settings and a base path of /v1/ gives
                    // /v1/org/settings. This route has no placeholder to fill.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ?  "/org/settings" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/settings";
                    // The cast to object lets the type pattern test the model for FileParameter. A
                    // FileParameter body is streamed as it is; anything else is serialized to JSON
                    // with the shared serializer options.
                    httpRequestMessageLocalVar.Content = (settingsDraft as object) is FileParameter fileParameter
                        ? new StreamContent(fileParameter.Content)
                        : (HttpContent)new StringContent(System.Text.Json.JsonSerializer.Serialize(settingsDraft, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // StringContent starts out as text/plain with UTF-8. When ClientUtils selects
                    // a type, the header is replaced with that type, built without a charset
                    // parameter, and a streamed body gets a Content-Type it otherwise lacks.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    foreach (var _mediaType_ in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType_);
                    }

                    // The settings draft is sent with PUT as the full serialized request body.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new SaveSettingsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/settings", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSaveSettingsDefaultImplementation(apiResponseLocalVar, settingsDraft);

                        Events.ExecuteOnSaveSettings(apiResponseLocalVar);

            // As with the other calls, a 429 starts rate limiting on the tokens used, and the
            // response is still returned rather than thrown.
            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
            {
                foreach (var tokenBase in tokenBaseLocalVars)
                    tokenBase.BeginRateLimit();
            }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The hook gets the template /org/settings together with whatever path the builder
                // holds when the failure happens.
                OnErrorSaveSettingsDefaultImplementation(e, "/org/settings", uriBuilderLocalVar.Path, settingsDraft);
                Events.ExecuteOnErrorSaveSettings(e);
                throw;
            }
        }

        /// <summary>
        /// Only the config is checked for null; kind is not tested here.
        /// </summary>
        private void ValidateSetApprovalChain(WorkflowConfig workflowConfig)
        {
            if (workflowConfig == null)
                throw new ArgumentNullException(nameof(workflowConfig));
        }

        /// <summary>
        /// Logs elapsed seconds, status and path for the chain update. Neither kind nor the config
        /// appears in the message.
        /// </summary>
        private void AfterSetApprovalChainDefaultImplementation(ISetApprovalChainApiResponse apiResponseLocalVar, WorkflowKind kind, WorkflowConfig workflowConfig)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error-level log with a fixed message; kind and the config are passed in but not written
        /// out.
        /// </summary>
        private void OnErrorSetApprovalChainDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, WorkflowKind kind, WorkflowConfig workflowConfig)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sets one workflow chain.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call with status codes - 200 - 400</exception>
        /// <param name="kind"></param>
        /// <param name="workflowConfig"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task containing ISetApprovalChainApiResponse</returns>
        public async Task<ISetApprovalChainApiResponse?> SetApprovalChainOrDefaultAsync(WorkflowKind kind, WorkflowConfig workflowConfig, CancellationToken cancellationToken = default)
        {
            // Returns null for any exception, including a null config, and otherwise returns the
            // response for whatever status the server sent.
            try
            {
                return await SetApprovalChainAsync(kind, workflowConfig, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sets one workflow chain.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call with status codes - 200 - 400</exception>
        /// <param name="kind"></param>
        /// <param name="workflowConfig"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISetApprovalChainApiResponse</returns>
        public async Task<ISetApprovalChainApiResponse> SetApprovalChainAsync(WorkflowKind kind, WorkflowConfig workflowConfig, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A null config fails here, inside the try, before any token is fetched or request
                // built, so it is still logged and raised as an error event.
                ValidateSetApprovalChain(workflowConfig);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The route carries one placeholder for the workflow kind and is joined to the
                    // base path the same way as the other routes.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ?  "/org/chains/{kind}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/chains/{kind}";
                    // The kind segment comes from kind.ToString(), escaped with EscapeDataString,
                    // and replaces the encoded %7Bkind%7D placeholder.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bkind%7D", System.Uri.EscapeDataString(kind.ToString()));
                    // A FileParameter body is streamed unchanged; any other config is serialized
                    // with the shared JSON options.
                    httpRequestMessageLocalVar.Content = (workflowConfig as object) is FileParameter fileParameter
                        ? new StreamContent(fileParameter.Content)
                        : (HttpContent)new StringContent(System.Text.Json.JsonSerializer.Serialize(workflowConfig, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    foreach (var _mediaType_ in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType_);
                    }

                    // PUT to the kind-specific route, so each call sends the chain for exactly one
                    // kind.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new SetApprovalChainApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/chains/{kind}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSetApprovalChainDefaultImplementation(apiResponseLocalVar, kind, workflowConfig);

                        Events.ExecuteOnSetApprovalChain(apiResponseLocalVar);

            // On a 429, rate limiting starts on each token collected for this request before the
            // response is returned.
            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
            {
                foreach (var tokenBase in tokenBaseLocalVars)
                    tokenBase.BeginRateLimit();
            }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The hook receives both arguments and the path built so far, which may still lack
                // the kind when the failure happens early.
                OnErrorSetApprovalChainDefaultImplementation(e, "/org/chains/{kind}", uriBuilderLocalVar.Path, kind, workflowConfig);
                Events.ExecuteOnErrorSetApprovalChain(e);
                throw;
            }
        }

        /// <summary>
        /// Both arguments must be non-null, and personId is checked first, so when both are null
        /// the exception names personId.
        /// </summary>
        private void ValidateSetPersonRole(string personId, RoleChangeRequest roleChangeRequest)
        {
            if (personId == null)
                throw new ArgumentNullException(nameof(personId));

            if (roleChangeRequest == null)
                throw new ArgumentNullException(nameof(roleChangeRequest));
        }

        /// <summary>
        /// Same completion log as the other operations; the person id and the role request are not
        /// logged.
        /// </summary>
        private void AfterSetPersonRoleDefaultImplementation(ISetPersonRoleApiResponse apiResponseLocalVar, string personId, RoleChangeRequest roleChangeRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the failure at error level with a fixed message, without the person id or the path.
        /// </summary>
        private void OnErrorSetPersonRoleDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string personId, RoleChangeRequest roleChangeRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Changes an member&#x27;s role.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call with status codes - 400</exception>
        /// <param name="personId"></param>
        /// <param name="roleChangeRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task containing ISetPersonRoleApiResponse</returns>
        public async Task<ISetPersonRoleApiResponse?> SetPersonRoleOrDefaultAsync(string personId, RoleChangeRequest roleChangeRequest, CancellationToken cancellationToken = default)
        {
            // Turns any exception into null, including the ArgumentNullException thrown for a null
            // id or request.
            try
            {
                return await SetPersonRoleAsync(personId, roleChangeRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Changes an member&#x27;s role.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call with status codes - 400</exception>
        /// <param name="personId"></param>
        /// <param name="roleChangeRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISetPersonRoleApiResponse</returns>
        public async Task<ISetPersonRoleApiResponse> SetPersonRoleAsync(string personId, RoleChangeRequest roleChangeRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Runs before the URI is built, so a null personId fails here rather than at the
                // ToString call below.
                ValidateSetPersonRole(personId, roleChangeRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The route template contains the personId placeholder, which is filled on the
                    // next line.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ?  "/org/people/{personId}/role" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/people/{personId}/role";
                    // personId is already a string, so ToString returns it unchanged.
                    // EscapeDataString keeps it a single path segment: an id of a/b becomes a%2Fb.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpersonId%7D", System.Uri.EscapeDataString(personId.ToString()));
                    // The role change request is streamed when it is a FileParameter and
                    // serialized to JSON otherwise.
                    httpRequestMessageLocalVar.Content = (roleChangeRequest as object) is FileParameter fileParameter
                        ? new StreamContent(fileParameter.Content)
                        : (HttpContent)new StringContent(System.Text.Json.JsonSerializer.Serialize(roleChangeRequest, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    // Content-Type is set only when both a selected type and a body exist; here
                    // the body is always set, so the selected type decides.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    foreach (var _mediaType_ in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(_mediaType_);
                    }

                    // The role change is sent with PUT, carrying the serialized request.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new SetPersonRoleApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/people/{personId}/role", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSetPersonRoleDefaultImplementation(apiResponseLocalVar, personId, roleChangeRequest);

                        Events.ExecuteOnSetPersonRole(apiResponseLocalVar);

            // A 429 is handled here by starting rate limiting on the tokens used; the caller still
            // receives the response.
            if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
            {
                foreach (var tokenBase in tokenBaseLocalVars)
                    tokenBase.BeginRateLimit();
            }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Any failure is logged, raised as the error event, and rethrown with its stack
                // trace intact.
                OnErrorSetPersonRoleDefaultImplementation(e, "/org/people/{personId}/role", uriBuilderLocalVar.Path, personId, roleChangeRequest);
                Events.ExecuteOnErrorSetPersonRole(e);
                throw;
            }
        }

        /// <summary>
        /// Rejects a null transfer request. The check throws ArgumentNullException and does not
        /// look at the request's contents.
        /// </summary>
        private void ValidateTransferOrgOwnership(OwnershipTransferRequest ownershipTransferRequest)
        {
            if (ownershipTransferRequest == null)
                throw new ArgumentNullException(nameof(ownershipTransferRequest));
        }

        /// <summary>
        /// Logs elapsed seconds, status and path for the ownership transfer call.
        /// </summary>
        private void AfterTransferOrgOwnershipDefaultImplementation(ITransferOrgOwnershipApiResponse apiResponseLocalVar, OwnershipTransferRequest ownershipTransferRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error-level log for a failed transfer, with a fixed message and without the request
        /// contents.
        /// </summary>
        private void OnErrorTransferOrgOwnershipDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, OwnershipTransferRequest ownershipTransferRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Sends an ownership transfer invite.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call with status codes - 400</exception>
        /// <param name="ownershipTransferRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task containing ITransferOrgOwnershipApiResponse</returns>
        public async Task<ITransferOrgOwnershipApiResponse?> TransferOrgOwnershipOrDefaultAsync(OwnershipTransferRequest ownershipTransferRequest, CancellationToken cancellationToken = default)
        {
            // Calls TransferOrgOwnershipAsync and returns null if it throws, so a non-null result
            // means the call completed but says nothing about its status code.
            try
            {
                return await TransferOrgOwnershipAsync(ownershipTransferRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
