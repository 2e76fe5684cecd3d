/*
 * Sends POST requests to the studio endpoints that cancel an organization closure, change the
 * signed-in staff member's password, create an organization and create a staff account, and holds
 * the check, success-log and error-log helpers for MFA enrolment. Each Async method checks its
 * body for null, builds the URI from HttpClient.BaseAddress plus a fixed path, serializes the body
 * as JSON and adds the staff API key header from ApiKeyProvider. It then sends the request, reads
 * the whole reply into a typed response object, logs it, raises the matching Events hook and
 * starts rate limiting on the key after a 429. On any exception the error helper logs, the error
 * event fires and the exception is rethrown. Each OrDefault wrapper turns that rethrow into a null
 * result. HttpClient, ApiKeyProvider, Logger, Events and _jsonSerializerOptions are instance
 * members used by every one of these calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using System.Text.Json;
using System.Buffers;
using System.Collections.Concurrent;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Cancels a pending organization closure.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioCancelOrgClosureApiResponse</returns>
        public async Task<IStudioCancelOrgClosureApiResponse?> StudioCancelOrgClosureOrDefaultAsync(Guid closureId, StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default)
        {
            // Wraps the throwing variant so callers get null instead of an exception; logging and
            // the error event have already run inside StudioCancelOrgClosureAsync before the
            // exception reaches here.
            try
            {
                return await StudioCancelOrgClosureAsync(closureId, studioReasonRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception type gives null, including ArgumentNullException for a null body
                // and OperationCanceledException from the token, so a null result does not tell
                // the caller which failure happened.
                return null;
            }
        }

        /// <summary>
        /// Cancels a pending organization closure.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioCancelOrgClosureApiResponse</returns>
        public async Task<IStudioCancelOrgClosureApiResponse?> StudioCancelOrgClosureAsync(Guid closureId, StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch block can pass uriBuilderLocalVar.Path to the
            // error helper; if the failure happens before the path is set, the builder still holds
            // its default path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Runs inside the try, so a null body is logged and raises the error event before
                // the ArgumentNullException is rethrown.
                ValidateStudioCancelOrgClosure(studioReasonRequest);

                // Disposing the request also disposes its Content, so a FileParameter stream
                // wrapped in StreamContent is closed once this call ends, whether it succeeds or
                // fails.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // The null-forgiving operator only silences the compiler; if BaseAddress is
                    // null, a NullReferenceException is thrown here and goes through the catch
                    // block like any other failure.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/org-closures/{closureId}/cancel" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/org-closures/{closureId}/cancel";
                    // The UriBuilder.Path setter percent-escapes the braces, so the placeholder is
                    // stored as "%7BclosureId%7D" and must be matched in that form; the Guid's
                    // default "D" string (hex digits and hyphens) is escaped again before it
                    // replaces the placeholder.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BclosureId%7D", Uri.EscapeDataString(closureId.ToString()));

                    // A FileParameter body is streamed as is; any other object is serialized to
                    // JSON with the shared options into a StringContent, whose content type is
                    // replaced a few lines below.
                    httpRequestMessageLocalVar.Content = (studioReasonRequest as object) switch
                    {
                        FileParameter fileParam => new StreamContent(fileParam.Content),
                        _ => new StringContent(JsonSerializer.Serialize(studioReasonRequest, _jsonSerializerOptions))
                    };

                    // Collects every token used for this request so all of them can be put into
                    // rate limiting if the server answers 429.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The provider result is cast to ApiKeyToken, so a token of any other type
                    // throws InvalidCastException, which goes through the catch block; the
                    // cancellation token also applies while the key is fetched.
                    ApiKeyToken tokenStaffToken = (ApiKeyToken) await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenStaffToken);
                    // Adds the key to this request's headers only, so concurrent calls on the
                    // shared HttpClient do not share header state.
                    tokenStaffToken.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // Only sets the content type when the helper returns one and a body exists;
                    // for the JSON branch this replaces StringContent's default text/plain type
                    // with application/json.
                    string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                    if (contentTypeLocalVar != null)
                    {
                        if (httpRequestMessageLocalVar.Content != null)
                        {
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                        }
                    }

                    // Sends both JSON and problem+json in Accept, so both success bodies and error
                    // bodies in problem-details form can be returned.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    // Taken in UTC just before sending; the success log subtracts this from the
                    // response's DownloadedAt to report elapsed seconds.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode; // to workaround ExceptionFilter sending request again to API if reading fails
                        // The whole body is read into a string while the response is still open,
                        // because the response message is disposed when this using block ends.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response object receives the template path, not the substituted URI,
                        // together with the raw body and the serializer options it needs to read
                        // that body.
                        StudioApi.StudioCancelOrgClosureApiResponse apiResponseLocalVar = new StudioApi.StudioCancelOrgClosureApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/org-closures/{closureId}/cancel", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the event hook and before rate limiting, so the
                        // timing line is written even if an event handler then throws into the
                        // catch block.
                        AfterStudioCancelOrgClosureDefaultImplementation(apiResponseLocalVar, closureId, studioReasonRequest);

                        // Raised for every status code, not only success; subscribers must check
                        // the status themselves.
                        Events.ExecuteOnStudioCancelOrgClosure(apiResponseLocalVar);

                        // A 429 does not throw; the response is still returned to the caller after
                        // every collected token begins its rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase token in tokenBaseLocalVars)
                            {
                                token.BeginRateLimit();
                            }
                        }

                        // Returned after the using blocks end, so the caller must rely on the
                        // already-read body string, not on the disposed HTTP messages.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Passes both the template and the built path so the error helper can tell which
                // endpoint and which concrete URI failed.
                OnErrorStudioCancelOrgClosureDefaultImplementation(e, "/studio/org-closures/{closureId}/cancel", uriBuilderLocalVar.Path, closureId, studioReasonRequest);
                Events.ExecuteOnErrorStudioCancelOrgClosure(e);
                // A bare throw keeps the original stack trace; the OrDefault wrapper is the only
                // shown place that turns it into null.
                throw;
            }
        }

        /// <summary>
        /// Request validation of StudioCancelOrgClosure
        /// </summary>
        private void ValidateStudioCancelOrgClosure(StudioReasonRequest studioReasonRequest)
        {
            // The only check on the body; its fields are not inspected before sending.
            if(studioReasonRequest == null)
                throw new ArgumentNullException(nameof(studioReasonRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterStudioCancelOrgClosureDefaultImplementation(IStudioCancelOrgClosureApiResponse apiResponseLocalVar, Guid closureId, StudioReasonRequest studioReasonRequest)
        {
            // "{0,-9}" left-aligns the elapsed seconds in nine characters, e.g. a 0.25 s call
            // answered 200 writes "0.25" padded to nine, then "| OK |" and the path.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        private void OnErrorStudioCancelOrgClosureDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid closureId, StudioReasonRequest studioReasonRequest)
        {
            // Logs the exception with a fixed message; the path and request arguments are accepted
            // but not written to the log.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Changes password for the currently authenticated staff member.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioChangeOwnPasswordApiResponse</returns>
        public async Task<IStudioChangeOwnPasswordApiResponse?> StudioChangeOwnPasswordOrDefaultAsync(StaffPasswordChangeRequest staffPasswordChangeRequest, CancellationToken cancellationToken = default)
        {
            // Same wrapper rule as the other OrDefault methods: any exception from
            // StudioChangeOwnPasswordAsync becomes null after its error hooks have run.
            try
            {
                return await StudioChangeOwnPasswordAsync(staffPasswordChangeRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Null here covers validation, cancellation, network and deserialization failures
                // alike.
                return null;
            }
        }

        /// <summary>
        /// Changes password for the currently authenticated staff member.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioChangeOwnPasswordApiResponse</returns>
        public async Task<IStudioChangeOwnPasswordApiResponse?> StudioChangeOwnPasswordAsync(StaffPasswordChangeRequest staffPasswordChangeRequest, CancellationToken cancellationToken = default)
        {
            // Declared before the try so the error path can report whatever path was built before
            // the failure.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateStudioChangeOwnPassword(staffPasswordChangeRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/me/password" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/me/password";

                    // The password request body is serialized with the shared JSON options unless
                    // it is a FileParameter, in which case its stream is sent directly.
                    httpRequestMessageLocalVar.Content = (staffPasswordChangeRequest as object) switch
                    {
                        FileParameter fileParam => new StreamContent(fileParam.Content),
                        _ => new StringContent(JsonSerializer.Serialize(staffPasswordChangeRequest, _jsonSerializerOptions))
                    };

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Same staff key header as the other calls; the cast to ApiKeyToken fails with
                    // an exception if the provider returns another token type.
                    ApiKeyToken tokenStaffToken = (ApiKeyToken) await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenStaffToken);
                    tokenStaffToken.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                    if (contentTypeLocalVar != null)
                    {
                        if (httpRequestMessageLocalVar.Content != null)
                        {
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                        }
                    }

                    // Unlike the other endpoints here, only problem+json is accepted, so a success
                    // body is not asked for in plain JSON form.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    // The request time is taken just before this send, so the logged duration
                    // covers only the network round trip and reading the body.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode; // to workaround ExceptionFilter sending request again to API if reading fails
                        // Read fully before the using block disposes the response; the typed
                        // response object is built from this string.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        StudioApi.StudioChangeOwnPasswordApiResponse apiResponseLocalVar = new StudioApi.StudioChangeOwnPasswordApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/me/password", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioChangeOwnPasswordDefaultImplementation(apiResponseLocalVar, staffPasswordChangeRequest);

                        Events.ExecuteOnStudioChangeOwnPassword(apiResponseLocalVar);

                        // On a 429 every collected token begins rate limiting; the response is
                        // still returned instead of thrown.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase token in tokenBaseLocalVars)
                            {
                                token.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs through the error helper, raises the error event, then rethrows so the
                // OrDefault wrapper or the caller sees the original exception.
                OnErrorStudioChangeOwnPasswordDefaultImplementation(e, "/studio/me/password", uriBuilderLocalVar.Path, staffPasswordChangeRequest);
                Events.ExecuteOnErrorStudioChangeOwnPassword(e);
                throw;
            }
        }

        /// <summary>
        /// Request validation of StudioChangeOwnPassword
        /// </summary>
        private void ValidateStudioChangeOwnPassword(StaffPasswordChangeRequest staffPasswordChangeRequest)
        {
            // A null request is rejected here; because this runs inside the try, the error log and
            // event still fire for it.
            if(staffPasswordChangeRequest == null)
                throw new ArgumentNullException(nameof(staffPasswordChangeRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterStudioChangeOwnPasswordDefaultImplementation(IStudioChangeOwnPasswordApiResponse apiResponseLocalVar, StaffPasswordChangeRequest staffPasswordChangeRequest)
        {
            // Writes elapsed seconds (DownloadedAt minus RequestedAt), status code and path in one
            // line under the completed-request event id.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        private void OnErrorStudioChangeOwnPasswordDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, StaffPasswordChangeRequest staffPasswordChangeRequest)
        {
            // Uses the failed-request event id; the extra parameters are available to this helper
            // but not logged.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Creates an organization.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioCreateOrgApiResponse</returns>
        public async Task<IStudioCreateOrgApiResponse?> StudioCreateOrgOrDefaultAsync(StudioCreateOrgRequest studioCreateOrgRequest, CancellationToken cancellationToken = default)
        {
            // Turns any exception from StudioCreateOrgAsync into a null result; the error log and
            // event have already run.
            try
            {
                return await StudioCreateOrgAsync(studioCreateOrgRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Callers that need the reason for a failure should call StudioCreateOrgAsync
                // directly and catch the exception.
                return null;
            }
        }

        /// <summary>
        /// Creates an organization.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioCreateOrgApiResponse</returns>
        public async Task<IStudioCreateOrgApiResponse?> StudioCreateOrgAsync(StudioCreateOrgRequest studioCreateOrgRequest, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so its Path is readable in the catch block for error reporting.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateStudioCreateOrg(studioCreateOrgRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // A base path such as "/v1" is kept, giving "/v1/studio/orgs"; a root base
                    // gives "/studio/orgs" with no leading double slash.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs";

                    httpRequestMessageLocalVar.Content = (studioCreateOrgRequest as object) switch
                    {
                        FileParameter fileParam => new StreamContent(fileParam.Content),
                        _ => new StringContent(JsonSerializer.Serialize(studioCreateOrgRequest, _jsonSerializerOptions))
                    };

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The staff key is fetched for every call, with the caller's cancellation
                    // token, and added to this request only.
                    ApiKeyToken tokenStaffToken = (ApiKeyToken) await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenStaffToken);
                    tokenStaffToken.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                    if (contentTypeLocalVar != null)
                    {
                        if (httpRequestMessageLocalVar.Content != null)
                        {
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                        }
                    }

                    // Both JSON and problem+json are listed so success and error bodies can both
                    // be returned.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode; // to workaround ExceptionFilter sending request again to API if reading fails
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The typed response takes the logger, both HTTP messages, the body
                        // string, the template path, the request time and the serializer options.
                        StudioApi.StudioCreateOrgApiResponse apiResponseLocalVar = new StudioApi.StudioCreateOrgApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/orgs", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioCreateOrgDefaultImplementation(apiResponseLocalVar, studioCreateOrgRequest);

                        Events.ExecuteOnStudioCreateOrg(apiResponseLocalVar);

                        // A 429 starts the rate limit on each token used for this call; other
                        // status codes leave the tokens alone.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase token in tokenBaseLocalVars)
                            {
                                token.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the template "/studio/orgs" and the built path, then the exception is
                // rethrown after the error event.
                OnErrorStudioCreateOrgDefaultImplementation(e, "/studio/orgs", uriBuilderLocalVar.Path, studioCreateOrgRequest);
                Events.ExecuteOnErrorStudioCreateOrg(e);
                throw;
            }
        }

        /// <summary>
        /// Request validation of StudioCreateOrg
        /// </summary>
        private void ValidateStudioCreateOrg(StudioCreateOrgRequest studioCreateOrgRequest)
        {
            // Only a null body is rejected; an empty or partly filled request object is still
            // sent.
            if(studioCreateOrgRequest == null)
                throw new ArgumentNullException(nameof(studioCreateOrgRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterStudioCreateOrgDefaultImplementation(IStudioCreateOrgApiResponse apiResponseLocalVar, StudioCreateOrgRequest studioCreateOrgRequest)
        {
            // Logged once per completed response, whatever its status code, before the success
            // event is raised.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        private void OnErrorStudioCreateOrgDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, StudioCreateOrgRequest studioCreateOrgRequest)
        {
            // Logs the exception under the failed-request event id; nothing is retried.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Creates a staff account.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioCreateStaffApiResponse</returns>
        public async Task<IStudioCreateStaffApiResponse?> StudioCreateStaffOrDefaultAsync(CreateStaffRequest createStaffRequest, CancellationToken cancellationToken = default)
        {
            // Any exception from StudioCreateStaffAsync, including cancellation, becomes null
            // here.
            try
            {
                return await StudioCreateStaffAsync(createStaffRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Null is also what a caller gets for a null request, because validation throws
                // inside the awaited call.
                return null;
            }
        }

        /// <summary>
        /// Creates a staff account.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioCreateStaffApiResponse</returns>
        public async Task<IStudioCreateStaffApiResponse?> StudioCreateStaffAsync(CreateStaffRequest createStaffRequest, CancellationToken cancellationToken = default)
        {
            // Created before the try so the catch block can pass its current Path to the error
            // helper.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateStudioCreateStaff(createStaffRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Joins the base path and "/studio/staff" the same way as the other calls,
                    // trimming the base's trailing slash first.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/staff" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/staff";

                    httpRequestMessageLocalVar.Content = (createStaffRequest as object) switch
                    {
                        FileParameter fileParam => new StreamContent(fileParam.Content),
                        _ => new StringContent(JsonSerializer.Serialize(createStaffRequest, _jsonSerializerOptions))
                    };

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Uses the same staff key header; if fetching the key is cancelled or fails,
                    // nothing is sent and the catch block handles the exception.
                    ApiKeyToken tokenStaffToken = (ApiKeyToken) await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenStaffToken);
                    tokenStaffToken.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string? contentTypeLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]{ "application/json" });
                    if (contentTypeLocalVar != null)
                    {
                        if (httpRequestMessageLocalVar.Content != null)
                        {
                            httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                        }
                    }

                    // Accept lists JSON and problem+json, matching the create-organization call.
                    foreach (var acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{ "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode; // to workaround ExceptionFilter sending request again to API if reading fails
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response object is built from the body already read, so it stays
                        // usable after the HTTP messages are disposed.
                        StudioApi.StudioCreateStaffApiResponse apiResponseLocalVar = new StudioApi.StudioCreateStaffApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/staff", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioCreateStaffDefaultImplementation(apiResponseLocalVar, createStaffRequest);

                        Events.ExecuteOnStudioCreateStaff(apiResponseLocalVar);

                        // Marks each collected token as rate limited on 429 before returning the
                        // response.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase token in tokenBaseLocalVars)
                            {
                                token.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Error logging and the error event run before the bare rethrow keeps the original
                // stack trace.
                OnErrorStudioCreateStaffDefaultImplementation(e, "/studio/staff", uriBuilderLocalVar.Path, createStaffRequest);
                Events.ExecuteOnErrorStudioCreateStaff(e);
                throw;
            }
        }

        /// <summary>
        /// Request validation of StudioCreateStaff
        /// </summary>
        private void ValidateStudioCreateStaff(CreateStaffRequest createStaffRequest)
        {
            // Throws ArgumentNullException for a null request; the catch block in the caller then
            // logs and rethrows it.
            if(createStaffRequest == null)
                throw new ArgumentNullException(nameof(createStaffRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterStudioCreateStaffDefaultImplementation(IStudioCreateStaffApiResponse apiResponseLocalVar, CreateStaffRequest createStaffRequest)
        {
            // Writes one timing line with duration, status code and path for each completed
            // response.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        private void OnErrorStudioCreateStaffDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, CreateStaffRequest createStaffRequest)
        {
            // The request argument is not logged; only the exception and a fixed message are
            // written.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Request validation of StudioEnrollMfa
        /// </summary>
        private void ValidateStudioEnrollMfa(StaffMfaTokenRequest staffMfaTokenRequest)
        {
            // Rejects a null MFA token request with ArgumentNullException before anything is built
            // or sent.
            if(staffMfaTokenRequest == null)
                throw new ArgumentNullException(nameof(staffMfaTokenRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        private void AfterStudioEnrollMfaDefaultImplementation(IStudioEnrollMfaApiResponse apiResponseLocalVar, StaffMfaTokenRequest staffMfaTokenRequest)
        {
            // Logs elapsed seconds, status code and path for a completed MFA enrolment response,
            // in the same layout as the other success helpers.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        private void OnErrorStudioEnrollMfaDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, StaffMfaTokenRequest staffMfaTokenRequest)
        {
            // Logs a failed MFA enrolment call with the exception; the path and request arguments
            // are not written.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Enrolls MFA for the currently authenticated staff member.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IStudioEnrollMfaApiResponse</returns>
        public async Task<IStudioEnrollMfaApiResponse?> StudioEnrollMfaOrDefaultAsync(StaffMfaTokenRequest staffMfaTokenRequest, CancellationToken cancellationToken = default)
        {
            // Turns any exception thrown by StudioEnrollMfaAsync into a null result instead of
            // letting it reach the caller.
            try
            {
                return await StudioEnrollMfaAsync(staffMfaTokenRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception type maps to this same null, so the caller cannot tell
                // validation, cancellation and transport failures apart.
                return null;
            }
        }
    }
}
