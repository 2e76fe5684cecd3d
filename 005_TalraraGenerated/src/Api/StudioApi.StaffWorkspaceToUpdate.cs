/*
 * Sends HTTP requests to several studio endpoints and wraps each reply in a typed response object.
 * Each request method checks its arguments, builds the URI from HttpClient.BaseAddress plus a path
 * template with its placeholders filled in, adds a JSON body where there is one, the staff API key
 * header and Accept headers, and then sends the request. On a reply it logs the elapsed time,
 * raises the matching event and starts rate limiting on every token used if the status is 429. On
 * any failure it logs the exception, raises the error event and rethrows. The OrDefault variants
 * wrap those methods and turn every exception into a null result.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Text.Json;
using System.Web;
using Microsoft.Extensions.Logging;

using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    /// <inheritdoc cref="IStudioApi"/>
    public sealed partial class StudioApi : IStudioApi, IApi
    {
        /// <inheritdoc/>
        public async Task<IStudioStaffWorkspaceApiResponse> StudioStaffWorkspaceAsync(Guid staffId, StaffWorkspaceRequest staffWorkspaceRequest, CancellationToken cancellationToken = default)
        {
            // Created before the try block so that the catch handler can still pass its Path to
            // the error logger, even when the failure happens before the path is set.
            UriBuilder uriBuilderLocalVar = new UriBuilder();


            try
            {
                // Runs inside the try block, so a null request body is logged and raised through
                // the error event like any other failure before it is rethrown.
                ValidateStudioStaffWorkspace(staffWorkspaceRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/staff/{staffId}/workspace" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/staff/{staffId}/workspace";
                    // The UriBuilder.Path setter percent-escapes the braces, so the placeholder is
                    // searched for as "%7BstaffId%7D" rather than "{staffId}". A Guid string holds
                    // only hex digits and hyphens, so escaping leaves it unchanged.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstaffId%7D", Uri.EscapeDataString(staffId.ToString()));

                    // A FileParameter body is streamed as raw content. Any other body is
                    // serialized to JSON with the shared serializer options and sent as string
                    // content.
                    httpRequestMessageLocalVar.Content = ((staffWorkspaceRequest as object) as FileParameter) == null ? new StringContent(JsonSerializer.Serialize(staffWorkspaceRequest, _jsonSerializerOptions)) : new StreamContent(((staffWorkspaceRequest as object) as FileParameter).Content);






                    // Collects every token attached to this request, so that a 429 reply further
                    // down can put each of them into rate limiting.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // Fetches the key stored under this header name, honouring cancellation.
                    // UseInHeader then writes it onto the request headers.
                    ApiKeyToken tokenLocalVar1 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                    // Assigned only after the path is complete, because reading Uri builds the
                    // address from the scheme, host, port and path at that moment.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The Content-Type is set only when a type is selected and a body exists.
                    // Without it, the string content would keep its default text/plain type.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    // Offers both plain JSON and problem+json, so that error replies in
                    // problem-details form are also accepted.
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // Taken just before sending. The After hook logs DownloadedAt minus this value
                    // in seconds as the request's duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The body is read fully into a string while the response is still open,
                        // because the using block disposes it on return. The path template, not
                        // the filled-in path, is stored on the response.
                        StudioStaffWorkspaceApiResponse apiResponseLocalVar = new StudioStaffWorkspaceApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/staff/{staffId}/workspace", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the events are raised, so subscribers see the reply
                        // only after it has been logged.
                        AfterStudioStaffWorkspaceDefaultImplementation(apiResponseLocalVar, staffId, staffWorkspaceRequest);
                        Events.ExecuteOnStudioStaffWorkspace(apiResponseLocalVar);

                        // Only status 429 triggers BeginRateLimit on the collected tokens. Other
                        // statuses are returned without touching the tokens.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase i in tokenBaseLocalVars)
                                i.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Receives both the template and the builder's current path. The latter still
                // holds the builder's default if the failure came before the path was assigned.
                OnErrorStudioStaffWorkspaceDefaultImplementation(e, "/studio/staff/{staffId}/workspace", uriBuilderLocalVar.Path, staffId, staffWorkspaceRequest);
                Events.ExecuteOnErrorStudioStaffWorkspace(e);
                // A bare throw rethrows the original exception with its stack trace after logging
                // and the error event.
                throw;
            }
        }


        /// <summary>
        /// The only check is for a null body. A null request throws ArgumentNullException inside
        /// the caller's try block.
        /// </summary>
        private void ValidateStudioStepUp(StaffStepUpRequest staffStepUpRequest)
        {
            if (staffStepUpRequest == null)
                throw new ArgumentNullException(nameof(staffStepUpRequest));
        }

        private void AfterStudioStepUpDefaultImplementation(IStudioStepUpApiResponse apiResponseLocalVar, StaffStepUpRequest staffStepUpRequest)
        {
            // The {0,-9} format left-aligns the elapsed seconds in a nine-character column, so
            // 0.25 is logged as "0.25" followed by five spaces, then the status and the path
            // template.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorStudioStepUpDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, StaffStepUpRequest staffStepUpRequest)
        {
            // Logs the exception under ApiRequestFailed with a fixed message. The path and request
            // arguments are not written into the log entry.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioStepUpApiResponse> StudioStepUpOrDefaultAsync(StaffStepUpRequest staffStepUpRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // Every exception becomes null here, including cancellation and the null-argument
                // check. The inner method has already logged the failure and raised its error
                // event before rethrowing.
                return await StudioStepUpAsync(staffStepUpRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioStepUpApiResponse> StudioStepUpAsync(StaffStepUpRequest staffStepUpRequest, CancellationToken cancellationToken = default)
        {
            // Kept outside the try block for the same reason as in the workspace request: the
            // catch handler reads its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();


            try
            {
                ValidateStudioStepUp(staffStepUpRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // This template has no placeholders, so the path needs no replacement step
                    // after it is set.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/step-up" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/step-up";

                    // Sends JSON unless the body is a FileParameter, in which case its stream is
                    // sent as raw content.
                    httpRequestMessageLocalVar.Content = ((staffStepUpRequest as object) as FileParameter) == null ? new StringContent(JsonSerializer.Serialize(staffStepUpRequest, _jsonSerializerOptions)) : new StreamContent(((staffStepUpRequest as object) as FileParameter).Content);





                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // Uses the same staff token header as the other studio requests in this class.
                    ApiKeyToken tokenLocalVar1 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The response object is built from the fully read body string and the
                        // step-up path template.
                        StudioStepUpApiResponse apiResponseLocalVar = new StudioStepUpApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/auth/step-up", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioStepUpDefaultImplementation(apiResponseLocalVar, staffStepUpRequest);
                        Events.ExecuteOnStudioStepUp(apiResponseLocalVar);

                        // A 429 reply on step-up rate-limits the staff token. The same token is
                        // the one fetched by the other requests in this class.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase i in tokenBaseLocalVars)
                                i.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs and raises the error event before rethrowing, so OrDefault callers get null
                // only after the failure is recorded.
                OnErrorStudioStepUpDefaultImplementation(e, "/studio/auth/step-up", uriBuilderLocalVar.Path, staffStepUpRequest);
                Events.ExecuteOnErrorStudioStepUp(e);
                throw;
            }
        }


        /// <summary>
        /// Only view is checked, because grantId is a Guid and projectId is an Option. Neither of
        /// those can be null.
        /// </summary>
        private void ValidateStudioSupportOfficeView(string view)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));
        }

        /// <summary>
        /// Receives the path values and the query option but logs only the timing, status and path
        /// template.
        /// </summary>
        private void AfterStudioSupportOfficeViewDefaultImplementation(IStudioSupportOfficeViewApiResponse apiResponseLocalVar, Guid grantId, string view, Option<Guid> projectId)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorStudioSupportOfficeViewDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid grantId, string view, Option<Guid> projectId)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioSupportOfficeViewApiResponse> StudioSupportOfficeViewOrDefaultAsync(Guid grantId, string view, Option<Guid> projectId = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Converts any failure from the request into a null response.
                return await StudioSupportOfficeViewAsync(grantId, view, projectId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioSupportOfficeViewApiResponse> StudioSupportOfficeViewAsync(Guid grantId, string view, Option<Guid> projectId = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();


            try
            {
                // A null view is rejected before any URI work, so the Replace call on
                // view.ToString() further down cannot meet null.
                ValidateStudioSupportOfficeView(view);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template has two placeholders, so the path gets two replacements in
                    // turn.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/support-grants/{grantId}/office/{view}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/support-grants/{grantId}/office/{view}";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BgrantId%7D", Uri.EscapeDataString(grantId.ToString()));
                    // Uri.EscapeDataString percent-encodes reserved characters such as '/' in
                    // view, so a view value cannot add extra path segments.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bview%7D", Uri.EscapeDataString(view.ToString()));
                    // Parsing an empty string yields a collection whose ToString produces a
                    // URL-encoded query string, used here to build the query.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // The query parameter is added only when the option is set, and it is
                    // formatted with "o". When it is unset the query stays empty, and the URI
                    // carries no query string.
                    if (projectId.IsSet)
                        parseQueryStringLocalVar["projectId"] = ClientUtils.ParameterToString(projectId.Value, "o");

                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();


                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    ApiKeyToken tokenLocalVar1 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // GET carries no body, which is why this method skips the content and
                    // Content-Type steps.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The response is built from the body string and the office view path
                        // template.
                        StudioSupportOfficeViewApiResponse apiResponseLocalVar = new StudioSupportOfficeViewApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/support-grants/{grantId}/office/{view}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioSupportOfficeViewDefaultImplementation(apiResponseLocalVar, grantId, view, projectId);
                        Events.ExecuteOnStudioSupportOfficeView(apiResponseLocalVar);

                        // A 429 reply here rate-limits the staff token like the other requests.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase i in tokenBaseLocalVars)
                                i.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs with the template and whatever path and query parameter state existed when
                // the failure occurred.
                OnErrorStudioSupportOfficeViewDefaultImplementation(e, "/studio/support-grants/{grantId}/office/{view}", uriBuilderLocalVar.Path, grantId, view, projectId);
                Events.ExecuteOnErrorStudioSupportOfficeView(e);
                throw;
            }
        }


        /// <summary>
        /// A null ownership transfer body throws before the URI is built.
        /// </summary>
        private void ValidateStudioTransferOrgOwner(StudioOwnerTransferRequest studioOwnerTransferRequest)
        {
            if (studioOwnerTransferRequest == null)
                throw new ArgumentNullException(nameof(studioOwnerTransferRequest));
        }

        /// <summary>
        /// Logs elapsed seconds, status and path template once the transfer reply is wrapped.
        /// </summary>
        private void AfterStudioTransferOrgOwnerDefaultImplementation(IStudioTransferOrgOwnerApiResponse apiResponseLocalVar, Guid orgId, StudioOwnerTransferRequest studioOwnerTransferRequest)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Writes the exception with the fixed failure message under ApiRequestFailed.
        /// </summary>
        private void OnErrorStudioTransferOrgOwnerDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid orgId, StudioOwnerTransferRequest studioOwnerTransferRequest)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioTransferOrgOwnerApiResponse> StudioTransferOrgOwnerOrDefaultAsync(Guid orgId, StudioOwnerTransferRequest studioOwnerTransferRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception from the transfer request, including cancellation, is turned into
                // a null result.
                return await StudioTransferOrgOwnerAsync(orgId, studioOwnerTransferRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <inheritdoc/>
        public async Task<IStudioTransferOrgOwnerApiResponse> StudioTransferOrgOwnerAsync(Guid orgId, StudioOwnerTransferRequest studioOwnerTransferRequest, CancellationToken cancellationToken = default)
        {
            // Declared before the try block so that the error handler can report its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();


            try
            {
                ValidateStudioTransferOrgOwner(studioOwnerTransferRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Same base-path joining rule as the workspace request, applied to the owner
                    // template.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}/owner" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}/owner";
                    // Matches the escaped form of the placeholder, because the Path setter has
                    // already escaped the braces.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString()));

                    // The transfer body is serialized to JSON unless it is a FileParameter, in
                    // which case its stream is sent raw.
                    httpRequestMessageLocalVar.Content = ((studioOwnerTransferRequest as object) as FileParameter) == null ? new StringContent(JsonSerializer.Serialize(studioOwnerTransferRequest, _jsonSerializerOptions)) : new StreamContent(((studioOwnerTransferRequest as object) as FileParameter).Content);





                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // Attaches the staff token through its header before the URI is assigned.
                    ApiKeyToken tokenLocalVar1 = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar1);
                    tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // JSON Content-Type is set only when a type is selected and the body is
                    // present.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // The transfer is sent as POST with the JSON body built above.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The body is read before the response is disposed at the end of this
                        // block.
                        StudioTransferOrgOwnerApiResponse apiResponseLocalVar = new StudioTransferOrgOwnerApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/orgs/{orgId}/owner", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioTransferOrgOwnerDefaultImplementation(apiResponseLocalVar, orgId, studioOwnerTransferRequest);
                        Events.ExecuteOnStudioTransferOrgOwner(apiResponseLocalVar);

                        // Starts rate limiting on each collected token when the server answers
                        // 429.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach(TokenBase i in tokenBaseLocalVars)
                                i.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the template and the current builder path, then rethrows below after the
                // error event.
                OnErrorStudioTransferOrgOwnerDefaultImplementation(e, "/studio/orgs/{orgId}/owner", uriBuilderLocalVar.Path, orgId, studioOwnerTransferRequest);
                Events.ExecuteOnErrorStudioTransferOrgOwner(e);
                throw;
            }
        }


        /// <summary>
        /// A null account patch throws ArgumentNullException before anything else runs.
        /// </summary>
        private void ValidateStudioUpdateAccount(StudioAccountPatch studioAccountPatch)
        {
            if (studioAccountPatch == null)
                throw new ArgumentNullException(nameof(studioAccountPatch));
        }

        /// <summary>
        /// Logs the elapsed seconds, status and path template of the account update reply.
        /// </summary>
        private void AfterStudioUpdateAccountDefaultImplementation(IStudioUpdateAccountApiResponse apiResponseLocalVar, Guid userId, StudioAccountPatch studioAccountPatch)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Writes the exception under ApiRequestFailed with the fixed failure message.
        /// </summary>
        private void OnErrorStudioUpdateAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid userId, StudioAccountPatch studioAccountPatch)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc/>
        public async Task<IStudioUpdateAccountApiResponse> StudioUpdateAccountOrDefaultAsync(Guid userId, StudioAccountPatch studioAccountPatch, CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception thrown by StudioUpdateAccountAsync, including cancellation,
                // becomes a null result here.
                return await StudioUpdateAccountAsync(userId, studioAccountPatch, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return null;
            }
        }


    }
}
