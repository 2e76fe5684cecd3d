/*
 * Sends staff-authenticated updates to the studio endpoints for accounts, contact requests, org
 * project terms, orgs and platform settings, and wraps each HTTP reply in a typed response object.
 * Each request method validates its body and builds the URL from the shared HttpClient's base
 * address plus an endpoint template with the id escaped into it. It then attaches an API key token
 * as a header, sends the request, logs the elapsed time and raises the success event, and starts
 * rate limiting on the token when the server answers 429. Failures, such as a null body rejected
 * by a validator, are logged and raised as error events before being rethrown. The OrDefault
 * variants call the throwing method and turn any exception into null. The methods share the
 * class's HttpClient, Logger, Events, ApiKeyProvider and JSON serializer options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi, IApi
    {
        /// <summary>
        /// The StudioUpdateAccount request.
        /// - API Endpoint: PATCH /studio/accounts/{userId}
        /// - Package: Talrara
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiResponseException"></exception>
        /// <exception cref="ApiException"></exception>
        /// <param name="userId"></param>
        /// <param name="studioAccountPatch"></param>
        /// <returns><see cref="Task"/> of <see cref="IStudioUpdateAccountApiResponse"/></returns>
        public async Task<IStudioUpdateAccountApiResponse> StudioUpdateAccountAsync(Guid userId, StudioAccountPatch studioAccountPatch, CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch block can still pass the path built so far to
            // the error logger; if the failure comes before the path is set, this is the
            // UriBuilder default of "/".
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Runs inside the try, so a rejected body is logged and raised on the error event
                // before the exception reaches the caller.
                ValidateStudioUpdateAccount(studioAccountPatch);

                // Disposing the request message at the end of this block also disposes the content
                // attached to it below.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host, port and path are copied from the base address, so any
                    // query or fragment on BaseAddress does not carry into the request URL.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/accounts/{userId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/accounts/{userId}";
                    // Setting UriBuilder.Path escapes the braces to %7B and %7D, so the
                    // placeholder is searched for in that escaped form. A Guid formats as hex
                    // digits and hyphens, which EscapeDataString leaves unchanged.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BuserId%7D", Uri.EscapeDataString(userId.ToString()));

                    // A body that is a FileParameter is streamed from its Content as it is;
                    // anything else is serialized to JSON with the shared serializer options.
                    // StringContent starts as text/plain with UTF-8, which the Content-Type step
                    // below replaces.
                    httpRequestMessageLocalVar.Content = ((object)studioAccountPatch as FileParameter) == null
                        ? new StringContent(JsonSerializer.Serialize(studioAccountPatch, _jsonSerializerOptions))
                        : new StreamContent(((FileParameter)(object)studioAccountPatch).Content);

                    // Holds every token used to authenticate this request, so a 429 reply can put
                    // each one into rate limiting; here the list has the single API key token.
                    var tokenBaseLocalVars = new List<TokenBase>();

                    // The token is fetched by its header name on every call and awaited with the
                    // caller's cancellation token, so cancelling can stop the call before anything
                    // is sent. UseInHeader then puts it on this request message.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    // Assigned only after the placeholder has been replaced, since UriBuilder.Uri
                    // snapshots the builder at this moment.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // When a content type is selected and content exists, it replaces the default
                    // set by StringContent; a StreamContent has no Content-Type until this point.
                    var contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new []{"application/json"});
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    // Accepting both plain JSON and problem+json lets the server answer errors
                    // with a problem-details body.
                    foreach (var _contentTypeLocalVar in ClientUtils.SelectHeaderAcceptArray(new []{"application/json", "application/problem+json"}))
                        httpRequestMessageLocalVar.Headers.Accept.Add(_contentTypeLocalVar);

                    httpRequestMessageLocalVar.Method = new HttpMethod("PATCH");

                    // Captured in UTC just before sending; the After method measures elapsed time
                    // from it, so taking it earlier would inflate the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync returns error status codes normally instead of throwing, so only
                    // transport failures, timeouts or cancellation reach the catch block.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The whole body is read into a string before the response message is
                        // disposed at the end of this block.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Receives the path template rather than the filled-in URL, together with
                        // the request start time and the shared serializer options.
                        var apiResponseLocalVar = new StudioUpdateAccountApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/accounts/{userId}", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logs first, then notifies the success event's subscribers. Both happen
                        // for every status, including 4xx and 5xx, because no status check comes
                        // before them.
                        AfterStudioUpdateAccountDefaultImplementation(apiResponseLocalVar, userId, studioAccountPatch);

                        Events.ExecuteOnStudioUpdateAccount(apiResponseLocalVar);

                        // Only a 429 starts rate limiting on each collected token; the response is
                        // still returned to the caller either way.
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
                // Logs the failure with the template and the path as built when it happened, then
                // raises the error event. The bare throw rethrows the same exception with its
                // original stack trace.
                OnErrorStudioUpdateAccountDefaultImplementation(e, "/studio/accounts/{userId}", uriBuilderLocalVar.Path, userId, studioAccountPatch);
                Events.ExecuteOnErrorStudioUpdateAccount(e);
                throw;
            }
        }

        /// <summary>
        /// Rejects only a null body; no field inside the patch is checked here.
        /// </summary>
        private void ValidateStudioUpdateContactRequest(StudioTicketPatch studioTicketPatch)
        {
            if (studioTicketPatch == null)
                throw new ArgumentNullException(nameof(studioTicketPatch));
        }

        /// <summary>
        /// Logs at information level the elapsed seconds left-aligned in a 9-character column, then
        /// the status and path. Example: a 0.42-second success logs as "0.42      | OK | " followed
        /// by the path.
        /// </summary>
        private void AfterStudioUpdateContactRequestDefaultImplementation(IStudioUpdateContactRequestApiResponse apiResponseLocalVar, Guid requestId, StudioTicketPatch studioTicketPatch)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs at error level under the ApiRequestFailed event id with the exception attached; it
        /// is called from the catch block before the exception is rethrown.
        /// </summary>
        private void OnErrorStudioUpdateContactRequestDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid requestId, StudioTicketPatch studioTicketPatch)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// The StudioUpdateContactRequest request; returns <see cref="IStudioUpdateContactRequestApiResponse"/> or null.
        /// - API Endpoint: PATCH /studio/contact-requests/{requestId}
        /// - Package: Talrara
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiResponseException"></exception>
        /// <exception cref="ApiException"></exception>
        /// <param name="requestId"></param>
        /// <param name="studioTicketPatch"></param>
        /// <returns><see cref="Task"/> of <see cref="IStudioUpdateContactRequestApiResponse"/>?</returns>
        public async Task<IStudioUpdateContactRequestApiResponse?> StudioUpdateContactRequestOrDefaultAsync(Guid requestId, StudioTicketPatch studioTicketPatch, CancellationToken cancellationToken = default)
        {
            // Calls the throwing variant; error logging and the error event have already happened
            // inside it by the time an exception gets here.
            try
            {
                return await StudioUpdateContactRequestAsync(requestId, studioTicketPatch, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception becomes null, including ArgumentNullException for a null body
                // and cancellation, so callers cannot tell these cases apart. A non-null result
                // can still carry an error status, because HTTP errors do not throw.
                return null;
            }
        }

        /// <summary>
        /// The StudioUpdateContactRequest request.
        /// - API Endpoint: PATCH /studio/contact-requests/{requestId}
        /// - Package: Talrara
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiResponseException"></exception>
        /// <exception cref="ApiException"></exception>
        /// <param name="requestId"></param>
        /// <param name="studioTicketPatch"></param>
        /// <returns><see cref="Task"/> of <see cref="IStudioUpdateContactRequestApiResponse"/></returns>
        public async Task<IStudioUpdateContactRequestApiResponse> StudioUpdateContactRequestAsync(Guid requestId, StudioTicketPatch studioTicketPatch, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the catch block can report how far the path got.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                // A null studioTicketPatch throws here and goes through the same logging and error
                // event as a failed send.
                ValidateStudioUpdateContactRequest(studioTicketPatch);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/contact-requests/{requestId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/contact-requests/{requestId}";
                    // Looks for the escaped form %7BrequestId%7D, because the Path setter has
                    // already escaped the braces.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BrequestId%7D", Uri.EscapeDataString(requestId.ToString()));

                    // As with the other calls, a FileParameter body is streamed and any other body
                    // is sent as JSON.
                    httpRequestMessageLocalVar.Content = ((object)studioTicketPatch as FileParameter) == null
                        ? new StringContent(JsonSerializer.Serialize(studioTicketPatch, _jsonSerializerOptions))
                        : new StreamContent(((FileParameter)(object)studioTicketPatch).Content);

                    var tokenBaseLocalVars = new List<TokenBase>();

                    // Uses the same staff token header name as the other studio calls, so rate
                    // limiting started here affects that same token object only if the provider
                    // hands it out again.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new []{"application/json"});
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (var _contentTypeLocalVar in ClientUtils.SelectHeaderAcceptArray(new []{"application/json", "application/problem+json"}))
                        httpRequestMessageLocalVar.Headers.Accept.Add(_contentTypeLocalVar);

                    httpRequestMessageLocalVar.Method = new HttpMethod("PATCH");

                    // Taken immediately before SendAsync so the logged duration covers only the
                    // network round trip and the body read.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // Built after the body has been read, while the request and response
                        // messages are still inside their using blocks.
                        var apiResponseLocalVar = new StudioUpdateContactRequestApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/contact-requests/{requestId}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioUpdateContactRequestDefaultImplementation(apiResponseLocalVar, requestId, studioTicketPatch);

                        Events.ExecuteOnStudioUpdateContactRequest(apiResponseLocalVar);

                        // The 429 check comes after logging and the event, so subscribers see the
                        // response before rate limiting starts.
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
                // The template is passed along with the built path, so a handler can group
                // failures by endpoint regardless of id.
                OnErrorStudioUpdateContactRequestDefaultImplementation(e, "/studio/contact-requests/{requestId}", uriBuilderLocalVar.Path, requestId, studioTicketPatch);
                Events.ExecuteOnErrorStudioUpdateContactRequest(e);
                throw;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null terms update; called first inside the request's
        /// try block.
        /// </summary>
        private void ValidateStudioUpdateOfficeTerms(StudioOfficeTermsUpdate studioOfficeTermsUpdate)
        {
            if (studioOfficeTermsUpdate == null)
                throw new ArgumentNullException(nameof(studioOfficeTermsUpdate));
        }

        /// <summary>
        /// Same timing format as the other completions; orgId and the body are passed in, but this
        /// default body logs only the response's timing, status and path.
        /// </summary>
        private void AfterStudioUpdateOfficeTermsDefaultImplementation(IStudioUpdateOfficeTermsApiResponse apiResponseLocalVar, Guid orgId, StudioOfficeTermsUpdate studioOfficeTermsUpdate)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Receives the exception, path template, built path, orgId and body from the catch block
        /// of the PUT request.
        /// </summary>
        private void OnErrorStudioUpdateOfficeTermsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid orgId, StudioOfficeTermsUpdate studioOfficeTermsUpdate)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// The StudioUpdateOfficeTerms request; returns <see cref="IStudioUpdateOfficeTermsApiResponse"/> or null.
        /// - API Endpoint: PUT /studio/orgs/{orgId}/project-terms
        /// - Package: Talrara
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiResponseException"></exception>
        /// <exception cref="ApiException"></exception>
        /// <param name="orgId"></param>
        /// <param name="studioOfficeTermsUpdate"></param>
        /// <returns><see cref="Task"/> of <see cref="IStudioUpdateOfficeTermsApiResponse"/>?</returns>
        public async Task<IStudioUpdateOfficeTermsApiResponse?> StudioUpdateOfficeTermsOrDefaultAsync(Guid orgId, StudioOfficeTermsUpdate studioOfficeTermsUpdate, CancellationToken cancellationToken = default)
        {
            // Wraps the PUT for project terms; any exception from it, including validation,
            // network or cancellation, turns into a null result.
            try
            {
                return await StudioUpdateOfficeTermsAsync(orgId, studioOfficeTermsUpdate, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The StudioUpdateOfficeTerms request.
        /// - API Endpoint: PUT /studio/orgs/{orgId}/project-terms
        /// - Package: Talrara
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiResponseException"></exception>
        /// <exception cref="ApiException"></exception>
        /// <param name="orgId"></param>
        /// <param name="studioOfficeTermsUpdate"></param>
        /// <returns><see cref="Task"/> of <see cref="IStudioUpdateOfficeTermsApiResponse"/></returns>
        public async Task<IStudioUpdateOfficeTermsApiResponse> StudioUpdateOfficeTermsAsync(Guid orgId, StudioOfficeTermsUpdate studioOfficeTermsUpdate, CancellationToken cancellationToken = default)
        {
            // Must exist before the try, since the catch reads its Path even when validation fails
            // first.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateStudioUpdateOfficeTerms(studioOfficeTermsUpdate);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The id sits in the middle of this template, so it is filled in by substring
                    // replacement instead of being appended: /studio/orgs/{orgId}/project-terms
                    // keeps its /project-terms suffix after the id goes in.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}/project-terms" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}/project-terms";
                    // Only the escaped placeholder matches after the Path setter; an unescaped
                    // "{orgId}" would not be found.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString()));

                    // The body is serialized before the token is fetched, so a serialization
                    // failure never reaches the key provider.
                    httpRequestMessageLocalVar.Content = ((object)studioOfficeTermsUpdate as FileParameter) == null
                        ? new StringContent(JsonSerializer.Serialize(studioOfficeTermsUpdate, _jsonSerializerOptions))
                        : new StreamContent(((FileParameter)(object)studioOfficeTermsUpdate).Content);

                    var tokenBaseLocalVars = new List<TokenBase>();

                    // Awaiting the provider honours cancellation; the token is then written onto
                    // the request headers.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    var contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new []{"application/json"});
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (var _contentTypeLocalVar in ClientUtils.SelectHeaderAcceptArray(new []{"application/json", "application/problem+json"}))
                        httpRequestMessageLocalVar.Headers.Accept.Add(_contentTypeLocalVar);

                    // This endpoint uses PUT, unlike the PATCH calls for accounts, contact
                    // requests and orgs.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // A 4xx or 5xx reply arrives here as a normal response, not as an exception.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        var apiResponseLocalVar = new StudioUpdateOfficeTermsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/orgs/{orgId}/project-terms", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logs before the event and the rate-limit check, in the same order as the
                        // other calls.
                        AfterStudioUpdateOfficeTermsDefaultImplementation(apiResponseLocalVar, orgId, studioOfficeTermsUpdate);

                        Events.ExecuteOnStudioUpdateOfficeTerms(apiResponseLocalVar);

                        // On 429, every token in the list, here just the API key token, begins
                        // rate limiting.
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
                // Reports the failure and raises the error event, then rethrows unchanged.
                OnErrorStudioUpdateOfficeTermsDefaultImplementation(e, "/studio/orgs/{orgId}/project-terms", uriBuilderLocalVar.Path, orgId, studioOfficeTermsUpdate);
                Events.ExecuteOnErrorStudioUpdateOfficeTerms(e);
                throw;
            }
        }

        /// <summary>
        /// A null org patch throws ArgumentNullException; nothing else in the patch is checked
        /// here.
        /// </summary>
        private void ValidateStudioUpdateOrg(StudioOrgPatch studioOrgPatch)
        {
            if (studioOrgPatch == null)
                throw new ArgumentNullException(nameof(studioOrgPatch));
        }

        /// <summary>
        /// Logs duration, status and path at information level after each org update response,
        /// whatever its status.
        /// </summary>
        private void AfterStudioUpdateOrgDefaultImplementation(IStudioUpdateOrgApiResponse apiResponseLocalVar, Guid orgId, StudioOrgPatch studioOrgPatch)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Logs the exception at error level under ApiRequestFailed; it is called just before the
        /// rethrow.
        /// </summary>
        private void OnErrorStudioUpdateOrgDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid orgId, StudioOrgPatch studioOrgPatch)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// The StudioUpdateOrg request; returns <see cref="IStudioUpdateOrgApiResponse"/> or null.
        /// - API Endpoint: PATCH /studio/orgs/{orgId}
        /// - Package: Talrara
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiResponseException"></exception>
        /// <exception cref="ApiException"></exception>
        /// <param name="orgId"></param>
        /// <param name="studioOrgPatch"></param>
        /// <returns><see cref="Task"/> of <see cref="IStudioUpdateOrgApiResponse"/>?</returns>
        public async Task<IStudioUpdateOrgApiResponse?> StudioUpdateOrgOrDefaultAsync(Guid orgId, StudioOrgPatch studioOrgPatch, CancellationToken cancellationToken = default)
        {
            // Delegates to the throwing org update, which has already logged and raised the error
            // event before any exception reaches this catch.
            try
            {
                return await StudioUpdateOrgAsync(orgId, studioOrgPatch, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null result means the call threw; a returned response may still hold an error
                // status.
                return null;
            }
        }

        /// <summary>
        /// The StudioUpdateOrg request.
        /// - API Endpoint: PATCH /studio/orgs/{orgId}
        /// - Package: Talrara
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiResponseException"></exception>
        /// <exception cref="ApiException"></exception>
        /// <param name="orgId"></param>
        /// <param name="studioOrgPatch"></param>
        /// <returns><see cref="Task"/> of <see cref="IStudioUpdateOrgApiResponse"/></returns>
        public async Task<IStudioUpdateOrgApiResponse> StudioUpdateOrgAsync(Guid orgId, StudioOrgPatch studioOrgPatch, CancellationToken cancellationToken = default)
        {
            // Defaults to path "/" until the base path is copied in, which is what the catch
            // reports if validation fails.
            var uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateStudioUpdateOrg(studioOrgPatch);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}";
                    // After this replacement the path ends in the escaped Guid text, for example
                    // "/studio/orgs/" followed by 36 hex-and-hyphen characters.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString()));

                    // A FileParameter is sent as a raw stream; any other patch is sent as JSON.
                    httpRequestMessageLocalVar.Content = ((object)studioOrgPatch as FileParameter) == null
                        ? new StringContent(JsonSerializer.Serialize(studioOrgPatch, _jsonSerializerOptions))
                        : new StreamContent(((FileParameter)(object)studioOrgPatch).Content);

                    var tokenBaseLocalVars = new List<TokenBase>();

                    // The token is fetched fresh for each call and added to the list before being
                    // written to the headers, so a 429 reply can find it.
                    ApiKeyToken apiKeyTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(apiKeyTokenLocalVar);
                    apiKeyTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // Content-Type is set only when both a selected type and content exist.
                    var contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new []{"application/json"});
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (var _contentTypeLocalVar in ClientUtils.SelectHeaderAcceptArray(new []{"application/json", "application/problem+json"}))
                        httpRequestMessageLocalVar.Headers.Accept.Add(_contentTypeLocalVar);

                    httpRequestMessageLocalVar.Method = new HttpMethod("PATCH");

                    // The start time is taken after all headers are set, so header building is not
                    // counted in the logged duration.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The response object gets the org path template, the raw body string and
                        // the shared serializer options.
                        var apiResponseLocalVar = new StudioUpdateOrgApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/orgs/{orgId}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioUpdateOrgDefaultImplementation(apiResponseLocalVar, orgId, studioOrgPatch);

                        Events.ExecuteOnStudioUpdateOrg(apiResponseLocalVar);

                        // A 429 starts rate limiting on each collected token before the response
                        // is returned.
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
                // Logs and raises the error event for the org call, then rethrows the same
                // exception.
                OnErrorStudioUpdateOrgDefaultImplementation(e, "/studio/orgs/{orgId}", uriBuilderLocalVar.Path, orgId, studioOrgPatch);
                Events.ExecuteOnErrorStudioUpdateOrg(e);
                throw;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null policy update; no other check is made here.
        /// </summary>
        private void ValidateStudioUpdatePlatformSettings(PlatformPolicyUpdate platformPolicyUpdate)
        {
            if (platformPolicyUpdate == null)
                throw new ArgumentNullException(nameof(platformPolicyUpdate));
        }

        /// <summary>
        /// This endpoint has no path id, so only the response and the body are passed in; the log
        /// line uses the same timing, status and path format as the other calls.
        /// </summary>
        private void AfterStudioUpdatePlatformSettingsDefaultImplementation(IStudioUpdatePlatformSettingsApiResponse apiResponseLocalVar, PlatformPolicyUpdate platformPolicyUpdate)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Takes no id either; the built path and the template passed in are the same fixed
        /// endpoint under whatever base path the client has.
        /// </summary>
        private void OnErrorStudioUpdatePlatformSettingsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, PlatformPolicyUpdate platformPolicyUpdate)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// The StudioUpdatePlatformSettings request; returns <see cref="IStudioUpdatePlatformSettingsApiResponse"/> or null.
        /// - API Endpoint: PUT /studio/settings/platform
        /// - Package: Talrara
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ApiResponseException"></exception>
        /// <exception cref="ApiException"></exception>
        /// <param name="platformPolicyUpdate"></param>
        /// <returns><see cref="Task"/> of <see cref="IStudioUpdatePlatformSettingsApiResponse"/>?</returns>
        public async Task<IStudioUpdatePlatformSettingsApiResponse?> StudioUpdatePlatformSettingsOrDefaultAsync(PlatformPolicyUpdate platformPolicyUpdate, CancellationToken cancellationToken = default)
        {
            // Calls the throwing PUT for platform settings; its error logging and error event run
            // before any exception arrives here.
            try
            {
                return await StudioUpdatePlatformSettingsAsync(platformPolicyUpdate, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception, whether from a null body, the network or cancellation, becomes
                // null, so a null here gives no reason for the failure.
                return null;
            }
        }
    }
}
