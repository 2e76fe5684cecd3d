/*
 * Each public operation of the StudioApi client builds a POST request on a path appended to
 * HttpClient.BaseAddress, sends it, reads the whole body as a string and wraps it in a response
 * object for that operation. The steps run in a fixed order: null validation where the operation
 * takes arguments, URI and body construction, staff token lookup where the endpoint needs it,
 * Content-Type and Accept header selection, the send, an After hook that logs timing, an Events
 * notification, and a rate-limit call on status 429 where a staff token was attached. On any
 * exception the OnError hook logs it, Events raises the error, and the exception is rethrown. Each
 * OrDefault wrapper catches any exception from its full method and returns null instead. The
 * operations share the instance's HttpClient, Logger, Events, ApiKeyProvider and
 * _jsonSerializerOptions.
 */
#nullable enable

using Polly;

using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api;

/// <inheritdoc cref="IStudioApi"/>
public sealed partial class StudioApi : IStudioApi
{
    /// <summary>
    /// Mint a passkey assertion challenge.
    /// </summary>
    /// <param name="staffMfaTokenRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioPasskeyLoginBeginApiResponse"/></returns>
    public async global::System.Threading.Tasks.Task<IStudioPasskeyLoginBeginApiResponse?> StudioPasskeyLoginBeginAsync(global::Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest, global::System.Threading.CancellationToken cancellationToken = default)
    {
        // Created before the try so the catch block can pass its Path to the error hook; if the
        // failure comes before Path is assigned, for example in validation, the hook receives the
        // builder's default path rather than the endpoint path.
        global::System.UriBuilder uriBuilderLocalVar = new global::System.UriBuilder();

        // Validation, request building, sending and hook dispatch all sit in this try, so a null
        // argument, a failed send, a cancelled token or a throwing event handler all reach the
        // same catch.
        try
        {
            // Runs inside the try, so an invalid argument is logged and reported through the error
            // event before it propagates to the caller.
            ValidateStudioPasskeyLoginBegin(staffMfaTokenRequest);
            // Declared with using, so the request message is disposed when the method exits, after
            // the response wrapper has been built from it.
            using var httpRequestMessageLocalVar = new global::System.Net.Http.HttpRequestMessage();
        // Only scheme, host, port and path are taken from BaseAddress; a query or fragment on the
        // base address is not carried into the request URI.
        uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
        uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
        uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // Appends the endpoint to the base path. A base path of "/" gives just
            // "/studio/auth/passkey/begin"; a base path of "/api/" is trimmed to "/api" and gives
            // "/api/studio/auth/passkey/begin", with no double slash.
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/passkey/begin" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/passkey/begin";

            // A FileParameter body is streamed raw from its Content; any other object is
            // serialized to JSON text with the shared _jsonSerializerOptions. StringContent starts
            // with a text/plain content type, which the step below replaces.
            httpRequestMessageLocalVar.Content = (staffMfaTokenRequest as object) is global::Talrara.Generated.Client.FileParameter fileParameterStaffMfaTokenRequestVar 
                        ? new global::System.Net.Http.StreamContent(fileParameterStaffMfaTokenRequestVar.Content)
                        : new global::System.Net.Http.StringContent(global::System.Text.Json.JsonSerializer.Serialize(staffMfaTokenRequest, _jsonSerializerOptions));
        // The URI is read from the builder only after Path is final, so the request targets the
        // full combined path.
        httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // Picks a content type from the candidate list; the following check still tests the
            // result for null before using it.
            string? contentTypeHttpRequestMessageLocalVar = global::Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(((string[])["application/json"]))!;
            if (contentTypeHttpRequestMessageLocalVar != null && httpRequestMessageLocalVar.Content != null)
            {
                // Replaces the content type the content object set, so the body is labelled with
                // the selected JSON media type.
                httpRequestMessageLocalVar.Content.Headers.ContentType = new global::System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeHttpRequestMessageLocalVar);
            }
            // Each value chosen from the JSON and problem+json candidates is added to the Accept
            // header, so both success and problem-details bodies are acceptable replies.
            foreach (var acceptHttpRequestMessageLocalVar in global::Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(((string[])["application/json","application/problem+json"])))
            {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptHttpRequestMessageLocalVar);
            }

