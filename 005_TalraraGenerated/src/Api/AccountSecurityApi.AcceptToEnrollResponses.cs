#nullable enable
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
namespace Talrara.Generated.Api
{
    public sealed partial class AccountSecurityApi : IAccountSecurityApi, IApi
    {
        /// <inheritdoc cref="IAccountSecurityApi.VerifyEmailAsync"/>
        public async System.Threading.Tasks.Task<IVerifyEmailApiResponse> VerifyEmailAsync(VerifyEmailRequest verifyEmailRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            // Declared outside the try block so the catch block can still pass the request path to
            // the error hook. If the failure happens before the Path is set, that argument is the
            // builder's default path, not "/auth/verify".
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateVerifyEmail(verifyEmailRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/auth/verify" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/auth/verify";

                    // A request that is a FileParameter goes out as its raw stream; any other
                    // request is serialized to JSON with the shared serializer options. The
                    // request model would have to derive from FileParameter for the stream branch
                    // to run.
                    httpRequestMessageLocalVar.Content = ((object)verifyEmailRequest as FileParameter) == null
                        ? new StringContent(System.Text.Json.JsonSerializer.Serialize(verifyEmailRequest, _jsonSerializerOptions))
                        : new StreamContent(((object)verifyEmailRequest as FileParameter)!.Content);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    string contentTypeLocalVar;

                    contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[]{  "application/json"  });
                    // The Content-Type header is set only when a content type was selected and the
                    // request has a body.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);
                    }

                    IEnumerable<System.Net.Http.Headers.MediaTypeWithQualityHeaderValue> acceptLocalVar;
                    acceptLocalVar = ClientUtils.SelectHeaderAcceptArray(new string[]{  "application/json", "application/problem+json"  });
                    foreach (var acceptLocalVar1 in acceptLocalVar)
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar1);

                    // The method is set after the URI and headers, but the order does not matter
                    // because nothing is sent until SendAsync.
                    httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                    // The time is captured just before sending, so the response's requestedAt
                    // excludes the time spent building the request but includes network time.
                    System.DateTime requestedAtLocalVar = System.DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                        // The whole body is buffered as a string before the wrapper is built, so
                        // the wrapper's Ok and Default can deserialize it later after the response
                        // is disposed. Large bodies are held fully in memory.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        // The wrapper gets the template path "/auth/verify" rather than the full
                        // URI, which keeps the base-address prefix out of it.
                        var apiResponseLocalVar = new AccountSecurityApi.VerifyEmailApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/auth/verify", requestedAtLocalVar, _jsonSerializerOptions);

                        // The after-hook runs before the event, so it can act on the response
                        // before any subscriber sees it. An exception thrown here goes to the
                        // catch block and is rethrown.
                        AfterVerifyEmailDefaultImplementation(apiResponseLocalVar, verifyEmailRequest);

                        // This event fires for every status code, including error statuses; only
                        // exceptions reach the OnError path.
                        Events.ExecuteOnVerifyEmail(apiResponseLocalVar);

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook and the error event both run before the exception is rethrown
                // unchanged. Cancellation and HttpRequestException pass through here too.
                OnErrorVerifyEmailDefaultImplementation(e, "/auth/verify", uriBuilderLocalVar.Path, verifyEmailRequest);
                Events.ExecuteOnErrorVerifyEmail(e);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// The raw API response for the <c>AcceptInviteAsync(redeemCredentialRequest)</c> operation
        /// </summary>
        public class AcceptInviteApiResponse : Talrara.Generated.Client.ApiResponse, IAcceptInviteApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.RedeemCredentialResult>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for this instance
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> Logger { get; }

            /// <summary>
            /// The <see cref="AcceptInviteApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AcceptInviteApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="AcceptInviteApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AcceptInviteApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> is 200
            /// </summary>
            public bool IsOk
            {
                get
                {
                    // Only 200 counts as OK; any other 2xx status, such as 201 or 204, makes the
                    // response Default.
                    return System.Net.HttpStatusCode.OK == this.StatusCode;
                }
            }

