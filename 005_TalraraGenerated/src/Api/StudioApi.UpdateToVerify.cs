/*
 * Sends staff-side studio calls over HTTP and wraps each reply in a typed response object. There
 * is a PUT for platform settings, a PATCH for a staff member, a PATCH for an organisation's
 * subscription, and a POST that verifies an MFA code. Each Async method checks only that the body
 * is non-null, builds the URL from HttpClient.BaseAddress plus a route, serializes the body to
 * JSON and, for every call except MFA, attaches the staff API key. It then sends the request,
 * reads the whole reply into a string, logs the timing, raises the success event and, on a 429,
 * calls BeginRateLimit on the tokens it used. Any exception is logged, raised as an error event
 * and rethrown, and the OrDefault wrappers turn a thrown exception into null. The nested response
 * classes check the status code and parse RawContent on demand: the success model on a 200 and a
 * Problem otherwise, with Try variants that log parse failures instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a Studio API
    /// </summary>
    public sealed partial class StudioApi : IStudioApi, IApi
    {





        /// <summary>
        /// Platform policy is intentionally not filterable presently. Implementations MUST
        ///  serialize the body as a single object. The body is a partial — supplied
        ///  fields are normalized/validated and applied as a shallow merge onto the
        ///  current policy (arrays replace, not merge).
        /// </summary>
        /// <exception cref="ApiResponseException"></exception>
        /// <param name="platformPolicyUpdate"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioUpdatePlatformSettingsApiResponse"/>&gt;</returns>
        public async Task<IStudioUpdatePlatformSettingsApiResponse> StudioUpdatePlatformSettingsAsync(Model.PlatformPolicyUpdate platformPolicyUpdate, CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can hand the path built so far to the
            // error hook. If validation throws first, the builder still holds its initial path
            // rather than the settings route.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Rejects only a null body, with ArgumentNullException, which the catch below logs
                // and rethrows like any other failure. No field of the update is inspected before
                // it is serialized.
                ValidateStudioUpdatePlatformSettings(platformPolicyUpdate);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Scheme, host and port come from HttpClient.BaseAddress, so a BaseAddress
                    // must be set on the client. Without one, reading Host throws before anything
                    // is sent, and the catch logs and rethrows that exception.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The route is appended to any base path, and a trailing slash is trimmed
                    // first to avoid a doubled slash. A base path of / gives
                    // /studio/platform/settings, while a base path of /api/ gives
                    // /api/studio/platform/settings.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/platform/settings" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/platform/settings";

                    // The cast through object lets the FileParameter test compile for any model
                    // type. A FileParameter body would go out as its raw stream; any other body is
                    // serialized to JSON with the shared serializer options.
                    httpRequestMessageLocalVar.Content = ((platformPolicyUpdate as object) as Client.FileParameter) != null
                        ? new StreamContent(((platformPolicyUpdate as object) as Client.FileParameter).Content)
                        : new StringContent(JsonSerializer.Serialize(platformPolicyUpdate, _jsonSerializerOptions));

                    // Holds every token attached to this request so that a 429 reply further down
                    // can put each of them into rate limiting.
                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    // The staff key is looked up on each call, after validation and URL building,
                    // so a null body fails before any key is requested. The caller's cancellation
                    // token is passed on to the lookup.
                    Client.ApiKeyToken tokenLocalVarApiKeyStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarApiKeyStaffToken);
                    // UseInHeader puts the key on this request message; the list entry added just
                    // above is what the 429 step uses later.
                    tokenLocalVarApiKeyStaffToken.UseInHeader(httpRequestMessageLocalVar);

                    // Set only after the path is complete, so the Uri read from the builder
                    // contains the full route.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // StringContent starts out as text/plain, so the JSON media type replaces it
                    // whenever SelectHeaderContentType returns one. A null result leaves the
                    // content's own type in place.
                    string contentTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    // Both plain JSON and problem+json are accepted, because the response classes
                    // read any non-200 body as a Problem document through their Default accessor.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // PUT for the settings call; the staff and subscription calls below send PATCH
                    // instead.
                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    // Taken in UTC just before sending. The completion log subtracts it from the
                    // response's DownloadedAt, so the reported time covers sending, waiting and
                    // reading the body.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The response message is disposed when this block ends, so the body is read
                    // into a string inside it and the returned object parses that text later.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The route template, not the filled-in path, is stored as the response's
                        // Path, which is what the completion log prints.
                        StudioUpdatePlatformSettingsApiResponse apiResponseLocalVar = new StudioUpdatePlatformSettingsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/platform/settings", requestedAtLocalVar, _jsonSerializerOptions);

                        // The logging hook runs before the event, so the completion line is
                        // written even if an event handler then throws. Such an exception goes to
                        // the catch below and is rethrown to the caller.
                        AfterStudioUpdatePlatformSettingsDefaultImplementation(apiResponseLocalVar, platformPolicyUpdate);

                        Events.ExecuteOnStudioUpdatePlatformSettings(apiResponseLocalVar);

                        // Nothing here throws on an HTTP error status; a 429 is returned as a
                        // normal response after BeginRateLimit is called on each token used. Any
                        // other status, success or not, is returned without further action.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure lands here alike: the null check, a missing base address, a
                // network error, a cancellation or a throwing event handler. The hook logs it, the
                // error event is raised, and the bare throw rethrows it with its original stack
                // trace.
                OnErrorStudioUpdatePlatformSettingsDefaultImplementation(e, "/studio/platform/settings", uriBuilderLocalVar.Path, platformPolicyUpdate);

                Events.ExecuteOnErrorStudioUpdatePlatformSettings(e);

                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="staffPatch"></param>
        /// <returns></returns>
        private void ValidateStudioUpdateStaff(Model.StaffPatch staffPatch)
        {
            // Same null-only rule as the other validators. A patch with no fields set passes this
            // check and is sent exactly as serialized.
            if (staffPatch == null)
                throw new ArgumentNullException(nameof(staffPatch));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="staffId"></param>
        /// <param name="staffPatch"></param>
        /// <returns></returns>
        private void AfterStudioUpdateStaffDefaultImplementation(IStudioUpdateStaffApiResponse apiResponseLocalVar, Guid staffId, Model.StaffPatch staffPatch)
        {
            // Logs the elapsed seconds left-aligned in a nine-character column, then the status
            // and the route template. For example, a 0.25 s reply with 200 on this route starts
            // with "0.25" padded to nine characters, then "| OK | /studio/staff/{staffId}". The
            // staff ID and patch values do not appear in the line.
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", new object[] { (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path });
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar">The path format.</param>
        /// <param name="pathLocalVar">The path.</param>
        /// <param name="staffId"></param>
        /// <param name="staffPatch"></param>
        /// <returns></returns>
        private void OnErrorStudioUpdateStaffDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid staffId, Model.StaffPatch staffPatch)
        {
            // Logs the exception with a fixed message under the failed-request event id. Logging
            // here does not swallow it; the caller of the Async method still receives the rethrown
            // exception.
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Update staff role, region, purpose or active. **At least one field** MUST
        ///  be present. Disabling blocks logins via **isActive** on staff_accounts.
        /// </summary>
        /// <exception cref="ApiResponseException"></exception>
        /// <param name="staffId"></param>
        /// <param name="staffPatch"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioUpdateStaffApiResponse"/>&gt;</returns>
        public async Task<IStudioUpdateStaffApiResponse?> StudioUpdateStaffOrDefaultAsync(Guid staffId, Model.StaffPatch staffPatch, CancellationToken cancellationToken = default)
        {
            try
            {
                // Delegates to StudioUpdateStaffAsync, which has already logged the failure and
                // raised the error event before any exception reaches this catch.
                return await StudioUpdateStaffAsync(staffId, staffPatch, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any thrown exception becomes a null result, including cancellation and the
                // ArgumentNullException for a null patch. A reply with an error status is not
                // thrown, so it still comes back as a response object rather than null.
                return default;
            }
        }

        /// <summary>
        /// Update staff role, region, purpose or active. **At least one field** MUST
        ///  be present. Disabling blocks logins via **isActive** on staff_accounts.
        /// </summary>
        /// <exception cref="ApiResponseException"></exception>
        /// <param name="staffId"></param>
        /// <param name="staffPatch"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioUpdateStaffApiResponse"/>&gt;</returns>
        public async Task<IStudioUpdateStaffApiResponse> StudioUpdateStaffAsync(Guid staffId, Model.StaffPatch staffPatch, CancellationToken cancellationToken = default)
        {
            // Kept outside the try for the same reason as in the settings call: the error hook
            // receives whatever path the builder holds.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateStudioUpdateStaff(staffPatch);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The {staffId} placeholder stays in the path here and is filled in by the
                    // next step.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/staff/{staffId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/staff/{staffId}";

                    // Assigning Path makes UriBuilder escape the braces, so the placeholder must
                    // be searched for in its escaped %7B...%7D form. A Guid prints as 36 hex
                    // digits and hyphens, which EscapeDataString leaves unchanged, so the ID
                    // appears in the URL exactly as ToString gives it.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BstaffId%7D", Uri.EscapeDataString(staffId.ToString()));

                    // Same body rule as the settings call: only a FileParameter would be streamed,
                    // and the patch itself is serialized to JSON. Whether unset properties appear
                    // in that JSON depends on the shared serializer options.
                    httpRequestMessageLocalVar.Content = ((staffPatch as object) as Client.FileParameter) != null
                        ? new StreamContent(((staffPatch as object) as Client.FileParameter).Content)
                        : new StringContent(JsonSerializer.Serialize(staffPatch, _jsonSerializerOptions));

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    // Same staff key lookup as the settings call; the token goes into the list so
                    // that a 429 on this route also begins its rate limit.
                    Client.ApiKeyToken tokenLocalVarApiKeyStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarApiKeyStaffToken);
                    tokenLocalVarApiKeyStaffToken.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string contentTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // PATCH, matching a body that carries only the fields to change.
                    httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // Storing the unfilled template means replies for different staff IDs log
                        // under the same path.
                        StudioUpdateStaffApiResponse apiResponseLocalVar = new StudioUpdateStaffApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/staff/{staffId}", requestedAtLocalVar, _jsonSerializerOptions);

                        // Receives the staff ID and patch alongside the response, though the
                        // completion line itself records only time, status and route.
                        AfterStudioUpdateStaffDefaultImplementation(apiResponseLocalVar, staffId, staffPatch);

                        Events.ExecuteOnStudioUpdateStaff(apiResponseLocalVar);

                        // Same 429 handling as the settings call: the reply is still returned,
                        // after each token used has begun its rate limit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Both the template and the path the builder held at the moment of failure go to
                // the hook. If the failure came before the ID was substituted, that path may still
                // show the escaped placeholder.
                OnErrorStudioUpdateStaffDefaultImplementation(e, "/studio/staff/{staffId}", uriBuilderLocalVar.Path, staffId, staffPatch);

                Events.ExecuteOnErrorStudioUpdateStaff(e);

                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="studioSubscriptionPatch"></param>
        /// <returns></returns>
        private void ValidateStudioUpdateSubscription(Model.StudioSubscriptionPatch studioSubscriptionPatch)
        {
            // Null-only check; a subscription patch with no fields set passes and is sent.
            if (studioSubscriptionPatch == null)
                throw new ArgumentNullException(nameof(studioSubscriptionPatch));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="orgId"></param>
        /// <param name="studioSubscriptionPatch"></param>
        /// <returns></returns>
        private void AfterStudioUpdateSubscriptionDefaultImplementation(IStudioUpdateSubscriptionApiResponse apiResponseLocalVar, Guid orgId, Model.StudioSubscriptionPatch studioSubscriptionPatch)
        {
            // Same completion line as the other hooks: elapsed seconds, status and route template.
            // Neither orgId nor the patch is logged.
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", new object[] { (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path });
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar">The path format.</param>
        /// <param name="pathLocalVar">The path.</param>
        /// <param name="orgId"></param>
        /// <param name="studioSubscriptionPatch"></param>
        /// <returns></returns>
        private void OnErrorStudioUpdateSubscriptionDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid orgId, Model.StudioSubscriptionPatch studioSubscriptionPatch)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Override subscription plan, quotas, or feature flags. When **plan** changes,
        ///  server MAY reset quotaOverrides unless supplied in the same request.
        /// </summary>
        /// <exception cref="ApiResponseException"></exception>
        /// <param name="orgId"></param>
        /// <param name="studioSubscriptionPatch"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioUpdateSubscriptionApiResponse"/>&gt;</returns>
        public async Task<IStudioUpdateSubscriptionApiResponse?> StudioUpdateSubscriptionOrDefaultAsync(Guid orgId, Model.StudioSubscriptionPatch studioSubscriptionPatch, CancellationToken cancellationToken = default)
        {
            try
            {
                // Same wrapping as the staff call: the inner method logs and raises its error
                // event before this catch turns the exception into null.
                return await StudioUpdateSubscriptionAsync(orgId, studioSubscriptionPatch, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Override subscription plan, quotas, or feature flags. When **plan** changes,
        ///  server MAY reset quotaOverrides unless supplied in the same request.
        /// </summary>
        /// <exception cref="ApiResponseException"></exception>
        /// <param name="orgId"></param>
        /// <param name="studioSubscriptionPatch"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioUpdateSubscriptionApiResponse"/>&gt;</returns>
        public async Task<IStudioUpdateSubscriptionApiResponse> StudioUpdateSubscriptionAsync(Guid orgId, Model.StudioSubscriptionPatch studioSubscriptionPatch, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateStudioUpdateSubscription(studioSubscriptionPatch);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Unlike the staff route, the {orgId} placeholder sits in the middle of the
                    // path, between /orgs/ and /subscription.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}/subscription" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}/subscription";

                    // Replaces the escaped placeholder, so for a base path of /api/ the result is
                    // /api/studio/orgs/ followed by the Guid and /subscription.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString()));

                    httpRequestMessageLocalVar.Content = ((studioSubscriptionPatch as object) as Client.FileParameter) != null
                        ? new StreamContent(((studioSubscriptionPatch as object) as Client.FileParameter).Content)
                        : new StringContent(JsonSerializer.Serialize(studioSubscriptionPatch, _jsonSerializerOptions));

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    // Same staff key as the other administration calls, recorded in the list for
                    // the 429 step.
                    Client.ApiKeyToken tokenLocalVarApiKeyStaffToken = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVarApiKeyStaffToken);
                    tokenLocalVarApiKeyStaffToken.UseInHeader(httpRequestMessageLocalVar);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string contentTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // Also PATCH, like the staff update.
                    httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The stored path is the template with {orgId} left in, so the completion
                        // log does not identify the organisation.
                        StudioUpdateSubscriptionApiResponse apiResponseLocalVar = new StudioUpdateSubscriptionApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/orgs/{orgId}/subscription", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioUpdateSubscriptionDefaultImplementation(apiResponseLocalVar, orgId, studioSubscriptionPatch);

                        Events.ExecuteOnStudioUpdateSubscription(apiResponseLocalVar);

                        // A 429 here begins the rate limit on the staff token used, exactly as in
                        // the other two administration calls.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (Client.TokenBase tokenBase in tokenBaseLocalVars)
                                tokenBase.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Passes the org ID and patch to the hook along with the template and the path
                // built so far; then the error event is raised and the exception rethrown.
                OnErrorStudioUpdateSubscriptionDefaultImplementation(e, "/studio/orgs/{orgId}/subscription", uriBuilderLocalVar.Path, orgId, studioSubscriptionPatch);

                Events.ExecuteOnErrorStudioUpdateSubscription(e);

                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="staffMfaVerifyRequest"></param>
        /// <returns></returns>
        private void ValidateStudioVerifyMfa(Model.StaffMfaVerifyRequest staffMfaVerifyRequest)
        {
            // Null-only check on the verification request; its contents are not inspected before
            // sending.
            if (staffMfaVerifyRequest == null)
                throw new ArgumentNullException(nameof(staffMfaVerifyRequest));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="staffMfaVerifyRequest"></param>
        /// <returns></returns>
        private void AfterStudioVerifyMfaDefaultImplementation(IStudioVerifyMfaApiResponse apiResponseLocalVar, Model.StaffMfaVerifyRequest staffMfaVerifyRequest)
        {
            // Same completion line format; nothing from the verification request is written to the
            // log.
            Logger.LogInformation(Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", new object[] { (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path });
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar">The path format.</param>
        /// <param name="pathLocalVar">The path.</param>
        /// <param name="staffMfaVerifyRequest"></param>
        /// <returns></returns>
        private void OnErrorStudioVerifyMfaDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Model.StaffMfaVerifyRequest staffMfaVerifyRequest)
        {
            Logger.LogError(Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Complete staff login after primary credentials returned MFA_REQUIRED. Verifies
        ///  TOTP or one-time recovery code.
        /// </summary>
        /// <exception cref="ApiResponseException"></exception>
        /// <param name="staffMfaVerifyRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioVerifyMfaApiResponse"/>&gt;</returns>
        public async Task<IStudioVerifyMfaApiResponse?> StudioVerifyMfaOrDefaultAsync(Model.StaffMfaVerifyRequest staffMfaVerifyRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                // A null result means only that the call threw. A reply with a non-success status
                // is returned as a response object, so the caller must still inspect its status.
                return await StudioVerifyMfaAsync(staffMfaVerifyRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Complete staff login after primary credentials returned MFA_REQUIRED. Verifies
        ///  TOTP or one-time recovery code.
        /// </summary>
        /// <exception cref="ApiResponseException"></exception>
        /// <param name="staffMfaVerifyRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioVerifyMfaApiResponse"/>&gt;</returns>
        public async Task<IStudioVerifyMfaApiResponse> StudioVerifyMfaAsync(Model.StaffMfaVerifyRequest staffMfaVerifyRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs first, as in the other calls, but no key lookup follows it in
                // this method.
                ValidateStudioVerifyMfa(staffMfaVerifyRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/mfa" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/mfa";

                    // The verification request is serialized to JSON like the other bodies unless
                    // it is a FileParameter.
                    httpRequestMessageLocalVar.Content = ((staffMfaVerifyRequest as object) as Client.FileParameter) != null
                        ? new StreamContent(((staffMfaVerifyRequest as object) as Client.FileParameter).Content)
                        : new StringContent(JsonSerializer.Serialize(staffMfaVerifyRequest, _jsonSerializerOptions));

                    // No token list exists for this call: nothing is fetched from ApiKeyProvider
                    // and no API key header is added before the URI is set.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string contentTypeLocalVar = Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in Client.ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                    }

                    // POST to the MFA route, while the administration calls use PUT and PATCH.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // As in the other calls, the body is read in full before the response
                        // message is disposed, and the route is stored as the path.
                        StudioVerifyMfaApiResponse apiResponseLocalVar = new StudioVerifyMfaApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, (await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false)), "/studio/auth/mfa", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioVerifyMfaDefaultImplementation(apiResponseLocalVar, staffMfaVerifyRequest);

                        Events.ExecuteOnStudioVerifyMfa(apiResponseLocalVar);

                        // There is no 429 branch here, so a rate-limited reply is returned like
                        // any other response and BeginRateLimit is not called.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                // Same error path as the other calls: log, raise the MFA error event, then
                // rethrow.
                OnErrorStudioVerifyMfaDefaultImplementation(e, "/studio/auth/mfa", uriBuilderLocalVar.Path, staffMfaVerifyRequest);

                Events.ExecuteOnErrorStudioVerifyMfa(e);

                throw;
            }
        }

        /// <summary>
        /// A successful response sent by the server.
        /// </summary>
        public class StudioAddOrgMemberApiResponse : Client.ApiResponse, IStudioAddOrgMemberApiResponse, Client.IApiResponse, Client.IOk<Model.StudioMemberAdded>, Client.IDefault<Model.Problem>
        {
            /// <summary>
            /// The <see cref="ILogger"/>
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioAddOrgMemberApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioAddOrgMemberApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for the deserialization-failure messages written by TryOk and
                // TryDefault; the request, response, body, path and timing go to the base
                // constructor.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioAddOrgMemberApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
#pragma warning disable IDE1006
            public StudioAddOrgMemberApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path,  DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path,  requestedAt, jsonSerializerOptions)
#pragma warning restore IDE1006
            {
                // This overload takes the body as a stream instead of a string and hands that
                // stream to the base; the logger is stored the same way.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the response if the 200 OK response was received.
            /// </summary>
            /// <returns></returns>
            public Model.StudioMemberAdded Ok()
            {
                // The switch has only a default branch, so Ok always returns whatever DefaultOk
                // produces.
                switch (1)
                {
                    default:
                        Model.StudioMemberAdded result = DefaultOk();
                        return result;
                }
            }

            private Model.StudioMemberAdded DefaultOk()
            {
                // Any status other than exactly 200 returns default instead of parsing, so a 201
                // or 204 reply counts as not OK.
                if (!IsOk)
                    return default;

                // RawContent is parsed again on every call, so repeated calls pay the cost each
                // time. Malformed JSON throws a JsonException to the caller of Ok, and a body of
                // literal null yields null.
                return JsonSerializer.Deserialize<Model.StudioMemberAdded>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the response if the 200 OK response was received.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the result could be returned.</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.StudioMemberAdded? result)
            {
                // Starts as default so that a failed parse leaves result empty and the method
                // returns false.
                result = default;

                try
                {
                    // Calls Ok, which returns default for a non-200 status rather than throwing,
                    // so only a parse error reaches the catch.
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // The parse error is logged with the 200 status and swallowed rather than
                    // thrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False in three cases: the status was not 200, the body failed to parse, or the
                // JSON was literal null.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response was anything other than a 200 OK.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// This endpoint can return any valid http response.
            /// </summary>
            /// <returns></returns>
            public Model.Problem Default()
            {
                // As with Ok, only the default branch exists, so Default always forwards to
                // DefaultDefault.
                switch (1)
                {
                    default:
                        Model.Problem result = DefaultDefault();
                        return result;
                }
            }

            private Model.Problem DefaultDefault()
            {
                // IsDefault is true for every status except 200, so error statuses, 201, 204 and
                // 429 all reach the Problem parse below.
                if (!IsDefault)
                    return default;

                // Parses the whole body as a Problem. An empty body, as a 204 reply has, makes
                // JsonSerializer throw a JsonException, which TryDefault catches but a direct call
                // to Default does not.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to returned the response if anything other than a 200 OK was received.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the result could be returned.</returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Cleared first so that a 200 reply or a failed parse leaves result empty.
                result = default;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // Logs with default(HttpStatusCode), whose value is 0, because this branch
                    // covers many statuses. The real code is still available on StatusCode.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False for a 200 reply, for a body that is not a valid Problem, or for a JSON
                // null.
                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The {code} placeholder receives the status passed in, so TryOk failures log the
                // 200 status and TryDefault failures log 0.
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A successful response sent by the server.
        /// </summary>
        public partial class StudioAddOrgNoteApiResponse : Client.ApiResponse, IStudioAddOrgNoteApiResponse, Client.IApiResponse, Client.IOk<Model.StudioNote>, Client.IDefault<Model.Problem>
        {
            /// <summary>
            /// The <see cref="ILogger"/>
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioAddOrgNoteApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioAddOrgNoteApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stored the same way as in the member-added response; the rest of the setup
                // happens in the base constructor.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioAddOrgNoteApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
#pragma warning disable IDE1006
            public StudioAddOrgNoteApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path,  DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path,  requestedAt, jsonSerializerOptions)
#pragma warning restore IDE1006
            {
                // Stream overload: the base receives the stream instead of a raw string, and the
                // logger is stored for this response.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the response if the 200 OK response was received.
            /// </summary>
            /// <returns></returns>
            public Model.StudioNote Ok()
            {
                // Ok always forwards to DefaultOk through the single default branch.
                switch (1)
                {
                    default:
                        Model.StudioNote result = DefaultOk();
                        return result;
                }
            }

            private Model.StudioNote DefaultOk()
            {
                // Exactly 200 is required; any other status returns default instead of parsing a
                // StudioNote.
                if (!IsOk)
                    return default;

                // The body is parsed as a StudioNote on each call; malformed JSON throws a
                // JsonException to the caller of Ok.
                return JsonSerializer.Deserialize<Model.StudioNote>(RawContent, _jsonSerializerOptions);
            }
        }
    }
}
