/*
 * Sends three authenticated JSON write requests for a project: a PUT of an approval chain, a PUT
 * of a member roster and a PATCH of project metadata. It also defines typed wrappers that turn raw
 * responses into per-status results. Each send method validates its arguments, builds the URL from
 * HttpClient.BaseAddress plus a path template holding the escaped project id, serializes the body,
 * attaches a bearer token and the Accept and Content-Type headers, then sends and buffers the
 * reply as a string. That string, the request, the response, the path template and the start time
 * go into a response object, which is logged, passed to the Events hooks and, on 429, makes every
 * attached token begin its rate limit. Any exception on that path is logged, raised as an error
 * event and rethrown, and the OrDefault variants turn it into null. The nested response classes
 * parse RawContent only on demand, one status code at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class ProjectsApi : IProjectsApi
    {
#nullable enable

        /// <summary>
        /// Set the ordered workflow chain for a project. Supported at project creation; edits while the project is active apply only to credits created afterward.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/> of ISetProjectApprovalChainApiResponse</returns>
        public async Task<ISetProjectApprovalChainApiResponse> SetProjectApprovalChainAsync(string projectId, ProjectChainDraft projectChainDraft, CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can report whatever path was built. If
            // validation or base-address access fails first, Path still holds the builder's
            // default.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Throws ArgumentNullException for a null id or body before any network work. The
                // catch below handles it like any other failure, so it is logged and raised as an
                // error event before reaching the caller.
                ValidateSetProjectApprovalChain(
                    projectId: projectId,
                    projectChainDraft: projectChainDraft
                );

                // Disposed when this block exits, which happens after the response wrapper has
                // been created and returned from inside it.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Host, port and scheme are copied from HttpClient.BaseAddress, so the client
                    // must have a base address. A null one throws here and goes through the error
                    // path.
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = this.HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/approval-chain" : this.HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/approval-chain";
                    // The Path setter percent-encodes the braces, which is why the placeholder is
                    // searched for as %7BprojectId%7D. The id is data-escaped so a '/' inside it
                    // cannot add segments. For id p42 and base path /api, the path becomes
                    // /api/projects/p42/approval-chain.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // A FileParameter body is streamed without conversion, and anything else is
                    // serialized to JSON with the shared serializer options. StringContent starts
                    // with a text/plain type, which the Content-Type step below replaces.
                    httpRequestMessageLocalVar.Content = (projectChainDraft as object) is FileParameter fileParamater
                        ? new StreamContent(fileParamater.Content)
                        : new StringContent(JsonSerializer.Serialize(projectChainDraft, _jsonSerializerOptions));

                    // Collects every token attached to this request so all of them can be told to
                    // begin rate limiting if the server answers 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Assigned only after the id substitution, so the request targets the concrete
                    // path, not the template.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The token lookup honors the cancellation token, so a cancelled call can fail
                    // here before anything is sent.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // Writes the token into the request headers; this must happen before
                    // SendAsync.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // Selects the body media type from the single candidate. The result is
                    // nullable, which the next check allows for.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { 
                        "application/json"
                     });

                    // Overwrites the content type only when one was selected and a body exists,
                    // replacing StringContent's default text/plain so the body is labelled as
                    // JSON.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // Accept lists both plain JSON and problem+json, so both success bodies and
                    // problem documents for error statuses are acceptable replies.
                    foreach (MediaTypeWithQualityHeaderValue contentTypeLocalVar2 in ClientUtils.SelectHeaderAcceptArray(new string[] { 
                        "application/json", 
                        "application/problem+json"
                     }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(contentTypeLocalVar2);

                    // PUT sends the full draft. The members call below uses the same verb, and
                    // metadata edits use PATCH.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");

                    // Taken in UTC just before sending, so the duration logged afterwards covers
                    // the network round trip.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync does not throw for error status codes, so 4xx and 5xx answers
                    // continue below as normal responses. Only transport failures, timeouts and
                    // cancellation reach the catch.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is buffered as a string because the response message is
                        // disposed when this using block ends. The wrapper's status accessors
                        // deserialize later from this text.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The wrapper receives the path template, not the concrete URL, so the
                        // Path it reports and logs does not contain the project id.
                        SetProjectApprovalChainApiResponse apiResponseLocalVar = new SetProjectApprovalChainApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/approval-chain", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logs elapsed time, status and path before any event handler runs, so
                        // each completed call is logged even if a handler then throws.
                        AfterSetProjectApprovalChainDefaultImplementation(apiResponseLocalVar, projectId, projectChainDraft);

                        // Raises the completion event for every status code, error codes included.
                        // An exception from a handler is caught below, logged as a request failure
                        // and rethrown.
                        Events.ExecuteOnSetProjectApprovalChain(apiResponseLocalVar);

                        // On 429, every token used for this request enters its rate-limit state.
                        // The response is still returned normally, not thrown.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }
                        // Returned for every status; callers branch with the wrapper's Is and Try
                        // members.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Passes both the template and whatever path the builder held at the moment of
                // failure.
                OnErrorSetProjectApprovalChainDefaultImplementation(e, "/projects/{projectId}/approval-chain", uriBuilderLocalVar.Path, projectId, projectChainDraft);
                Events.ExecuteOnErrorSetProjectApprovalChain(e);
                // Rethrows with the original stack trace after logging and raising the error
                // event, so callers of the non-OrDefault method see every failure.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateSetProjectMembers(string projectId, ProjectMembersDraft projectMembersDraft)
        {
            // Only null is rejected. An empty id passes and leaves an empty segment between
            // /projects/ and /members.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // A null roster is rejected here rather than being serialized as the JSON literal
            // null.
            if (projectMembersDraft == null)
                throw new ArgumentNullException(nameof(projectMembersDraft));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterSetProjectMembersDefaultImplementation(ISetProjectMembersApiResponse apiResponseLocalVar, string projectId, ProjectMembersDraft projectMembersDraft)
        {
            // Logs the elapsed seconds (DownloadedAt minus RequestedAt), the status code and the
            // template path, separated by pipes, with the seconds padded to nine characters. A
            // 0.25-second call returning 200 logs roughly "0.25      | OK |
            // /projects/{projectId}/members".
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void OnErrorSetProjectMembersDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, ProjectMembersDraft projectMembersDraft)
        {
            // Logs the exception under the request-failed event id with a fixed message.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Replace the project's approved-requester roster.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/> of ISetProjectMembersApiResponse</returns>
        public async Task<ISetProjectMembersApiResponse?> SetProjectMembersOrDefaultAsync(string projectId, ProjectMembersDraft projectMembersDraft, CancellationToken cancellationToken = default)
        {
            try
            {
                // Delegates to the throwing variant, which has already logged the error and raised
                // the error event before this catch sees it.
                return await SetProjectMembersAsync(projectId, projectMembersDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception, including argument validation failures and cancellation,
                // becomes null here. So null means no response was obtained, while a non-null
                // wrapper may still carry an error status.
                return null;
            }
        }

        /// <summary>
        /// Replace the project's approved-requester roster.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/> of ISetProjectMembersApiResponse</returns>
        public async Task<ISetProjectMembersApiResponse> SetProjectMembersAsync(string projectId, ProjectMembersDraft projectMembersDraft, CancellationToken cancellationToken = default)
        {
            // As in the approval-chain method, kept outside the try for use in the error report.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Rejects a null id or roster before building anything, and the failure still runs
                // the logging and error event in the catch below.
                ValidateSetProjectMembers(
                    projectId: projectId,
                    projectMembersDraft: projectMembersDraft
                );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Requires HttpClient.BaseAddress, exactly as the approval-chain call does.
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress.Scheme;
                    // Same base-path joining rule with the members template. A base path of /v1
                    // gives /v1/projects/{projectId}/members.
                    uriBuilderLocalVar.Path = this.HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/members" : this.HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/members";
                    // Substitutes the escaped id into the encoded placeholder. An id containing
                    // '/' is sent as %2F and stays a single segment.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The whole roster draft is serialized as the body, unless it is a
                    // FileParameter, whose stream is sent unchanged.
                    httpRequestMessageLocalVar.Content = (projectMembersDraft as object) is FileParameter fileParamater
                        ? new StreamContent(fileParamater.Content)
                        : new StringContent(JsonSerializer.Serialize(projectMembersDraft, _jsonSerializerOptions));

                    // Holds only the bearer token here; it is a list so the 429 handling loops
                    // over whatever was attached.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Token retrieval may await after the URI is set, and a cancellation here also
                    // goes through the error path.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    // JSON is the only body type offered for the roster.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { 
                        "application/json"
                     });

                    // The body is assigned non-null above in both branches, so this guard in
                    // practice depends on whether a type was selected.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // Same Accept pair as the approval-chain call, so problem documents for error
                    // statuses are accepted.
                    foreach (MediaTypeWithQualityHeaderValue contentTypeLocalVar2 in ClientUtils.SelectHeaderAcceptArray(new string[] { 
                        "application/json", 
                        "application/problem+json"
                     }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(contentTypeLocalVar2);

                    // PUT, like the approval-chain call, as opposed to PATCH for metadata updates.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");

                    // Start time for the duration written by
                    // AfterSetProjectMembersDefaultImplementation.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Error status codes do not throw here; they come back inside the wrapper.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // Buffered before the response is disposed so later Try calls can still
                        // deserialize it.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The wrapper records the members template as its path.
                        SetProjectMembersApiResponse apiResponseLocalVar = new SetProjectMembersApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}/members", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logged before the members event handlers run.
                        AfterSetProjectMembersDefaultImplementation(apiResponseLocalVar, projectId, projectMembersDraft);

                        // Handler exceptions are logged as failures by the catch and then
                        // rethrown.
                        Events.ExecuteOnSetProjectMembers(apiResponseLocalVar);

                        // A 429 starts the rate limit on each attached token, and the wrapper is
                        // still returned afterwards.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the template and the current builder path. The path is the builder
                // default if the failure came before it was assigned.
                OnErrorSetProjectMembersDefaultImplementation(e, "/projects/{projectId}/members", uriBuilderLocalVar.Path, projectId, projectMembersDraft);
                Events.ExecuteOnErrorSetProjectMembers(e);
                // Preserves the original exception and stack for the caller.
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateUpdateProject(string projectId, ProjectPatch projectPatch)
        {
            // Only null is rejected, so an empty id is accepted and produces a path ending in
            // /projects/.
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            // A null patch is refused rather than being sent as the JSON literal null.
            if (projectPatch == null)
                throw new ArgumentNullException(nameof(projectPatch));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterUpdateProjectDefaultImplementation(IUpdateProjectApiResponse apiResponseLocalVar, string projectId, ProjectPatch projectPatch)
        {
            // Same log line as the other endpoints, with /projects/{projectId} as the path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void OnErrorUpdateProjectDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, ProjectPatch projectPatch)
        {
            // Failure log for metadata updates, in the same format as the other endpoints.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Update editable metadata on the caller&#39;s project.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/> of IUpdateProjectApiResponse</returns>
        public async Task<IUpdateProjectApiResponse?> UpdateProjectOrDefaultAsync(string projectId, ProjectPatch projectPatch, CancellationToken cancellationToken = default)
        {
            try
            {
                // Awaits the throwing variant, whose catch has logged and raised the error event
                // before this one runs.
                return await UpdateProjectAsync(projectId, projectPatch, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure, including an invalid argument, is flattened to null; a returned
                // wrapper may still hold a 4xx or 5xx status.
                return null;
            }
        }

        /// <summary>
        /// Update editable metadata on the caller&#39;s project.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/> of IUpdateProjectApiResponse</returns>
        public async Task<IUpdateProjectApiResponse> UpdateProjectAsync(string projectId, ProjectPatch projectPatch, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the catch can report the path built so far.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Null checks run inside the try, so a null argument is logged and raised as an
                // error event before it propagates.
                ValidateUpdateProject(
                    projectId: projectId,
                    projectPatch: projectPatch
                );

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = this.HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = this.HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress.Scheme;
                    // There is no suffix after the id. A base path of / gives
                    // /projects/{projectId}, and a base of /api/ gives /api/projects/{projectId}.
                    uriBuilderLocalVar.Path = this.HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}" : this.HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}";
                    // The encoded placeholder is the last segment here. For id p42 and a root base
                    // path, the result is /projects/p42.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The patch object is sent as JSON with the shared options, unless it is a
                    // FileParameter, which is streamed.
                    httpRequestMessageLocalVar.Content = (projectPatch as object) is FileParameter fileParamater
                        ? new StreamContent(fileParamater.Content)
                        : new StringContent(JsonSerializer.Serialize(projectPatch, _jsonSerializerOptions));

                    // Gathers the tokens whose rate limit starts if this request gets a 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The bearer token is obtained and attached before the method and headers are
                    // finalized.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { 
                        "application/json"
                     });

                    // Replaces the default text/plain of StringContent with the selected JSON
                    // type.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    // Accepts problem+json as well, so error bodies can be parsed as problem
                    // documents.
                    foreach (MediaTypeWithQualityHeaderValue contentTypeLocalVar2 in ClientUtils.SelectHeaderAcceptArray(new string[] { 
                        "application/json", 
                        "application/problem+json"
                     }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(contentTypeLocalVar2);

                    // PATCH rather than PUT; it is the only partial-update verb among the three
                    // calls here.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PATCH");

                    // UTC start time for the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // Non-success statuses return normally; only transport failures, timeouts or
                    // cancellation throw.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // Read fully before the response is disposed at the end of this block.
                        string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The wrapper stores the template /projects/{projectId} as its path.
                        UpdateProjectApiResponse apiResponseLocalVar = new UpdateProjectApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/projects/{projectId}", requestedAtLocalVar, _jsonSerializerOptions);
                        // Writes the completion log before user handlers run.
                        AfterUpdateProjectDefaultImplementation(apiResponseLocalVar, projectId, projectPatch);

                        // A throwing handler sends control to the catch, where it is logged and
                        // rethrown.
                        Events.ExecuteOnUpdateProject(apiResponseLocalVar);

                        // Rate limiting is triggered only by 429; other error codes leave the
                        // tokens unchanged.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }
                        // Returned whatever the status; callers inspect it through the wrapper
                        // members.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the template alongside the builder path at failure time.
                OnErrorUpdateProjectDefaultImplementation(e, "/projects/{projectId}", uriBuilderLocalVar.Path, projectId, projectPatch);
                Events.ExecuteOnErrorUpdateProject(e);
                // Rethrows so UpdateProjectAsync callers always observe the failure.
                throw;
            }
        }


        /// <summary>
        /// A <see cref="IApiResponse"/>
        /// </summary>
        public class ArchiveProjectApiResponse : ApiResponse, IArchiveProjectApiResponse
        {

            /// <summary>
            /// The logger factory
            /// </summary>
            public ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Constructs an instance of <see cref="ArchiveProjectApiResponse"/> from an existing <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/> that belongs to this response.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/> that belongs to this response.</param>
            /// <param name="rawContent">The raw response content.</param>
            public ArchiveProjectApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for deserialization errors; the base constructor receives
                // everything else.
                Logger = logger;
            }

            /// <summary>
            /// Constructs an instance of <see cref="ArchiveProjectApiResponse"/> from an existing <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/> that belongs to this response.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/> that belongs to this response.</param>
            /// <param name="contentStream">The raw response content.</param>
            public ArchiveProjectApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based overload: the base class gets the stream instead of a string, and
                // this class again keeps only the logger.
                Logger = logger;
            }

            /// <summary>
            /// Status Code: OK
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Status Code: OK
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeProjectDetail? Ok()
            {
                // Delegates to the default decoder, which checks the status before parsing.
                return DefaultOk();
            }

            private Talrara.Generated.Model.WriteOutcomeProjectDetail? DefaultOk()
            {
                // Returns null without parsing when the status is not 200, so calling Ok on a 404
                // wrapper neither throws nor logs.
                if (!IsOk)
                {
                    return null;
                }

                // Parses RawContent each time it is called. Malformed JSON throws JsonException,
                // and a body that is the JSON literal null yields null.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeProjectDetail>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the result if <see cref="StatusCode"/> is success.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeProjectDetail? result)
            {
                // Set first so result is null on both the status-mismatch path and the exception
                // path.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // A deserialization failure is logged with the expected status and not
                    // rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // True only when the status matched and the body produced an object. A 404 wrapper
                // makes TryOk return false without logging, while a 200 with malformed JSON
                // returns false and logs.
                return result != null;
            }

            /// <summary>
            /// Status Code: Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Status Code: Unauthorized
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // A Problem body is parsed only for 401.
                if (!IsUnauthorized)
                {
                    return null;
                }

                // A malformed 401 body throws here; TryUnauthorized turns that into a logged
                // false.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the result if <see cref="StatusCode"/> is success.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logged with 401 as the status the body was expected to match.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Status Code: NotFound
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Status Code: NotFound
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                // A Problem body is parsed only for 404.
                if (!IsNotFound)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the result if <see cref="StatusCode"/> is success.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // A malformed 404 body is logged, and TryNotFound returns false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <summary>
            /// Status Code: TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Status Code: TooManyRequests
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // A Problem body is parsed only for 429; ProjectsApi has already started the token
                // rate limits for this status.
                if (!IsTooManyRequests)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the result if <see cref="StatusCode"/> is success.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Logged with 429 as the status being decoded.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }

            /// <summary>
            /// Shared by every Try member of this class. It logs the exception with the status code
            /// as the structured value named code.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A <see cref="IApiResponse"/>
        /// </summary>
        public partial class CreateProjectApiResponse : ApiResponse, ICreateProjectApiResponse
        {

            /// <summary>
            /// The logger factory
            /// </summary>
            public ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Constructs an instance of <see cref="CreateProjectApiResponse"/> from an existing <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/> that belongs to this response.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/> that belongs to this response.</param>
            /// <param name="rawContent">The raw response content.</param>
            public CreateProjectApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used when a Try member fails to deserialize.
                Logger = logger;
            }

            /// <summary>
            /// Constructs an instance of <see cref="CreateProjectApiResponse"/> from an existing <see cref="HttpResponseMessage"/>
            /// </summary>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/> that belongs to this response.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/> that belongs to this response.</param>
            /// <param name="contentStream">The raw response content.</param>
            public CreateProjectApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based overload; only the logger is kept here, and the base class receives
                // the stream.
                Logger = logger;
            }

            /// <summary>
            /// Status Code: OK
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Status Code: OK
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeProjectDetail? Ok()
            {
                return DefaultOk();
            }

            private Talrara.Generated.Model.WriteOutcomeProjectDetail? DefaultOk()
            {
                // Skips parsing unless the status is 200.
                if (!IsOk)
                {
                    return null;
                }

                // The create result uses the same WriteOutcomeProjectDetail type as the archive
                // response.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeProjectDetail>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the result if <see cref="StatusCode"/> is success.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeProjectDetail? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // False when the status was not 200, when parsing threw, or when the body was the
                // JSON literal null.
                return result != null;
            }

            /// <summary>
            /// Status Code: Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Status Code: Unauthorized
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // A Problem body is parsed only for 401.
                if (!IsUnauthorized)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the result if <see cref="StatusCode"/> is success.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // A malformed 401 body is logged and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Status Code: Conflict
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Status Code: Conflict
            /// </summary>
            public Talrara.Generated.Model.FieldProblem? Conflict()
            {
                return DefaultConflict();
            }

            private Talrara.Generated.Model.FieldProblem? DefaultConflict()
            {
                // Conflict and unprocessable answers use FieldProblem rather than Problem, so
                // their Try forms yield a different type from the 401 one.
                if (!IsConflict)
                {
                    return null;
                }

                // Parses RawContent as FieldProblem only for 409.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.FieldProblem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the result if <see cref="StatusCode"/> is success.
            /// </summary>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.FieldProblem? result)
            {
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // Logged with 409 as the status being decoded.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }
                return result != null;
            }

            /// <summary>
            /// Status Code: UnprocessableContent
            /// </summary>
            public bool IsUnprocessableContent => HttpStatusCode.UnprocessableEntity == StatusCode;

            /// <summary>
            /// Status Code: UnprocessableContent
            /// </summary>
            public Talrara.Generated.Model.FieldProblem? UnprocessableContent()
            {
                return DefaultUnprocessableContent();
            }

            private Talrara.Generated.Model.FieldProblem? DefaultUnprocessableContent()
            {
                // Matches status 422, which HttpStatusCode names UnprocessableEntity.
                if (!IsUnprocessableContent)
                {
                    return null;
                }

                // Parses a FieldProblem for 422 answers; malformed JSON throws here.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.FieldProblem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the result if <see cref="StatusCode"/> is success.
            /// </summary>
            public bool TryUnprocessableContent([NotNullWhen(true)] out Talrara.Generated.Model.FieldProblem? result)
            {
                result = null;
                try
                {
                    result = UnprocessableContent();
                }
                catch (Exception e)
                {
                    // The logged status is UnprocessableEntity, the enum's name for 422.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.UnprocessableEntity);
                }
                return result != null;
            }

            /// <summary>
            /// Status Code: TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Status Code: TooManyRequests
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // A Problem body is parsed only for 429.
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Called directly, this throws JsonException on a malformed 429 body.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }
        }
    }
}
