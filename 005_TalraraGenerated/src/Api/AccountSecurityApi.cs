/*
 * Calls the account and support endpoints over HTTP: accepting an invite, uploading a support
 * photo, changing a password, confirming MFA and creating a support request. Each operation checks
 * its argument, builds the URI from HttpClient.BaseAddress plus a fixed path, writes a JSON or
 * multipart body, adds a bearer token where used, sends a POST and wraps the reply in a typed
 * response object. A successful send runs an overridable after-hook and completion log, then
 * raises the matching event, then, for token-bearing calls, marks the tokens rate-limited on a 429
 * reply. A failure runs the error hook and log, raises the error event and rethrows, while each
 * OrDefault wrapper turns any exception into a null result. The logger, HttpClient, serializer
 * options, events and token providers are set once in the constructor and shared by every call.
 */
namespace Talrara.Generated.Api;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

#pragma warning disable CS0618
#nullable enable

/// <inheritdoc />
public partial interface IAccountSecurityApi
{
    /// <summary>
    /// Gets the base path for this API.
    /// </summary>
    string BasePath { get; }

    /// <inheritdoc cref="ApiExtensions.AcceptInviteOrDefaultAsync" />
    Task<IAcceptInviteApiResponse?> AcceptInviteOrDefaultAsync(RedeemCredentialRequest redeemCredentialRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Accept role invite and create account session.
    /// </summary>
    /// <remarks>
    /// Users are registered using invitations. Operators often invite users over the telephone. A new invitation is automatically issued by the system when an unregistered phone number is checked.  As a result, end users should be able to follow instructions given to him by an operator directly.  **Known Issue** For security reasons, the &quot;phone&quot; attribute is not returned to the client and there seems to be no direct way to determine which number is being verified.  If the client requests to verify an incorrect phone number, it will be signposted by an illogical SMS message.
    /// </remarks>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    Task<IAcceptInviteApiResponse> AcceptInviteAsync(RedeemCredentialRequest redeemCredentialRequest, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="ApiExtensions.AttachSupportPhotoOrDefaultAsync" />
    Task<IAttachSupportPhotoApiResponse?> AttachSupportPhotoOrDefaultAsync(Guid requestId, FileParameter file, CancellationToken cancellationToken = default);

    /// <summary>
    /// Upload support photo attachment.
    /// </summary>
    /// <remarks>
    /// Protected REST method.
    /// </remarks>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    Task<IAttachSupportPhotoApiResponse> AttachSupportPhotoAsync(Guid requestId, FileParameter file, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="ApiExtensions.ChangePasswordOrDefaultAsync" />
    Task<IChangePasswordApiResponse?> ChangePasswordOrDefaultAsync(ChangePasswordRequest changePasswordRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Change account password.
    /// </summary>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    Task<IChangePasswordApiResponse> ChangePasswordAsync(ChangePasswordRequest changePasswordRequest, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="ApiExtensions.ConfirmMfaOrDefaultAsync" />
    Task<IConfirmMfaApiResponse?> ConfirmMfaOrDefaultAsync(MfaCodeRequest mfaCodeRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Confirm MFA registration.
    /// </summary>
    /// <remarks>
    /// Protected REST method.
    /// </remarks>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    Task<IConfirmMfaApiResponse> ConfirmMfaAsync(MfaCodeRequest mfaCodeRequest, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="ApiExtensions.CreateSupportRequestOrDefaultAsync" />
    Task<ICreateSupportRequestApiResponse?> CreateSupportRequestOrDefaultAsync(SupportRequestDraft supportRequestDraft, CancellationToken cancellationToken = default);
}

/// <inheritdoc cref="IAccountSecurityApi" />
public sealed partial class AccountSecurityApi : IAccountSecurityApi, IApi
{
    /// <summary>
    /// Taken once from the provider at construction; the same instance serializes every JSON
    /// request body and is handed to every response object to parse the reply.
    /// </summary>
    private System.Text.Json.JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// The logger factory
    /// </summary>
    public Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> Logger { get; }

    /// <summary>
    /// The <see cref="HttpClient"/> instance.
    /// </summary>
    public System.Net.Http.HttpClient HttpClient { get; }

    /// <summary>
    /// Event holder
    /// </summary>
    public AccountSecurityApiEvents Events { get; }

    /// <summary>
    /// The token provider for ApiKey.
    /// </summary>
    public Talrara.Generated.TokenProvider<Talrara.Generated.Client.ApiKeyToken> ApiKeyProvider { get; }
    /// <summary>
    /// The token provider for BearerToken.
    /// </summary>
    public Talrara.Generated.TokenProvider<Talrara.Generated.Client.BearerToken> BearerTokenProvider { get; }
    /// <summary>
    /// Gets the base path for this API.
    /// </summary>
    public string BasePath => HttpClient.BaseAddress?.ToString() ?? ClientUtils.BASE_ADDRESS;

    /// <summary>
    /// Initializes a new instance of the <see cref="AccountSecurityApi"/> class
    /// using Configuration object
    /// </summary>
    /// <param name="logger">The logger factory</param>
    /// <param name="httpClient">An instance of HttpClient</param>
    /// <param name="jsonSerializerOptionsProvider">A provider containing an instance of <seealso cref="System.Text.Json.JsonSerializerOptions"/></param>
    /// <param name="apiKeyProvider">A token provider</param>
    /// <param name="bearerTokenProvider">A token provider</param>
    /// <param name="accountSecurityApiEvents">Events holder</param>
    public AccountSecurityApi(
        Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger,
        System.Net.Http.HttpClient httpClient,
        Talrara.Generated.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
        AccountSecurityApiEvents accountSecurityApiEvents,
        Talrara.Generated.TokenProvider<Talrara.Generated.Client.ApiKeyToken> apiKeyProvider,
        Talrara.Generated.TokenProvider<Talrara.Generated.Client.BearerToken> bearerTokenProvider
        )
    {
        // The constructor only stores its dependencies and makes no calls, so nothing is checked
        // for null here; a missing dependency shows up on first use.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        Logger = logger;
        HttpClient = httpClient;
        Events = accountSecurityApiEvents;
        ApiKeyProvider = apiKeyProvider;
        BearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateAcceptInvite(RedeemCredentialRequest redeemCredentialRequest)
    {
        // The request object is the only argument that must be non-null; throwing inside the
        // caller's try block means this also goes through the error hook, the error log and the
        // error event before reaching the caller.
        if (redeemCredentialRequest == null)
            throw new System.ArgumentNullException(nameof(redeemCredentialRequest));
    }

    /// <summary>
    /// Runs after every successful send of AcceptInvite, before the event is raised, so the hook
    /// sees the response first.
    /// </summary>
    private void AfterAcceptInviteDefaultImplementation(IAcceptInviteApiResponse apiResponseLocalVar, RedeemCredentialRequest redeemCredentialRequest)
    {
        // Starts false so the completion log is written unless the partial hook sets it to true.
        bool suppressDefaultLog = false;
        // If no other part of the class implements this partial method, the language drops the
        // call and the flag stays false.
        AfterAcceptInvite(ref suppressDefaultLog, apiResponseLocalVar, redeemCredentialRequest);
        // Logs elapsed seconds, status code and path; for example RequestedAt 10:00:00.000 and
        // DownloadedAt 10:00:01.250 log 1.25 as the first value.
        if (!suppressDefaultLog)
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Optional extension point for another part of this partial class; setting suppressDefaultLog
    /// to true replaces the completion log.
    /// </summary>
    partial void AfterAcceptInvite(ref bool suppressDefaultLog, IAcceptInviteApiResponse apiResponseLocalVar, RedeemCredentialRequest redeemCredentialRequest);

    /// <summary>
    /// Runs inside the catch block of AcceptInviteAsync with both the template path and the path
    /// actually built, so a hook can tell where the failure happened.
    /// </summary>
    private void OnErrorAcceptInviteDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, RedeemCredentialRequest redeemCredentialRequest)
    {
        bool suppressDefaultLog = false;
        OnErrorAcceptInvite(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, redeemCredentialRequest);
        // The exception is passed to the logger so its stack trace is kept; the exception itself
        // is still rethrown by the caller.
        if (!suppressDefaultLog)
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Optional hook for failures; setting suppressDefaultLog skips the error log but never stops
    /// the rethrow.
    /// </summary>
    partial void OnErrorAcceptInvite(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, RedeemCredentialRequest redeemCredentialRequest);

    /// <inheritdoc />
    public async Task<IAcceptInviteApiResponse?> AcceptInviteOrDefaultAsync(RedeemCredentialRequest redeemCredentialRequest, CancellationToken cancellationToken = default)
    {
        // Any exception, including a null argument, a network failure or a cancelled token, is
        // swallowed here after the inner call has already run its error hook and error event.
        try
        {
            return await AcceptInviteAsync(redeemCredentialRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
        }
        // Reached only when the inner call threw, so a null result means failure while a non-null
        // result may still carry a non-success status code.
        return default;
    }

    /// <inheritdoc />
    public async Task<IAcceptInviteApiResponse> AcceptInviteAsync(RedeemCredentialRequest redeemCredentialRequest, CancellationToken cancellationToken = default)
    {
        // Declared outside the try block so the catch can report the path built so far; if the
        // failure comes before the path is set, a new UriBuilder reports "/".
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            // Validation runs before any header or body is built, so a null request costs no
            // network traffic.
            ValidateAcceptInvite(redeemCredentialRequest);

            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                // Only scheme, host, port and path are copied from BaseAddress, so any query
                // string on it is dropped; BaseAddress must be set, since a null one throws here
                // and goes to the error path.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? $"/auth/invite/accept" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/auth/invite/accept";

                // A request that is a FileParameter is sent as its raw stream; any other request
                // is serialized to JSON with the shared options and sent as string content.
                httpRequestMessageLocalVar.Content = ((object)redeemCredentialRequest as Talrara.Generated.Client.FileParameter) == null ? (System.Net.Http.HttpContent)new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(redeemCredentialRequest, _jsonSerializerOptions)) : new System.Net.Http.StreamContent(((object)redeemCredentialRequest as Talrara.Generated.Client.FileParameter)!.Content);
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // StringContent starts with a text/plain type, so this replaces it with the chosen
                // JSON type whenever the helper returns one.
                string? contentTypeHeaderLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]
                {
                    "application/json"
                });
                // The content check guards the header assignment; a null type from the helper
                // leaves the content's own type unchanged.
                if (contentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content is not null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                // Set Accept header
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                // Unlike the other operations in this class, this one attaches no token, so it
                // also has no rate-limit step after the reply.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                // Taken just before sending and passed to the response as the request time, which
                // the completion log subtracts from the download time.
                System.DateTime issuedAtLocalVar = System.DateTime.UtcNow;
                // The using blocks dispose the response and the request, together with its
                // content, once the method returns or throws.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    // The body is read fully into a string before the response is disposed; the
                    // template path, not the built one, is stored on the response.
                    AccountSecurityApi.AcceptInviteApiResponse apiResponseLocalVar = new AccountSecurityApi.AcceptInviteApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/auth/invite/accept", issuedAtLocalVar, _jsonSerializerOptions);

                    // The hook and log run before the event, and an exception thrown by either
                    // one, or by an event handler, falls into the catch below like a send failure.
                    AfterAcceptInviteDefaultImplementation(apiResponseLocalVar, redeemCredentialRequest);

                    // Subscribers see the same response object that the caller receives.
                    Events.ExecuteOnAcceptInvite(apiResponseLocalVar);

                    // Any HTTP status is returned here; a non-success code does not throw, so
                    // callers must check the response.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorAcceptInviteDefaultImplementation(e, "/auth/invite/accept", uriBuilderLocalVar.Path, redeemCredentialRequest);
            Events.ExecuteOnErrorAcceptInvite(e);
            // A bare throw rethrows the original exception with its stack trace after the hook,
            // the log and the event have run.
            throw;
        }
    }
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateAttachSupportPhoto(FileParameter file)
    {
        // Only the file is checked; requestId is a Guid value type, so it cannot be null.
        if (file == null)
            throw new System.ArgumentNullException(nameof(file));
    }

    /// <summary>
    /// Same after-hook pattern as AcceptInvite, with the request id and file passed to the hook as
    /// well.
    /// </summary>
    private void AfterAttachSupportPhotoDefaultImplementation(IAttachSupportPhotoApiResponse apiResponseLocalVar, System.Guid requestId, FileParameter file)
    {
        bool suppressDefaultLog = false;
        AfterAttachSupportPhoto(ref suppressDefaultLog, apiResponseLocalVar, requestId, file);
        if (!suppressDefaultLog)
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Optional hook; setting suppressDefaultLog replaces the completion log for photo uploads.
    /// </summary>
    partial void AfterAttachSupportPhoto(ref bool suppressDefaultLog, IAttachSupportPhotoApiResponse apiResponseLocalVar, System.Guid requestId, FileParameter file);

    /// <summary>
    /// Error-side counterpart, called from the catch block of AttachSupportPhotoAsync before the
    /// error event.
    /// </summary>
    private void OnErrorAttachSupportPhotoDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid requestId, FileParameter file)
    {
        bool suppressDefaultLog = false;
        OnErrorAttachSupportPhoto(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, requestId, file);
        if (!suppressDefaultLog)
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorAttachSupportPhoto(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, System.Guid requestId, FileParameter file);

    /// <inheritdoc />
    public async Task<IAttachSupportPhotoApiResponse?> AttachSupportPhotoOrDefaultAsync(System.Guid requestId, FileParameter file, CancellationToken cancellationToken = default)
    {
        // Swallows every exception from the upload, including cancellation, and returns null
        // instead.
        try
        {
            return await AttachSupportPhotoAsync(requestId, file, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
        }
        return default;
    }

    /// <inheritdoc />
    public async Task<IAttachSupportPhotoApiResponse> AttachSupportPhotoAsync(System.Guid requestId, FileParameter file, CancellationToken cancellationToken = default)
    {
        // Kept outside the try so the catch can report how far the path was built.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            // A null file throws before the multipart body touches file.Content.
            ValidateAttachSupportPhoto(file);

            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // Built with the literal {requestId} placeholder first and the base path joined as
                // in AcceptInvite.
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/support/requests/{requestId}/photo" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/support/requests/{requestId}/photo";
                // The Path setter percent-encodes the braces, so the placeholder is matched in its
                // encoded form; for example id 0f8fad5b-d9cb-469f-a165-70867728950e gives
                // "/support/requests/0f8fad5b-d9cb-469f-a165-70867728950e/photo".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BrequestId%7D", System.Uri.EscapeDataString(requestId.ToString()));

                // The multipart body becomes the request content and is disposed with the request
                // message.
                System.Net.Http.MultipartFormDataContent multipartContentLocalVar = new System.Net.Http.MultipartFormDataContent();
                httpRequestMessageLocalVar.Content = (multipartContentLocalVar);
                System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> formParameterToDeleteLocalVar = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
                // Wraps the caller's stream as given; the stream is read from its current position
                // when the request is sent.
                System.Net.Http.StreamContent fileLocalVarStreamContent = new System.Net.Http.StreamContent(file.Content);
                // The part's content type comes from the FileParameter; a null or malformed value
                // makes this constructor throw, which lands in the error path.
                fileLocalVarStreamContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(file.ContentType);
                // The form field is named "file", and the file name falls back to "file" when the
                // FileParameter has none.
                multipartContentLocalVar.Add(fileLocalVarStreamContent, "file", file.FileName ?? "file");
                foreach (System.Collections.Generic.KeyValuePair<string, string> formParameterToDeleteLocalVarKeyValuePair in formParameterToDeleteLocalVar)
                {
                    multipartContentLocalVar.Add(new System.Net.Http.StringContent(formParameterToDeleteLocalVarKeyValuePair.Value ?? string.Empty), formParameterToDeleteLocalVarKeyValuePair.Key);
                }

                // Collects every token attached to this request so all of them can be marked if
                // the server answers 429.
                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                string[] contentTypes = new string[] {
                    "multipart/form-data"
                };

                {
                    // The token is fetched before sending and can wait asynchronously; the
                    // cancellation token is passed on so a cancelled call stops here.
                    var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    // Writes the bearer token into the request headers; the token is kept in the
                    // list above for the rate-limit step.
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                }
                // Set Accept header
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                // Request time stored on the response and used for the duration in the completion
                // log.
                System.DateTime issuedAtLocalVar = System.DateTime.UtcNow;
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    // The response keeps the template path "/support/requests/{requestId}/photo",
                    // so logs group uploads by endpoint rather than by id.
                    AccountSecurityApi.AttachSupportPhotoApiResponse apiResponseLocalVar = new AccountSecurityApi.AttachSupportPhotoApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/support/requests/{requestId}/photo", issuedAtLocalVar, _jsonSerializerOptions);

                    AfterAttachSupportPhotoDefaultImplementation(apiResponseLocalVar, requestId, file);

                    Events.ExecuteOnAttachSupportPhoto(apiResponseLocalVar);

                    // Only 429 Too Many Requests triggers this; the event has already fired by
                    // then, and the response is still returned, not thrown.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenLocalVarTokenBase in tokenBaseLocalVars)
                        {
                            // Each token that signed this request is told to begin its rate limit,
                            // which affects later calls sharing the same provider's token.
                            tokenLocalVarTokenBase.BeginRateLimit();
                        }
                    }
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Reports the template and the built path; if the failure happened before the path was
            // set, the built path is "/".
            OnErrorAttachSupportPhotoDefaultImplementation(e, "/support/requests/{requestId}/photo", uriBuilderLocalVar.Path, requestId, file);
            Events.ExecuteOnErrorAttachSupportPhoto(e);
            throw;
        }
    }
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateChangePassword(ChangePasswordRequest changePasswordRequest)
    {
        // A null request throws inside the try, so it reaches the error hook and the error event
        // before the caller sees it.
        if (changePasswordRequest == null)
            throw new System.ArgumentNullException(nameof(changePasswordRequest));
    }

    /// <summary>
    /// Same after-hook and completion-log pattern as the other operations, for the password change.
    /// </summary>
    private void AfterChangePasswordDefaultImplementation(IChangePasswordApiResponse apiResponseLocalVar, ChangePasswordRequest changePasswordRequest)
    {
        bool suppressDefaultLog = false;
        AfterChangePassword(ref suppressDefaultLog, apiResponseLocalVar, changePasswordRequest);
        if (!suppressDefaultLog)
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    partial void AfterChangePassword(ref bool suppressDefaultLog, IChangePasswordApiResponse apiResponseLocalVar, ChangePasswordRequest changePasswordRequest);

    /// <summary>
    /// Error hook for password change, run before the error event and the rethrow.
    /// </summary>
    private void OnErrorChangePasswordDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ChangePasswordRequest changePasswordRequest)
    {
        bool suppressDefaultLog = false;
        OnErrorChangePassword(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, changePasswordRequest);
        if (!suppressDefaultLog)
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorChangePassword(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, ChangePasswordRequest changePasswordRequest);

    /// <inheritdoc />
    public async Task<IChangePasswordApiResponse?> ChangePasswordOrDefaultAsync(ChangePasswordRequest changePasswordRequest, CancellationToken cancellationToken = default)
    {
        // Any failure, including a 401 that never throws but also a network error that does,
        // becomes either a response or null here; only thrown exceptions yield null.
        try
        {
            return await ChangePasswordAsync(changePasswordRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
        }
        return default;
    }

    /// <inheritdoc />
    public async Task<IChangePasswordApiResponse> ChangePasswordAsync(ChangePasswordRequest changePasswordRequest, CancellationToken cancellationToken = default)
    {
        // Kept outside the try so the catch can report the built path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateChangePassword(changePasswordRequest);

            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? $"/account/password/change" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/account/password/change";

                // A FileParameter goes out as its stream; any other request is sent as JSON text
                // built with the shared options.
                httpRequestMessageLocalVar.Content = ((object)changePasswordRequest as Talrara.Generated.Client.FileParameter) == null ? (System.Net.Http.HttpContent)new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(changePasswordRequest, _jsonSerializerOptions)) : new System.Net.Http.StreamContent(((object)changePasswordRequest as Talrara.Generated.Client.FileParameter)!.Content);
                // Holds the bearer token attached below so it can be marked on a 429 reply.
                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                {
                    // The token is fetched after the URI and body are set but before any header,
                    // and the cancellation token is honoured while waiting.
                    var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                }
                // Replaces StringContent's default text/plain type with the chosen JSON type when
                // the helper returns one.
                string? contentTypeHeaderLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]
                {
                    "application/json"
                });
                if (contentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content is not null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                // Set Accept header
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/problem+json"
                }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                // The reply is then handled like the other token-bearing calls: response, hook,
                // event, then the rate-limit check.
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                System.DateTime issuedAtLocalVar = System.DateTime.UtcNow;
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    // The body is read as a string before disposal; the response object parses it
                    // with the shared serializer options.
                    AccountSecurityApi.ChangePasswordApiResponse apiResponseLocalVar = new AccountSecurityApi.ChangePasswordApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/account/password/change", issuedAtLocalVar, _jsonSerializerOptions);

                    AfterChangePasswordDefaultImplementation(apiResponseLocalVar, changePasswordRequest);

                    // Raised before the 429 check, so subscribers see a rate-limited reply before
                    // its tokens are marked.
                    Events.ExecuteOnChangePassword(apiResponseLocalVar);

                    // On 429 each token used here begins its rate limit; any other status is
                    // returned unchanged.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenLocalVarTokenBase in tokenBaseLocalVars)
                        {
                            tokenLocalVarTokenBase.BeginRateLimit();
                        }
                    }
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Receives the template path and whatever path was built, then the error event fires
            // and the exception is rethrown.
            OnErrorChangePasswordDefaultImplementation(e, "/account/password/change", uriBuilderLocalVar.Path, changePasswordRequest);
            Events.ExecuteOnErrorChangePassword(e);
            throw;
        }
    }
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateConfirmMfa(MfaCodeRequest mfaCodeRequest)
    {
        // A null request throws here and goes through the error hook and the error event.
        if (mfaCodeRequest == null)
            throw new System.ArgumentNullException(nameof(mfaCodeRequest));
    }

