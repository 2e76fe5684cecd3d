using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Taken once from the provider in the constructor and reused for every request body and
        /// every response wrapper this instance builds.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<StudioApi> Logger { get; }
        /// <summary>
        /// The HttpClient
        /// </summary>
        public HttpClient HttpClient { get; }
        /// <summary>
        /// Gets the StudioApiEvents
        /// </summary>
        public StudioApiEvents Events { get; }
        /// <summary>
        /// Gets the TokenProvider&lt;ApiKeyToken>
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }
        /// <summary>
        /// Gets the TokenProvider&lt;BearerToken>
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudioApi"/> class using Dependency Injection.
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpClient">An instance of HttpClient</param>
        /// <param name="jsonSerializerOptionsProvider">An instance of JsonSerializerOptionsProvider</param>
        /// <param name="studioApiEvents">Events Studio Api</param>
        /// <param name="apiKeyProvider">The API key provider</param>
        /// <param name="bearerTokenProvider">The Bearer token provider</param>
        public StudioApi(ILogger<StudioApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, StudioApiEvents studioApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
        {
            // The options are read from the provider only here, so all requests made by this
            // instance serialise with the same settings.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            Logger = logger;
            HttpClient = httpClient;
            Events = studioApiEvents;
            ApiKeyProvider = apiKeyProvider;
            BearerTokenProvider = bearerTokenProvider;
        }
        #region: StudioAddOrgMember :

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="studioAddMemberRequest"></param>
        private void ValidateStudioAddOrgMember(StudioAddMemberRequest studioAddMemberRequest)
        {
            // Only null is rejected on this side. Field content is left for the server to judge.
            if (studioAddMemberRequest == null)
                throw new ArgumentNullException(nameof(studioAddMemberRequest));
        }


        /// <summary>
        /// Processes the response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="orgId"></param>
        /// <param name="studioAddMemberRequest"></param>
        private void AfterStudioAddOrgMemberDefaultImplementation(IStudioAddOrgMemberApiResponse apiResponseLocalVar, Guid orgId, StudioAddMemberRequest studioAddMemberRequest)
        {
            // Logs elapsed seconds left-aligned in a nine-character column, then status and path.
            // For example, a 0.25-second 201 is written as "0.25      | Created |
            // /studio/orgs/{orgId}/members". The path is the template, so the org id never reaches
            // this log line.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the response error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="orgId"></param>
        /// <param name="studioAddMemberRequest"></param>
        private void OnErrorStudioAddOrgMemberDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid orgId, StudioAddMemberRequest studioAddMemberRequest)
        {
            // The path and argument parameters are accepted but not written out, so the log entry
            // carries only the exception and a fixed message.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Add a manual team member (staff) to this organisation. Accepts text fields (name, job title, contact details) plus an optional profile photo as a multipart upload. The member appears on the public Know Your Agent page immediately — no invitation email is sent (manual members cannot sign in yet; claim workflow is on the roadmap). Capped at 50 manual members per organisation. 
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="studioAddMemberRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioAddOrgMemberApiResponse</returns>
        public async Task<IStudioAddOrgMemberApiResponse> StudioAddOrgMemberOrDefaultAsync(Guid orgId, StudioAddMemberRequest studioAddMemberRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Any exception from the inner call is swallowed here, including cancellation,
            // validation and transport failures. Callers cannot tell those apart from each other
            // by the result.
            try
            {
                return await StudioAddOrgMemberAsync(orgId, studioAddMemberRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }

            // A null result means the request failed in some way. The inner call has already
            // logged the failure and raised the error event before rethrowing.
            return null;
        }

        /// <summary>
        /// Add a manual team member (staff) to this organisation. Accepts text fields (name, job title, contact details) plus an optional profile photo as a multipart upload. The member appears on the public Know Your Agent page immediately — no invitation email is sent (manual members cannot sign in yet; claim workflow is on the roadmap). Capped at 50 manual members per organisation. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="orgId"></param>
        /// <param name="studioAddMemberRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioAddOrgMemberApiResponse</returns>
        public async Task<IStudioAddOrgMemberApiResponse> StudioAddOrgMemberAsync(Guid orgId, StudioAddMemberRequest studioAddMemberRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Declared outside the try so the catch block can pass along whatever path had been
            // built. That path is empty if validation failed first.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try, so a null body is also logged and raises the
                // error event before the ArgumentNullException reaches the caller.
                ValidateStudioAddOrgMember(studioAddMemberRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {

                    // Only host, port and scheme are copied from the base address. Any query or
                    // fragment on the base address is not carried into the request.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                        // A root base path takes the template as is. Any other base path loses its
                        // trailing slash so the join never doubles the slash. For example, "/api/"
                        // becomes "/api/studio/orgs/{orgId}/members".
                        uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}/members" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}/members";
                        // The Path setter escapes the braces, so the placeholder is stored as
                        // %7BorgId%7D. The replace must match that escaped form. A plain "{orgId}"
                        // would never match and would be sent to the server literally.
                        uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString()));








                    // The body is checked against FileParameter; if it is one, its stream is sent
                    // as is. In every other case the body is serialised to JSON with the shared
                    // options.
                    if ((object)studioAddMemberRequest is FileParameter fileParameterLocalVar)
                        httpRequestMessageLocalVar.Content = new StreamContent(fileParameterLocalVar.Content);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(studioAddMemberRequest, this._jsonSerializerOptions));



                    // Every token attached to this request is collected here, so a throttled
                    // response can put all of them into rate limiting together.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    // The staff key is requested under the header name the server expects. The
                    // await honours cancellation before anything is sent.
                    ApiKeyToken apiKeyApiKeyLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyApiKeyLocalVar);
                    apiKeyApiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // This overrides the text/plain content type that StringContent sets by
                    // default, so the server reads the body as JSON.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string [] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // make sure the client sent a valid Accept header
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // A POST on this route creates a new member each time. Sending the same body
                    // twice adds two members.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Taken immediately before sending, so the logged duration covers the round
                    // trip and the body read but not the request building.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The response is disposed when this block exits. The wrapper therefore keeps
                    // the body already read as a string rather than the live stream.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseMessageStatusCodeVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The whole body is buffered before the wrapper is built, whatever the
                        // status code. This covers error bodies such as application/problem+json.
                        String responseContentVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The wrapper gets the path template, not the filled-in path, so logs and
                        // event handlers see the route shape rather than the org id.
                        StudioAddOrgMemberApiResponse apiResponseLocalVar = new StudioAddOrgMemberApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentVar, "/studio/orgs/{orgId}/members", requestedAtLocalVar, _jsonSerializerOptions);
                        // Logging happens before the event is raised, so the timing line is
                        // written even if a handler throws.
                        AfterStudioAddOrgMemberDefaultImplementation(apiResponseLocalVar, orgId, studioAddMemberRequest);

                        // Handlers run synchronously on this call's path. A handler that throws is
                        // caught below and reported as a failed request.
                        Events.ExecuteOnStudioAddOrgMember(apiResponseLocalVar);

                        // Only a 429 starts rate limiting. Other non-success statuses are returned
                        // to the caller without touching the tokens.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();

                        // Non-success responses are returned here, not thrown. Callers must check
                        // the status code on the result.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // The template and the partly or fully built path are both passed, so a failure
                // can be traced whether it happened before or after the URI was built.
                OnErrorStudioAddOrgMemberDefaultImplementation(exceptionLocalVar, "/studio/orgs/{orgId}/members", uriBuilderLocalVar.Path, orgId, studioAddMemberRequest);
                Events.ExecuteOnErrorStudioAddOrgMember(exceptionLocalVar);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        #endregion: StudioAddOrgMember

        #region: StudioAddOrgNote :

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="studioNoteDraft"></param>
        private void ValidateStudioAddOrgNote(StudioNoteDraft studioNoteDraft)
        {
            // A null draft is rejected here. Note content is left for the server to validate.
            if (studioNoteDraft == null)
                throw new ArgumentNullException(nameof(studioNoteDraft));
        }


        /// <summary>
        /// Processes the response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="orgId"></param>
        /// <param name="studioNoteDraft"></param>
        private void AfterStudioAddOrgNoteDefaultImplementation(IStudioAddOrgNoteApiResponse apiResponseLocalVar, Guid orgId, StudioNoteDraft studioNoteDraft)
        {
            // Same timing line as the other endpoints, keyed on the notes route template rather
            // than the org id.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the response error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="orgId"></param>
        /// <param name="studioNoteDraft"></param>
        private void OnErrorStudioAddOrgNoteDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid orgId, StudioNoteDraft studioNoteDraft)
        {
            // The org id and draft are accepted but not logged, so note text never appears in the
            // error log.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Add an EA staff note to this organisation (e.g. survey context from a call, follow-up to raise). Feeds the composite risk score&#39;s EA-Activity component when flagged reviewed. 
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="studioNoteDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioAddOrgNoteApiResponse</returns>
        public async Task<IStudioAddOrgNoteApiResponse> StudioAddOrgNoteOrDefaultAsync(Guid orgId, StudioNoteDraft studioNoteDraft, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Swallows every failure and yields null. The inner call has already logged it and
            // raised the error event.
            try
            {
                return await StudioAddOrgNoteAsync(orgId, studioNoteDraft, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }

            // Null here can equally mean a bad argument, a cancelled request or a transport error.
            return null;
        }

        /// <summary>
        /// Add an EA staff note to this organisation (e.g. survey context from a call, follow-up to raise). Feeds the composite risk score&#39;s EA-Activity component when flagged reviewed. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="orgId"></param>
        /// <param name="studioNoteDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioAddOrgNoteApiResponse</returns>
        public async Task<IStudioAddOrgNoteApiResponse> StudioAddOrgNoteAsync(Guid orgId, StudioNoteDraft studioNoteDraft, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Kept outside the try so the catch block can report the path built so far.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Runs inside the try, so a null draft raises the error event as well as throwing.
                ValidateStudioAddOrgNote(studioNoteDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {

                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                        // Joins the base path and template without a doubled slash. For example,
                        // base "/v1/" gives "/v1/studio/orgs/{orgId}/notes".
                        uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}/notes" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}/notes";
                        // Matches the escaped braces that the Path setter produces. The Guid's
                        // default "D" format contains only hex digits and hyphens, so escaping it
                        // leaves it unchanged.
                        uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString()));








                    // Not a FileParameter in normal use, so the draft goes out as JSON.
                    if ((object)studioNoteDraft is FileParameter fileParameterLocalVar)
                        httpRequestMessageLocalVar.Content = new StreamContent(fileParameterLocalVar.Content);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(studioNoteDraft, this._jsonSerializerOptions));



                    // Holds every token applied to this request so a 429 can throttle all of them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    ApiKeyToken apiKeyApiKeyLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyApiKeyLocalVar);
                    apiKeyApiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Replaces StringContent's text/plain default with application/json.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string [] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // make sure the client sent a valid Accept header
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    // Each call adds a separate note. A retry after a lost response can create a
                    // duplicate.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // The start time for the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseMessageStatusCodeVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The body is read in full before disposal, so the wrapper never depends
                        // on the live response stream.
                        String responseContentVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The template, not the concrete path, goes to the wrapper and its log
                        // line.
                        StudioAddOrgNoteApiResponse apiResponseLocalVar = new StudioAddOrgNoteApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentVar, "/studio/orgs/{orgId}/notes", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterStudioAddOrgNoteDefaultImplementation(apiResponseLocalVar, orgId, studioNoteDraft);

                        Events.ExecuteOnStudioAddOrgNote(apiResponseLocalVar);

                        // Throttling is triggered only by status 429.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();

                        // Non-success statuses are returned rather than thrown.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Reports the failure with the route template and whatever path was built before
                // the error.
                OnErrorStudioAddOrgNoteDefaultImplementation(exceptionLocalVar, "/studio/orgs/{orgId}/notes", uriBuilderLocalVar.Path, orgId, studioNoteDraft);
                Events.ExecuteOnErrorStudioAddOrgNote(exceptionLocalVar);
                throw;
            }
        }

        #endregion: StudioAddOrgNote

        #region: StudioAnonymiseAccount :

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="studioReasonRequest"></param>
        private void ValidateStudioAnonymiseAccount(StudioReasonRequest studioReasonRequest)
        {
            // Only null is checked here. Any length rule on the reason is enforced by the server,
            // which answers with an error status that this method returns rather than throws.
            if (studioReasonRequest == null)
                throw new ArgumentNullException(nameof(studioReasonRequest));
        }


        /// <summary>
        /// Processes the response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="userId"></param>
        /// <param name="studioReasonRequest"></param>
        private void AfterStudioAnonymiseAccountDefaultImplementation(IStudioAnonymiseAccountApiResponse apiResponseLocalVar, Guid userId, StudioReasonRequest studioReasonRequest)
        {
            // Logs the route template, so the user id being anonymised is kept out of this log
            // line.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the response error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="userId"></param>
        /// <param name="studioReasonRequest"></param>
        private void OnErrorStudioAnonymiseAccountDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid userId, StudioReasonRequest studioReasonRequest)
        {
            // The user id and reason are not written to the error log.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// GDPR Article 17 erasure. Scrambles the user&#39;s Privacy-BC-owned identity fields (first/last name, email, phone in User.PersonalData JSONB) to random values. All other modules keep referring to the same User.Id; their per-owner PersonalDataKey is hard-deleted so their encrypted columns become undecryptable. Each module&#39;s handler scrambles its own data — Real Privacy doesn&#39;t know about Care, Commerce, or any other module. The user row stays in place so FKs, audit logs, and org memberships don&#39;t cascade-break. Requires a non-empty Reason in the body (≥ 10 characters); recorded on the AnonymisationCompleted event for the DSR audit trail. Pair with auth-side identity erasure: ErasePersonalData. 
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="studioReasonRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioAnonymiseAccountApiResponse</returns>
        public async Task<IStudioAnonymiseAccountApiResponse> StudioAnonymiseAccountOrDefaultAsync(Guid userId, StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Returns null on any failure. For an erasure request, callers cannot tell from null
            // whether the server acted before the failure occurred.
            try
            {
                return await StudioAnonymiseAccountAsync(userId, studioReasonRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }

            // The result is null whenever the inner call threw for any reason.
            return null;
        }

        /// <summary>
        /// GDPR Article 17 erasure. Scrambles the user&#39;s Privacy-BC-owned identity fields (first/last name, email, phone in User.PersonalData JSONB) to random values. All other modules keep referring to the same User.Id; their per-owner PersonalDataKey is hard-deleted so their encrypted columns become undecryptable. Each module&#39;s handler scrambles its own data — Real Privacy doesn&#39;t know about Care, Commerce, or any other module. The user row stays in place so FKs, audit logs, and org memberships don&#39;t cascade-break. Requires a non-empty Reason in the body (≥ 10 characters); recorded on the AnonymisationCompleted event for the DSR audit trail. Pair with auth-side identity erasure: ErasePersonalData. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="userId"></param>
        /// <param name="studioReasonRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioAnonymiseAccountApiResponse</returns>
        public async Task<IStudioAnonymiseAccountApiResponse> StudioAnonymiseAccountAsync(Guid userId, StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Declared before the try so the error path can report the partial URI.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A null reason body is logged and raises the error event before it is rethrown.
                ValidateStudioAnonymiseAccount(studioReasonRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {

                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                        // A root base path takes the template as is. Other base paths are trimmed
                        // and then joined. For example, "/api" gives
                        // "/api/studio/accounts/{userId}/anonymise".
                        uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/accounts/{userId}/anonymise" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/accounts/{userId}/anonymise";
                        // The replace key must be the escaped %7BuserId%7D form, because the Path
                        // setter has already escaped the braces.
                        uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BuserId%7D", Uri.EscapeDataString(userId.ToString()));








                    // The reason request is serialised to JSON unless it is a FileParameter.
                    if ((object)studioReasonRequest is FileParameter fileParameterLocalVar)
                        httpRequestMessageLocalVar.Content = new StreamContent(fileParameterLocalVar.Content);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(studioReasonRequest, this._jsonSerializerOptions));



                    // Every token on this request is collected here so a 429 throttles all of
                    // them.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    ApiKeyToken apiKeyApiKeyLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyApiKeyLocalVar);
                    apiKeyApiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    // The URI is fixed only after the placeholder has been replaced.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Forces application/json over the default text/plain set by StringContent.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string [] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // make sure the client sent a valid Accept header
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // Marks the start of the timing that is logged once the response has been
                    // read.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseMessageStatusCodeVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The body is buffered before the response is disposed at the end of the
                        // using block.
                        String responseContentVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Only the route template is passed, not the user's id.
                        StudioAnonymiseAccountApiResponse apiResponseLocalVar = new StudioAnonymiseAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentVar, "/studio/accounts/{userId}/anonymise", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterStudioAnonymiseAccountDefaultImplementation(apiResponseLocalVar, userId, studioReasonRequest);

                        Events.ExecuteOnStudioAnonymiseAccount(apiResponseLocalVar);

                        // Only status 429 starts rate limiting on the staff key.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();

                        // Error statuses come back as a response object, so the caller must
                        // inspect the status.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Passes the template and the partial path so the log can show how far the request
                // got.
                OnErrorStudioAnonymiseAccountDefaultImplementation(exceptionLocalVar, "/studio/accounts/{userId}/anonymise", uriBuilderLocalVar.Path, userId, studioReasonRequest);
                Events.ExecuteOnErrorStudioAnonymiseAccount(exceptionLocalVar);
                throw;
            }
        }

        #endregion: StudioAnonymiseAccount

        #region: StudioApproveOrgClosure :

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="studioReasonRequest"></param>
        private void ValidateStudioApproveOrgClosure(StudioReasonRequest studioReasonRequest)
        {
            // Rejects only a null body. The reason text itself is judged by the server.
            if (studioReasonRequest == null)
                throw new ArgumentNullException(nameof(studioReasonRequest));
        }


        /// <summary>
        /// Processes the response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="closureId"></param>
        /// <param name="studioReasonRequest"></param>
        private void AfterStudioApproveOrgClosureDefaultImplementation(IStudioApproveOrgClosureApiResponse apiResponseLocalVar, Guid closureId, StudioReasonRequest studioReasonRequest)
        {
            // The timing line carries the closure route template, not the closure id.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the response error
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="closureId"></param>
        /// <param name="studioReasonRequest"></param>
        private void OnErrorStudioApproveOrgClosureDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid closureId, StudioReasonRequest studioReasonRequest)
        {
            // Neither the closure id nor the reason is logged on failure.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Approve a requested org closure. Refunds the partial-month charge on the closure&#39;s MonthlyChargeTransaction if RefundOnApproval was true. Closure transitions to Closed and becomes immutable. 
        /// </summary>
        /// <param name="closureId"></param>
        /// <param name="studioReasonRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioApproveOrgClosureApiResponse</returns>
        public async Task<IStudioApproveOrgClosureApiResponse> StudioApproveOrgClosureOrDefaultAsync(Guid closureId, StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Every exception becomes a null result. The error has already been logged and raised
            // as an event by the inner call.
            try
            {
                return await StudioApproveOrgClosureAsync(closureId, studioReasonRequest, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }

            // Null does not show whether the approval reached the server.
            return null;
        }

        /// <summary>
        /// Approve a requested org closure. Refunds the partial-month charge on the closure&#39;s MonthlyChargeTransaction if RefundOnApproval was true. Closure transitions to Closed and becomes immutable. 
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="closureId"></param>
        /// <param name="studioReasonRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioApproveOrgClosureApiResponse</returns>
        public async Task<IStudioApproveOrgClosureApiResponse> StudioApproveOrgClosureAsync(Guid closureId, StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Lives outside the try so the catch block can pass along the path built so far.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Runs inside the try, so a null body goes through the error logging and event
                // path.
                ValidateStudioApproveOrgClosure(studioReasonRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {

                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                        // Avoids a doubled slash when joining the base path and the template. For
                        // example, "/api/" gives "/api/studio/org-closures/{closureId}/approve".
                        uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/org-closures/{closureId}/approve" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/org-closures/{closureId}/approve";
                        // The key is the escaped %7BclosureId%7D form left by the Path setter.
                        uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BclosureId%7D", Uri.EscapeDataString(closureId.ToString()));








                    // The reason request is sent as JSON unless it is a FileParameter.
                    if ((object)studioReasonRequest is FileParameter fileParameterLocalVar)
                        httpRequestMessageLocalVar.Content = new StreamContent(fileParameterLocalVar.Content);
                    else
                        httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(studioReasonRequest, this._jsonSerializerOptions));



                    // The token list lets a 429 throttle every token applied to this request.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    ApiKeyToken apiKeyApiKeyLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyApiKeyLocalVar);
                    apiKeyApiKeyLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Replaces StringContent's text/plain default so the body is read as JSON.
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string [] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                    // make sure the client sent a valid Accept header
                    foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(new string [] { "application/json", "application/problem+json" }))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // The start of the measured round trip.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int httpResponseMessageStatusCodeVar = (int)httpResponseMessageLocalVar.StatusCode;
                        // The body is read in full before the response is disposed.
                        String responseContentVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The wrapper receives the template path, keeping the closure id out of
                        // its log output.
                        StudioApproveOrgClosureApiResponse apiResponseLocalVar = new StudioApproveOrgClosureApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentVar, "/studio/org-closures/{closureId}/approve", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterStudioApproveOrgClosureDefaultImplementation(apiResponseLocalVar, closureId, studioReasonRequest);

                        Events.ExecuteOnStudioApproveOrgClosure(apiResponseLocalVar);

                        // Status 429 is the only trigger for rate limiting.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();

                        // A non-success approval is returned, not thrown.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception exceptionLocalVar)
            {
                // Logs the failure with both the route template and the partial path, then raises
                // the error event.
                OnErrorStudioApproveOrgClosureDefaultImplementation(exceptionLocalVar, "/studio/org-closures/{closureId}/approve", uriBuilderLocalVar.Path, closureId, studioReasonRequest);
                Events.ExecuteOnErrorStudioApproveOrgClosure(exceptionLocalVar);
                throw;
            }
        }

        #endregion: StudioApproveOrgClosure

        #region: StudioCancelOrgClosure :





        #endregion: StudioCancelOrgClosure
    }
}
