/*
 * Sends authenticated GET requests for studio resources: one organization, an organization's
 * billing estimate, one payment, the platform overview, platform settings and the passkey policy,
 * plus a null-on-failure wrapper for the release timeline. Each request method builds its URI from
 * HttpClient.BaseAddress, attaches a token fetched from ApiKeyProvider under the
 * "X-Talrara-Staff-Token" name, sets the Accept header, sends, and wraps the body in a typed
 * response object. After a reply, a private default-implementation method runs a partial hook and
 * may write a timing log line, then the matching Events method fires. On 429 the tokens used are
 * put into rate limiting. On any exception the error hook, an error log and the error event run
 * before the exception is rethrown, and each OrDefault wrapper turns that exception into null.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using Polly;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.DependencyInjection;
using System.Net.Http.Json;
using System.Web;
using Talrara.Generated;
using Talrara.Generated.Client;
using Talrara.Generated.Api;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
using Microsoft.Extensions.Options;

namespace Talrara.Generated.Api
{
    /// <inheritdoc />
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Gets one studio organization.
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetOrgApiResponse"/>&gt;</returns>
        public async Task<IStudioGetOrgApiResponse> StudioGetOrgAsync(Guid orgId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try so the catch block can still report
            // uriBuilderLocalVar.Path. If the failure comes before the path is assigned, for
            // example while reading HttpClient.BaseAddress, the handler receives the builder's
            // default path instead.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // The request message is disposed when this block ends, which is after the
                // response object has been built from it and returned.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host and port are copied from BaseAddress; its query string and
                    // fragment are not carried into the request URI.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // When the base path is just "/", the route is used as is. Otherwise every
                    // trailing slash is trimmed before joining, so a base path of "/v2/" or
                    // "/v2//" gives "/v2/studio/orgs/{orgId}" with a single separator.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}";
                    // The UriBuilder.Path setter percent-escapes the braces, so the path read back
                    // holds "%7BorgId%7D" and the search must use that escaped form. A Guid prints
                    // as 36 hex digits and hyphens, which EscapeDataString leaves unchanged, so
                    // "/studio/orgs/%7BorgId%7D" becomes
                    // "/studio/orgs/0f8fad5b-d9cb-469f-a165-70867728950e".
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString() ?? ""));

                    // Collects every token placed on this request, so that a 429 reply can put
                    // each of them into rate limiting further down.
                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    {
                        // Awaiting the provider can throw or be cancelled before any network call.
                        // That exception lands in the catch below and is logged and rethrown like
                        // a send failure.
                        Client.ApiKeyToken tokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    }

                    // Assigned only after the placeholder replacement, so the request never
                    // carries the unexpanded route.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
    
                    // Lists both plain JSON and problem-details JSON, so the server may answer
                    // errors with a problem document. ClientUtils.SelectHeaderAcceptArray decides
                    // which of these end up in the header.
                    string[] accepts = new string[] { "application/json", "application/problem+json" };
                    foreach (var accept in ClientUtils.SelectHeaderAcceptArray(accepts))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(accept);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // Taken just before SendAsync, in UTC; the default completion log measures
                    // elapsed seconds from this value to the response's DownloadedAt.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // A non-success status does not throw here: 4xx and 5xx replies are wrapped
                    // and returned like any other. Only transport failures, cancellation and
                    // exceptions from the steps above reach the catch.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        // The body is read fully into a string while the response is still open,
                        // before the using blocks dispose the request and response messages.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The route template, not the expanded path, is handed to the response
                        // object together with the serializer options it may use to read the body.
                        var apiResponseLocalVar = new StudioGetOrgApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/orgs/{orgId}", requestedAtLocalVar, _jsonSerializerOptions);

                        // The hook and default log run before the event subscribers, so a log line
                        // is written even if a subscriber later throws.
                        AfterStudioGetOrgDefaultImplementation(apiResponseLocalVar, orgId);

                        Events.ExecuteOnStudioGetOrg(apiResponseLocalVar);

                        // A 429 reply is still returned normally. The only extra effect is that
                        // each token used here begins its rate-limit state, which callers of the
                        // same provider may observe.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // Receives both the route template and the path actually built, so a handler can
                // tell which endpoint and which org failed.
                OnErrorStudioGetOrgDefaultImplementation(exceptionLocalVar, "/studio/orgs/{orgId}", uriBuilderLocalVar.Path, orgId);
                Events.ExecuteOnErrorStudioGetOrg(exceptionLocalVar);
                // A bare throw keeps the original stack trace. Callers wanting null instead must
                // use the OrDefault wrapper.
                throw;
            }
        }

        /// <summary>
        /// Completion logging for the billing call: the flag starts false, the partial hook may set
        /// it to true through the ref parameter, and only then is the default log line skipped.
        /// </summary>
        private void AfterStudioGetOrgBillingDefaultImplementation(IStudioGetOrgBillingApiResponse apiResponseLocalVar, Guid orgId)
        {
            bool suppressDefaultLog = false;
            // When no part of the class gives this partial method a body, the call does nothing
            // and the flag stays false, so the default log line is written.
            AfterStudioGetOrgBillingApiResponse(ref suppressDefaultLog, apiResponseLocalVar, orgId);
            // Logs elapsed seconds, status and path. The ",-9" alignment pads the seconds to nine
            // characters on the left, so a duration of 0.25 prints as "0.25" followed by five
            // spaces, which keeps the columns lined up.
            if (!suppressDefaultLog)
                Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        partial void AfterStudioGetOrgBillingApiResponse(ref bool suppressDefaultLog, IStudioGetOrgBillingApiResponse apiResponseLocalVar, Guid orgId);

        /// <summary>
        /// Error logging for the billing call follows the same suppress-flag rule as the completion
        /// hook, but logs at error level with the exception attached.
        /// </summary>
        private void OnErrorStudioGetOrgBillingDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid orgId)
        {
            bool suppressDefaultLog = false;
            OnErrorStudioGetOrgBilling(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, orgId);
            // Unless the hook suppressed it, one fixed message is logged with the exception; path
            // details reach only the hook, not this log line.
            if (!suppressDefaultLog)
                Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Processes the exception that happened during the server call.
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="orgId"></param>
        partial void OnErrorStudioGetOrgBilling(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid orgId);
        /// <summary>
        /// Gets estimated billing usage and cost for one studio org.
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetOrgBillingApiResponse"/>&gt;</returns>
        public async Task<IStudioGetOrgBillingApiResponse> StudioGetOrgBillingOrDefaultAsync(Guid orgId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Wraps StudioGetOrgBillingAsync so that callers get null instead of an exception.
            try
            {
                return await StudioGetOrgBillingAsync(orgId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Every exception type is swallowed, including cancellation, so null can mean a
                // network failure, a missing token or a cancelled request. By this point the inner
                // method has already logged the error and raised its error event.
                return null;
            }
        }

        /// <summary>
        /// Gets estimated billing usage and cost for one studio org.
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetOrgBillingApiResponse"/>&gt;</returns>
        public async Task<IStudioGetOrgBillingApiResponse> StudioGetOrgBillingAsync(Guid orgId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Same request flow as StudioGetOrgAsync, against the billing route of one
            // organization.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With a root base address the path is "/studio/orgs/{orgId}/billing"; with
                    // base path "/api" it becomes "/api/studio/orgs/{orgId}/billing".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/orgs/{orgId}/billing" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/orgs/{orgId}/billing";
                    // Only the orgId segment is a placeholder; the trailing "/billing" segment has
                    // no braces and passes through the escaping unchanged.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BorgId%7D", Uri.EscapeDataString(orgId.ToString() ?? ""));

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    {
                        // Uses the same header name as every other call here, so all the studio
                        // routes rely on one staff credential from the provider.
                        Client.ApiKeyToken tokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    }

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
    
                    string[] accepts = new string[] { "application/json", "application/problem+json" };
                    foreach (var accept in ClientUtils.SelectHeaderAcceptArray(accepts))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(accept);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // The cancellation token is passed to the send and then to the body read, so
                    // cancelling mid-download also ends in the catch block.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response object keeps the billing route template, which is also what
                        // the default completion log prints as its path.
                        var apiResponseLocalVar = new StudioGetOrgBillingApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/orgs/{orgId}/billing", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioGetOrgBillingDefaultImplementation(apiResponseLocalVar, orgId);

                        Events.ExecuteOnStudioGetOrgBilling(apiResponseLocalVar);

                        // Rate limiting is triggered solely by status 429; other error codes leave
                        // the tokens untouched.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // By this point the path has usually been expanded, so the handler sees the real
                // org id inside pathLocalVar.
                OnErrorStudioGetOrgBillingDefaultImplementation(exceptionLocalVar, "/studio/orgs/{orgId}/billing", uriBuilderLocalVar.Path, orgId);
                Events.ExecuteOnErrorStudioGetOrgBilling(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Completion logging for the passkey-policy call. It takes no id, because that route has
        /// no parameters.
        /// </summary>
        private void AfterStudioGetPasskeyPolicyDefaultImplementation(IStudioGetPasskeyPolicyApiResponse apiResponseLocalVar)
        {
            bool suppressDefaultLog = false;
            AfterStudioGetPasskeyPolicyApiResponse(ref suppressDefaultLog, apiResponseLocalVar);
            if (!suppressDefaultLog)
                Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="apiResponseLocalVar"></param>
        /// <returns></returns>
        partial void AfterStudioGetPasskeyPolicyApiResponse(ref bool suppressDefaultLog, IStudioGetPasskeyPolicyApiResponse apiResponseLocalVar);

        /// <summary>
        /// Error logging for the passkey-policy call; a hook that sets suppressDefaultLog to true
        /// takes over reporting of this failure.
        /// </summary>
        private void OnErrorStudioGetPasskeyPolicyDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            bool suppressDefaultLog = false;
            OnErrorStudioGetPasskeyPolicy(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar);
            if (!suppressDefaultLog)
                Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Processes the exception that happened during the server call.
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        partial void OnErrorStudioGetPasskeyPolicy(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar);
        /// <summary>
        /// Gets the platform passkey policy.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetPasskeyPolicyApiResponse"/>&gt;</returns>
        public async Task<IStudioGetPasskeyPolicyApiResponse> StudioGetPasskeyPolicyOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Returns null on any failure of StudioGetPasskeyPolicyAsync, after the inner method
            // has already logged it and fired its error event.
            try
            {
                return await StudioGetPasskeyPolicyAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the platform passkey policy.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetPasskeyPolicyApiResponse"/>&gt;</returns>
        public async Task<IStudioGetPasskeyPolicyApiResponse> StudioGetPasskeyPolicyAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Same flow as the org request, with a fixed route and no path parameters.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With no placeholder in this route there is no Replace step; the escaped path
                    // is used directly.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/platform/passkey-policy" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/platform/passkey-policy";

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    {
                        Client.ApiKeyToken tokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    }

                    // The URI is set after the token is fetched; a provider failure therefore
                    // leaves the request without a URI and it is never sent.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
    
                    string[] accepts = new string[] { "application/json", "application/problem+json" };
                    foreach (var accept in ClientUtils.SelectHeaderAcceptArray(accepts))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(accept);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Wrapped even when the status signals failure; callers inspect the status
                        // on the returned object.
                        var apiResponseLocalVar = new StudioGetPasskeyPolicyApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/platform/passkey-policy", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioGetPasskeyPolicyDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnStudioGetPasskeyPolicy(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        // Returned inside both using blocks; the messages are disposed only after
                        // the return value has been produced.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // pathLocalVar equals the built route here, since nothing is substituted, unless
                // the failure happened before the path was assigned.
                OnErrorStudioGetPasskeyPolicyDefaultImplementation(exceptionLocalVar, "/studio/platform/passkey-policy", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioGetPasskeyPolicy(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Completion logging for the payment call; paymentId is forwarded so the hook can tell
        /// which payment the reply belongs to.
        /// </summary>
        private void AfterStudioGetPaymentDefaultImplementation(IStudioGetPaymentApiResponse apiResponseLocalVar, Guid paymentId)
        {
            bool suppressDefaultLog = false;
            AfterStudioGetPaymentApiResponse(ref suppressDefaultLog, apiResponseLocalVar, paymentId);
            if (!suppressDefaultLog)
                Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="paymentId"></param>
        /// <returns></returns>
        partial void AfterStudioGetPaymentApiResponse(ref bool suppressDefaultLog, IStudioGetPaymentApiResponse apiResponseLocalVar, Guid paymentId);

        /// <summary>
        /// Error logging for the payment call, with the same suppress-flag contract as the other
        /// error hooks.
        /// </summary>
        private void OnErrorStudioGetPaymentDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid paymentId)
        {
            bool suppressDefaultLog = false;
            OnErrorStudioGetPayment(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, paymentId);
            if (!suppressDefaultLog)
                Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Processes the exception that happened during the server call.
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="paymentId"></param>
        partial void OnErrorStudioGetPayment(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Guid paymentId);
        /// <summary>
        /// Gets one payment.
        /// </summary>
        /// <param name="paymentId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetPaymentApiResponse"/>&gt;</returns>
        public async Task<IStudioGetPaymentApiResponse> StudioGetPaymentOrDefaultAsync(Guid paymentId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Converts any exception from StudioGetPaymentAsync into a null result.
            try
            {
                return await StudioGetPaymentAsync(paymentId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets one payment.
        /// </summary>
        /// <param name="paymentId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetPaymentApiResponse"/>&gt;</returns>
        public async Task<IStudioGetPaymentApiResponse> StudioGetPaymentAsync(Guid paymentId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Same flow as StudioGetOrgAsync, keyed by a payment id instead of an org id.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The route template "/studio/payments/{paymentId}" is joined to the base path
                    // the same way as the org route.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/payments/{paymentId}" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/payments/{paymentId}";
                    // The search string must match the parameter name exactly in escaped form:
                    // "%7BpaymentId%7D" is replaced, while any other braces would be left escaped
                    // in the URI.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpaymentId%7D", Uri.EscapeDataString(paymentId.ToString() ?? ""));

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    {
                        Client.ApiKeyToken tokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    }

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
    
                    string[] accepts = new string[] { "application/json", "application/problem+json" };
                    foreach (var accept in ClientUtils.SelectHeaderAcceptArray(accepts))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(accept);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // As in the other calls, only exceptions reach the catch; a 404 for an unknown
                    // payment comes back as a normal response object.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The body string, the route template and the shared serializer options
                        // are passed in so the response object can deserialize the payment when
                        // asked.
                        var apiResponseLocalVar = new StudioGetPaymentApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/payments/{paymentId}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioGetPaymentDefaultImplementation(apiResponseLocalVar, paymentId);

                        Events.ExecuteOnStudioGetPayment(apiResponseLocalVar);

                        // Every token collected for this request is marked, not only the latest
                        // one.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // The error event fires after the logging hook and before the rethrow, so
                // subscribers see each failure exactly once per call.
                OnErrorStudioGetPaymentDefaultImplementation(exceptionLocalVar, "/studio/payments/{paymentId}", uriBuilderLocalVar.Path, paymentId);
                Events.ExecuteOnErrorStudioGetPayment(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Completion logging for the platform overview call; it follows the same ref-flag pattern
        /// as the other After hooks.
        /// </summary>
        private void AfterStudioGetPlatformDefaultImplementation(IStudioGetPlatformApiResponse apiResponseLocalVar)
        {
            bool suppressDefaultLog = false;
            AfterStudioGetPlatformApiResponse(ref suppressDefaultLog, apiResponseLocalVar);
            if (!suppressDefaultLog)
                Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="apiResponseLocalVar"></param>
        /// <returns></returns>
        partial void AfterStudioGetPlatformApiResponse(ref bool suppressDefaultLog, IStudioGetPlatformApiResponse apiResponseLocalVar);

        /// <summary>
        /// Error logging for the platform overview call.
        /// </summary>
        private void OnErrorStudioGetPlatformDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            bool suppressDefaultLog = false;
            OnErrorStudioGetPlatform(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar);
            if (!suppressDefaultLog)
                Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Processes the exception that happened during the server call.
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        partial void OnErrorStudioGetPlatform(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar);
        /// <summary>
        /// Gets the overview of your Talrara-operated SaaS platform.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetPlatformApiResponse"/>&gt;</returns>
        public async Task<IStudioGetPlatformApiResponse> StudioGetPlatformOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Null-returning variant of StudioGetPlatformAsync; errors are still logged by the
            // inner method before null is returned.
            try
            {
                return await StudioGetPlatformAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the overview of your Talrara-operated SaaS platform.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetPlatformApiResponse"/>&gt;</returns>
        public async Task<IStudioGetPlatformApiResponse> StudioGetPlatformAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Same flow as the other parameterless GETs, against the platform overview route.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Example: a base path of "/gateway/" gives "/gateway/studio/platform"; a base
                    // path of "/" gives "/studio/platform".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/platform" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/platform";

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    {
                        Client.ApiKeyToken tokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    }

                    // Any query string present on BaseAddress is lost here, since only the path,
                    // host, port and scheme were copied into the builder.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
    
                    string[] accepts = new string[] { "application/json", "application/problem+json" };
                    foreach (var accept in ClientUtils.SelectHeaderAcceptArray(accepts))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(accept);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The route string passed here must match the one in the catch block, so
                        // that logs and hooks name the endpoint the same way.
                        var apiResponseLocalVar = new StudioGetPlatformApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/platform", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioGetPlatformDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnStudioGetPlatform(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        // A 429 response is returned after its tokens were marked, so the caller
                        // still receives the status and body.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // Logs, fires the error event, then rethrows; none of these steps retries the
                // request.
                OnErrorStudioGetPlatformDefaultImplementation(exceptionLocalVar, "/studio/platform", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioGetPlatform(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Completion logging for the platform settings call.
        /// </summary>
        private void AfterStudioGetPlatformSettingsDefaultImplementation(IStudioGetPlatformSettingsApiResponse apiResponseLocalVar)
        {
            bool suppressDefaultLog = false;
            AfterStudioGetPlatformSettingsApiResponse(ref suppressDefaultLog, apiResponseLocalVar);
            if (!suppressDefaultLog)
                Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="apiResponseLocalVar"></param>
        /// <returns></returns>
        partial void AfterStudioGetPlatformSettingsApiResponse(ref bool suppressDefaultLog, IStudioGetPlatformSettingsApiResponse apiResponseLocalVar);

        /// <summary>
        /// Error logging for the platform settings call; the hook receives both the template and
        /// the built path.
        /// </summary>
        private void OnErrorStudioGetPlatformSettingsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            bool suppressDefaultLog = false;
            OnErrorStudioGetPlatformSettings(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar);
            if (!suppressDefaultLog)
                Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Processes the exception that happened during the server call.
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        partial void OnErrorStudioGetPlatformSettings(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar);
        /// <summary>
        /// Gets studio platform settings.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetPlatformSettingsApiResponse"/>&gt;</returns>
        public async Task<IStudioGetPlatformSettingsApiResponse> StudioGetPlatformSettingsOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Gives null for any exception thrown by StudioGetPlatformSettingsAsync, including
            // cancellation.
            try
            {
                return await StudioGetPlatformSettingsAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets studio platform settings.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetPlatformSettingsApiResponse"/>&gt;</returns>
        public async Task<IStudioGetPlatformSettingsApiResponse> StudioGetPlatformSettingsAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Same flow as StudioGetPlatformAsync, with "/settings" appended to the route.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The whole route is a fixed literal with no placeholder to fill, so the path
                    // is final as soon as it is assigned.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/platform/settings" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/platform/settings";

                    List<Client.TokenBase> tokenBaseLocalVars = new List<Client.TokenBase>();

                    {
                        Client.ApiKeyToken tokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenLocalVar);
                        tokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
                    }

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
    
                    string[] accepts = new string[] { "application/json", "application/problem+json" };
                    foreach (var accept in ClientUtils.SelectHeaderAcceptArray(accepts))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(accept);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // UTC time is used so the elapsed time against DownloadedAt is not skewed by
                    // local clock offsets.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Typed as the settings response, so callers get the settings-specific
                        // interface rather than a generic one.
                        var apiResponseLocalVar = new StudioGetPlatformSettingsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/studio/platform/settings", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterStudioGetPlatformSettingsDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnStudioGetPlatformSettings(apiResponseLocalVar);

                        // Only the single staff token fetched above can be in the list, so on a
                        // 429 that one token begins rate limiting.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            {
                                tokenBaseLocalVar.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                // Runs for provider, send, read and wrapping failures alike, since they all share
                // this one try block.
                OnErrorStudioGetPlatformSettingsDefaultImplementation(exceptionLocalVar, "/studio/platform/settings", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorStudioGetPlatformSettings(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Completion logging for the release timeline call, with the same suppress-flag contract.
        /// </summary>
        private void AfterStudioGetReleasesDefaultImplementation(IStudioGetReleasesApiResponse apiResponseLocalVar)
        {
            bool suppressDefaultLog = false;
            AfterStudioGetReleasesApiResponse(ref suppressDefaultLog, apiResponseLocalVar);
            if (!suppressDefaultLog)
                Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="apiResponseLocalVar"></param>
        /// <returns></returns>
        partial void AfterStudioGetReleasesApiResponse(ref bool suppressDefaultLog, IStudioGetReleasesApiResponse apiResponseLocalVar);

        /// <summary>
        /// Error logging for the release timeline call.
        /// </summary>
        private void OnErrorStudioGetReleasesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            bool suppressDefaultLog = false;
            OnErrorStudioGetReleases(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar);
            if (!suppressDefaultLog)
                Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Processes the exception that happened during the server call.
        /// </summary>
        /// <param name="suppressDefaultLog"></param>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        partial void OnErrorStudioGetReleases(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar);
        /// <summary>
        /// Gets the platform release timeline.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>&lt;<see cref="IStudioGetReleasesApiResponse"/>&gt;</returns>
        public async Task<IStudioGetReleasesApiResponse> StudioGetReleasesOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Forwards to StudioGetReleasesAsync and converts any exception into null.
            try
            {
                // ConfigureAwait(false) lets the continuation run without returning to the
                // caller's synchronization context.
                return await StudioGetReleasesAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A null result gives no way to tell the kind of failure apart; the error log and
                // the error event raised inside StudioGetReleasesAsync are the only record of it.
                return null;
            }
        }
    }
}
