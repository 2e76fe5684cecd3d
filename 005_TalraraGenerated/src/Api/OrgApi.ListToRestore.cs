/*
 * Sends authenticated HTTP requests to organization endpoints: listing exports and support
 * accesses, archiving and restoring a member, requesting a closure and requesting an export. Each
 * *Async method follows the same sequence. It validates its arguments, builds the URL from
 * HttpClient.BaseAddress, attaches a bearer token and Accept headers, and serializes a JSON body
 * where one applies. It then sends the request, wraps the buffered body in a typed response
 * object, logs the timing, raises the success event, and starts rate limiting on the token after a
 * 429. An exception anywhere on that path is logged, raised as an error event and rethrown. Each
 * *OrDefaultAsync wrapper calls its *Async counterpart and turns any exception into null.
 */
#nullable enable

using System;
using System.Threading;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class OrgApi : IOrgApi, IApi
    {
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        public async System.Threading.Tasks.Task<IListOrgExportsApiResponse> ListOrgExportsAsync(CancellationToken cancellationToken = default)
        {
            // Declared before the try so the catch block can still report whatever path the
            // builder holds at the moment of failure, even when the failure comes before the path
            // is set.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                // The request message is disposed when this block ends, after the response object
                // has been built and returned.
                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/exports" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/exports";

            // Records every token attached to this request so that a 429 response can put each of
            // them into rate limiting further down.
            System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = [];

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            // The token is fetched with an empty key before anything is sent, so a provider
            // failure or a cancellation here ends up in the catch block like a send failure.
            var tokenLocalVarclientSideAuthorization = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(tokenLocalVarclientSideAuthorization);
            tokenLocalVarclientSideAuthorization.UseInHeader(httpRequestMessageLocalVar, "");

            // ClientUtils.SelectHeaderAcceptArray decides which of the two media types reach the
            // Accept header, so the server may answer with plain JSON or with a problem-details
            // document.
            foreach (var mediaType in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{
                "application/json",
                "application/problem+json"
            }))
            {
                httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
            }

            httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

            // Captured just before sending and passed to the response object, so the duration
            // logged afterwards covers the send and the body download.
            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
            {
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                // The whole body is buffered into a string while the response is still open, and
                // this read also honors the cancellation token.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // The response object is built for every status code. Apart from 429, this method
                // itself does not branch on the status, so non-success responses are returned
                // rather than thrown here.
                var apiResponseLocalVar = new ListOrgExportsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/exports", requestedAtLocalVar, _jsonSerializerOptions);
                // Logging runs before the event subscribers. If a subscriber throws, the
                // completion entry is already written, and the exception goes through the catch
                // block and is rethrown.
                AfterListOrgExportsDefaultImplementation(apiResponseLocalVar);

                Events.ExecuteOnListOrgExports(apiResponseLocalVar);

                // A 429 does not throw. Every token used for this call is told to begin rate
                // limiting, and the response is still returned to the caller.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach(var tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
                        }
            }
            catch(Exception e)
            {
                OnErrorListOrgExportsDefaultImplementation(e, "/org/exports", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorListOrgExports(e);
                // A bare throw rethrows the original exception with its stack trace after the log
                // entry and the error event.
                throw;
            }
        }

        private void AfterListOrgSupportAccessDefaultImplementation(IListOrgSupportAccessApiResponse apiResponseLocalVar)
        {
            // The elapsed seconds are left-aligned in a 9-character column, followed by the status
            // code and the response's path. A 0.5-second OK call starts with "0.5       | OK | ".
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorListOrgSupportAccessDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            // Called from the catch block of ListOrgSupportAccessAsync before the error event is
            // raised. It logs the exception under ApiRequestFailed with a fixed message.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Allows the authenticated user to list all support accesses for its organization.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        /// <returns><see cref="ListOrgSupportAccessApiResponse?"/>?</returns>
        public async System.Threading.Tasks.Task<IListOrgSupportAccessApiResponse?> ListOrgSupportAccessOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Any exception is caught here, including an ApiException or an
            // OperationCanceledException from a cancelled token, so a null result covers both
            // failure and cancellation. The inner call has already logged the exception and raised
            // the error event before it reaches this point.
            try
            {
                return await ListOrgSupportAccessAsync(cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Allows the authenticated user to list all support accesses for its organization.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        public async System.Threading.Tasks.Task<IListOrgSupportAccessApiResponse> ListOrgSupportAccessAsync(CancellationToken cancellationToken = default)
        {
            // As in ListOrgExportsAsync, declared outside the try so the error handler can read
            // its path.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/support-access" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/support-access";

            // Tokens attached below are gathered here for the 429 handling at the end.
            System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = [];

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            // The bearer token is awaited before the request is sent and is written into the
            // request headers two lines below.
            var tokenLocalVarclientSideAuthorization = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(tokenLocalVarclientSideAuthorization);
            tokenLocalVarclientSideAuthorization.UseInHeader(httpRequestMessageLocalVar, "");

            foreach (var mediaType in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{
                "application/json",
                "application/problem+json"
            }))
            {
                httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
            }

            httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;

            // Taken immediately before SendAsync, so token retrieval time is not counted in the
            // logged duration.
            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
            {
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                // The body is read into a string before the using block disposes the response.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // Built for any status code, with the path template, request time and shared
                // serializer options.
                var apiResponseLocalVar = new ListOrgSupportAccessApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/support-access", requestedAtLocalVar, _jsonSerializerOptions);
                // The completion log comes first, then the success event, then the 429 check.
                AfterListOrgSupportAccessDefaultImplementation(apiResponseLocalVar);

                Events.ExecuteOnListOrgSupportAccess(apiResponseLocalVar);

                // On 429 the response is returned normally after each collected token begins rate
                // limiting.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach(var tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
                        }
            }
            catch(Exception e)
            {
                // Logs the exception with the template and the actual path, then raises the error
                // event, before the bare throw below rethrows it.
                OnErrorListOrgSupportAccessDefaultImplementation(e, "/org/support-access", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorListOrgSupportAccess(e);
                throw;
            }
        }

        private void ValidateRemoveMember(string personId)
        {
            // Only null is rejected. An empty string passes and produces a path with an empty
            // segment, /org/people//archive.
            if (personId == null)
                throw new ArgumentNullException(nameof(personId));
        }

        private void AfterRemoveMemberDefaultImplementation(IRemoveMemberApiResponse apiResponseLocalVar, string personId)
        {
            // Uses the same duration, status and path format as the other completion logs. Here
            // the seconds come from the response's DownloadedAt minus its RequestedAt.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorRemoveMemberDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string personId)
        {
            // Runs inside RemoveMemberAsync's catch block, before the error event is raised and
            // the exception is rethrown.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Allows the authenticated user&#x27;s organization to archive a member&#x27;s personal identifier (thereby removing them from the orgnanization). The authenticated user&#x27;s organization must match the member&#x27;s organization.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        /// <returns><see cref="RemoveMemberApiResponse?"/>?</returns>
        public async System.Threading.Tasks.Task<IRemoveMemberApiResponse?> RemoveMemberOrDefaultAsync(string personId, CancellationToken cancellationToken = default)
        {
            try
            {
                // Null is also returned for a null personId, because the ArgumentNullException
                // from validation is caught like any other exception.
                return await RemoveMemberAsync(personId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Allows the authenticated user&#x27;s organization to archive a member&#x27;s personal identifier (thereby removing them from the orgnanization). The authenticated user&#x27;s organization must match the member&#x27;s organization.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        public async System.Threading.Tasks.Task<IRemoveMemberApiResponse> RemoveMemberAsync(string personId, CancellationToken cancellationToken = default)
        {
            // Outside the try so that even a validation failure can be reported with the builder's
            // current path.
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                // Validation runs inside the try, so a null personId is logged and raised as an
                // error event before it propagates.
                ValidateRemoveMember(personId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // The template still contains the {personId} placeholder at this point. It is filled
            // in on the next line.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/people/{personId}/archive" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/people/{personId}/archive";
            // The Path setter stores the template's braces percent-encoded, which is why the
            // placeholder is matched as %7BpersonId%7D. The id is escaped first, so "a/b" becomes
            // "a%2Fb" and stays a single path segment.
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpersonId%7D", System.Uri.EscapeDataString(personId.ToString()));

            // The list records which tokens went out with this request so that each one can be
            // rate-limited after a 429.
            System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = [];

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            var tokenLocalVarclientSideAuthorization = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(tokenLocalVarclientSideAuthorization);
            // Attaches the token fetched on the line above to the request headers.
            tokenLocalVarclientSideAuthorization.UseInHeader(httpRequestMessageLocalVar, "");

            foreach (var mediaType in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{
                "application/json",
                "application/problem+json"
            }))
            {
                httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
            }

            // No Content is set, so this POST goes out without a body or a Content-Type header.
            // The member is identified by the URL alone.
            httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
            {
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // Receives the unexpanded template /org/people/{personId}/archive, not the
                // concrete path that contains the id.
                var apiResponseLocalVar = new RemoveMemberApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/people/{personId}/archive", requestedAtLocalVar, _jsonSerializerOptions);
                AfterRemoveMemberDefaultImplementation(apiResponseLocalVar, personId);

                Events.ExecuteOnRemoveMember(apiResponseLocalVar);

                // A 429 response puts each token used here into rate limiting, and the response is
                // still returned.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach(var tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
                        }
            }
            catch(Exception e)
            {
                // personId is passed on so the error hook has the id that was being archived.
                OnErrorRemoveMemberDefaultImplementation(e, "/org/people/{personId}/archive", uriBuilderLocalVar.Path, personId);
                Events.ExecuteOnErrorRemoveMember(e);
                throw;
            }
        }

        private void ValidateRequestOrgClosure(OrgClosureDraft orgClosureDraft)
        {
            // Rejects a null draft before any URL or body is built. The resulting exception is
            // logged and raised through the caller's catch block.
            if (orgClosureDraft == null)
                throw new ArgumentNullException(nameof(orgClosureDraft));
        }

        private void AfterRequestOrgClosureDefaultImplementation(IRequestOrgClosureApiResponse apiResponseLocalVar, OrgClosureDraft orgClosureDraft)
        {
            // Logs the same duration, status and path line as the other endpoints. The draft is
            // available here but is not part of the message.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorRequestOrgClosureDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, OrgClosureDraft orgClosureDraft)
        {
            // Called from RequestOrgClosureAsync's catch block before
            // ExecuteOnErrorRequestOrgClosure runs.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Initiate an organization archive.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        /// <returns><see cref="RequestOrgClosureApiResponse?"/>?</returns>
        public async System.Threading.Tasks.Task<IRequestOrgClosureApiResponse?> RequestOrgClosureOrDefaultAsync(OrgClosureDraft orgClosureDraft, CancellationToken cancellationToken = default)
        {
            try
            {
                // Exceptions from validation, serialization, sending or event handlers all end up
                // as a null result.
                return await RequestOrgClosureAsync(orgClosureDraft, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Initiate an organization archive.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        public async System.Threading.Tasks.Task<IRequestOrgClosureApiResponse> RequestOrgClosureAsync(OrgClosureDraft orgClosureDraft, CancellationToken cancellationToken = default)
        {
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                // Validation happens inside the try, so a null draft still triggers the error log
                // and the error event.
                ValidateRequestOrgClosure(orgClosureDraft);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/close-request" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/close-request";

            // The object cast lets the draft be tested against FileParameter. A FileParameter is
            // sent as its raw stream. Any other draft is serialized to JSON with the shared
            // options into a StringContent.
            httpRequestMessageLocalVar.Content = ((object)orgClosureDraft as Talrara.Generated.Client.FileParameter) == null ?
            (System.Net.Http.HttpContent) new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(orgClosureDraft, _jsonSerializerOptions)) :
            (System.Net.Http.HttpContent) new System.Net.Http.StreamContent(((object)orgClosureDraft as Talrara.Generated.Client.FileParameter)!.Content);

            System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = [];

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            var tokenLocalVarclientSideAuthorization = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(tokenLocalVarclientSideAuthorization);
            tokenLocalVarclientSideAuthorization.UseInHeader(httpRequestMessageLocalVar, "");

            // The Content-Type is chosen from the single JSON candidate and applied only when a
            // choice was returned and a body exists. It replaces the type that StringContent sets
            // by default.
            var contentTypeHeaderLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]{
                "application/json"
            });

            if (contentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
            {
                httpRequestMessageLocalVar.Content.Headers.ContentType =
                    new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeHeaderLocalVar);
            }

            foreach (var mediaType in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{
                "application/json",
                "application/problem+json"
            }))
            {
                httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
            }

            // The method is set after the body and headers. The request is only sent further down,
            // so this order does not affect what goes out.
            httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

            // Taken after serialization and token retrieval, so the logged duration covers only
            // the send and the download.
            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
            {
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // Receives the response together with the request message, whose body is the
                // serialized draft.
                var apiResponseLocalVar = new RequestOrgClosureApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/close-request", requestedAtLocalVar, _jsonSerializerOptions);
                AfterRequestOrgClosureDefaultImplementation(apiResponseLocalVar, orgClosureDraft);

                Events.ExecuteOnRequestOrgClosure(apiResponseLocalVar);

                // On 429 each token collected above begins rate limiting, and the response is
                // still returned.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach(var tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
                        }
            }
            catch(Exception e)
            {
                // Passes the draft along with both paths to the error hook, then raises the error
                // event before rethrowing.
                OnErrorRequestOrgClosureDefaultImplementation(e, "/org/close-request", uriBuilderLocalVar.Path, orgClosureDraft);
                Events.ExecuteOnErrorRequestOrgClosure(e);
                throw;
            }
        }

        private void ValidateRequestOrgExport(Option<LifecycleReauth?> lifecycleReauth)
        {
            // Distinguishes an omitted argument from an explicit null. An Option that is not set
            // passes, while one that is set but holds null throws ArgumentNullException.
            if (lifecycleReauth.IsSet && lifecycleReauth.Value == null)
                throw new ArgumentNullException(nameof(lifecycleReauth));
        }

        private void AfterRequestOrgExportDefaultImplementation(IRequestOrgExportApiResponse apiResponseLocalVar, Option<LifecycleReauth?> lifecycleReauth)
        {
            // Uses the same completion log format as the other endpoints. The option is passed in
            // but does not appear in the message.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorRequestOrgExportDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<LifecycleReauth?> lifecycleReauth)
        {
            // Called from RequestOrgExportAsync's catch block before the error event is raised.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        /// <returns><see cref="RequestOrgExportApiResponse?"/>?</returns>
        public async System.Threading.Tasks.Task<IRequestOrgExportApiResponse?> RequestOrgExportOrDefaultAsync(Option<LifecycleReauth?> lifecycleReauth = default, CancellationToken cancellationToken = default)
        {
            try
            {
                // Swallows every exception from the inner call, including the
                // ArgumentNullException for a set-but-null option, and returns null.
                return await RequestOrgExportAsync(lifecycleReauth, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }

            return null;
        }

        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        public async System.Threading.Tasks.Task<IRequestOrgExportApiResponse> RequestOrgExportAsync(Option<LifecycleReauth?> lifecycleReauth = default, CancellationToken cancellationToken = default)
        {
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                // Runs inside the try, so an explicit null option is logged and raised as an error
                // event.
                ValidateRequestOrgExport(lifecycleReauth);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // Joined onto the base path. A root base yields /org/export.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/export" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/export";

            // A body is built only when the option is set. An unset option leaves Content null,
            // and the Content-Type step below is then skipped because it requires Content.
            if (lifecycleReauth.IsSet)
            {
                // Uses the same FileParameter-or-JSON choice as the closure request, applied to
                // the option's value.
                httpRequestMessageLocalVar.Content = ((object?)lifecycleReauth.Value as Talrara.Generated.Client.FileParameter) == null ?
                (System.Net.Http.HttpContent) new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(lifecycleReauth.Value, _jsonSerializerOptions)) :
                (System.Net.Http.HttpContent) new System.Net.Http.StreamContent(((object?)lifecycleReauth.Value as Talrara.Generated.Client.FileParameter)!.Content);
            }

            System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = [];

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            var tokenLocalVarclientSideAuthorization = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(tokenLocalVarclientSideAuthorization);
            tokenLocalVarclientSideAuthorization.UseInHeader(httpRequestMessageLocalVar, "");

            var contentTypeHeaderLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]{
                "application/json"
            });

            // Both conditions must hold. For an unset option there is no Content, so the request
            // is sent without a Content-Type header.
            if (contentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content != null)
            {
                httpRequestMessageLocalVar.Content.Headers.ContentType =
                    new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeHeaderLocalVar);
            }

            foreach (var mediaType in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{
                "application/json",
                "application/problem+json"
            }))
            {
                httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
            }

            // Sent as POST whether or not a body was attached.
            httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
            {
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // Built for every status code. Only 429 receives extra handling in this method.
                var apiResponseLocalVar = new RequestOrgExportApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/export", requestedAtLocalVar, _jsonSerializerOptions);
                AfterRequestOrgExportDefaultImplementation(apiResponseLocalVar, lifecycleReauth);

                Events.ExecuteOnRequestOrgExport(apiResponseLocalVar);

                // A 429 response marks each token used for this call as rate-limited, and the
                // response is still returned.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach(var tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
                        }
            }
            catch(Exception e)
            {
                // Receives the template /org/export, the builder's current path and the original
                // option.
                OnErrorRequestOrgExportDefaultImplementation(e, "/org/export", uriBuilderLocalVar.Path, lifecycleReauth);
                Events.ExecuteOnErrorRequestOrgExport(e);
                throw;
            }
        }

        private void ValidateRestoreMember(string personId)
        {
            // As with archiving, only null is rejected. An empty id yields /org/people//restore.
            if (personId == null)
                throw new ArgumentNullException(nameof(personId));
        }

        private void AfterRestoreMemberDefaultImplementation(IRestoreMemberApiResponse apiResponseLocalVar, string personId)
        {
            // Logs elapsed seconds, status and path for the restore call in the shared format.
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorRestoreMemberDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string personId)
        {
            // Runs from RestoreMemberAsync's catch block before ExecuteOnErrorRestoreMember is
            // raised.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Allows the authenticated user&#x27;s organization to restore a member&#x27;s identifier. The authenticated user&#x27;s organization must match the member&#x27;s organization.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        /// <returns><see cref="RestoreMemberApiResponse?"/>?</returns>
        public async System.Threading.Tasks.Task<IRestoreMemberApiResponse?> RestoreMemberOrDefaultAsync(string personId, CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception, including the ArgumentNullException for a null personId or a
                // cancellation, results in null.
                return await RestoreMemberAsync(personId, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Allows the authenticated user&#x27;s organization to restore a member&#x27;s identifier. The authenticated user&#x27;s organization must match the member&#x27;s organization.
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when the request failed or the status code of the response is not OK.</exception>
        public async System.Threading.Tasks.Task<IRestoreMemberApiResponse> RestoreMemberAsync(string personId, CancellationToken cancellationToken = default)
        {
            System.UriBuilder uriBuilderLocalVar = new System.UriBuilder();
            try
            {
                // Validates before the request message is created, so a null id never reaches the
                // path building below.
                ValidateRestoreMember(personId);

                using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
                {
            uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
            uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
            uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // The {personId} placeholder is still part of the template at this point.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/people/{personId}/restore" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/people/{personId}/restore";
            // The placeholder is matched in its percent-encoded form, as in RemoveMemberAsync. An
            // id like "x y" is inserted as "x%20y".
            uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BpersonId%7D", System.Uri.EscapeDataString(personId.ToString()));

            System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = [];

            httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            var tokenLocalVarclientSideAuthorization = await this.BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
            tokenBaseLocalVars.Add(tokenLocalVarclientSideAuthorization);
            tokenLocalVarclientSideAuthorization.UseInHeader(httpRequestMessageLocalVar, "");

            foreach (var mediaType in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]{
                "application/json",
                "application/problem+json"
            }))
            {
                httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
            }

            // A POST with no body. The restore target is identified only by the URL.
            httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

            System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

            using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
            {
                var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                // Receives the unexpanded template rather than the path that contains the id.
                var apiResponseLocalVar = new RestoreMemberApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/people/{personId}/restore", requestedAtLocalVar, _jsonSerializerOptions);
                AfterRestoreMemberDefaultImplementation(apiResponseLocalVar, personId);

                Events.ExecuteOnRestoreMember(apiResponseLocalVar);

                // On 429 each token attached to this call begins rate limiting, and the response
                // is still returned.
                if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                {
                    foreach(var tokenBaseLocalVar in tokenBaseLocalVars)
                    {
                        tokenBaseLocalVar.BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
                        }
            }
            catch(Exception e)
            {
                // Reports the template, the path built so far and the id, then raises the error
                // event before the bare throw rethrows.
                OnErrorRestoreMemberDefaultImplementation(e, "/org/people/{personId}/restore", uriBuilderLocalVar.Path, personId);
                Events.ExecuteOnErrorRestoreMember(e);
                throw;
            }
        }
    }
}
