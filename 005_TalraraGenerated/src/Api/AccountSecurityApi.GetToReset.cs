/*
 * Sends HTTP requests to the account-security endpoints and wraps each reply in a typed response
 * object. The endpoints are link-token info, MFA status, org security settings, public support
 * status, MFA login and recovery-code regeneration. Each call follows the same path: check any
 * request body for null, build the URI from the HttpClient base address plus a fixed route, attach
 * a JSON body, a bearer token and Accept headers as the route needs, then time and send the
 * request, log it, raise the matching Events callback and return. A failure at any step is logged,
 * passed to the error event and rethrown, and the OrDefault variants catch that rethrow and return
 * null. Calls that carry a bearer token put it into rate-limit state when the server answers 429.
 */
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class AccountSecurityApi : IAccountSecurityApi
{
    /// <summary>
    /// Return information about a session link token
    /// </summary>
    /// <remarks>
    /// Decode the token stored in localStorage (talrara_link) and return information
    /// about its scope, user, and org.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="linkInfoRequest"></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of IGetLinkInfoApiResponse</returns>
    public async System.Threading.Tasks.Task<IGetLinkInfoApiResponse> GetLinkInfoAsync(LinkInfoRequest linkInfoRequest, System.Threading.CancellationToken cancellationToken = default)
    {
        // Created before the try so the catch block can pass this builder's path to the error
        // hook. If validation throws first, the path has not yet been built from the base address.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Throws ArgumentNullException for a null request. Because this runs inside the try,
            // the exception is logged, the error event fires and the exception is rethrown, and no
            // HTTP message is built.
            ValidateGetLinkInfo(linkInfoRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // Only host, port and scheme are copied from the base address. A query string or
                // fragment on the base address is not carried into the request URI.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/auth/link-info" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/auth/link-info";

                // A request that is a FileParameter is sent as its raw stream, and any other
                // request is serialized to JSON with the shared serializer options. StringContent
                // starts out typed as text/plain, and the content-type step below replaces that.
                httpRequestMessageLocalVar.Content = ((object)linkInfoRequest as FileParameter) != null ?
                    new StreamContent(((object)linkInfoRequest as FileParameter).Content) :
                    new StringContent(System.Text.Json.JsonSerializer.Serialize(linkInfoRequest, _jsonSerializerOptions));

                // Assigned after the path is composed, so the URI already includes the full route.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The Content-Type is replaced only when a type was selected and the request has a
                // body. Otherwise the content keeps its default type.
                string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                // Each media type returned is added to Accept, so the server may answer with plain
                // JSON or with a problem-details document.
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue accept in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(accept);

                // No bearer token is fetched for this route, so no tokens are collected and a 429
                // reply marks nothing as rate-limited.
                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // Taken in UTC just before sending, so the completion log measures from here to
                // when the response was downloaded.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // ConfigureAwait(false) keeps the continuation off any captured context.
                // Cancellation or a transport error ends up in the catch block.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The whole body is read into a string while the response message is still
                    // open, before the using blocks dispose the request and response messages.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The response wrapper gets the route template rather than the expanded path,
                    // along with the request time and the shared serializer options.
                    GetLinkInfoApiResponse apiResponseLocalVar = new GetLinkInfoApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/auth/link-info", requestedAtLocalVar, _jsonSerializerOptions);
                    // Logs completion before the event fires, so the log entry is written even if
                    // an event handler later throws.
                    AfterGetLinkInfoDefaultImplementation(apiResponseLocalVar, linkInfoRequest);

                    // Raised for every status code, error codes included, so handlers must check
                    // the status themselves.
                    Events.ExecuteOnGetLinkInfo(apiResponseLocalVar);

                    // Returned whatever the status. A non-success reply does not become an
                    // exception here.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Runs for validation, send, read and event-handler failures alike, and logs before
            // the error event fires.
            OnErrorGetLinkInfoDefaultImplementation(e, "/auth/link-info", uriBuilderLocalVar.Path, linkInfoRequest);
            Events.ExecuteOnErrorGetLinkInfo(e);
            // A bare throw keeps the original stack trace for the caller.
            throw;
        }
    }

    /// <summary>
    /// Logs elapsed seconds, status and path under the completion event id. The {0,-9} format
    /// left-aligns the seconds in a nine-character column, so 0.25 prints as 0.25 followed by five
    /// spaces and the separators line up across entries.
    /// </summary>
    private void AfterGetMfaStatusDefaultImplementation(IGetMfaStatusApiResponse apiResponseLocalVar)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,  apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception with a fixed message under the failure event id.
    /// </summary>
    private void OnErrorGetMfaStatusDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }
    /// <summary>
    /// Get MFA status and recovery codes
    /// </summary>
    /// <remarks>
    /// Returns whether MFA is enabled for the caller and the recovery codes (if enrolled).
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of IGetMfaStatusApiResponse?</returns>
    public async System.Threading.Tasks.Task<IGetMfaStatusApiResponse?> GetMfaStatusOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        // Turns every exception into null, including the ArgumentNullException from validation and
        // cancellation. The inner call has already logged the exception and raised the error event
        // before rethrowing it.
        try
        {
            return await GetMfaStatusAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // The cause is discarded here. Only GetMfaStatusAsync lets a caller see the exception.
            return null;
        }
    }

    /// <summary>
    /// Get MFA status and recovery codes
    /// </summary>
    /// <remarks>
    /// Returns whether MFA is enabled for the caller and the recovery codes (if enrolled).
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of IGetMfaStatusApiResponse</returns>
    public async System.Threading.Tasks.Task<IGetMfaStatusApiResponse> GetMfaStatusAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        // Kept outside the try so the catch block can report the path it built.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Same joining rule as the other routes: a base path of /v1/ gives
                // /v1/account/mfa.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/account/mfa" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/account/mfa";

                // Collects every token applied to this request, so all of them can be put into
                // rate-limit state if the server replies 429.
                List<TokenBase> tokenBaseLocalVars = [];

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // The token is awaited before the Accept headers are set or the request is sent. A
                // provider failure or cancellation here skips the send and goes through the catch
                // block.
                BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                // Writes the token into the request's headers. The token is also kept in the list
                // above for the 429 handling.
                tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue accept in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(accept);

                // The shared HttpMethod.Get instance; this route sends no body and sets no
                // Content-Type.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                // Marks the start of the timing that the completion log reports.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // Kept for the 429 check after the events have run.
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    GetMfaStatusApiResponse apiResponseLocalVar = new GetMfaStatusApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/account/mfa", requestedAtLocalVar, _jsonSerializerOptions);
                    // Completion is logged before the event, whatever the status code.
                    AfterGetMfaStatusDefaultImplementation(apiResponseLocalVar);

                    // Handlers run before the rate-limit step. A handler that throws skips
                    // BeginRateLimit and the error path runs instead.
                    Events.ExecuteOnGetMfaStatus(apiResponseLocalVar);

                    // Compares the numeric code, so only an exact 429 puts the tokens into
                    // rate-limit state. Other 4xx and 5xx codes leave them untouched.
                    if (Convert.ToInt32(statusCodeLocalVar) == 429)
                    {
                        // Marks each collected token; on this route that is the single bearer
                        // token.
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    }

                    // A 429 response is still returned to the caller after the tokens are marked.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Reports the route template and whatever path the builder holds at the time of the
            // failure.
            OnErrorGetMfaStatusDefaultImplementation(e, "/account/mfa", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorGetMfaStatus(e);
            // Rethrown so callers of this method see the failure; the OrDefault wrapper turns it
            // into null.
            throw;
        }
    }

    /// <summary>
    /// Same timing and status log format as the other completion hooks.
    /// </summary>
    private void AfterGetOrgSecurityDefaultImplementation(IGetOrgSecurityApiResponse apiResponseLocalVar)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,  apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception with a fixed message; the log does not say which route failed.
    /// </summary>
    private void OnErrorGetOrgSecurityDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }
    /// <summary>
    /// Get org security settings
    /// </summary>
    /// <remarks>
    /// Returns org-level security settings.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of IGetOrgSecurityApiResponse?</returns>
    public async System.Threading.Tasks.Task<IGetOrgSecurityApiResponse?> GetOrgSecurityOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        // Any exception, cancellation included, becomes null after the inner call has logged it
        // and raised the error event.
        try
        {
            return await GetOrgSecurityAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // A null result here does not show whether validation, the token, the network or a
            // handler failed.
            return null;
        }
    }

    /// <summary>
    /// Get org security settings
    /// </summary>
    /// <remarks>
    /// Returns org-level security settings.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of IGetOrgSecurityApiResponse</returns>
    public async System.Threading.Tasks.Task<IGetOrgSecurityApiResponse> GetOrgSecurityAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        // Created outside the try so the error hook receives the path even when the send fails.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // A base path of /api/ gives /api/account/org-security.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/account/org-security" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/account/org-security";

                // Holds the tokens to put into rate-limit state if the reply is 429.
                List<TokenBase> tokenBaseLocalVars = [];

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Fetching the token can fail or be cancelled; either case skips the send and is
                // handled by the catch block.
                BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                // Puts the token in the request headers before the request is sent.
                tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue accept in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(accept);

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                // Start time for the elapsed seconds in the completion log.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The body is read fully before the response message is disposed.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    GetOrgSecurityApiResponse apiResponseLocalVar = new GetOrgSecurityApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/account/org-security", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterGetOrgSecurityDefaultImplementation(apiResponseLocalVar);

                    // Fires for every status code, before the rate-limit step.
                    Events.ExecuteOnGetOrgSecurity(apiResponseLocalVar);

                    // Only an exact 429 triggers marking; the response is still returned after the
                    // tokens are marked.
                    if (Convert.ToInt32(statusCodeLocalVar) == 429)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Logs first, then raises the error event, then rethrows.
            OnErrorGetOrgSecurityDefaultImplementation(e, "/account/org-security", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorGetOrgSecurity(e);
            throw;
        }
    }

    /// <summary>
    /// Logs elapsed seconds, status and path for the public support call.
    /// </summary>
    private void AfterGetPublicSupportDefaultImplementation(IGetPublicSupportApiResponse apiResponseLocalVar)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,  apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception with a fixed message under the failure event id.
    /// </summary>
    private void OnErrorGetPublicSupportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }
    /// <summary>
    /// Get public system support information
    /// </summary>
    /// <remarks>
    /// List of active system incidents and planned maintenance. No authentication required.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of IGetPublicSupportApiResponse?</returns>
    public async System.Threading.Tasks.Task<IGetPublicSupportApiResponse?> GetPublicSupportOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        // Swallows every exception and returns null, so callers cannot tell a network error from
        // cancellation.
        try
        {
            return await GetPublicSupportAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // The inner call has already logged the exception and raised the error event.
            return null;
        }
    }

    /// <summary>
    /// Get public system support information
    /// </summary>
    /// <remarks>
    /// List of active system incidents and planned maintenance. No authentication required.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of IGetPublicSupportApiResponse</returns>
    public async System.Threading.Tasks.Task<IGetPublicSupportApiResponse> GetPublicSupportAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        // Same structure as the token-bearing GET calls, minus the token steps.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // A base path of /svc/ gives /svc/public/support.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/public/support" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/public/support";

                // No bearer token is requested or added here, so this call needs no credentials
                // and has no rate-limit marking.
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Accepts plain JSON or a problem-details reply.
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue accept in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(accept);

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // Cancellation or a transport error goes to the catch block below.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    GetPublicSupportApiResponse apiResponseLocalVar = new GetPublicSupportApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/public/support", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterGetPublicSupportDefaultImplementation(apiResponseLocalVar);

                    Events.ExecuteOnGetPublicSupport(apiResponseLocalVar);

                    // Returned for any status code; callers read the status from the response
                    // object.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Reports the route template and the built path to the error hook.
            OnErrorGetPublicSupportDefaultImplementation(e, "/public/support", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorGetPublicSupport(e);
            throw;
        }
    }

    /// <summary>
    /// Checks only for null; the fields inside the request are not examined before sending.
    /// </summary>
    private void ValidateLoginWithMfa(MfaLoginRequest mfaLoginRequest)
    {
        if (mfaLoginRequest == null)
            throw new ArgumentNullException(nameof(mfaLoginRequest));
    }

    /// <summary>
    /// Logs timing and status; the request argument does not appear in the message.
    /// </summary>
    private void AfterLoginWithMfaDefaultImplementation(ILoginWithMfaApiResponse apiResponseLocalVar, MfaLoginRequest mfaLoginRequest)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,  apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception with a fixed message; the request contents do not appear in the log.
    /// </summary>
    private void OnErrorLoginWithMfaDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, MfaLoginRequest mfaLoginRequest)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }
    /// <summary>
    /// Submit MFA code or recovery code
    /// </summary>
    /// <remarks>
    /// Submits an MFA code or recovery code and returns the auth data.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="mfaLoginRequest"></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of ILoginWithMfaApiResponse?</returns>
    public async System.Threading.Tasks.Task<ILoginWithMfaApiResponse?> LoginWithMfaOrDefaultAsync(MfaLoginRequest mfaLoginRequest, System.Threading.CancellationToken cancellationToken = default)
    {
        // A null request, a send failure or cancellation all become null here, after the inner
        // call has logged the exception and raised the error event.
        try
        {
            return await LoginWithMfaAsync(mfaLoginRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // The exception is not passed on; only LoginWithMfaAsync surfaces it.
            return null;
        }
    }

    /// <summary>
    /// Submit MFA code or recovery code
    /// </summary>
    /// <remarks>
    /// Submits an MFA code or recovery code and returns the auth data.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="mfaLoginRequest"></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of ILoginWithMfaApiResponse</returns>
    public async System.Threading.Tasks.Task<ILoginWithMfaApiResponse> LoginWithMfaAsync(MfaLoginRequest mfaLoginRequest, System.Threading.CancellationToken cancellationToken = default)
    {
        // Outside the try so the error hook can read the path even if validation throws first.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Rejects a null request before any HTTP message is built.
            ValidateLoginWithMfa(mfaLoginRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // A base path of /api/ gives /api/auth/login/mfa.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/auth/login/mfa" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/auth/login/mfa";

                // A non-FileParameter request is serialized to JSON with the shared options and
                // sent as string content.
                httpRequestMessageLocalVar.Content = ((object)mfaLoginRequest as FileParameter) != null ?
                    new StreamContent(((object)mfaLoginRequest as FileParameter).Content) :
                    new StringContent(System.Text.Json.JsonSerializer.Serialize(mfaLoginRequest, _jsonSerializerOptions));

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Replaces the default text/plain type of the string content with the selected
                // JSON type.
                string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue accept in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(accept);

                // No bearer token is attached; the request body alone carries what the server
                // checks.
                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // Start time for the completion log.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    // The whole body is read before the message is disposed, so the response
                    // wrapper receives it as a string.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    LoginWithMfaApiResponse apiResponseLocalVar = new LoginWithMfaApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/auth/login/mfa", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterLoginWithMfaDefaultImplementation(apiResponseLocalVar, mfaLoginRequest);

                    // Raised for failed codes as well, so handlers must check the status before
                    // using auth data.
                    Events.ExecuteOnLoginWithMfa(apiResponseLocalVar);

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The request object is passed to the hook, but the hook's log message is fixed and
            // does not include it.
            OnErrorLoginWithMfaDefaultImplementation(e, "/auth/login/mfa", uriBuilderLocalVar.Path, mfaLoginRequest);
            Events.ExecuteOnErrorLoginWithMfa(e);
            throw;
        }
    }

    /// <summary>
    /// A null check only; the field values in the request are left for the server to judge.
    /// </summary>
    private void ValidateRegenerateRecoveryCodes(ReauthRequest reauthRequest)
    {
        if (reauthRequest == null)
            throw new ArgumentNullException(nameof(reauthRequest));
    }

    /// <summary>
    /// Logs timing, status and path for the recovery-code regeneration call.
    /// </summary>
    private void AfterRegenerateRecoveryCodesDefaultImplementation(IRegenerateRecoveryCodesApiResponse apiResponseLocalVar, ReauthRequest reauthRequest)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,  apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception with a fixed message; the request object does not appear in the log.
    /// </summary>
    private void OnErrorRegenerateRecoveryCodesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ReauthRequest reauthRequest)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }
    /// <summary>
    /// Regenerate recovery codes (requires re-auth)
    /// </summary>
    /// <remarks>
    /// Replaces the active recovery code set with new codes.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="reauthRequest"></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of IRegenerateRecoveryCodesApiResponse?</returns>
    public async System.Threading.Tasks.Task<IRegenerateRecoveryCodesApiResponse?> RegenerateRecoveryCodesOrDefaultAsync(ReauthRequest reauthRequest, System.Threading.CancellationToken cancellationToken = default)
    {
        // Every exception becomes null after the inner call has logged it and raised the error
        // event.
        try
        {
            return await RegenerateRecoveryCodesAsync(reauthRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // The cause is discarded; use RegenerateRecoveryCodesAsync to see it.
            return null;
        }
    }

    /// <summary>
    /// Regenerate recovery codes (requires re-auth)
    /// </summary>
    /// <remarks>
    /// Replaces the active recovery code set with new codes.
    /// </remarks>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="reauthRequest"></param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Task of IRegenerateRecoveryCodesApiResponse</returns>
    public async System.Threading.Tasks.Task<IRegenerateRecoveryCodesApiResponse> RegenerateRecoveryCodesAsync(ReauthRequest reauthRequest, System.Threading.CancellationToken cancellationToken = default)
    {
        // Declared before the try so the catch block can reach the path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // A null request throws here and is handled by the catch block, so no token is
            // fetched.
            ValidateRegenerateRecoveryCodes(reauthRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // A base path of /api/ gives /api/account/mfa/recovery-codes.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/account/mfa/recovery-codes" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/account/mfa/recovery-codes";

                // The body is built before the token is fetched. If the token fetch then fails,
                // this content is disposed with the message when the using block exits.
                httpRequestMessageLocalVar.Content = ((object)reauthRequest as FileParameter) != null ?
                    new StreamContent(((object)reauthRequest as FileParameter).Content) :
                    new StringContent(System.Text.Json.JsonSerializer.Serialize(reauthRequest, _jsonSerializerOptions));

                // Tokens gathered here are put into rate-limit state if the reply is 429.
                List<TokenBase> tokenBaseLocalVars = [];

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // This is the only route in this group that both sends a body and attaches a
                // bearer token.
                BearerToken tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                // The JSON Content-Type is set after the token is added; the order of these steps
                // does not matter before SendAsync.
                string contentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue accept in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                    httpRequestMessageLocalVar.Headers.Accept.Add(accept);

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // Cancellation aborts the send and goes through the catch block.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    RegenerateRecoveryCodesApiResponse apiResponseLocalVar = new RegenerateRecoveryCodesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/account/mfa/recovery-codes", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterRegenerateRecoveryCodesDefaultImplementation(apiResponseLocalVar, reauthRequest);

                    // Handlers run before any rate-limit marking, so a throwing handler skips that
                    // marking.
                    Events.ExecuteOnRegenerateRecoveryCodes(apiResponseLocalVar);

                    // Only an exact 429 marks the tokens; other failures leave them as they are.
                    if (Convert.ToInt32(statusCodeLocalVar) == 429)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    }

                    // The response is returned for every status, 429 included.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Reports the route template and the built path, then raises the error event and
            // rethrows.
            OnErrorRegenerateRecoveryCodesDefaultImplementation(e, "/account/mfa/recovery-codes", uriBuilderLocalVar.Path, reauthRequest);
            Events.ExecuteOnErrorRegenerateRecoveryCodes(e);
            throw;
        }
    }

    /// <summary>
    /// Rejects only a null request; nothing else about the reset request is checked here.
    /// </summary>
    private void ValidateResetPassword(ResetPasswordRequest resetPasswordRequest)
    {
        if (resetPasswordRequest == null)
            throw new ArgumentNullException(nameof(resetPasswordRequest));
    }

    /// <summary>
    /// Logs elapsed seconds, status code and path under the completion event id, in the same
    /// aligned format as the other completion hooks.
    /// </summary>
    private void AfterResetPasswordDefaultImplementation(IResetPasswordApiResponse apiResponseLocalVar, ResetPasswordRequest resetPasswordRequest)
    {
        Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds,  apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception with a fixed message under the failure event id.
    /// </summary>
    private void OnErrorResetPasswordDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ResetPasswordRequest resetPasswordRequest)
    {
        Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }
}