        // Every operation in this part uses POST, including the begin endpoints that send no body.
        httpRequestMessageLocalVar.Method = global::System.Net.Http.HttpMethod.Post;

        // Taken in UTC just before sending; the wrapper receives it, and the After hook logs the
        // gap between the wrapper's DownloadedAt and this value as the request duration in
        // seconds.
        var requestedAtLocalVar = global::System.DateTime.UtcNow;
            // SendAsync honours the cancellation token; a cancellation or transport failure throws
            // and is handled by the catch below, while an HTTP error status comes back as a normal
            // response.
            using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

        global::System.Net.HttpStatusCode statusCodeHttpResponseMessageLocalVar = httpResponseMessageLocalVar.StatusCode;
        // The entire body is read into a string here for every status code, errors included, and
        // that text is what the wrapper receives.
        string responseContentHttpResponseMessageLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        
            // The wrapper gets the logger, both messages, the body text, the path template, the
            // start time and the serializer options. This method checks no status itself, so an
            // error status still reaches the return below unless something it calls throws.
            var apiResponseLocalVar = new StudioPasskeyLoginBeginApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentHttpResponseMessageLocalVar, "/studio/auth/passkey/begin", requestedAtLocalVar, _jsonSerializerOptions);
            // The After hook runs before the Events notification, so the completion log entry is
            // written before subscribers see the response.
            AfterStudioPasskeyLoginBeginDefaultImplementation(apiResponseLocalVar, staffMfaTokenRequest);
            // An exception thrown from this call is caught below, logged as a request failure and
            // rethrown.
            Events.ExecuteOnStudioPasskeyLoginBegin(apiResponseLocalVar);

            // This operation attaches no staff token and has no 429 branch, so it starts no rate
            // limit.
            return apiResponseLocalVar;
        }
        catch(global::System.Exception exceptionLocalVar)
        {
            // Receives the exception, the endpoint template, the builder's current path and the
            // request argument.
            OnErrorStudioPasskeyLoginBeginDefaultImplementation(exceptionLocalVar, "/studio/auth/passkey/begin", uriBuilderLocalVar.Path, staffMfaTokenRequest);
            // The error event fires after the log hook, in the same order as the success path.
            Events.ExecuteOnErrorStudioPasskeyLoginBegin(exceptionLocalVar);
            // A bare throw rethrows the original exception with its stack trace intact, so this
            // method never returns on failure.
            throw;
        }
    }

    /// <summary>
    /// Throws ArgumentNullException only when the registration request is null; no field-level
    /// checks are made.
    /// </summary>
    private void ValidateStudioPasskeyRegister(global::Talrara.Generated.Model.StaffPasskeyRegisterRequest staffPasskeyRegisterRequest)
    {
        if(staffPasskeyRegisterRequest == null)
            throw new global::System.ArgumentNullException(nameof(staffPasskeyRegisterRequest));
    }
    /// <summary>
    /// Logs one completion line: elapsed seconds left-aligned in a nine-character column, then the
    /// status code and the path template. For example, 0.25 seconds is written as "0.25" followed
    /// by five spaces before the first separator.
    /// </summary>
    private void AfterStudioPasskeyRegisterDefaultImplementation(IStudioPasskeyRegisterApiResponse apiResponseLocalVar, global::Talrara.Generated.Model.StaffPasskeyRegisterRequest staffPasskeyRegisterRequest)
    {
        Logger.LogInformation(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}",(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception at error level under the ApiRequestFailed event id with a fixed message
    /// text.
    /// </summary>
    private void OnErrorStudioPasskeyRegisterDefaultImplementation(global::System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, global::Talrara.Generated.Model.StaffPasskeyRegisterRequest staffPasskeyRegisterRequest)
    {
        Logger.LogError(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Register the staff&#39;s master passkey
    /// </summary>
    /// <param name="staffPasskeyRegisterRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioPasskeyRegisterApiResponse"/>?</returns>
    public async global::System.Threading.Tasks.Task<IStudioPasskeyRegisterApiResponse?> StudioPasskeyRegisterOrDefaultAsync(global::Talrara.Generated.Model.StaffPasskeyRegisterRequest staffPasskeyRegisterRequest, global::System.Threading.CancellationToken cancellationToken = default)
    {        
        // Catches every exception type, including ArgumentNullException from validation and
        // OperationCanceledException from cancellation, and returns null; the inner method has
        // already logged the failure and raised its error event.
        try
        {
            // On success the wrapper is returned unchanged, whatever its HTTP status, so a null
            // result from this method means an exception, not an error status.
            return await StudioPasskeyRegisterAsync(staffPasskeyRegisterRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (global::System.Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Register the staff&#39;s master passkey
    /// </summary>
    /// <param name="staffPasskeyRegisterRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioPasskeyRegisterApiResponse"/></returns>
    public async global::System.Threading.Tasks.Task<IStudioPasskeyRegisterApiResponse?> StudioPasskeyRegisterAsync(global::Talrara.Generated.Model.StaffPasskeyRegisterRequest staffPasskeyRegisterRequest, global::System.Threading.CancellationToken cancellationToken = default)
    {
        // Kept outside the try, as in the other operations, so the catch block can read its Path.
        global::System.UriBuilder uriBuilderLocalVar = new global::System.UriBuilder();

        try
        {
            // A null registration request throws here, before any token is fetched or request
            // built.
            ValidateStudioPasskeyRegister(staffPasskeyRegisterRequest);
            using var httpRequestMessageLocalVar = new global::System.Net.Http.HttpRequestMessage();
        uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
        uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
        uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // A base path of "/api/" gives "/api/studio/me/passkeys"; a base path of "/" gives
            // "/studio/me/passkeys".
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/me/passkeys" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/me/passkeys";

            // The body is chosen as in the other body-carrying operations: a raw stream for a
            // FileParameter, otherwise JSON text.
            httpRequestMessageLocalVar.Content = (staffPasskeyRegisterRequest as object) is global::Talrara.Generated.Client.FileParameter fileParameterStaffPasskeyRegisterRequestVar 
                        ? new global::System.Net.Http.StreamContent(fileParameterStaffPasskeyRegisterRequestVar.Content)
                        : new global::System.Net.Http.StringContent(global::System.Text.Json.JsonSerializer.Serialize(staffPasskeyRegisterRequest, _jsonSerializerOptions));


            // Asks the key provider for the staff token by header name. This await honours
            // cancellation and happens after the body is built but before the URI is assigned.
            var tokenBaseStaffTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
            // The token is kept in a list so the 429 branch can iterate over every token this
            // request used; here the list holds exactly one entry.
            var tokenBaseStaffTokenLocalVars = new global::System.Collections.Generic.List<global::Talrara.Generated.Client.TokenBase>();
            tokenBaseStaffTokenLocalVars.Add(tokenBaseStaffTokenLocalVar);
            // The request message is handed to the token's UseInHeader before sending, so the
            // token is applied to this request.
            tokenBaseStaffTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
        httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            // Uses the same content-type selection as the other body-carrying requests: JSON,
            // applied only when body content exists.
            string? contentTypeHttpRequestMessageLocalVar = global::Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(((string[])["application/json"]))!;
            if (contentTypeHttpRequestMessageLocalVar != null && httpRequestMessageLocalVar.Content != null)
            {
                httpRequestMessageLocalVar.Content.Headers.ContentType = new global::System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeHttpRequestMessageLocalVar);
            }
            foreach (var acceptHttpRequestMessageLocalVar in global::Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(((string[])["application/json","application/problem+json"])))
            {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptHttpRequestMessageLocalVar);
            }

        httpRequestMessageLocalVar.Method = global::System.Net.Http.HttpMethod.Post;

        var requestedAtLocalVar = global::System.DateTime.UtcNow;
            // The request goes out carrying the staff token. A 429 reply arrives as a normal
            // response rather than an exception, so it is handled after the hooks instead of in
            // the catch.
            using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

        // Captured so the 429 check below can compare its integer value.
        global::System.Net.HttpStatusCode statusCodeHttpResponseMessageLocalVar = httpResponseMessageLocalVar.StatusCode;
        string responseContentHttpResponseMessageLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        
            // The wrapper is built for every status code, including 429, so callers also receive a
            // rate-limited response.
            var apiResponseLocalVar = new StudioPasskeyRegisterApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentHttpResponseMessageLocalVar, "/studio/me/passkeys", requestedAtLocalVar, _jsonSerializerOptions);
            // Completion is logged before subscribers are notified and before any rate limit
            // starts.
            AfterStudioPasskeyRegisterDefaultImplementation(apiResponseLocalVar, staffPasskeyRegisterRequest);
            Events.ExecuteOnStudioPasskeyRegister(apiResponseLocalVar);

            // monitoring rate limit time delay, record new delay for all endpoint use this token
            if((int)statusCodeHttpResponseMessageLocalVar == 429)
            {
                // Runs only for status 429, after the hooks and events; other error statuses
                // return without touching the token.
                foreach (var tokenLocalVar in tokenBaseStaffTokenLocalVars)
                    tokenLocalVar.BeginRateLimit();
            }

            // Returned even for error statuses, so callers must inspect the wrapper to tell
            // success from failure.
            return apiResponseLocalVar;
        }
        catch(global::System.Exception exceptionLocalVar)
        {
            // The error path logs, notifies and then rethrows, in that fixed order.
            OnErrorStudioPasskeyRegisterDefaultImplementation(exceptionLocalVar, "/studio/me/passkeys", uriBuilderLocalVar.Path, staffPasskeyRegisterRequest);
            Events.ExecuteOnErrorStudioPasskeyRegister(exceptionLocalVar);
            // Rethrows with the original stack trace; StudioPasskeyRegisterOrDefaultAsync is the
            // variant that turns this into null.
            throw;
        }
    }

    /// <summary>
    /// Writes the same timing line as the other After hooks; the begin operation has no request
    /// argument to pass.
    /// </summary>
    private void AfterStudioPasskeyRegisterBeginDefaultImplementation(IStudioPasskeyRegisterBeginApiResponse apiResponseLocalVar)
    {
        Logger.LogInformation(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}",(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Takes no request parameter because the begin operation sends no body.
    /// </summary>
    private void OnErrorStudioPasskeyRegisterBeginDefaultImplementation(global::System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        Logger.LogError(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Begin passkey registration
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioPasskeyRegisterBeginApiResponse"/>?</returns>
    public async global::System.Threading.Tasks.Task<IStudioPasskeyRegisterBeginApiResponse?> StudioPasskeyRegisterBeginOrDefaultAsync(global::System.Threading.CancellationToken cancellationToken = default)
    {        
        // Turns any exception from the begin call, cancellation included, into a null result.
        try
        {
            return await StudioPasskeyRegisterBeginAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (global::System.Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Begin passkey registration
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioPasskeyRegisterBeginApiResponse"/></returns>
    public async global::System.Threading.Tasks.Task<IStudioPasskeyRegisterBeginApiResponse?> StudioPasskeyRegisterBeginAsync(global::System.Threading.CancellationToken cancellationToken = default)
    {
        // There are no arguments to validate, so the try starts directly with building the
        // request.
        global::System.UriBuilder uriBuilderLocalVar = new global::System.UriBuilder();

        try
        {
            // No Content is assigned in this method, so the POST has no body and no Content-Type
            // header.
            using var httpRequestMessageLocalVar = new global::System.Net.Http.HttpRequestMessage();
        uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
        uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
        uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/me/passkeys/begin" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/me/passkeys/begin";

            // Apart from the path, the staff token is the only input this request carries.
            var tokenBaseStaffTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
            var tokenBaseStaffTokenLocalVars = new global::System.Collections.Generic.List<global::Talrara.Generated.Client.TokenBase>();
            tokenBaseStaffTokenLocalVars.Add(tokenBaseStaffTokenLocalVar);
            tokenBaseStaffTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
        httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            // Only Accept headers are added; the content-type step is absent because there is no
            // body.
            foreach (var acceptHttpRequestMessageLocalVar in global::Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(((string[])["application/json","application/problem+json"])))
            {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptHttpRequestMessageLocalVar);
            }

        httpRequestMessageLocalVar.Method = global::System.Net.Http.HttpMethod.Post;

        var requestedAtLocalVar = global::System.DateTime.UtcNow;
            // Sends the bodiless POST carrying the staff token.
            using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

        global::System.Net.HttpStatusCode statusCodeHttpResponseMessageLocalVar = httpResponseMessageLocalVar.StatusCode;
        string responseContentHttpResponseMessageLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        
            // Passes "/studio/me/passkeys/begin" to the wrapper as its path template.
            var apiResponseLocalVar = new StudioPasskeyRegisterBeginApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentHttpResponseMessageLocalVar, "/studio/me/passkeys/begin", requestedAtLocalVar, _jsonSerializerOptions);
            AfterStudioPasskeyRegisterBeginDefaultImplementation(apiResponseLocalVar);
            Events.ExecuteOnStudioPasskeyRegisterBegin(apiResponseLocalVar);

            // monitoring rate limit time delay, record new delay for all endpoint use this token
            if((int)statusCodeHttpResponseMessageLocalVar == 429)
            {
                // Runs once, for the single staff token fetched above, when the server answers
                // 429.
                foreach (var tokenLocalVar in tokenBaseStaffTokenLocalVars)
                    tokenLocalVar.BeginRateLimit();
            }

            return apiResponseLocalVar;
        }
        catch(global::System.Exception exceptionLocalVar)
        {
            // With no request argument to forward, the error hook receives only the exception and
            // the two paths.
            OnErrorStudioPasskeyRegisterBeginDefaultImplementation(exceptionLocalVar, "/studio/me/passkeys/begin", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorStudioPasskeyRegisterBegin(exceptionLocalVar);
            throw;
        }
    }

    /// <summary>
    /// Rejects a null answer before any token lookup or network work.
    /// </summary>
    private void ValidateStudioPasskeyStepUp(global::Talrara.Generated.Model.StaffPasskeyAnswer staffPasskeyAnswer)
    {
        if(staffPasskeyAnswer == null)
            throw new global::System.ArgumentNullException(nameof(staffPasskeyAnswer));
    }
    /// <summary>
    /// Uses the same timing log format as the other operations.
    /// </summary>
    private void AfterStudioPasskeyStepUpDefaultImplementation(IStudioPasskeyStepUpApiResponse apiResponseLocalVar, global::Talrara.Generated.Model.StaffPasskeyAnswer staffPasskeyAnswer)
    {
        Logger.LogInformation(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}",(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs at error level with the shared failure message and event id.
    /// </summary>
    private void OnErrorStudioPasskeyStepUpDefaultImplementation(global::System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, global::Talrara.Generated.Model.StaffPasskeyAnswer staffPasskeyAnswer)
    {
        Logger.LogError(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Verify a passkey assertion and mark MFA satisfied, and staff reveal session open (few minutes)
    /// </summary>
    /// <param name="staffPasskeyAnswer"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioPasskeyStepUpApiResponse"/>?</returns>
    public async global::System.Threading.Tasks.Task<IStudioPasskeyStepUpApiResponse?> StudioPasskeyStepUpOrDefaultAsync(global::Talrara.Generated.Model.StaffPasskeyAnswer staffPasskeyAnswer, global::System.Threading.CancellationToken cancellationToken = default)
    {        
        try
        {
            // Any exception from the step-up call becomes null here, so a null result means the
            // step-up request did not complete.
            return await StudioPasskeyStepUpAsync(staffPasskeyAnswer, cancellationToken).ConfigureAwait(false);
        }
        catch (global::System.Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Verify a passkey assertion and mark MFA satisfied, and staff reveal session open (few minutes)
    /// </summary>
    /// <param name="staffPasskeyAnswer"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioPasskeyStepUpApiResponse"/></returns>
    public async global::System.Threading.Tasks.Task<IStudioPasskeyStepUpApiResponse?> StudioPasskeyStepUpAsync(global::Talrara.Generated.Model.StaffPasskeyAnswer staffPasskeyAnswer, global::System.Threading.CancellationToken cancellationToken = default)
    {
        global::System.UriBuilder uriBuilderLocalVar = new global::System.UriBuilder();

        try
        {
            // Validation comes first, so a null answer never causes a token to be fetched.
            ValidateStudioPasskeyStepUp(staffPasskeyAnswer);
            using var httpRequestMessageLocalVar = new global::System.Net.Http.HttpRequestMessage();
        uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
        uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
        uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // A base path of "/api/" gives "/api/studio/auth/step-up/passkey".
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/step-up/passkey" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/step-up/passkey";

            // The answer is sent as JSON unless it is a FileParameter.
            httpRequestMessageLocalVar.Content = (staffPasskeyAnswer as object) is global::Talrara.Generated.Client.FileParameter fileParameterStaffPasskeyAnswerVar 
                        ? new global::System.Net.Http.StreamContent(fileParameterStaffPasskeyAnswerVar.Content)
                        : new global::System.Net.Http.StringContent(global::System.Text.Json.JsonSerializer.Serialize(staffPasskeyAnswer, _jsonSerializerOptions));


            // Fetched after the body is built; a failure here is caught below like a send failure.
            var tokenBaseStaffTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
            var tokenBaseStaffTokenLocalVars = new global::System.Collections.Generic.List<global::Talrara.Generated.Client.TokenBase>();
            tokenBaseStaffTokenLocalVars.Add(tokenBaseStaffTokenLocalVar);
            tokenBaseStaffTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
        httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

            string? contentTypeHttpRequestMessageLocalVar = global::Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(((string[])["application/json"]))!;
            if (contentTypeHttpRequestMessageLocalVar != null && httpRequestMessageLocalVar.Content != null)
            {
                httpRequestMessageLocalVar.Content.Headers.ContentType = new global::System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeHttpRequestMessageLocalVar);
            }
            foreach (var acceptHttpRequestMessageLocalVar in global::Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(((string[])["application/json","application/problem+json"])))
            {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptHttpRequestMessageLocalVar);
            }

        httpRequestMessageLocalVar.Method = global::System.Net.Http.HttpMethod.Post;

        var requestedAtLocalVar = global::System.DateTime.UtcNow;
            using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

        global::System.Net.HttpStatusCode statusCodeHttpResponseMessageLocalVar = httpResponseMessageLocalVar.StatusCode;
        string responseContentHttpResponseMessageLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        
            // The wrapper is built with the step-up path template.
            var apiResponseLocalVar = new StudioPasskeyStepUpApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentHttpResponseMessageLocalVar, "/studio/auth/step-up/passkey", requestedAtLocalVar, _jsonSerializerOptions);
            AfterStudioPasskeyStepUpDefaultImplementation(apiResponseLocalVar, staffPasskeyAnswer);
            Events.ExecuteOnStudioPasskeyStepUp(apiResponseLocalVar);

            // monitoring rate limit time delay, record new delay for all endpoint use this token
            if((int)statusCodeHttpResponseMessageLocalVar == 429)
            {
                // Only the token used for this step-up request is marked.
                foreach (var tokenLocalVar in tokenBaseStaffTokenLocalVars)
                    tokenLocalVar.BeginRateLimit();
            }

            return apiResponseLocalVar;
        }
        catch(global::System.Exception exceptionLocalVar)
        {
            // Passes the answer to the error hook along with both paths.
            OnErrorStudioPasskeyStepUpDefaultImplementation(exceptionLocalVar, "/studio/auth/step-up/passkey", uriBuilderLocalVar.Path, staffPasskeyAnswer);
            Events.ExecuteOnErrorStudioPasskeyStepUp(exceptionLocalVar);
            throw;
        }
    }

    /// <summary>
    /// Logs elapsed seconds, status code and path for the step-up begin call.
    /// </summary>
    private void AfterStudioPasskeyStepUpBeginDefaultImplementation(IStudioPasskeyStepUpBeginApiResponse apiResponseLocalVar)
    {
        Logger.LogInformation(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}",(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Has no request parameter because step-up begin sends no body.
    /// </summary>
    private void OnErrorStudioPasskeyStepUpBeginDefaultImplementation(global::System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        Logger.LogError(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Creates a new passkey assertion challenge via core (admin-managed passkeys). Step-up uses users.id. Admins may authenticate as any active staff member in the same organization.
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioPasskeyStepUpBeginApiResponse"/>?</returns>
    public async global::System.Threading.Tasks.Task<IStudioPasskeyStepUpBeginApiResponse?> StudioPasskeyStepUpBeginOrDefaultAsync(global::System.Threading.CancellationToken cancellationToken = default)
    {        
        // Returns null for any failure of the begin call, after the inner method has logged it.
        try
        {
            return await StudioPasskeyStepUpBeginAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (global::System.Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Creates a new passkey assertion challenge via core (admin-managed passkeys). Step-up uses users.id. Admins may authenticate as any active staff member in the same organization.
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioPasskeyStepUpBeginApiResponse"/></returns>
    public async global::System.Threading.Tasks.Task<IStudioPasskeyStepUpBeginApiResponse?> StudioPasskeyStepUpBeginAsync(global::System.Threading.CancellationToken cancellationToken = default)
    {
        global::System.UriBuilder uriBuilderLocalVar = new global::System.UriBuilder();

        try
        {
            // Like the other begin operation, this request carries no body.
            using var httpRequestMessageLocalVar = new global::System.Net.Http.HttpRequestMessage();
        uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
        uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
        uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
            // A base path of "/" gives "/studio/auth/step-up/passkey/begin".
            uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/studio/auth/step-up/passkey/begin" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/studio/auth/step-up/passkey/begin";

            // Needs the staff token; if fetching it throws, the catch below logs the exception and
            // rethrows it.
            var tokenBaseStaffTokenLocalVar = await ApiKeyProvider.GetAsync("X-Talrara-Staff-Token", cancellationToken).ConfigureAwait(false);
            var tokenBaseStaffTokenLocalVars = new global::System.Collections.Generic.List<global::Talrara.Generated.Client.TokenBase>();
            tokenBaseStaffTokenLocalVars.Add(tokenBaseStaffTokenLocalVar);
            tokenBaseStaffTokenLocalVar.UseInHeader(httpRequestMessageLocalVar);
        httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
            foreach (var acceptHttpRequestMessageLocalVar in global::Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(((string[])["application/json","application/problem+json"])))
            {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptHttpRequestMessageLocalVar);
            }

        httpRequestMessageLocalVar.Method = global::System.Net.Http.HttpMethod.Post;

        var requestedAtLocalVar = global::System.DateTime.UtcNow;
            using var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

        global::System.Net.HttpStatusCode statusCodeHttpResponseMessageLocalVar = httpResponseMessageLocalVar.StatusCode;
        string responseContentHttpResponseMessageLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        
            var apiResponseLocalVar = new StudioPasskeyStepUpBeginApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentHttpResponseMessageLocalVar, "/studio/auth/step-up/passkey/begin", requestedAtLocalVar, _jsonSerializerOptions);
            AfterStudioPasskeyStepUpBeginDefaultImplementation(apiResponseLocalVar);
            Events.ExecuteOnStudioPasskeyStepUpBegin(apiResponseLocalVar);

            // monitoring rate limit time delay, record new delay for all endpoint use this token
            if((int)statusCodeHttpResponseMessageLocalVar == 429)
            {
                // Marks the single fetched token when the server answers 429.
                foreach (var tokenLocalVar in tokenBaseStaffTokenLocalVars)
                    tokenLocalVar.BeginRateLimit();
            }

            return apiResponseLocalVar;
        }
        catch(global::System.Exception exceptionLocalVar)
        {
            // The error hook receives the exception and both paths, as there is no request
            // argument.
            OnErrorStudioPasskeyStepUpBeginDefaultImplementation(exceptionLocalVar, "/studio/auth/step-up/passkey/begin", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorStudioPasskeyStepUpBegin(exceptionLocalVar);
            throw;
        }
    }

    /// <summary>
    /// Checks both reference arguments. orgId is a Guid value type and cannot be null, so it is not
    /// checked. Only null is rejected for the key; no format check is made.
    /// </summary>
    private void ValidateStudioRecordPayment(string idempotencyKey, global::Talrara.Generated.Model.StudioPaymentRequest studioPaymentRequest)
    {
        if(idempotencyKey == null)
            throw new global::System.ArgumentNullException(nameof(idempotencyKey));

        // Checked after the key, so when both arguments are null the exception names
        // idempotencyKey.
        if(studioPaymentRequest == null)
            throw new global::System.ArgumentNullException(nameof(studioPaymentRequest));
    }
    /// <summary>
    /// Receives orgId, the key and the payment request alongside the response; the log line itself
    /// holds only timing, status and path.
    /// </summary>
    private void AfterStudioRecordPaymentDefaultImplementation(IStudioRecordPaymentApiResponse apiResponseLocalVar, global::System.Guid orgId, string idempotencyKey, global::Talrara.Generated.Model.StudioPaymentRequest studioPaymentRequest)
    {
        // For example, a call taking 1.5 seconds is logged as "1.5" padded to nine characters,
        // then the status and path.
        Logger.LogInformation(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}",(apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the exception at error level with the shared failure message and event id.
    /// </summary>
    private void OnErrorStudioRecordPaymentDefaultImplementation(global::System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, global::System.Guid orgId, string idempotencyKey, global::Talrara.Generated.Model.StudioPaymentRequest studioPaymentRequest)
    {
        Logger.LogError(global::Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Cashbook — record a customer payment
    /// </summary>
    /// <param name="orgId"></param>
    /// <param name="idempotencyKey">Client-generated UUID (scoped per session + org)</param>
    /// <param name="studioPaymentRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="IStudioRecordPaymentApiResponse"/>?</returns>
    public async global::System.Threading.Tasks.Task<IStudioRecordPaymentApiResponse?> StudioRecordPaymentOrDefaultAsync(global::System.Guid orgId, string idempotencyKey, global::Talrara.Generated.Model.StudioPaymentRequest studioPaymentRequest, global::System.Threading.CancellationToken cancellationToken = default)
    {        
        // Wraps StudioRecordPaymentAsync so that any exception it throws becomes a null result;
        // orgId, the key and the payment request are passed through unchanged.
        try
        {
            // The idempotency key is forwarded as given; this wrapper neither generates one nor
            // retries the call.
            return await StudioRecordPaymentAsync(orgId, idempotencyKey, studioPaymentRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (global::System.Exception)
        {
            // Null here stands for a thrown exception, not for an error status carried in a
            // response.
            return null;
        }
    }

}
