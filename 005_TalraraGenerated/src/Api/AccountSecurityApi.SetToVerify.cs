/*
 * Sends account and authentication requests over HTTP, each through a pair of public methods: an
 * *Async method that builds, sends and wraps one JSON request, and an *OrDefaultAsync method that
 * calls it and turns any exception into a null result. Every *Async method follows the same order:
 * null-check the body, build the URL from the HttpClient base address, serialize the body, set
 * Content-Type and Accept headers, send, read the whole body as a string, wrap it in an
 * endpoint-specific response object, log the timing, and raise the matching event on Events. A
 * failure at any of these steps, including one thrown by an event handler, goes to a catch that
 * logs it, raises the matching error event and rethrows. Only the org-security update attaches a
 * bearer token, and only it reacts to a 429 status by telling that token to begin rate limiting.
 * HTTP error statuses do not throw here; they come back as ordinary response objects.
 */
namespace Talrara.Generated.Api
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Hosting;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.Logging.Abstractions;
    using System.Runtime.CompilerServices;







    using Talrara.Generated.Model;
    using Talrara.Generated.Client;
    using Talrara.Generated.Logging;

    /// <inheritdoc />
    public sealed partial class AccountSecurityApi : IAccountSecurityApi, IApi
    {
        /// <inheritdoc />
        public async Task<IResetPasswordApiResponse?> ResetPasswordOrDefaultAsync(ResetPasswordRequest resetPasswordRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Catches every exception type, including OperationCanceledException from the token,
            // so a cancelled call also yields null. ResetPasswordAsync has already logged the
            // error and raised the error event before this catch sees it. A response with an error
            // status is not an exception, so it is returned as is rather than as null.
            try{return await ResetPasswordAsync(resetPasswordRequest, cancellationToken).ConfigureAwait(false);}catch(Exception){ return null;} 
        }

        /// <inheritdoc />
        public async Task<IResetPasswordApiResponse> ResetPasswordAsync(ResetPasswordRequest resetPasswordRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Declared before the try so the catch block can pass its Path to the error handler.
            // If the failure comes before the path is assigned, for example when the body is null,
            // the builder still holds its default path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {

        
                // A null body makes this throw ArgumentNullException. Because the throw is inside
                // the try, it is logged and reported through the error event just like a network
                // failure, and the OrDefault wrapper turns it into null.
                ValidateResetPassword(resetPasswordRequest);

                
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host, port and path are copied from BaseAddress, so a query
                    // string or fragment on the base address does not reach the request URI. A
                    // null BaseAddress makes these lines throw NullReferenceException, which the
                    // catch below handles.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/auth/password/reset" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/auth/password/reset";

        // The body is sent as raw stream content only when the runtime object is a FileParameter.
        // Otherwise it is serialized to a JSON string with the class's shared serializer options.
        // The validation above guarantees the serializer never receives null here.
        httpRequestMessageLocalVar.Content = (resetPasswordRequest as object) is FileParameter fileParam
                       ? new StreamContent(fileParam.Content)
                       : new StringContent(JsonSerializer.Serialize(resetPasswordRequest, _jsonSerializerOptions));

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // StringContent starts with a text/plain content type. When the selector
                    // returns a value, the header is replaced with that media type; when it
                    // returns null, the default stays.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    
        // Listing problem+json next to plain JSON lets the server send structured error bodies.
        // Those bodies reach the response object as text like any other body.
        foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    // Taken just before sending, so the logged duration covers the round trip and
                    // the body read but not request construction.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // SendAsync does not throw on a 4xx or 5xx status. Such responses flow on to
                    // the wrapper, the log line and the event exactly like a success.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        // The whole body is read into a string, with the same cancellation token,
                        // before the using blocks dispose the response and request. The response
                        // object receives the path template, not the expanded URI.
                        var apiResponseLocalVar = new ResetPasswordApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/auth/password/reset", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging runs before the event, so the timing line is written even if an
                        // event handler then throws. A throwing handler sends control to the
                        // catch, which logs a second, error entry and rethrows; the caller then
                        // gets the exception instead of this response.
                        AfterResetPasswordDefaultImplementation(apiResponseLocalVar, resetPasswordRequest);

                        Events.ExecuteOnResetPassword(apiResponseLocalVar);

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The catch logs through the default error hook, then raises the error event, then
                // rethrows with a bare throw so the original stack trace is kept. If the hook or
                // an event subscriber throws, that new exception replaces the original one.
                OnErrorResetPasswordDefaultImplementation(e, "/auth/password/reset", uriBuilderLocalVar.Path, resetPasswordRequest);
                Events.ExecuteOnErrorResetPassword(e);
                throw;
            }
        }

        
        /// <summary>
        /// Rejects only a null argument; no field of the body is inspected before sending.
        /// </summary>
        private void ValidateSetOrgSecurity(OrgSecurity orgSecurity)
        {
            if(orgSecurity == null)
                throw new ArgumentNullException(nameof(orgSecurity));
        }

        
        /// <summary>
        /// Processes the server response
        /// </summary>
        
        private void AfterSetOrgSecurityDefaultImplementation(ISetOrgSecurityApiResponse apiResponseLocalVar, OrgSecurity orgSecurity)
        {
            // Logs under ApiRequestCompleted the seconds between the response's RequestedAt and
            // DownloadedAt, the status and the path template, with the seconds left-aligned in a
            // nine-character column. Example: a call taking 0.25 s that returns 200 logs "0.25
            // | OK | /account/org-security".
            Logger.LogInformation( RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error.
        /// </summary>
        
        private void OnErrorSetOrgSecurityDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, OrgSecurity orgSecurity)
        {
            // Writes one fixed message under ApiRequestFailed with the exception attached, so the
            // error's details come from the exception object rather than from the text.
            Logger.LogError( RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<ISetOrgSecurityApiResponse?> SetOrgSecurityOrDefaultAsync(OrgSecurity orgSecurity, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same null-on-exception contract as the other OrDefault wrappers. A failure while
            // fetching the bearer token inside SetOrgSecurityAsync also ends here as null.
            try{return await SetOrgSecurityAsync(orgSecurity, cancellationToken).ConfigureAwait(false);}catch(Exception){ return null;} 
        }

        /// <inheritdoc />
        public async Task<ISetOrgSecurityApiResponse> SetOrgSecurityAsync(OrgSecurity orgSecurity, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Declared outside the try for the same reason as in the other methods: the catch
            // reports its Path.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {

        
                ValidateSetOrgSecurity(orgSecurity);

                
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/account/org-security" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/account/org-security";

        httpRequestMessageLocalVar.Content = (orgSecurity as object) is FileParameter fileParam
                       ? new StreamContent(fileParam.Content)
                       : new StringContent(JsonSerializer.Serialize(orgSecurity, _jsonSerializerOptions));

                    // Collects every token applied to this request so that each one can be told to
                    // begin rate limiting after a 429 response. In this method the list only ever
                    // holds the single bearer token.
                    var tokenBaseLocalVars = new List<TokenBase>();
                    

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The token is fetched after the URI is set and before the headers and the
                    // send. GetAsync receives an empty string and the cancellation token. A
                    // failure or cancellation here is handled by the catch like a send failure.
                    var bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerTokenLocalVar);
                    // Puts the token on this message, passing an empty string as the second
                    // argument. The same object stays in the list for the 429 check after the
                    // response arrives.
                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    
        foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    

                    // Uses PUT, while the other endpoints in this file use POST.
                    httpRequestMessageLocalVar.Method = new HttpMethod("PUT");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    // As elsewhere, a 4xx or 5xx status does not throw, which is why the 429 case
                    // below can be handled on a normal response object.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        var apiResponseLocalVar = new SetOrgSecurityApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/account/org-security", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSetOrgSecurityDefaultImplementation(apiResponseLocalVar, orgSecurity);

                        Events.ExecuteOnSetOrgSecurity(apiResponseLocalVar);

                        // This check runs after the completion log and the event. Handlers
                        // therefore see a 429 response before the token is rate limited, and a
                        // handler that throws keeps BeginRateLimit from running.
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests) 
                        {
                            // If we received a 429 status, notify all TokenBase instances to begin rate limiting.
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }
                        // A 429 response is still returned to the caller normally once the tokens
                        // have been notified.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                OnErrorSetOrgSecurityDefaultImplementation(e, "/account/org-security", uriBuilderLocalVar.Path, orgSecurity);
                Events.ExecuteOnErrorSetOrgSecurity(e);
                throw;
            }
        }

        
        /// <summary>
        /// Same single null check as the other validators; an empty but non-null request passes.
        /// </summary>
        private void ValidateSignup(SignupRequest signupRequest)
        {
            if(signupRequest == null)
                throw new ArgumentNullException(nameof(signupRequest));
        }

        
        /// <summary>
        /// Processes the server response
        /// </summary>
        
        private void AfterSignupDefaultImplementation(ISignupApiResponse apiResponseLocalVar, SignupRequest signupRequest)
        {
            // Same timing line as the other completion hooks; only the path template differs,
            // "/auth/signup".
            Logger.LogInformation( RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error.
        /// </summary>
        
        private void OnErrorSignupDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, SignupRequest signupRequest)
        {
            // Same fixed error entry as the other error hooks. It runs before the error event is
            // raised, so the log entry exists even if an event subscriber throws.
            Logger.LogError( RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<ISignupApiResponse?> SignupOrDefaultAsync(SignupRequest signupRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Returns null on any exception from SignupAsync, including a null request or a
            // missing BaseAddress. A signup rejected by the server with an error status still
            // comes back as a response, not null.
            try{return await SignupAsync(signupRequest, cancellationToken).ConfigureAwait(false);}catch(Exception){ return null;} 
        }

        /// <inheritdoc />
        public async Task<ISignupApiResponse> SignupAsync(SignupRequest signupRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {

        
                // Runs before any URI or header work, so a null request never touches the
                // HttpClient.
                ValidateSignup(signupRequest);

                
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/auth/signup" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/auth/signup";

        httpRequestMessageLocalVar.Content = (signupRequest as object) is FileParameter fileParam
                       ? new StreamContent(fileParam.Content)
                       : new StringContent(JsonSerializer.Serialize(signupRequest, _jsonSerializerOptions));

                    // No token is fetched or attached here, unlike the org-security update. The
                    // request goes out with only the Content-Type and Accept headers that this
                    // method sets, plus whatever the HttpClient adds itself.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    
        foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    

                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        // The path template passed here, "/auth/signup", is what the completion
                        // log prints, whatever base path was prepended.
                        var apiResponseLocalVar = new SignupApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/auth/signup", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSignupDefaultImplementation(apiResponseLocalVar, signupRequest);

                        // Event subscribers receive the wrapped response after it has been logged.
                        // The method then returns that same object to the caller.
                        Events.ExecuteOnSignup(apiResponseLocalVar);

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The path passed here is the assigned one if the failure came after URI
                // construction, otherwise the builder's default.
                OnErrorSignupDefaultImplementation(e, "/auth/signup", uriBuilderLocalVar.Path, signupRequest);
                Events.ExecuteOnErrorSignup(e);
                throw;
            }
        }

        
        /// <summary>
        /// A null draft is reported through the error hook and event before the exception reaches
        /// the caller.
        /// </summary>
        private void ValidateSubmitAccountDeletionRequest(AccountDeletionRequestDraft accountDeletionRequestDraft)
        {
            if(accountDeletionRequestDraft == null)
                throw new ArgumentNullException(nameof(accountDeletionRequestDraft));
        }

        
        /// <summary>
        /// Processes the server response
        /// </summary>
        
        private void AfterSubmitAccountDeletionRequestDefaultImplementation(ISubmitAccountDeletionRequestApiResponse apiResponseLocalVar, AccountDeletionRequestDraft accountDeletionRequestDraft)
        {
            // Same timing entry, logged whatever status came back, including error statuses.
            Logger.LogInformation( RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error.
        /// </summary>
        
        private void OnErrorSubmitAccountDeletionRequestDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, AccountDeletionRequestDraft accountDeletionRequestDraft)
        {
            Logger.LogError( RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<ISubmitAccountDeletionRequestApiResponse?> SubmitAccountDeletionRequestOrDefaultAsync(AccountDeletionRequestDraft accountDeletionRequestDraft, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Wraps SubmitAccountDeletionRequestAsync; a null result means an exception occurred
            // and has already been logged, not that the server refused the request.
            try{return await SubmitAccountDeletionRequestAsync(accountDeletionRequestDraft, cancellationToken).ConfigureAwait(false);}catch(Exception){ return null;} 
        }

        /// <inheritdoc />
        public async Task<ISubmitAccountDeletionRequestApiResponse> SubmitAccountDeletionRequestAsync(AccountDeletionRequestDraft accountDeletionRequestDraft, CancellationToken cancellationToken = default(CancellationToken))
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {

        
                ValidateSubmitAccountDeletionRequest(accountDeletionRequestDraft);

                
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    // With base path "/" this gives "/public/account-deletion"; any other base
                    // path is prefixed after trimming its trailing slashes.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/public/account-deletion" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/public/account-deletion";

        // The argument is cast to object first so the pattern test compiles for any model type. It
        // matches only when the runtime object is a FileParameter.
        httpRequestMessageLocalVar.Content = (accountDeletionRequestDraft as object) is FileParameter fileParam
                       ? new StreamContent(fileParam.Content)
                       : new StringContent(JsonSerializer.Serialize(accountDeletionRequestDraft, _jsonSerializerOptions));

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    
        foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    

                    // Sent as POST with no token, and, unlike the org-security update, a 429
                    // response here is returned without any rate-limit step.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        // The body string is captured here, so the response object does not depend
                        // on the HttpResponseMessage content after the using block ends.
                        var apiResponseLocalVar = new SubmitAccountDeletionRequestApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/public/account-deletion", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSubmitAccountDeletionRequestDefaultImplementation(apiResponseLocalVar, accountDeletionRequestDraft);

                        // Raised only when no exception occurred up to this point; failures raise
                        // the matching error event in the catch instead.
                        Events.ExecuteOnSubmitAccountDeletionRequest(apiResponseLocalVar);

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The catch covers validation, URI building, serialization, sending, body reading
                // and the hooks above, so each of them produces one error log and one error event.
                OnErrorSubmitAccountDeletionRequestDefaultImplementation(e, "/public/account-deletion", uriBuilderLocalVar.Path, accountDeletionRequestDraft);
                Events.ExecuteOnErrorSubmitAccountDeletionRequest(e);
                throw;
            }
        }

        
        private void ValidateSubmitContactRequest(ContactRequestDraft contactRequestDraft)
        {
            // Same null-only check as the other validators.
            if(contactRequestDraft == null)
                throw new ArgumentNullException(nameof(contactRequestDraft));
        }

        
        /// <summary>
        /// Processes the server response
        /// </summary>
        
        private void AfterSubmitContactRequestDefaultImplementation(ISubmitContactRequestApiResponse apiResponseLocalVar, ContactRequestDraft contactRequestDraft)
        {
            // Same timing entry, logged with the template "/public/contact".
            Logger.LogInformation( RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error.
        /// </summary>
        
        private void OnErrorSubmitContactRequestDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ContactRequestDraft contactRequestDraft)
        {
            // Same fixed error message; the exception carries the details.
            Logger.LogError( RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<ISubmitContactRequestApiResponse?> SubmitContactRequestOrDefaultAsync(ContactRequestDraft contactRequestDraft, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Wraps SubmitContactRequestAsync; any exception, including cancellation, becomes null
            // after it has been logged.
            try{return await SubmitContactRequestAsync(contactRequestDraft, cancellationToken).ConfigureAwait(false);}catch(Exception){ return null;} 
        }

        /// <inheritdoc />
        public async Task<ISubmitContactRequestApiResponse> SubmitContactRequestAsync(ContactRequestDraft contactRequestDraft, CancellationToken cancellationToken = default(CancellationToken))
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {

        
                ValidateSubmitContactRequest(contactRequestDraft);

                
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/public/contact" : HttpClient.BaseAddress!.AbsolutePath.TrimEnd('/') + $"/public/contact";

        httpRequestMessageLocalVar.Content = (contactRequestDraft as object) is FileParameter fileParam
                       ? new StreamContent(fileParam.Content)
                       : new StringContent(JsonSerializer.Serialize(contactRequestDraft, _jsonSerializerOptions));

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }
                    
        foreach (var mediaType in ClientUtils.SelectHeaderAcceptArray(new string[] { "application/json", "application/problem+json" }))
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(mediaType);
                    }

                    

                    // Sent as POST without a token; the timestamp taken next feeds the duration in
                    // the completion log.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        int statusCodeLocalVar = (int)httpResponseMessageLocalVar.StatusCode;

                        // Status, body text, path template, request time and serializer options
                        // all travel into the response object, which is then logged, passed to
                        // subscribers and returned.
                        var apiResponseLocalVar = new SubmitContactRequestApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/public/contact", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSubmitContactRequestDefaultImplementation(apiResponseLocalVar, contactRequestDraft);

                        Events.ExecuteOnSubmitContactRequest(apiResponseLocalVar);

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the template "/public/contact" along with whatever path had been built
                // before the failure.
                OnErrorSubmitContactRequestDefaultImplementation(e, "/public/contact", uriBuilderLocalVar.Path, contactRequestDraft);
                Events.ExecuteOnErrorSubmitContactRequest(e);
                throw;
            }
        }

        
        private void ValidateVerifyEmail(VerifyEmailRequest verifyEmailRequest)
        {
            // Same null-only check as the other validators.
            if(verifyEmailRequest == null)
                throw new ArgumentNullException(nameof(verifyEmailRequest));
        }

        
        /// <summary>
        /// Processes the server response
        /// </summary>
        
        private void AfterVerifyEmailDefaultImplementation(IVerifyEmailApiResponse apiResponseLocalVar, VerifyEmailRequest verifyEmailRequest)
        {
            // Same timing entry as the other completion hooks, logged under the template for this
            // endpoint.
            Logger.LogInformation( RestLogEvents.ApiRequestCompleted,"{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error.
        /// </summary>
        
        private void OnErrorVerifyEmailDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, VerifyEmailRequest verifyEmailRequest)
        {
            // Same fixed error entry as the other error hooks.
            Logger.LogError( RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IVerifyEmailApiResponse?> VerifyEmailOrDefaultAsync(VerifyEmailRequest verifyEmailRequest, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Returns null whenever VerifyEmailAsync throws, following the same contract as the
            // other OrDefault wrappers.
            try{return await VerifyEmailAsync(verifyEmailRequest, cancellationToken).ConfigureAwait(false);}catch(Exception){ return null;} 
        }
    }
}
