/*
 * Issues authenticated HTTP calls for project endpoints: listing floors, deductions, unit types
 * and projects, and replacing a project's site (PUT), plus a null-returning wrapper for the
 * project terms PUT. Each call method follows the same sequence: validate arguments, build the URI
 * from HttpClient.BaseAddress, attach a bearer token and Accept headers, send, then wrap the
 * status and body in a typed response. The response is logged and raised through Events, and a 429
 * status starts rate limiting on the token that was used. Failures are logged, raised as error
 * events and rethrown. Each OrDefault wrapper turns any exception into null.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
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
    public sealed partial class ProjectsApi : IProjectsApi, IApi
    {
        /// <inheritdoc cref="IProjectsApi.ListFloorsAsync"/>
        public async Task<IListFloorsApiResponse> ListFloorsAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch block can report whatever path had been built
            // when the failure happened; if the failure comes before Path is assigned,
            // UriBuilder's default path "/" is reported.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try, so a null projectId also goes through the error
                // log and error event before the ArgumentNullException is rethrown.
                ValidateListFloors(projectId);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only host, port, scheme and path are copied from BaseAddress, so any query
                    // string or user info on the base address is not carried into the request; a
                    // null BaseAddress throws here and is handled by the catch.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/floors" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/floors";
                    // Setting UriBuilder.Path escapes the braces, so the placeholder is matched in
                    // its escaped form "%7BprojectId%7D"; with projectId "p1" the path becomes
                    // "/api/projects/p1/floors", and EscapeDataString keeps characters such as "/"
                    // inside the id from splitting the path.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // Collects every token attached to this request so that a 429 response can put
                    // each of them into rate-limit mode.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // A token is fetched for every call, after the URI is built and before
                    // sending; cancellation can end the wait, and the resulting exception goes
                    // through the catch like any other failure.
                    BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Each media type returned for the offered JSON and problem-JSON types is
                    // added as an Accept header value.
                    foreach (MediaTypeWithQualityHeaderValue headerValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // Taken just before sending, so the logged duration covers the network round
                    // trip and the body download.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // A non-success status does not throw at this point; it flows into the typed
                    // response, and the using block disposes the response once the body has been
                    // read into it.
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The body is read fully into a string before the response is disposed,
                        // and the route template rather than the filled path is passed, so logs
                        // and handlers see "/projects/{projectId}/floors" with no id in it.
                        ListFloorsApiResponse apiResponseLocalVar = new ListFloorsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/floors", requestedAtLocalVar, _jsonSerializerOptions);

                        // Order matters: the completion log entry is written first, then
                        // subscribers to Events see the response, and only after that is rate
                        // limiting applied.
                        AfterListFloorsDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnListFloors(apiResponseLocalVar);

                        // A 429 status starts rate limiting on each token used for this request,
                        // but the response is still returned normally instead of raising an
                        // exception.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs the failure with both the route template and the path built so far, raises
                // the error event, and then rethrows with "throw;" so the caller receives the
                // original exception with its stack trace intact.
                OnErrorListFloorsDefaultImplementation(e, "/projects/{projectId}/floors", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListFloors(e);
                throw;
            }
        }

        /// <summary>
        /// Rejects only null; an empty projectId passes, and because EscapeDataString("") is empty,
        /// the request path becomes "/projects//deductions".
        /// </summary>
        private void ValidateListProjectDeductions(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        private void AfterListProjectDeductionsDefaultImplementation(IListProjectDeductionsApiResponse apiResponseLocalVar, string projectId)
        {
            // Logs elapsed seconds (DownloadedAt minus RequestedAt), left-aligned in a
            // nine-character field, followed by the status code and the template path; the same
            // line format is used by every completion handler here.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error processing
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        private void OnErrorListProjectDeductionsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            // Writes a fixed message with the exception attached; the template, the path and the
            // argument values passed in do not appear in the message text.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc cref="IProjectsApi.ListProjectDeductionsAsync"/>
        /// <remarks>
        /// Returns an <see cref="IApiResponse"/> or <c>null</c> in case of error. An error will be logged to <see cref="ILogger"/>. Override <see cref="OnErrorListProjectDeductionsDefaultImplementation" /> to change this behavior.
        /// </remarks>
        public async Task<IListProjectDeductionsApiResponse> ListProjectDeductionsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {
            try
            {
                // The awaited call has already logged the failure and raised the error event
                // before rethrowing, so this wrapper only changes the outcome from an exception to
                // a null result.
                return await ListProjectDeductionsAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception becomes null, including ArgumentNullException from validation and
                // OperationCanceledException from cancellation, so a null result cannot tell a
                // cancellation apart from a failed request.
                return null;
            }
        }

        /// <inheritdoc cref="IProjectsApi.ListProjectDeductionsAsync"/>
        public async Task<IListProjectDeductionsApiResponse> ListProjectDeductionsAsync(string projectId, CancellationToken cancellationToken = default)
        {
            // Kept outside the try so the catch can pass the built path to the error handler.
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // A null projectId is rejected here and reported through the catch like a network
                // failure.
                ValidateListProjectDeductions(projectId);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Uses the same base-path joining as the floors call: a trailing slash on the
                    // base path is trimmed before "/projects/{projectId}/deductions" is appended.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/deductions" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/deductions";
                    // Fills the escaped placeholder with the escaped id, e.g. "p1" gives
                    // "/projects/p1/deductions" on a root base address.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The bearer token is attached before sending and kept in the list so a 429
                    // response can rate-limit it.
                    BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (MediaTypeWithQualityHeaderValue headerValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // Start time used together with DownloadedAt for the elapsed seconds in the
                    // completion log.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // Non-success statuses are wrapped here rather than thrown; the body
                        // string is read before disposal and the template path is recorded.
                        ListProjectDeductionsApiResponse apiResponseLocalVar = new ListProjectDeductionsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/deductions", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterListProjectDeductionsDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnListProjectDeductions(apiResponseLocalVar);

                        // On 429 each token used is put into rate-limit mode, and the response is
                        // still returned to the caller.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs, raises the error event, then rethrows the original exception.
                OnErrorListProjectDeductionsDefaultImplementation(e, "/projects/{projectId}/deductions", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListProjectDeductions(e);
                throw;
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="archived"></param>
        private void AfterListProjectsDefaultImplementation(IListProjectsApiResponse apiResponseLocalVar, Option<bool> archived)
        {
            // Produces the same elapsed-seconds, status and path line as the other completion
            // handlers; the archived value passed in is not written to the log.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error processing
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="archived"></param>
        private void OnErrorListProjectsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<bool> archived)
        {
            // Fixed error message with the exception attached; the archived value is not included.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc cref="IProjectsApi.ListProjectsAsync"/>
        /// <remarks>
        /// Returns an <see cref="IApiResponse"/> or <c>null</c> in case of error. An error will be logged to <see cref="ILogger"/>. Override <see cref="OnErrorListProjectsDefaultImplementation" /> to change this behavior.
        /// </remarks>
        public async Task<IListProjectsApiResponse> ListProjectsOrDefaultAsync(Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Failures have already been logged and raised as events by ListProjectsAsync
                // before it rethrows.
                return await ListProjectsAsync(archived, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception, cancellation included, becomes a null result.
                return null;
            }
        }

        /// <inheritdoc cref="IProjectsApi.ListProjectsAsync"/>
        public async Task<IListProjectsApiResponse> ListProjectsAsync(Option<bool> archived = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // No validation step precedes this, since the only argument is an optional flag
                // with no required value.
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects";

                    // ParseQueryString on an empty string returns an empty collection whose
                    // ToString produces a URL-encoded query string, so values added to it are
                    // encoded when the query is built.
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    // The archived key is added only when the option is set; otherwise the query
                    // stays empty and the server receives no archived filter at all.
                    if (archived.IsSet)
                        parseQueryStringLocalVar["archived"] = ClientUtils.ParameterToString(archived.Value, "o");
                    // The query must be assigned before RequestUri is read from the builder, or
                    // the filter would not reach the request.
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // Captures the URI including the query assembled above.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (MediaTypeWithQualityHeaderValue headerValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The logged path is "/projects" and carries no query, so log lines do not
                        // show whether the archived filter was sent.
                        ListProjectsApiResponse apiResponseLocalVar = new ListProjectsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterListProjectsDefaultImplementation(apiResponseLocalVar, archived);

                        Events.ExecuteOnListProjects(apiResponseLocalVar);

                        // A 429 response rate-limits the token used and is still returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the built path, which includes no query, together with the archived
                // option before rethrowing.
                OnErrorListProjectsDefaultImplementation(e, "/projects", uriBuilderLocalVar.Path, archived);
                Events.ExecuteOnErrorListProjects(e);
                throw;
            }
        }

        /// <summary>
        /// Only null is rejected; an empty id yields the path "/projects//unit-types".
        /// </summary>
        private void ValidateListUnitTypes(string projectId)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        private void AfterListUnitTypesDefaultImplementation(IListUnitTypesApiResponse apiResponseLocalVar, string projectId)
        {
            // Same completion log line as the other list calls: elapsed seconds, status and
            // template path.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error processing
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        private void OnErrorListUnitTypesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId)
        {
            // Fixed error message with the exception; the projectId is not written out.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc cref="IProjectsApi.ListUnitTypesAsync"/>
        /// <remarks>
        /// Returns an <see cref="IApiResponse"/> or <c>null</c> in case of error. An error will be logged to <see cref="ILogger"/>. Override <see cref="OnErrorListUnitTypesDefaultImplementation" /> to change this behavior.
        /// </remarks>
        public async Task<IListUnitTypesApiResponse> ListUnitTypesOrDefaultAsync(string projectId, CancellationToken cancellationToken = default)
        {
            try
            {
                // Logging and error events already happen inside ListUnitTypesAsync before it
                // rethrows.
                return await ListUnitTypesAsync(projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception, cancellation included, becomes null.
                return null;
            }
        }

        /// <inheritdoc cref="IProjectsApi.ListUnitTypesAsync"/>
        public async Task<IListUnitTypesApiResponse> ListUnitTypesAsync(string projectId, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Runs inside the try so a null id is logged and raised as an error event before
                // the exception is rethrown.
                ValidateListUnitTypes(projectId);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Base path joining as in the other calls: "/api/" is trimmed to "/api" and
                    // the unit-types template is appended.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/unit-types" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/unit-types";
                    // The placeholder is matched in its escaped form because the Path setter
                    // escaped the braces.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    foreach (MediaTypeWithQualityHeaderValue headerValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);
                    }

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        ListUnitTypesApiResponse apiResponseLocalVar = new ListUnitTypesApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/unit-types", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterListUnitTypesDefaultImplementation(apiResponseLocalVar, projectId);

                        Events.ExecuteOnListUnitTypes(apiResponseLocalVar);

                        // On 429 the token is rate-limited and the response is still returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs the template and the built path, raises the error event, and rethrows.
                OnErrorListUnitTypesDefaultImplementation(e, "/projects/{projectId}/unit-types", uriBuilderLocalVar.Path, projectId);
                Events.ExecuteOnErrorListUnitTypes(e);
                throw;
            }
        }

        /// <summary>
        /// Both arguments must be non-null: the id is needed for the path and the draft for the
        /// body.
        /// </summary>
        private void ValidatePutProjectSite(string projectId, ProjectSiteDraft projectSiteDraft)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (projectSiteDraft == null)
                throw new ArgumentNullException(nameof(projectSiteDraft));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="projectSiteDraft"></param>
        private void AfterPutProjectSiteDefaultImplementation(IPutProjectSiteApiResponse apiResponseLocalVar, string projectId, ProjectSiteDraft projectSiteDraft)
        {
            // Completion log for the PUT, in the same format as the reads; the draft itself is not
            // logged.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error processing
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="projectSiteDraft"></param>
        private void OnErrorPutProjectSiteDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, ProjectSiteDraft projectSiteDraft)
        {
            // Fixed error message; neither the id nor the draft contents are logged.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc cref="IProjectsApi.PutProjectSiteAsync"/>
        /// <remarks>
        /// Returns an <see cref="IApiResponse"/> or <c>null</c> in case of error. An error will be logged to <see cref="ILogger"/>. Override <see cref="OnErrorPutProjectSiteDefaultImplementation" /> to change this behavior.
        /// </remarks>
        public async Task<IPutProjectSiteApiResponse> PutProjectSiteOrDefaultAsync(string projectId, ProjectSiteDraft projectSiteDraft, CancellationToken cancellationToken = default)
        {
            try
            {
                // Failures inside PutProjectSiteAsync have already been logged and raised as
                // events before they reach this wrapper.
                return await PutProjectSiteAsync(projectId, projectSiteDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception becomes null, so a caller cannot tell whether the PUT reached the
                // server.
                return null;
            }
        }

        /// <inheritdoc cref="IProjectsApi.PutProjectSiteAsync"/>
        public async Task<IPutProjectSiteApiResponse> PutProjectSiteAsync(string projectId, ProjectSiteDraft projectSiteDraft, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs before any URI or body work, and a failure here is reported
                // through the catch.
                ValidatePutProjectSite(projectId, projectSiteDraft);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The path for the PUT is built the same way as for the GET routes, with the
                    // site template.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/projects/{projectId}/site" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/projects/{projectId}/site";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BprojectId%7D", Uri.EscapeDataString(projectId.ToString()));

                    // The draft is cast to object so it can be type-tested: a FileParameter is
                    // streamed as-is, and anything else is serialized to JSON with the client's
                    // shared serializer options into a string body.
                    httpRequestMessageLocalVar.Content = (projectSiteDraft as object) is FileParameter fileParameter
                        ? new StreamContent(fileParameter.Content)
                        : new StringContent(JsonSerializer.Serialize(projectSiteDraft, (_jsonSerializerOptions)));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is assigned after the body, but both are complete before the request
                    // is sent.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                    // Overrides the body's default content type with the selected JSON type; if
                    // the selection returns null, the body keeps the content type StringContent or
                    // StreamContent gave it.
                    string contentType = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentType != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);

                    foreach (MediaTypeWithQualityHeaderValue headerValue in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(headerValue);
                    }

                    // The method is set last; HttpRequestMessage allows this because nothing is
                    // sent until SendAsync.
                    httpRequestMessageLocalVar.Method = HttpMethod.Put;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode httpResponseCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The template path "/projects/{projectId}/site" is recorded on the
                        // response rather than the filled path.
                        PutProjectSiteApiResponse apiResponseLocalVar = new PutProjectSiteApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/projects/{projectId}/site", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterPutProjectSiteDefaultImplementation(apiResponseLocalVar, projectId, projectSiteDraft);

                        Events.ExecuteOnPutProjectSite(apiResponseLocalVar);

                        // A 429 on the PUT rate-limits the token just as on the reads, and the
                        // response is still returned.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (TokenBase tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Both the id and the draft are passed to the error handler, which then logs the
                // fixed message before the exception is rethrown.
                OnErrorPutProjectSiteDefaultImplementation(e, "/projects/{projectId}/site", uriBuilderLocalVar.Path, projectId, projectSiteDraft);
                Events.ExecuteOnErrorPutProjectSite(e);
                throw;
            }
        }

        /// <summary>
        /// All three arguments must be non-null; an empty idempotencyKey passes this check.
        /// </summary>
        private void ValidatePutProjectTerms(string projectId, string idempotencyKey, ProjectTermsDraft projectTermsDraft)
        {
            if (projectId == null)
                throw new ArgumentNullException(nameof(projectId));

            if (idempotencyKey == null)
                throw new ArgumentNullException(nameof(idempotencyKey));

            if (projectTermsDraft == null)
                throw new ArgumentNullException(nameof(projectTermsDraft));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="projectTermsDraft"></param>
        private void AfterPutProjectTermsDefaultImplementation(IPutProjectTermsApiResponse apiResponseLocalVar, string projectId, string idempotencyKey, ProjectTermsDraft projectTermsDraft)
        {
            // Completion log line as for the other calls; the idempotency key and the terms draft
            // are not logged.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Error processing
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey"></param>
        /// <param name="projectTermsDraft"></param>
        private void OnErrorPutProjectTermsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string projectId, string idempotencyKey, ProjectTermsDraft projectTermsDraft)
        {
            // Fixed error message with the exception; none of the three arguments appear in it.
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc cref="IProjectsApi.PutProjectTermsAsync"/>
        /// <remarks>
        /// Returns an <see cref="IApiResponse"/> or <c>null</c> in case of error. An error will be logged to <see cref="ILogger"/>. Override <see cref="OnErrorPutProjectTermsDefaultImplementation" /> to change this behavior.
        /// </remarks>
        public async Task<IPutProjectTermsApiResponse> PutProjectTermsOrDefaultAsync(string projectId, string idempotencyKey, ProjectTermsDraft projectTermsDraft, CancellationToken cancellationToken = default)
        {
            try
            {
                // Passes the idempotency key through unchanged along with the id and the draft.
                return await PutProjectTermsAsync(projectId, idempotencyKey, projectTermsDraft, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any exception from the PUT, including validation and cancellation, is turned
                // into a null result.
                return null;
            }
        }
    }
}
