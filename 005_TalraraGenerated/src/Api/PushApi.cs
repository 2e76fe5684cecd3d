using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// This class holds one event pair per operation, one raised with the parsed response and one
    /// with the exception. Handlers run synchronously on the request path, so an exception thrown
    /// by a handler goes up through the request's catch block.
    /// </summary>
    public class PushApiEvents
    {
        public event EventHandler<ApiResponseEventArgs>? OnGetPushConfig;

        public event EventHandler<ExceptionEventArgs>? OnErrorGetPushConfig;

        internal void ExecuteOnGetPushConfig(PushApi.GetPushConfigApiResponse apiResponse)
        {
            // The null-conditional invoke makes raising an event with no subscribers a no-op.
            OnGetPushConfig?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }


        internal void ExecuteOnErrorGetPushConfig(Exception exception)
        {
            OnErrorGetPushConfig?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs>? OnSubscribePush;

        public event EventHandler<ExceptionEventArgs>? OnErrorSubscribePush;

        internal void ExecuteOnSubscribePush(PushApi.SubscribePushApiResponse apiResponse)
        {
            OnSubscribePush?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }


        internal void ExecuteOnErrorSubscribePush(Exception exception)
        {
            OnErrorSubscribePush?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }

    /// <summary>
    /// The constructor arguments come from dependency injection, and the HttpClient must have a
    /// BaseAddress. Both operations dereference BaseAddress with the null-forgiving operator and
    /// would throw NullReferenceException without it.
    /// </summary>
    public sealed class PushApi : IPushApi
    {
        private readonly JsonSerializerOptions _jsonSerializerOptions;

        public ILogger<PushApi> Logger { get; }

        public HttpClient HttpClient { get; }

        public PushApiEvents Events { get; }

        /// <summary>
        /// A token provider to be used for authentication.
        /// </summary>
        public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }
        
        /// <summary>
        /// A token provider to be used for authentication.
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }
        

        public PushApi(
            ILogger<PushApi> logger,
            HttpClient httpClient,
            JsonSerializerOptionsProvider jsonSerializerOptionsProvider,
            PushApiEvents pushApiEvents,
            TokenProvider<ApiKeyToken> apiKeyProvider,
            TokenProvider<BearerToken> bearerTokenProvider
            )
        {
            // The options are read once at construction. Later changes to the provider's Options
            // reference are not seen by this instance.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            Logger = logger;
            HttpClient = httpClient;
            Events = pushApiEvents;
            ApiKeyProvider = apiKeyProvider;
        
            BearerTokenProvider = bearerTokenProvider;
        }        
        /// <summary>
        /// This response wrapper carries its own logger, so deserialization failures in the Try
        /// accessors can be logged after the request method has returned.
        /// </summary>
        public class GetPushConfigApiResponse : ApiResponse, IGetPushConfigApiResponse
        {
            public ILogger<PushApi> Logger { get; }

            public GetPushConfigApiResponse(ILogger<PushApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The stream overload exists for callers that hand over the body as a stream.
            /// GetPushConfigAsync always uses the string overload.
            /// </summary>
            public GetPushConfigApiResponse(ILogger<PushApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="ReadOutcomePushConfig"/> if the response is <see cref="HttpStatusCode.OK"/>, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="ReadOutcomePushConfig"/></returns>
            public ReadOutcomePushConfig Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="ReadOutcomePushConfig"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="ReadOutcomePushConfig"/></returns>
            private ReadOutcomePushConfig? DefaultOk()
            {
                // Any status other than 200, including other 2xx codes, yields null instead of
                // attempting to parse the body.
                if (!IsOk)
                    return default;

                // A 200 body of the literal null deserializes to null without throwing, so Ok()
                // can return null despite its non-nullable return type.
                return JsonSerializer.Deserialize<ReadOutcomePushConfig>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="ReadOutcomePushConfig"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="ReadOutcomePushConfig"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomePushConfig? result)
            {
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="Problem"/> if the response is unauthorized, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            public Problem Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="Problem"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="Problem"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="Problem"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is not found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="Problem"/> if the response is not found, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            public Problem NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="Problem"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="Problem"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="Problem"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is too many requests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="Problem"/> if the response is too many requests, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            public Problem TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="Problem"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="Problem"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="Problem"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }
            /// <summary>
            /// This logs only. Callers still get false from the Try method and no exception.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                    Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }    
        }        private void AfterGetPushConfigDefaultImplementation(IGetPushConfigApiResponse apiResponseLocalVar)
        {
            // The first column is elapsed seconds, padded left-aligned to width 9. For example,
            // RequestedAt 10:00:00.000 and DownloadedAt 10:00:01.250 give 1.25.
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }    
        /// <summary>
        /// The path format and resolved path are accepted but not used in the message. Only the
        /// exception is logged.
        /// </summary>
        private void OnErrorGetPushConfigDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Устройство или push-сервис узнаёт VAPID public key и OS capability matrix.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPushConfigApiResponse</returns>
        public async Task<IGetPushConfigApiResponse?> GetPushConfigOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Every exception is swallowed here, including cancellation. A null result therefore
            // cannot tell a transport failure from a cancelled call, although HTTP error statuses
            // still come back as a response.
            try
            {
                return await GetPushConfigAsync(cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Устройство или push-сервис узнаёт VAPID public key и OS capability matrix.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPushConfigApiResponse</returns>
        public async Task<IGetPushConfigApiResponse> GetPushConfigAsync(CancellationToken cancellationToken = default)
        {
            // The builder is created outside the try so the catch block can read its Path even
            // when the failure happened while building the request.
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // The URI is rebuilt from the host, port and scheme of BaseAddress. Any query
                    // string or fragment on BaseAddress is dropped.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Joining with TrimEnd keeps a base path in front without doubling the slash.
                    // A base of "/api/" gives "/api/push/config", and a root base of "/" gives
                    // "/push/config".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                        ? "/push/config"
                        : string.Concat(HttpClient.BaseAddress.AbsolutePath.TrimEnd('/'), "/push/config");

                    // Each token used on this request is collected so that a 429 reply can put
                    // every one of them into rate-limit state.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // The bearer token is awaited before the request is sent. If the provider is
                    // waiting out a rate limit, this call waits with it, subject to the
                    // cancellation token.
                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);

                    tokenBaseLocalVars.Add(bearerTokenLocalVar);

                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string[] acceptLocalVars = new string[] {
                        "application/json",
                        "application/problem+json"
                    };

                    // The Accept header lists problem+json so that error responses can carry a
                    // Problem body, which the typed accessors deserialize for 401, 404 and 429.
                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(acceptLocalVars))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    // The timestamp is taken just before sending, so the logged duration covers
                    // network time and body download but not token acquisition.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        // The body is read fully into a string before the response is disposed.
                        // The response object keeps working after this method's using block ends
                        // because it relies on that string.
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetPushConfigApiResponse apiResponseLocalVar = new GetPushConfigApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/push/config", requestedAtLocalVar, _jsonSerializerOptions);

                        // Logging and the success event run for every status code, so a 404 or 429
                        // still counts as a completed request here.
                        AfterGetPushConfigDefaultImplementation(apiResponseLocalVar);

                        // The event is raised before the rate-limit handling, so a handler that
                        // throws prevents BeginRateLimit from running and sends control to the
                        // catch block.
                        Events.ExecuteOnGetPushConfig(apiResponseLocalVar);

                        // Only 429 starts the rate limit. Other error statuses are returned
                        // without changing token state.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook and error event run for every exception, including cancellation
                // and failures raised by success-event handlers.
                OnErrorGetPushConfigDefaultImplementation(e, "/push/config", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetPushConfig(e);
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }
        public class SubscribePushApiResponse : ApiResponse, ISubscribePushApiResponse
        {
            public ILogger<PushApi> Logger { get; }

            public SubscribePushApiResponse(ILogger<PushApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public SubscribePushApiResponse(ILogger<PushApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="WriteOutcomePushRegistration"/> if the response is <see cref="HttpStatusCode.OK"/>, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="WriteOutcomePushRegistration"/></returns>
            public WriteOutcomePushRegistration Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="WriteOutcomePushRegistration"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="WriteOutcomePushRegistration"/></returns>
            private WriteOutcomePushRegistration? DefaultOk()
            {
                if (!IsOk)
                    return default;

                return JsonSerializer.Deserialize<WriteOutcomePushRegistration>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="WriteOutcomePushRegistration"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="WriteOutcomePushRegistration"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomePushRegistration? result)
            {
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="Problem"/> if the response is unauthorized, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            public Problem Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="Problem"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="Problem"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="Problem"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is not found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="Problem"/> if the response is not found, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            public Problem NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="Problem"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="Problem"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="Problem"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is too many requests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="Problem"/> if the response is too many requests, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            public Problem TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="Problem"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="Problem"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="Problem"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                    Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }        }
        /// <summary>
        /// A null draft is the only check made. Field-level validity is left to the server.
        /// </summary>
        private void ValidateSubscribePush(PushSubscriptionDraft pushSubscriptionDraft)
        {
            if (pushSubscriptionDraft == null)
                throw new ArgumentNullException(nameof(pushSubscriptionDraft));
        }        private void AfterSubscribePushDefaultImplementation(ISubscribePushApiResponse apiResponseLocalVar, PushSubscriptionDraft pushSubscriptionDraft)
        {
            Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }        private void OnErrorSubscribePushDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, PushSubscriptionDraft pushSubscriptionDraft)
        {
            Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
        }
        /// <summary>
        /// Сохраняет push subscription устройства для текущего пользователя.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="pushSubscriptionDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubscribePushApiResponse</returns>
        public async Task<ISubscribePushApiResponse?> SubscribePushOrDefaultAsync(PushSubscriptionDraft pushSubscriptionDraft, CancellationToken cancellationToken = default)
        {
            try
            {
                // This wrapper has the same rule as GetPushConfigOrDefaultAsync: a null return
                // covers validation errors, transport errors and cancellation alike.
                return await SubscribePushAsync(pushSubscriptionDraft, cancellationToken).ConfigureAwait(false);
            }
            catch(Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Сохраняет push subscription устройства для текущего пользователя.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="pushSubscriptionDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubscribePushApiResponse</returns>
        public async Task<ISubscribePushApiResponse> SubscribePushAsync(PushSubscriptionDraft pushSubscriptionDraft, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try, so an ArgumentNullException also goes through
                // the error hook and error event before it is rethrown.
                ValidateSubscribePush(pushSubscriptionDraft);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/"
                        ? "/push/subscriptions"
                        : string.Concat(HttpClient.BaseAddress.AbsolutePath.TrimEnd('/'), "/push/subscriptions");

                    // The file branch is a generic pattern. A draft that is not a FileParameter is
                    // serialized to JSON with the shared options.
                    httpRequestMessageLocalVar.Content = (pushSubscriptionDraft as object) is FileParameter fileParameterLocalVar
                        ? httpRequestMessageLocalVar.Content = new StreamContent(fileParameterLocalVar.Content)
                        : httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(pushSubscriptionDraft, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken bearerTokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);

                    tokenBaseLocalVars.Add(bearerTokenLocalVar);

                    bearerTokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string[] contentTypes = new string[] {
                        "application/json"
                    };

                    // The selected content type overwrites the default text/plain that
                    // StringContent sets, so the server sees application/json.
                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(contentTypes);

                    // The null check on Content keeps the header assignment from throwing when no
                    // body was set.
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string[] acceptLocalVars = new string[] {
                        "application/json",
                        "application/problem+json"
                    };

                    foreach (MediaTypeWithQualityHeaderValue acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(acceptLocalVars))
                        httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;

                    // As with GetPushConfigAsync, the timing starts after the body is built and
                    // the token is acquired.
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        SubscribePushApiResponse apiResponseLocalVar = new SubscribePushApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/push/subscriptions", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSubscribePushDefaultImplementation(apiResponseLocalVar, pushSubscriptionDraft);

                        Events.ExecuteOnSubscribePush(apiResponseLocalVar);

                        // The POST is not retried here. A 429 only marks the bearer token as
                        // rate-limited, and the caller decides whether to resubmit.
                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach(TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The draft is passed to the error hook along with the paths, although the default
                // implementation logs only the exception.
                OnErrorSubscribePushDefaultImplementation(e, "/push/subscriptions", uriBuilderLocalVar.Path, pushSubscriptionDraft);
                Events.ExecuteOnErrorSubscribePush(e);
                throw;
            }
        }
    }
}