    /// <summary>
    /// After-hook and completion log for MFA confirmation, run before the event.
    /// </summary>
    private void AfterConfirmMfaDefaultImplementation(IConfirmMfaApiResponse apiResponseLocalVar, MfaCodeRequest mfaCodeRequest)
    {
        bool suppressDefaultLog = false;
        AfterConfirmMfa(ref suppressDefaultLog, apiResponseLocalVar, mfaCodeRequest);
        if (!suppressDefaultLog)
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    partial void AfterConfirmMfa(ref bool suppressDefaultLog, IConfirmMfaApiResponse apiResponseLocalVar, MfaCodeRequest mfaCodeRequest);

    /// <summary>
    /// Error hook for MFA confirmation; suppressing the log does not stop the rethrow.
    /// </summary>
    private void OnErrorConfirmMfaDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, MfaCodeRequest mfaCodeRequest)
    {
        bool suppressDefaultLog = false;
        OnErrorConfirmMfa(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, mfaCodeRequest);
        if (!suppressDefaultLog)
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    partial void OnErrorConfirmMfa(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, MfaCodeRequest mfaCodeRequest);

    /// <inheritdoc />
    public async Task<IConfirmMfaApiResponse?> ConfirmMfaOrDefaultAsync(MfaCodeRequest mfaCodeRequest, CancellationToken cancellationToken = default)
    {
        // Returns null on any thrown exception, including a cancelled token or a missing
        // BaseAddress.
        try
        {
            return await ConfirmMfaAsync(mfaCodeRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
        }
        return default;
    }

    /// <inheritdoc />
    public async Task<IConfirmMfaApiResponse> ConfirmMfaAsync(MfaCodeRequest mfaCodeRequest, CancellationToken cancellationToken = default)
    {
        // Declared before the try so its Path is readable in the catch.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        {
            ValidateConfirmMfa(mfaCodeRequest);

            using (System.Net.Http.HttpRequestMessage httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? $"/account/mfa/confirm" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + $"/account/mfa/confirm";

                // The MFA request is sent as JSON unless it is a FileParameter, in which case its
                // stream is sent instead.
                httpRequestMessageLocalVar.Content = ((object)mfaCodeRequest as Talrara.Generated.Client.FileParameter) == null ? (System.Net.Http.HttpContent)new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(mfaCodeRequest, _jsonSerializerOptions)) : new System.Net.Http.StreamContent(((object)mfaCodeRequest as Talrara.Generated.Client.FileParameter)!.Content);
                System.Collections.Generic.List<Talrara.Generated.Client.TokenBase> tokenBaseLocalVars = new System.Collections.Generic.List<Talrara.Generated.Client.TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                {
                    // Same bearer-token step as ChangePassword; the token is recorded for the 429
                    // check below.
                    var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                }
                string? contentTypeHeaderLocalVar = Talrara.Generated.Client.ClientUtils.SelectHeaderContentType(new string[]
                {
                    "application/json"
                });
                if (contentTypeHeaderLocalVar != null && httpRequestMessageLocalVar.Content is not null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeHeaderLocalVar);

                // Set Accept header
                foreach (System.Net.Http.Headers.MediaTypeWithQualityHeaderValue acceptLocalVar in Talrara.Generated.Client.ClientUtils.SelectHeaderAcceptArray(new string[]
                {
                    "application/json",
                    "application/problem+json"
                }))
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;

                System.DateTime issuedAtLocalVar = System.DateTime.UtcNow;
                // Timing starts just before this send; the reply is read and wrapped as in the
                // other operations.
                using (System.Net.Http.HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    System.Net.HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    // The stored path is the endpoint template, and the response gets the shared
                    // serializer options to parse the body.
                    AccountSecurityApi.ConfirmMfaApiResponse apiResponseLocalVar = new AccountSecurityApi.ConfirmMfaApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false), "/account/mfa/confirm", issuedAtLocalVar, _jsonSerializerOptions);

                    AfterConfirmMfaDefaultImplementation(apiResponseLocalVar, mfaCodeRequest);

                    Events.ExecuteOnConfirmMfa(apiResponseLocalVar);

                    // A 429 reply marks each token used for this call as rate-limited; the
                    // response is still returned to the caller.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenLocalVarTokenBase in tokenBaseLocalVars)
                        {
                            tokenLocalVarTokenBase.BeginRateLimit();
                        }
                    }
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // Error path: hook and log, then the error event, then the original exception is
            // rethrown.
            OnErrorConfirmMfaDefaultImplementation(e, "/account/mfa/confirm", uriBuilderLocalVar.Path, mfaCodeRequest);
            Events.ExecuteOnErrorConfirmMfa(e);
            throw;
        }
    }
    /// <summary>
    /// Validates the request parameters
    /// </summary>
    private void ValidateCreateSupportRequest(SupportRequestDraft supportRequestDraft)
    {
        // Only the draft is checked; a null draft throws an ArgumentNullException.
        if (supportRequestDraft == null)
            throw new System.ArgumentNullException(nameof(supportRequestDraft));
    }

    /// <summary>
    /// After-hook and completion log for support-request creation, same pattern as the other
    /// operations.
    /// </summary>
    private void AfterCreateSupportRequestDefaultImplementation(ICreateSupportRequestApiResponse apiResponseLocalVar, SupportRequestDraft supportRequestDraft)
    {
        bool suppressDefaultLog = false;
        AfterCreateSupportRequest(ref suppressDefaultLog, apiResponseLocalVar, supportRequestDraft);
        if (!suppressDefaultLog)
            Logger.LogInformation(Talrara.Generated.Logging.RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    partial void AfterCreateSupportRequest(ref bool suppressDefaultLog, ICreateSupportRequestApiResponse apiResponseLocalVar, SupportRequestDraft supportRequestDraft);

    /// <summary>
    /// Error hook for support-request creation; the log is skipped only if the hook sets
    /// suppressDefaultLog.
    /// </summary>
    private void OnErrorCreateSupportRequestDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, SupportRequestDraft supportRequestDraft)
    {
        bool suppressDefaultLog = false;
        OnErrorCreateSupportRequest(ref suppressDefaultLog, exceptionLocalVar, pathFormatLocalVar, pathLocalVar, supportRequestDraft);
        if (!suppressDefaultLog)
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Optional partial hook; without an implementation its calls are dropped and the default error
    /// log is always written.
    /// </summary>
    partial void OnErrorCreateSupportRequest(ref bool suppressDefaultLog, Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, SupportRequestDraft supportRequestDraft);

    /// <inheritdoc />
    public async Task<ICreateSupportRequestApiResponse?> CreateSupportRequestOrDefaultAsync(SupportRequestDraft supportRequestDraft, CancellationToken cancellationToken = default)
    {
        // Awaits the throwing variant so any of its exceptions can be caught here instead of
        // faulting the returned task.
        try
        {
            return await CreateSupportRequestAsync(supportRequestDraft, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
        }
        // Null here means the call threw; a returned response may still carry an error status.
        return default;
    }
}