            /// <summary>
            /// When the API returns OK
            /// </summary>
            /// <returns><see cref="RedeemCredentialResult?"/></returns>
            /// <exception cref="System.Exception">When IsOk returns false</exception>
            public Talrara.Generated.Model.RedeemCredentialResult? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns null when the status is not 200, which is how TryOk reports a non-OK
            /// response without logging anything. The null-forgiving operator hides the fact that a
            /// literal JSON "null" body also deserializes to null.
            /// </summary>
            private Talrara.Generated.Model.RedeemCredentialResult? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return null;
                }

                // Invalid or empty JSON throws JsonException here, and the exception reaches the
                // caller of Ok.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.RedeemCredentialResult>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns IsOk
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="RedeemCredentialResult"/></returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.RedeemCredentialResult? result)
            {
                // Set first so result is null on every path that returns false, which keeps the
                // NotNullWhen(true) contract.
                result = null;

                try
                {
                    result = this.Ok();
                }
                catch(Exception e)
                {
                    // A deserialization failure is logged with status 200 and swallowed; the
                    // caller sees only false.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False means one of three things: a non-200 status, a body that failed to
                // deserialize, or a JSON "null" body. Only the second case is logged.
                return result != null;
            }

            /// <summary>
            /// Returns true if this response was not matched by the API
            /// </summary>
            public bool IsDefault
            {
                get
                {
                    // Default is the exact complement of IsOk, so every non-200 status, including
                    // other 2xx codes, is read as a Problem.
                    return !this.IsOk;
                }
            }

            /// <summary>
            /// When the API returns default
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Exception">When IsDefault returns false</exception>
            public Talrara.Generated.Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns null on 200, so TryDefault reports false for a successful response.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                if (!this.IsDefault)
                {
                    return null;
                }

                // A non-200 body that is not valid JSON throws JsonException, which happens for
                // example with an empty body or an HTML error page from a proxy.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns Default
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="Problem"/></returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                try
                {
                    result = this.Default();
                }
                catch(Exception e)
                {
                    // default(HttpStatusCode) is 0, so this log entry reports code 0 rather than
                    // the actual status. The actual status is still available in StatusCode.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False means the status was 200, the body failed to parse, or the body was JSON
                // "null".
                return result != null;
            }

            /// <summary>
            /// Each wrapper has its own copy of this handler, and all of them log under the same
            /// ApiDeserializationFailed event id. Failures can only be told apart by the logger
            /// category and the status code.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The raw API response for the <c>AttachSupportPhotoAsync(id, file)</c> operation
        /// </summary>
        public class AttachSupportPhotoApiResponse : Talrara.Generated.Client.ApiResponse, IAttachSupportPhotoApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.SupportRequestCreated>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for this instance
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> Logger { get; }

            /// <summary>
            /// The <see cref="AttachSupportPhotoApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AttachSupportPhotoApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="AttachSupportPhotoApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public AttachSupportPhotoApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> is 200
            /// </summary>
            public bool IsOk
            {
                get
                {
                    // This status rule matches the other wrappers: only 200 counts as OK.
                    return System.Net.HttpStatusCode.OK == this.StatusCode;
                }
            }

            /// <summary>
            /// When the API returns OK
            /// </summary>
            /// <returns><see cref="SupportRequestCreated?"/></returns>
            /// <exception cref="System.Exception">When IsOk returns false</exception>
            public Talrara.Generated.Model.SupportRequestCreated? Ok()
            {
                return DefaultOk();
            }

            private Talrara.Generated.Model.SupportRequestCreated? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return null;
                }

                // Uses the same success model as CreateSupportRequestApiResponse, so attaching a
                // photo returns the same shape of result as creating a support request.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.SupportRequestCreated>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns IsOk
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="SupportRequestCreated"/></returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.SupportRequestCreated? result)
            {
                result = null;

                try
                {
                    result = this.Ok();
                }
                catch(Exception e)
                {
                    // The failure is logged with status 200 and swallowed; TryOk then returns
                    // false.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response was not matched by the API
            /// </summary>
            public bool IsDefault
            {
                get
                {
                    // Every non-200 status is read as a Problem body.
                    return !this.IsOk;
                }
            }

            /// <summary>
            /// When the API returns default
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Exception">When IsDefault returns false</exception>
            public Talrara.Generated.Model.Problem? Default()
            {
                return DefaultDefault();
            }

            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                if (!this.IsDefault)
                {
                    return null;
                }

                // A non-JSON error body throws here; TryDefault catches and logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns Default
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="Problem"/></returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                try
                {
                    result = this.Default();
                }
                catch(Exception e)
                {
                    // The status is logged as 0 (the default HttpStatusCode), not the real code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The raw API response for the <c>ChangePasswordAsync(changePasswordRequest)</c> operation
        /// </summary>
        public class ChangePasswordApiResponse : Talrara.Generated.Client.ApiResponse, IChangePasswordApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for this instance
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> Logger { get; }

            /// <summary>
            /// The <see cref="ChangePasswordApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ChangePasswordApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ChangePasswordApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ChangePasswordApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> is 204
            /// </summary>
            public bool IsNoContent
            {
                get
                {
                    // Only 204 counts as success; a 200 from this endpoint falls into Default.
                    return System.Net.HttpStatusCode.NoContent == this.StatusCode;
                }
            }

            /// <summary>
            /// Returns true if this response was not matched by the API
            /// </summary>
            public bool IsDefault
            {
                get
                {
                    // Any status other than 204, including 200, is read as a Problem.
                    return !this.IsNoContent;
                }
            }

            /// <summary>
            /// When the API returns default
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Exception">When IsDefault returns false</exception>
            public Talrara.Generated.Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns null on 204, so TryDefault gives false for a successful password change
            /// without logging.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                if (!this.IsDefault)
                {
                    return null;
                }

                // A 200 with a non-problem JSON body would deserialize into a Problem with
                // mismatched fields instead of throwing, unless the serializer options reject
                // unknown members.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns Default
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="Problem"/></returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                try
                {
                    result = this.Default();
                }
                catch(Exception e)
                {
                    // The status is logged as 0, not the real code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The raw API response for the <c>ConfirmMfaAsync(enrollMfaRequest)</c> operation
        /// </summary>
        public class ConfirmMfaApiResponse : Talrara.Generated.Client.ApiResponse, IConfirmMfaApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.RecoveryCodes>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for this instance
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> Logger { get; }

            /// <summary>
            /// The <see cref="ConfirmMfaApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ConfirmMfaApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ConfirmMfaApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ConfirmMfaApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> is 200
            /// </summary>
            public bool IsOk
            {
                get
                {
                    // The recovery codes arrive only in a 200 response; any other status goes
                    // through Default.
                    return System.Net.HttpStatusCode.OK == this.StatusCode;
                }
            }

            /// <summary>
            /// When the API returns OK
            /// </summary>
            /// <returns><see cref="RecoveryCodes?"/></returns>
            /// <exception cref="System.Exception">When IsOk returns false</exception>
            public Talrara.Generated.Model.RecoveryCodes? Ok()
            {
                return DefaultOk();
            }

            private Talrara.Generated.Model.RecoveryCodes? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return null;
                }

                // The body is read again on each call. Ok returns a new RecoveryCodes instance
                // every time.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.RecoveryCodes>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns IsOk
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="RecoveryCodes"/></returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.RecoveryCodes? result)
            {
                result = null;

                try
                {
                    result = this.Ok();
                }
                catch(Exception e)
                {
                    // The failure is logged with status 200 and swallowed, so the caller cannot
                    // see the recovery codes when TryOk returns false.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response was not matched by the API
            /// </summary>
            public bool IsDefault
            {
                get
                {
                    // Every non-200 status is read as a Problem.
                    return !this.IsOk;
                }
            }

            /// <summary>
            /// When the API returns default
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Exception">When IsDefault returns false</exception>
            public Talrara.Generated.Model.Problem? Default()
            {
                return DefaultDefault();
            }

            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                if (!this.IsDefault)
                {
                    return null;
                }

                // A non-JSON error body throws here.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns Default
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="Problem"/></returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                try
                {
                    result = this.Default();
                }
                catch(Exception e)
                {
                    // The status is logged as 0, not the real code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The raw API response for the <c>CreateSupportRequestAsync(topic, description, platform, email, osVersion, appVersion)</c> operation
        /// </summary>
        public class CreateSupportRequestApiResponse : Talrara.Generated.Client.ApiResponse, ICreateSupportRequestApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.SupportRequestCreated>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for this instance
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> Logger { get; }

            /// <summary>
            /// The <see cref="CreateSupportRequestApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateSupportRequestApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="CreateSupportRequestApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreateSupportRequestApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> is 200
            /// </summary>
            public bool IsOk
            {
                get
                {
                    return System.Net.HttpStatusCode.OK == this.StatusCode;
                }
            }

            /// <summary>
            /// When the API returns OK
            /// </summary>
            /// <returns><see cref="SupportRequestCreated?"/></returns>
            /// <exception cref="System.Exception">When IsOk returns false</exception>
            public Talrara.Generated.Model.SupportRequestCreated? Ok()
            {
                return DefaultOk();
            }

            private Talrara.Generated.Model.SupportRequestCreated? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return null;
                }

                // A 200 with an empty or invalid body throws JsonException from Ok; TryOk turns
                // that into a logged false.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.SupportRequestCreated>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns IsOk
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="SupportRequestCreated"/></returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.SupportRequestCreated? result)
            {
                result = null;

                try
                {
                    result = this.Ok();
                }
                catch(Exception e)
                {
                    // The failure is logged with status 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response was not matched by the API
            /// </summary>
            public bool IsDefault
            {
                get
                {
                    // Any status other than 200, including 201, is read as a Problem.
                    return !this.IsOk;
                }
            }

            /// <summary>
            /// When the API returns default
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Exception">When IsDefault returns false</exception>
            public Talrara.Generated.Model.Problem? Default()
            {
                return DefaultDefault();
            }

            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                if (!this.IsDefault)
                {
                    return null;
                }

                // A non-JSON error body throws here.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns Default
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="Problem"/></returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                try
                {
                    result = this.Default();
                }
                catch(Exception e)
                {
                    // The status is logged as 0, not the real code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The raw API response for the <c>DeleteAccountAsync(deleteAccountRequest)</c> operation
        /// </summary>
        public class DeleteAccountApiResponse : Talrara.Generated.Client.ApiResponse, IDeleteAccountApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.AccountDeleted>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for this instance
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> Logger { get; }

            /// <summary>
            /// The <see cref="DeleteAccountApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteAccountApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="DeleteAccountApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DeleteAccountApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> is 200
            /// </summary>
            public bool IsOk
            {
                get
                {
                    // Deletion counts as succeeded only on a 200 with an AccountDeleted body; a
                    // 204 is read as Default.
                    return System.Net.HttpStatusCode.OK == this.StatusCode;
                }
            }

            /// <summary>
            /// When the API returns OK
            /// </summary>
            /// <returns><see cref="AccountDeleted?"/></returns>
            /// <exception cref="System.Exception">When IsOk returns false</exception>
            public Talrara.Generated.Model.AccountDeleted? Ok()
            {
                return DefaultOk();
            }

            private Talrara.Generated.Model.AccountDeleted? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return null;
                }

                // A JSON "null" body gives null, so TryOk returns false without logging even
                // though the status was 200.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.AccountDeleted>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns IsOk
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="AccountDeleted"/></returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.AccountDeleted? result)
            {
                result = null;

                try
                {
                    result = this.Ok();
                }
                catch(Exception e)
                {
                    // The failure is logged with status 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response was not matched by the API
            /// </summary>
            public bool IsDefault
            {
                get
                {
                    // Every non-200 status is read as a Problem.
                    return !this.IsOk;
                }
            }

            /// <summary>
            /// When the API returns default
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Exception">When IsDefault returns false</exception>
            public Talrara.Generated.Model.Problem? Default()
            {
                return DefaultDefault();
            }

            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                if (!this.IsDefault)
                {
                    return null;
                }

                // A non-JSON error body throws here.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns Default
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="Problem"/></returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                try
                {
                    result = this.Default();
                }
                catch(Exception e)
                {
                    // The status is logged as 0, not the real code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The raw API response for the <c>DisableMfaAsync(mfaPasswordConfirmRequest)</c> operation
        /// </summary>
        public class DisableMfaApiResponse : Talrara.Generated.Client.ApiResponse, IDisableMfaApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.MfaStatus>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for this instance
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> Logger { get; }

            /// <summary>
            /// The <see cref="DisableMfaApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DisableMfaApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="DisableMfaApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DisableMfaApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> is 200
            /// </summary>
            public bool IsOk
            {
                get
                {
                    // Disabling is reported as done only on a 200 carrying an MfaStatus body.
                    return System.Net.HttpStatusCode.OK == this.StatusCode;
                }
            }

            /// <summary>
            /// When the API returns OK
            /// </summary>
            /// <returns><see cref="MfaStatus?"/></returns>
            /// <exception cref="System.Exception">When IsOk returns false</exception>
            public Talrara.Generated.Model.MfaStatus? Ok()
            {
                return DefaultOk();
            }

            private Talrara.Generated.Model.MfaStatus? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return null;
                }

                // The body is deserialized on every call; no result is cached.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.MfaStatus>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns IsOk
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="MfaStatus"/></returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.MfaStatus? result)
            {
                result = null;

                try
                {
                    result = this.Ok();
                }
                catch(Exception e)
                {
                    // The failure is logged with status 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if this response was not matched by the API
            /// </summary>
            public bool IsDefault
            {
                get
                {
                    // Every non-200 status is read as a Problem.
                    return !this.IsOk;
                }
            }

            /// <summary>
            /// When the API returns default
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Exception">When IsDefault returns false</exception>
            public Talrara.Generated.Model.Problem? Default()
            {
                return DefaultDefault();
            }

            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                if (!this.IsDefault)
                {
                    return null;
                }

                // A non-JSON error body throws here.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions)!;
            }

            /// <summary>
            /// Tries to get the typed response when the API returns Default
            /// </summary>
            /// <param name="result"></param>
            /// <exception cref="System.Exception">When the response contains an undeserializable response that is required by the endpoint's specification.</exception>
            /// <returns>The <see cref="Problem"/></returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                try
                {
                    result = this.Default();
                }
                catch(Exception e)
                {
                    // The status is logged as 0, not the real code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The raw API response for the <c>EnrollMfaAsync()</c> operation
        /// </summary>
        public partial class EnrollMfaApiResponse : Talrara.Generated.Client.ApiResponse, IEnrollMfaApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.MfaEnrollment>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for this instance
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> Logger { get; }

            /// <summary>
            /// The <see cref="EnrollMfaApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public EnrollMfaApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="EnrollMfaApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public EnrollMfaApiResponse(Microsoft.Extensions.Logging.ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> is 200
            /// </summary>
            public bool IsOk
            {
                get
                {
                    // Only 200 counts as OK, the same status rule as the other wrappers.
                    return System.Net.HttpStatusCode.OK == this.StatusCode;
                }
            }

            /// <summary>
            /// When the API returns OK
            /// </summary>
            /// <returns><see cref="MfaEnrollment?"/></returns>
            /// <exception cref="System.Exception">When IsOk returns false</exception>
            public Talrara.Generated.Model.MfaEnrollment? Ok()
            {
                // DefaultOk is declared in the other part of this partial class. The same
                // return-null-when-not-OK contract applies.
                return DefaultOk();
            }
        }
    }
}
