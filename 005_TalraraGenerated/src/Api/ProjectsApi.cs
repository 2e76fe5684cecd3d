using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;

using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api;

/// <summary>
/// The Projects API covers all project lifecycle management at the top level of the Talrara object hierarchy: create, list, update, archive, and switch between projects. It is the entry point for every other Talrara API resource.
/// </summary>
public sealed partial class ProjectsApi : IProjectsApi, IApi
{
    /// <summary>
    /// These serializer options are read once in the constructor and shared by every request body
    /// and response this instance handles.
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// The logger
    /// </summary>
    public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }

    /// <summary>
    /// The <see cref="HttpClient"/>.
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// Provides the key value for ApiKeyToken.  
    ///  Invalid or expired API key
    /// </summary>
    public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

    /// <summary>
    /// Provides the value for BearerToken.  
    ///  The bearer token gets the values from decoding the JWT and uses them within this library.
    /// </summary>
    public TokenProvider<BearerToken> BearerTokenProvider { get; }

    /// <summary>
    /// The events for this API.
    /// </summary>
    public ProjectsApiEvents Events { get; }

    /// <summary>
    /// The Projects API covers all project lifecycle management at the top level of the Talrara object hierarchy: create, list, update, archive, and switch between projects. It is the entry point for every other Talrara API resource.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpClient">An <see cref="HttpClient" /> instance. The middleware can control the lifetime of these instances, see the https://docs.microsoft.com/en-us/aspnet/core/fundamentals/http-requests?#httpclient-lifetimes documentation</param>
    /// <param name="jsonSerializerOptionsProvider">The <see cref="JsonSerializerOptionsProvider"/>.</param>
    /// <param name="projectsApiEvents">Events created for the current API.</param>
    /// <param name="apiKeyProvider">Provides the key value for ApiKeyToken.  
    ///  Invalid or expired API key</param>
    /// <param name="bearerTokenProvider">Provides the value for BearerToken.  
    ///  The bearer token gets the values from decoding the JWT and uses them within this library.</param>
    public ProjectsApi(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, ProjectsApiEvents projectsApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
    {
        // The options are captured here, so later changes to the provider's Options reference do
        // not reach an instance that has already been built.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        Logger = logger;
        HttpClient = httpClient;
        Events = projectsApiEvents;
        ApiKeyProvider = apiKeyProvider;
        BearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// This checks only for null. An empty projectId passes and produces a path with an empty
    /// segment.
    /// </summary>
    private void ValidateArchiveProject(string projectId, ProjectArchiveRequest projectArchiveRequest)
    {
        if (projectId == null)
            throw new ArgumentNullException("projectId");

        if (projectArchiveRequest == null)
            throw new ArgumentNullException("projectArchiveRequest");
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="projectArchiveRequest"></param>
    private void AfterArchiveProjectDefaultImplementation(IArchiveProjectApiResponse apiResponseLocalVar, string projectId, ProjectArchiveRequest projectArchiveRequest)
    {
        // The first field is the elapsed seconds, left-aligned in nine characters so the status
        // codes line up in the log. For example, 0.25 seconds prints as "0.25" followed by five
        // spaces.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="projectArchiveRequest"></param>
    private void OnErrorArchiveProjectDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, ProjectArchiveRequest projectArchiveRequest)
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server."); // Summary of any request exception
    }

    /// <summary>
    /// Archive a project Archives a project — sets it to read-only and hides it from the default project list. Not retrievable after archiving.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="projectArchiveRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task&lt;IArchiveProjectApiResponse?&gt;</returns>
    public async Task<IArchiveProjectApiResponse?> ArchiveProjectOrDefaultAsync(string projectId, ProjectArchiveRequest projectArchiveRequest, CancellationToken cancellationToken = default)
    {
        // This variant turns every failure into null, including validation errors, HTTP failures
        // and cancellation. The inner call has already logged the error and raised the error event
        // before null is returned.
        try
        {
            return await ArchiveProjectAsync(projectId, projectArchiveRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Callers cannot tell a cancelled request from a failed one here, because both give
            // null.
            return null;
        }
    }

    /// <summary>
    /// Archive a project Archives a project — sets it to read-only and hides it from the default project list. Not retrievable after archiving.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="projectArchiveRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IArchiveProjectApiResponse</returns>
    public async Task<IArchiveProjectApiResponse> ArchiveProjectAsync(string projectId, ProjectArchiveRequest projectArchiveRequest, CancellationToken cancellationToken = default)
    {
        // The builder is created outside the try so the catch block can still read its Path. If
        // validation throws before the path is set, the logged path is empty.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Validation runs inside the try, so a null argument is also logged and raised as an
            // error event before it is rethrown.
            ValidateArchiveProject(projectId, projectArchiveRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // BaseAddress must be set on the HttpClient. If it is null, the dereference throws
                // inside the try and goes through the same logging and error event as any other
                // failure.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/archive" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/archive";
                // Assigning to UriBuilder.Path escapes the braces, so the placeholder must be
                // searched for in its escaped form "%7BprojectId%7D". The value is data-escaped,
                // so a slash inside the id cannot add a path segment.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                // A body that is a FileParameter is streamed as is. Any other body is serialized
                // to JSON with the shared options.
                httpRequestMessageLocalVar.Content = ((projectArchiveRequest as object) as FileParameter) != null ?
                    new StreamContent(((projectArchiveRequest as object) as FileParameter)!.Content)
                    : new StringContent(System.Text.Json.JsonSerializer.Serialize(projectArchiveRequest, _jsonSerializerOptions));

                // Every token applied to this request is collected here, so a 429 response can put
                // each one into rate limiting.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                // The URI is fixed only after all placeholders have been replaced. Taking it
                // earlier would send the literal escaped placeholder.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is awaited with the same cancellation token, so a call cancelled while
                // waiting for a token never sends.
                BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                // The Content-Type is set after the body exists, replacing the default that
                // StringContent assigns. The guard skips this when no content type is selected or
                // there is no body.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);

                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // Both plain JSON and problem+json are accepted, so error bodies in problem format
                // reach the response object instead of being refused by the server.
                IEnumerable<System.Net.Http.Headers.MediaTypeWithQualityHeaderValue> acceptLocalVars = ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]);

                foreach (var acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // The timestamp is taken immediately before sending, so the logged duration covers
                // the send and the full body read, not the request setup.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The response is disposed when this block ends. The returned object must not rely
                // on reading the live response stream after the method returns.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                    // The whole body is read into a string while the response is still open. That
                    // string is what the response object parses after disposal.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The path template, not the expanded path, is stored on the response, so logs
                    // and handlers group calls by endpoint and not by id.
                    ArchiveProjectApiResponse apiResponseLocalVar = new ArchiveProjectApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/archive", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging runs before the event, so the completion entry is written even if an
                    // event handler throws. A throwing handler then goes to the catch and is also
                    // logged as a failure.
                    this.AfterArchiveProjectDefaultImplementation(apiResponseLocalVar, projectId, projectArchiveRequest);

                    Events.ExecuteOnArchiveProject(apiResponseLocalVar);

                    // A 429 does not throw. The response is still returned to the caller, and only
                    // the tokens are flagged, so later calls using the same tokens are rate
                    // limited.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var token in tokenBaseLocalVars)
                        {
                            token.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception ex)
        {
            // The expanded path is passed alongside the template. It reflects however far URI
            // building got before the failure.
            this.OnErrorArchiveProjectDefaultImplementation(ex, "/projects/{projectId}/archive", uriBuilderLocalVar.Path, projectId, projectArchiveRequest);
            Events.ExecuteOnErrorArchiveProject(ex);
            // The bare throw keeps the original exception and stack trace for the caller after
            // logging and the event.
            throw;
        }
    }

    /// <summary>
    /// This checks only for null. An empty draft is serialized and sent as is.
    /// </summary>
    private void ValidateCreateProject(ProjectDraft projectDraft)
    {
        if (projectDraft == null)
            throw new ArgumentNullException("projectDraft");
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectDraft"></param>
    private void AfterCreateProjectDefaultImplementation(ICreateProjectApiResponse apiResponseLocalVar, ProjectDraft projectDraft)
    {
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="projectDraft"></param>
    private void OnErrorCreateProjectDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ProjectDraft projectDraft)
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server."); // Summary of any request exception
    }

    /// <summary>
    /// Create a project Creates a new project. Returns the project with its generated slug. The project becomes active immediately after creation.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
    /// <param name="projectDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task&lt;ICreateProjectApiResponse?&gt;</returns>
    public async Task<ICreateProjectApiResponse?> CreateProjectOrDefaultAsync(ProjectDraft projectDraft, CancellationToken cancellationToken = default)
    {
        try
        {
            // Any exception from the inner call, including cancellation, becomes null here after
            // the inner call has logged it and raised its error event.
            return await CreateProjectAsync(projectDraft, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Create a project Creates a new project. Returns the project with its generated slug. The project becomes active immediately after creation.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
    /// <param name="projectDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ICreateProjectApiResponse</returns>
    public async Task<ICreateProjectApiResponse> CreateProjectAsync(ProjectDraft projectDraft, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateCreateProject(projectDraft);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                // This uses the same base-path joining as the other calls, but there is no
                // placeholder, so no replacement follows.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects";

                // A FileParameter draft is streamed raw. Otherwise the draft is sent as JSON.
                httpRequestMessageLocalVar.Content = ((projectDraft as object) as FileParameter) != null ?
                    new StreamContent(((projectDraft as object) as FileParameter)!.Content)
                    : new StringContent(System.Text.Json.JsonSerializer.Serialize(projectDraft, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The bearer token is the only token applied to this request, so it is the only
                // one put into rate limiting on a 429.
                BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);

                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                IEnumerable<System.Net.Http.Headers.MediaTypeWithQualityHeaderValue> acceptLocalVars = ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]);

                foreach (var acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // Timing starts just before sending, matching the other calls, so logged durations
                // can be compared across endpoints.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    CreateProjectApiResponse apiResponseLocalVar = new CreateProjectApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects", requestedAtLocalVar, _jsonSerializerOptions);

                    this.AfterCreateProjectDefaultImplementation(apiResponseLocalVar, projectDraft);

                    // Event handlers see the response before the rate-limit check, so a handler
                    // runs even for a 429.
                    Events.ExecuteOnCreateProject(apiResponseLocalVar);

                    // A 429 is returned, not thrown, and the token is flagged for later requests.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var token in tokenBaseLocalVars)
                        {
                            token.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception ex)
        {
            this.OnErrorCreateProjectDefaultImplementation(ex, "/projects", uriBuilderLocalVar.Path, projectDraft);
            Events.ExecuteOnErrorCreateProject(ex);
            throw;
        }
    }

    /// <summary>
    /// All four arguments are checked only for null. An empty idempotency key passes and is sent as
    /// an empty header value.
    /// </summary>
    private void ValidateDetachFloor(string projectId, string floorId, string idempotencyKey, FloorDetachRequest floorDetachRequest)
    {
        if (projectId == null)
            throw new ArgumentNullException("projectId");

        if (floorId == null)
            throw new ArgumentNullException("floorId");

        if (idempotencyKey == null)
            throw new ArgumentNullException("idempotencyKey");

        if (floorDetachRequest == null)
            throw new ArgumentNullException("floorDetachRequest");
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="floorId">UUID of the floor.</param>
    /// <param name="idempotencyKey"></param>
    /// <param name="floorDetachRequest"></param>
    private void AfterDetachFloorDefaultImplementation(IDetachFloorApiResponse apiResponseLocalVar, string projectId, string floorId, string idempotencyKey, FloorDetachRequest floorDetachRequest)
    {
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="floorId">UUID of the floor.</param>
    /// <param name="idempotencyKey"></param>
    /// <param name="floorDetachRequest"></param>
    private void OnErrorDetachFloorDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string floorId, string idempotencyKey, FloorDetachRequest floorDetachRequest)
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server."); // Summary of any request exception
    }

    /// <summary>
    /// Detach a floor from project Detach a floor from project
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="floorId">UUID of the floor.</param>
    /// <param name="idempotencyKey"></param>
    /// <param name="floorDetachRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task&lt;IDetachFloorApiResponse?&gt;</returns>
    public async Task<IDetachFloorApiResponse?> DetachFloorOrDefaultAsync(string projectId, string floorId, string idempotencyKey, FloorDetachRequest floorDetachRequest, CancellationToken cancellationToken = default)
    {
        try
        {
            // The same idempotency key is forwarded unchanged. A caller retrying after a null
            // result should reuse it so the server can recognise the repeat.
            return await DetachFloorAsync(projectId, floorId, idempotencyKey, floorDetachRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Detach a floor from project Detach a floor from project
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="floorId">UUID of the floor.</param>
    /// <param name="idempotencyKey"></param>
    /// <param name="floorDetachRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IDetachFloorApiResponse</returns>
    public async Task<IDetachFloorApiResponse> DetachFloorAsync(string projectId, string floorId, string idempotencyKey, FloorDetachRequest floorDetachRequest, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateDetachFloor(projectId, floorId, idempotencyKey, floorDetachRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                // Both placeholders are put into the path before escaping takes effect. Each is
                // then replaced in its escaped form below.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/floors/{floorId}/detach" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/floors/{floorId}/detach";
                // The project id is replaced first. Each replacement targets only its own
                // placeholder, so the order of the two lines does not change the result.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));
                // The floor id is data-escaped like the project id, so it always stays a single
                // path segment.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BfloorId%7D", System.Uri.EscapeDataString(floorId.ToString()));

                // The body must exist before the header step below, because a content-header
                // classification puts the key on the body's headers.
                httpRequestMessageLocalVar.Content = ((floorDetachRequest as object) as FileParameter) != null ?
                    new StreamContent(((floorDetachRequest as object) as FileParameter)!.Content)
                    : new StringContent(System.Text.Json.JsonSerializer.Serialize(floorDetachRequest, _jsonSerializerOptions));

                // Headers.Add on the request rejects names that belong to content headers, so the
                // key is placed on whichever header collection the name belongs to.
                if (ClientUtils.IsContentHeader("Idempotency-Key"))
                {
                    // The null-conditional skips the header when there is no body. Here the body
                    // is always set above, so the key is sent either way.
                    httpRequestMessageLocalVar.Content?.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                }
                else
                {
                    // The string key is converted with the "o" format the other calls use for
                    // parameters, so any date values would be sent in round-trip form.
                    httpRequestMessageLocalVar.Headers.Add("Idempotency-Key", ClientUtils.ParameterToString(idempotencyKey, "o"));
                }

                // Tokens are collected so a 429 can begin rate limiting on each one used by this
                // request.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);

                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                IEnumerable<System.Net.Http.Headers.MediaTypeWithQualityHeaderValue> acceptLocalVars = ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]);

                foreach (var acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // Sending happens once here with no retry in this method. The idempotency key
                // matters for any retry applied by handlers configured on the HttpClient.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    DetachFloorApiResponse apiResponseLocalVar = new DetachFloorApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/floors/{floorId}/detach", requestedAtLocalVar, _jsonSerializerOptions);

                    this.AfterDetachFloorDefaultImplementation(apiResponseLocalVar, projectId, floorId, idempotencyKey, floorDetachRequest);

                    Events.ExecuteOnDetachFloor(apiResponseLocalVar);

                    // A 429 is returned to the caller, not thrown, after the token is flagged.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var token in tokenBaseLocalVars)
                        {
                            token.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception ex)
        {
            // The error is logged with the template and the partially built path. The ids and key
            // are passed through but not written by this default logger.
            this.OnErrorDetachFloorDefaultImplementation(ex, "/projects/{projectId}/floors/{floorId}/detach", uriBuilderLocalVar.Path, projectId, floorId, idempotencyKey, floorDetachRequest);
            Events.ExecuteOnErrorDetachFloor(ex);
            throw;
        }
    }

    /// <summary>
    /// This checks only for null. An empty id gives a path with an empty segment.
    /// </summary>
    private void ValidateGetAttention(string projectId)
    {
        if (projectId == null)
            throw new ArgumentNullException("projectId");
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId">UUID of the project.</param>
    private void AfterGetAttentionDefaultImplementation(IGetAttentionApiResponse apiResponseLocalVar, string projectId)
    {
        // The logged duration is DownloadedAt minus RequestedAt, in seconds.
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="projectId">UUID of the project.</param>
    private void OnErrorGetAttentionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server."); // Summary of any request exception
    }

    /// <summary>
    /// Get items requiring attention Returns items that need attention, organized into two categories. **stale_tasks** — tasks not updated within their `maxUpdateTime` (project default if task has none), based on `updatedAt`. **unapproved_labor** — time entries by floor workers that have not been approved.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task&lt;IGetAttentionApiResponse?&gt;</returns>
    public async Task<IGetAttentionApiResponse?> GetAttentionOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
    {
        try
        {
            // A null result covers any failure, including cancellation. The inner call has already
            // logged it and raised the error event.
            return await GetAttentionAsync(projectId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Get items requiring attention Returns items that need attention, organized into two categories. **stale_tasks** — tasks not updated within their `maxUpdateTime` (project default if task has none), based on `updatedAt`. **unapproved_labor** — time entries by floor workers that have not been approved.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetAttentionApiResponse</returns>
    public async Task<IGetAttentionApiResponse> GetAttentionAsync(string projectId, CancellationToken cancellationToken = default)
    {
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateGetAttention(projectId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                // GET has no body, so unlike the POST calls no Content-Type is set. Only Accept is
                // added.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/projects/{projectId}/attention" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/attention";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", System.Uri.EscapeDataString(projectId.ToString()));

                // The token list is still built so a 429 can flag the bearer token, as for the
                // POST calls.
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                IEnumerable<System.Net.Http.Headers.MediaTypeWithQualityHeaderValue> acceptLocalVars = ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]);

                foreach (var acceptLocalVar in acceptLocalVars)
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = new HttpMethod("GET");

                // Timing starts just before sending so the logged duration includes the body read.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    GetAttentionApiResponse apiResponseLocalVar = new GetAttentionApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/projects/{projectId}/attention", requestedAtLocalVar, _jsonSerializerOptions);

                    this.AfterGetAttentionDefaultImplementation(apiResponseLocalVar, projectId);

                    Events.ExecuteOnGetAttention(apiResponseLocalVar);

                    // A 429 is returned, not thrown, and the bearer token begins rate limiting.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var token in tokenBaseLocalVars)
                        {
                            token.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception ex)
        {
            // If validation failed, the expanded path is empty in this log call.
            this.OnErrorGetAttentionDefaultImplementation(ex, "/projects/{projectId}/attention", uriBuilderLocalVar.Path, projectId);
            Events.ExecuteOnErrorGetAttention(ex);
            throw;
        }
    }

    /// <summary>
    /// This checks only for null. An empty id passes.
    /// </summary>
    private void ValidateGetDashboard(string projectId)
    {
        if (projectId == null)
            throw new ArgumentNullException("projectId");
    }

    /// <summary>
    /// Processes the server response
    /// </summary>
    /// <param name="apiResponseLocalVar"></param>
    /// <param name="projectId">UUID of the project.</param>
    private void AfterGetDashboardDefaultImplementation(IGetDashboardApiResponse apiResponseLocalVar, string projectId)
    {
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception
    /// </summary>
    /// <param name="exceptionLocalVar"></param>
    /// <param name="pathLocalVar"></param>
    /// <param name="pathFormatLocalVar"></param>
    /// <param name="projectId">UUID of the project.</param>
    private void OnErrorGetDashboardDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
    {
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server."); // Summary of any request exception
    }

    /// <summary>
    /// Get project dashboard metrics Get project dashboard metrics
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call.</exception>
    /// <param name="projectId">UUID of the project.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task&lt;IGetDashboardApiResponse?&gt;</returns>
    public async Task<IGetDashboardApiResponse?> GetDashboardOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
    {
        try
        {
            // Any exception from the inner call becomes null here, including cancellation, after
            // the inner call has logged it.
            return await GetDashboardAsync(projectId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }
}
