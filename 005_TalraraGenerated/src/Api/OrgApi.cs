/*
 * Calls the organization endpoints of an HTTP API: approve or deny a support-access grant, cancel
 * a pending closure request, fetch the calling organization, and read its audit log. Each
 * operation has an Async method that builds the URI from HttpClient.BaseAddress, attaches a bearer
 * token from BearerTokenProvider and Accept headers, sends the request through the shared
 * HttpClient and wraps the reply in a nested response type. Each Async method also has an
 * OrDefaultAsync twin that calls it and turns any exception into null. After a response arrives,
 * the elapsed time is logged, the matching OrgApiEvents callback runs, and a 429 status calls
 * BeginRateLimit on the token that was used. On any failure the error is logged, the error event
 * runs, and the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class OrgApi : IOrgApi
{
    /// <summary>
    /// Set once in the constructor from the provider's Options. The same instance serializes
    /// request bodies and is handed to every response object, so changes made to it affect all
    /// later calls on this instance.
    /// </summary>
    private System.Text.Json.JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// The logger
    /// </summary>
    public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

    /// <summary>
    /// The HttpClient
    /// </summary>
    public System.Net.Http.HttpClient HttpClient { get; }

    /// <summary>
    /// The OrgApi events
    /// </summary>
    public OrgApiEvents Events { get; }

    /// <summary>
    /// A token provider
    /// </summary>
    public Talrara.Generated.TokenProvider<Talrara.Generated.Client.ApiKeyToken> ApiKeyProvider { get; }

    /// <summary>
    /// A token provider
    /// </summary>
    public Talrara.Generated.TokenProvider<Talrara.Generated.Client.BearerToken> BearerTokenProvider { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="OrgApi"/> class
    /// using Dependency Injection.
    /// </summary>
    /// <param name="logger">The <see cref="Microsoft.Extensions.Logging.ILogger{OrgApi}"/></param> 
    /// <param name="httpClient">An instance of <see cref="System.Net.Http.HttpClient"/> to be used by the <see cref="OrgApi"/>.</param>
    /// <param name="jsonSerializerOptionsProvider">A provider for <see cref="System.Text.Json.JsonSerializerOptions"/> to be used by the <see cref="OrgApi"/>.</param>
    /// <param name="orgApiEvents">An instance of <see cref="OrgApiEvents"/> to be used by the <see cref="OrgApi"/>.</param>
    /// <param name="apiKeyProvider">A token provider</param>
    /// <param name="bearerTokenProvider">A token provider</param>
    public OrgApi(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpClient httpClient, Talrara.Generated.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, OrgApiEvents orgApiEvents, Talrara.Generated.TokenProvider<Talrara.Generated.Client.ApiKeyToken> apiKeyProvider, Talrara.Generated.TokenProvider<Talrara.Generated.Client.BearerToken> bearerTokenProvider)
    {
        // Reads Options once here rather than on each call, so a provider that later swaps its
        // Options is not seen by this instance. A null provider throws here, before any other
        // property is assigned.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        Logger = logger;
        HttpClient = httpClient;
        Events = orgApiEvents;
        ApiKeyProvider = apiKeyProvider;
        BearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// Runs inside the try block of ApproveOrgSupportAccessAsync. A null offer therefore goes
    /// through the same error logging and error event as a network failure, and the OrDefault
    /// variant returns null for it.
    /// </summary>
    private void ValidateApproveOrgSupportAccess(Talrara.Generated.Model.SupportGrantOffer supportGrantOffer)
    {
        if (supportGrantOffer == null)
            throw new ArgumentNullException(nameof(supportGrantOffer));
    }

    /// <summary>
    /// Logs one line per completed call: the seconds between the response's RequestedAt and
    /// DownloadedAt, padded left-aligned to nine characters, then the status code and path. It runs
    /// for every status, including 4xx and 5xx, because the status is not checked first.
    /// </summary>
    private void AfterApproveOrgSupportAccessDefaultImplementation(IApproveOrgSupportAccessApiResponse apiResponseLocalVar, System.Guid grantId, Talrara.Generated.Model.SupportGrantOffer supportGrantOffer)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception under the ApiRequestFailed event id. The path template, built path and
    /// request arguments are accepted but not written to the log.
    /// </summary>
    private void OnErrorApproveOrgSupportAccessDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid grantId, Talrara.Generated.Model.SupportGrantOffer supportGrantOffer)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Grant organization support access
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="grantId">Pending grant ID</param>
    /// <param name="supportGrantOffer">Support access permission level for the extension window.</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="IApproveOrgSupportAccessApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<IApproveOrgSupportAccessApiResponse?> ApproveOrgSupportAccessOrDefaultAsync(System.Guid grantId, Talrara.Generated.Model.SupportGrantOffer supportGrantOffer, System.Threading.CancellationToken cancellationToken = default)
    {
        // Delegates to ApproveOrgSupportAccessAsync, which has already logged the error and raised
        // the error event before rethrowing. Those side effects still happen when this wrapper
        // hides the exception.
        try
        {
            return await this.ApproveOrgSupportAccessAsync(grantId, supportGrantOffer, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Catches every exception type, including OperationCanceledException from the token. A
            // cancelled call and a failed call both come back as null, so callers cannot tell them
            // apart from the result alone.
            return default;
        }
    }

    /// <summary>
    /// Grant organization support access
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="grantId">Pending grant ID</param>
    /// <param name="supportGrantOffer">Support access permission level for the extension window.</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="IApproveOrgSupportAccessApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IApproveOrgSupportAccessApiResponse> ApproveOrgSupportAccessAsync(System.Guid grantId, Talrara.Generated.Model.SupportGrantOffer supportGrantOffer, System.Threading.CancellationToken cancellationToken = default)
    {
        // Declared outside the try block so the catch can still report uriBuilderLocalVar.Path. If
        // the failure happens before the path is set, the default builder path "/" is reported.
        System.UriBuilder uriBuilderLocalVar = new();
        try
        {
            // Validation runs before any token fetch or network work, so a null offer never
            // triggers a token request.
            ValidateApproveOrgSupportAccess(supportGrantOffer);

            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                // Only host, port and scheme are copied from BaseAddress; its query and fragment
                // are dropped. A null BaseAddress throws a NullReferenceException here, which the
                // catch below logs and rethrows.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Keeps any base path prefix. For a BaseAddress path of "/v1/", TrimEnd gives
                // "/v1" and the result is "/v1/org/support-access/{grantId}/approve". A root base
                // path of "/" uses the template alone, which avoids a double slash.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/support-access/{grantId}/approve" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/support-access/{grantId}/approve";
                // Setting UriBuilder.Path percent-encodes the braces, so the placeholder is
                // matched in its escaped form "%7BgrantId%7D". If this were matched as
                // "{grantId}", nothing would be replaced. A Guid's default string has only hex
                // digits and hyphens, so EscapeDataString leaves it unchanged.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BgrantId%7D", System.Uri.EscapeDataString(grantId.ToString()));

                // A FileParameter body would be sent as its raw stream. Any other value is
                // serialized to JSON with the shared options. StringContent starts with a
                // text/plain content type, and the header set below replaces it.
                httpRequestMessageLocalVar.Content = (supportGrantOffer as object) is Talrara.Generated.Client.FileParameter fileparam
                    ? new System.Net.Http.StreamContent(fileparam.Content)
                    : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(supportGrantOffer, _jsonSerializerOptions));
                // Collects every token attached to this request, so a 429 response can start rate
                // limiting on each of them. Only the bearer token is added here.
                List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                HttpMethod httpMethod = new HttpMethod("POST");
                // The token is fetched after the URI and body are built but before the request
                // time is recorded, so any wait in the provider does not count toward the logged
                // duration. An empty string is passed as the provider's argument.
                Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                // Puts the bearer token on the request headers. It must happen before SendAsync,
                // because a request message cannot be changed once it has been sent.
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                // The content type is applied only when the helper picks one and a body exists.
                // Otherwise the body keeps the type that StringContent gave it.
                string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string?[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                {
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                }

                // Every media type the helper yields is added, so the server may reply with either
                // JSON or a problem+json error body.
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // The method is set last. The HttpRequestMessage default is GET, so leaving this
                // out would send the approval as a GET.
                httpRequestMessageLocalVar.Method = httpMethod;

                // Captured immediately before SendAsync and in UTC. The response object receives
                // it as RequestedAt, and the logged duration is measured from this value.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // Disposing the response when this block exits is safe only because the body is
                // first read into a string. Any later reads go through that string, not the
                // disposed stream.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The whole body is buffered as text whatever the status code, so error bodies
                    // are also available to the response object.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The path template with the placeholder, not the built URL, is passed as the
                    // response Path. Logs therefore group all grant IDs under one path.
                    ApproveOrgSupportAccessApiResponse apiResponseLocalVar = new OrgApi.ApproveOrgSupportAccessApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/support-access/{grantId}/approve", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging runs before the event callbacks. If a callback throws, the
                    // completion line has already been written, and the catch below then logs the
                    // failure too.
                    AfterApproveOrgSupportAccessDefaultImplementation(apiResponseLocalVar, grantId, supportGrantOffer);

                    // If an event handler throws, control goes to the catch, the call is reported
                    // as failed, and the BeginRateLimit loop below is skipped.
                    Events.ExecuteOnApproveOrgSupportAccess(apiResponseLocalVar);
                    // HTTP 429 is the only status that triggers rate limiting, and the response is
                    // still returned normally rather than thrown.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        {
                            tokenBaseLocalVar.BeginRateLimit();
                        }
                    }

                    // Non-success statuses are returned, not thrown. Callers must check the
                    // response status themselves.
                    return apiResponseLocalVar;
                }
            }
        }
        catch (Exception e)
        {
            // Receives both the path template and the path built so far. The path still holds the
            // literal placeholder if the failure happened before the grant ID was substituted.
            OnErrorApproveOrgSupportAccessDefaultImplementation(e, "/org/support-access/{grantId}/approve", uriBuilderLocalVar.Path, grantId, supportGrantOffer);
            Events.ExecuteOnErrorApproveOrgSupportAccess(e);
            // A bare throw keeps the original stack trace. The OrDefault wrapper is the only place
            // shown that swallows the exception.
            throw;
        }
    }

    /// <summary>
    /// Same completion log line as the approve call: elapsed seconds, status code and path
    /// template.
    /// </summary>
    private void AfterCancelOrgClosureDefaultImplementation(ICancelOrgClosureApiResponse apiResponseLocalVar)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs only the exception. The template and built path are accepted but not written.
    /// </summary>
    private void OnErrorCancelOrgClosureDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Cancel pending organization closure request
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="ICancelOrgClosureApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<ICancelOrgClosureApiResponse?> CancelOrgClosureOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        // Any exception from CancelOrgClosureAsync, after its own logging and error event, becomes
        // a null result here.
        try
        {
            return await this.CancelOrgClosureAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// Cancel pending organization closure request
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="ICancelOrgClosureApiResponse"/></returns>
    public async System.Threading.Tasks.Task<ICancelOrgClosureApiResponse> CancelOrgClosureAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        // Kept outside the try block so the catch can read its Path even after an early failure.
        System.UriBuilder uriBuilderLocalVar = new();
        try
        {
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // There is no path placeholder and no body, so no substitution or content step
                // follows. For a base path of "/api", the result is
                // "/api/org/close-request/cancel".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/close-request/cancel" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/close-request/cancel";

                // Holds the one bearer token so a 429 reply can start its rate limit.
                List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // A POST with no content is sent, and no Content-Type header is set, because
                // Content stays null.
                HttpMethod httpMethod = new HttpMethod("POST");
                // The token is fetched and attached before the request is sent. If the provider
                // throws, no request is made and the catch path runs.
                Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = httpMethod;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The response is disposed when this block exits. The body is read into a string
                // first, so the returned object does not depend on the live stream.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // Receives the path template "/org/close-request/cancel" and the pre-send
                    // timestamp used for the duration log.
                    CancelOrgClosureApiResponse apiResponseLocalVar = new OrgApi.CancelOrgClosureApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/close-request/cancel", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterCancelOrgClosureDefaultImplementation(apiResponseLocalVar);

                    Events.ExecuteOnCancelOrgClosure(apiResponseLocalVar);
                    // A 429 reply calls BeginRateLimit on the token, after the event callback has
                    // run, and the response is still returned.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        {
                            tokenBaseLocalVar.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch (Exception e)
        {
            // Logs, raises the error event, then rethrows, in that order, so subscribers see the
            // error before the caller does.
            OnErrorCancelOrgClosureDefaultImplementation(e, "/org/close-request/cancel", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorCancelOrgClosure(e);
            throw;
        }
    }

    /// <summary>
    /// Same completion log as the other operations. The grant ID is accepted but not logged.
    /// </summary>
    private void AfterDenyOrgSupportAccessDefaultImplementation(IDenyOrgSupportAccessApiResponse apiResponseLocalVar, System.Guid grantId)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs only the exception under ApiRequestFailed.
    /// </summary>
    private void OnErrorDenyOrgSupportAccessDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid grantId)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Deny organization support access
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="grantId">Pending grant ID</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="IDenyOrgSupportAccessApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<IDenyOrgSupportAccessApiResponse?> DenyOrgSupportAccessOrDefaultAsync(System.Guid grantId, System.Threading.CancellationToken cancellationToken = default)
    {
        // Swallows every exception from DenyOrgSupportAccessAsync, including cancellation, and
        // returns null.
        try
        {
            return await this.DenyOrgSupportAccessAsync(grantId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// Deny organization support access
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="grantId">Pending grant ID</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="IDenyOrgSupportAccessApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IDenyOrgSupportAccessApiResponse> DenyOrgSupportAccessAsync(System.Guid grantId, System.Threading.CancellationToken cancellationToken = default)
    {
        // Declared before the try block so the catch can report the path built so far, which is
        // "/" if nothing was set yet.
        System.UriBuilder uriBuilderLocalVar = new();
        try
        {
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Same base-path joining as the approve call. Only the final segment differs,
                // "deny" instead of "approve".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/support-access/{grantId}/deny" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/support-access/{grantId}/deny";
                // Matches the percent-encoded placeholder that UriBuilder.Path produced, then puts
                // in the grant ID's default string form.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BgrantId%7D", System.Uri.EscapeDataString(grantId.ToString()));

                // Only the bearer token is listed, so only it has BeginRateLimit called on a 429.
                List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                HttpMethod httpMethod = new HttpMethod("POST");
                Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = httpMethod;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The body is read before the response is disposed at the end of this block.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // The Path given is the template with the placeholder, so every grant ID logs
                    // under the same path.
                    DenyOrgSupportAccessApiResponse apiResponseLocalVar = new OrgApi.DenyOrgSupportAccessApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/support-access/{grantId}/deny", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterDenyOrgSupportAccessDefaultImplementation(apiResponseLocalVar, grantId);

                    Events.ExecuteOnDenyOrgSupportAccess(apiResponseLocalVar);
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        {
                            tokenBaseLocalVar.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch (Exception e)
        {
            // The grant ID is passed on, but the default error log writes only the exception.
            OnErrorDenyOrgSupportAccessDefaultImplementation(e, "/org/support-access/{grantId}/deny", uriBuilderLocalVar.Path, grantId);
            Events.ExecuteOnErrorDenyOrgSupportAccess(e);
            throw;
        }
    }

    /// <summary>
    /// Same completion log line. The archived option is not included in it.
    /// </summary>
    private void AfterGetOrgDefaultImplementation(IGetOrgApiResponse apiResponseLocalVar, Talrara.Generated.Client.Option<bool> archived)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception only. The archived option and paths are not written.
    /// </summary>
    private void OnErrorGetOrgDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Talrara.Generated.Client.Option<bool> archived)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Get calling organization
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="archived">Whether to retrieve a archived org (optional)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="IGetOrgApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<IGetOrgApiResponse?> GetOrgOrDefaultAsync(Talrara.Generated.Client.Option<bool> archived = default, System.Threading.CancellationToken cancellationToken = default)
    {
        // Returns null in place of any exception thrown by GetOrgAsync, after that method has
        // logged it and raised the error event.
        try
        {
            return await this.GetOrgAsync(archived, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// Get calling organization
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="archived">Whether to retrieve a archived org (optional)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="IGetOrgApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IGetOrgApiResponse> GetOrgAsync(Talrara.Generated.Client.Option<bool> archived = default, System.Threading.CancellationToken cancellationToken = default)
    {
        // Outside the try block so a failure at any step can still report the built path.
        System.UriBuilder uriBuilderLocalVar = new();
        try
        {
            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // For a root base path of "/" this gives "/org". For "/v2/" it gives "/v2/org".
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org";
                // Parsing an empty string gives an empty collection whose ToString URL-encodes its
                // pairs joined with '&'. With no pairs it yields an empty string, and the URI then
                // has no query.
                System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                // An unset option adds no query key, so the server applies its own default. A set
                // value, even false, is always sent.
                if (archived.IsSet)
                    parseQueryStringLocalVar["archived"] = Talrara.Generated.Client.ClientUtils.ParameterToString(archived.Value, "o"); ;
                // Must be set before RequestUri is read from the builder on the next line.
                // Otherwise the archived flag would be lost.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // GET with no body, so no Content or Content-Type step is needed.
                HttpMethod httpMethod = new HttpMethod("GET");
                Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = httpMethod;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The response is disposed after the string read below. The returned object keeps
                // the text, not the stream.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // Receives "/org" without the query string as its Path, so logs do not show
                    // whether archived was set.
                    GetOrgApiResponse apiResponseLocalVar = new OrgApi.GetOrgApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetOrgDefaultImplementation(apiResponseLocalVar, archived);

                    Events.ExecuteOnGetOrg(apiResponseLocalVar);
                    // On 429 each listed token gets BeginRateLimit, after the event callback, and
                    // the response is still returned.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        {
                            tokenBaseLocalVar.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch (Exception e)
        {
            // The builder's Path excludes the query, so the archived value shows up here only as
            // an argument.
            OnErrorGetOrgDefaultImplementation(e, "/org", uriBuilderLocalVar.Path, archived);
            Events.ExecuteOnErrorGetOrg(e);
            throw;
        }
    }

    /// <summary>
    /// An Option counts as present only when IsSet is true. A set option holding null is rejected,
    /// while an unset one passes. The three string options are checked in order, so if both action
    /// and format are set to null, only action is named in the exception.
    /// </summary>
    private void ValidateGetOrgAudit(Talrara.Generated.Client.Option<string> action, Talrara.Generated.Client.Option<string> after, Talrara.Generated.Client.Option<string> format)
    {
        if (action.IsSet && action.Value == null)
            throw new ArgumentNullException(nameof(action));

        if (after.IsSet && after.Value == null)
            throw new ArgumentNullException(nameof(after));

        if (format.IsSet && format.Value == null)
            throw new ArgumentNullException(nameof(format));
    }

    /// <summary>
    /// Same completion log as the other calls. None of the filter options appear in it.
    /// </summary>
    private void AfterGetOrgAuditDefaultImplementation(IGetOrgAuditApiResponse apiResponseLocalVar, Talrara.Generated.Client.Option<System.Guid> person, Talrara.Generated.Client.Option<string> action, Talrara.Generated.Client.Option<System.DateTimeOffset> since, Talrara.Generated.Client.Option<System.DateTimeOffset> until, Talrara.Generated.Client.Option<int> limit, Talrara.Generated.Client.Option<string> after, Talrara.Generated.Client.Option<string> format)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Accepts every filter option but logs only the exception.
    /// </summary>
    private void OnErrorGetOrgAuditDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Talrara.Generated.Client.Option<System.Guid> person, Talrara.Generated.Client.Option<string> action, Talrara.Generated.Client.Option<System.DateTimeOffset> since, Talrara.Generated.Client.Option<System.DateTimeOffset> until, Talrara.Generated.Client.Option<int> limit, Talrara.Generated.Client.Option<string> after, Talrara.Generated.Client.Option<string> format)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Retrieve audit log for calling organization
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="person">Filter to actions taken by a specific person (optional)</param>
    /// <param name="action">Filter to an action code (optional)</param>
    /// <param name="since">Return actions after this timestamp (inclusive) (optional)</param>
    /// <param name="until">Return actions before this timestamp (exclusive) to support pagination (optional)</param>
    /// <param name="limit">Page size (optional, default: 50)</param>
    /// <param name="after">Cursor returned as &#x60;nextCursor&#x60; from a prior call. Takes precedence over &#x60;until&#x60;. (optional)</param>
    /// <param name="format">Response format. Omit for application/json; &#x60;csv&#x60; returns a streaming text/csv download (not paginated). (optional)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="IGetOrgAuditApiResponse"/>?</returns>
    public async System.Threading.Tasks.Task<IGetOrgAuditApiResponse?> GetOrgAuditOrDefaultAsync(Talrara.Generated.Client.Option<System.Guid> person = default, Talrara.Generated.Client.Option<string> action = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, Talrara.Generated.Client.Option<string> format = default, System.Threading.CancellationToken cancellationToken = default)
    {
        // Any failure, including a null-valued option rejected by validation, comes back here as
        // null.
        try
        {
            return await this.GetOrgAuditAsync(person, action, since, until, limit, after, format, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// Retrieve audit log for calling organization
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">A server side error occurred.</exception>
    /// <param name="person">Filter to actions taken by a specific person (optional)</param>
    /// <param name="action">Filter to an action code (optional)</param>
    /// <param name="since">Return actions after this timestamp (inclusive) (optional)</param>
    /// <param name="until">Return actions before this timestamp (exclusive) to support pagination (optional)</param>
    /// <param name="limit">Page size (optional, default: 50)</param>
    /// <param name="after">Cursor returned as &#x60;nextCursor&#x60; from a prior call. Takes precedence over &#x60;until&#x60;. (optional)</param>
    /// <param name="format">Response format. Omit for application/json; &#x60;csv&#x60; returns a streaming text/csv download (not paginated). (optional)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns><see cref="IGetOrgAuditApiResponse"/></returns>
    public async System.Threading.Tasks.Task<IGetOrgAuditApiResponse> GetOrgAuditAsync(Talrara.Generated.Client.Option<System.Guid> person = default, Talrara.Generated.Client.Option<string> action = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, Talrara.Generated.Client.Option<string> format = default, System.Threading.CancellationToken cancellationToken = default)
    {
        // Outside the try block so the catch can pass its Path after a validation or network
        // failure.
        System.UriBuilder uriBuilderLocalVar = new();
        try
        {
            // Runs before the URI is built, so a rejected option is reported with the default
            // builder path "/".
            ValidateGetOrgAudit(action, after, format);

            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/audit" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/audit";
                // Starts from an empty collection so only the options that are set become query
                // keys.
                System.Collections.Specialized.NameValueCollection parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);
                // Each set option adds exactly one key, in the order person, action, since, until,
                // limit, after, format, and each value goes through ParameterToString with the
                // same "o" format argument. Unset options add nothing and leave the server
                // defaults in place.
                if (person.IsSet)
                    parseQueryStringLocalVar["person"] = Talrara.Generated.Client.ClientUtils.ParameterToString(person.Value, "o"); ;
                if (action.IsSet)
                    parseQueryStringLocalVar["action"] = Talrara.Generated.Client.ClientUtils.ParameterToString(action.Value, "o"); ;
                if (since.IsSet)
                    parseQueryStringLocalVar["since"] = Talrara.Generated.Client.ClientUtils.ParameterToString(since.Value, "o"); ;
                if (until.IsSet)
                    parseQueryStringLocalVar["until"] = Talrara.Generated.Client.ClientUtils.ParameterToString(until.Value, "o"); ;
                if (limit.IsSet)
                    parseQueryStringLocalVar["limit"] = Talrara.Generated.Client.ClientUtils.ParameterToString(limit.Value, "o"); ;
                // The after and until keys are both sent when both are set. Choosing between them
                // is left to the server.
                if (after.IsSet)
                    parseQueryStringLocalVar["after"] = Talrara.Generated.Client.ClientUtils.ParameterToString(after.Value, "o"); ;
                if (format.IsSet)
                    parseQueryStringLocalVar["format"] = Talrara.Generated.Client.ClientUtils.ParameterToString(format.Value, "o"); ;
                // URL-encodes the collected pairs, for example "limit=50&format=csv" when only
                // those two are set. It must run before the Uri is read below.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                HttpMethod httpMethod = new HttpMethod("GET");
                Talrara.Generated.Client.BearerToken bearerTokenLocalVar = await this.BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(bearerTokenLocalVar);
                bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                // text/csv is accepted alongside JSON so a csv format request can be answered in
                // CSV. The whole reply is still buffered as a string further down.
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "text/csv", "application/problem+json" }))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = httpMethod;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // The response is disposed when the block exits. The full body, CSV included, has
                // been read into memory by then.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                    // Receives "/org/audit" as its Path, without query parameters, so every audit
                    // page logs under one path.
                    GetOrgAuditApiResponse apiResponseLocalVar = new OrgApi.GetOrgAuditApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/audit", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetOrgAuditDefaultImplementation(apiResponseLocalVar, person, action, since, until, limit, after, format);

                    Events.ExecuteOnGetOrgAudit(apiResponseLocalVar);
                    // A 429 reply starts the rate limit on the bearer token, after the event
                    // callbacks have run.
                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (Talrara.Generated.Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        {
                            tokenBaseLocalVar.BeginRateLimit();
                        }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch (Exception e)
        {
            // Passes the template, the built path and every filter option to the error hook, which
            // logs only the exception, then raises the error event and rethrows.
            OnErrorGetOrgAuditDefaultImplementation(e, "/org/audit", uriBuilderLocalVar.Path, person, action, since, until, limit, after, format);
            Events.ExecuteOnErrorGetOrgAudit(e);
            throw;
        }
    }
}
