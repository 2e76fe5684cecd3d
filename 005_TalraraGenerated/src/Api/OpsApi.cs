/*
 * Calls two HTTP endpoints, a POST of an ops event batch to /ops/events and a GET of /ops/health,
 * and wraps each reply in a typed response object. Each call follows the same path: build the URI
 * from HttpClient.BaseAddress, attach a bearer token and headers, send, read the body into a
 * string, log, raise the success event, and begin a rate limit on the token after a 429. On any
 * exception the call logs it, raises the matching error event from OpsApiEvents and rethrows. The
 * OrDefault variants wrap those calls and turn any exception into null. The nested response
 * classes deserialize the stored body on demand, choosing the model type by status code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Net.Http.Headers;
using System.Text.Json;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Extensions.Hosting;


using Microsoft.Extensions.Logging;

using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;


using Talrara.Generated.Logging;

namespace Talrara.Generated.Api;


    /// <inheritdoc cref="IOpsApi" />
public sealed class OpsApi : IOpsApi, IApi
{
    #region Dependencies

    /// <summary>
    /// Taken from the provider once at construction and shared by both request bodies and both
    /// response wrappers, so later changes to the provider's Options are not picked up.
    /// </summary>
    private JsonSerializerOptions _jsonSerializerOptions;
    /// <summary>
    /// The logger.
    /// </summary>
    public ILogger<OpsApi> Logger { get; }

    /// <summary>
    /// Gets the <see cref="System.Net.Http.HttpClient"/>.
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// Provides events for <see cref="IOpsApi" />
    /// </summary>
    public OpsApiEvents Events { get; }
    

    /// <summary>
    /// The provider of API key tokens.
    /// </summary>
    public TokenProvider<ApiKeyToken> ApiKeyProvider { get; }

    /// <summary>
    /// The provider of bearer tokens.
    /// </summary>
    public TokenProvider<BearerToken> BearerTokenProvider { get; }
    #endregion Dependencies

    /// <summary>
    /// Initializes a new instance of the <see cref="OpsApi"/> class.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpClient">An <see cref="HttpClient"/> instance.</param>
    /// <param name="jsonSerializerOptionsProvider">A configured provider for <see cref="JsonSerializerOptions"/>.</param>
    /// <param name="opsApiEvents">Events for <see cref="IOpsApi"/></param>
    public OpsApi(ILogger<OpsApi> logger, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, OpsApiEvents opsApiEvents, TokenProvider<ApiKeyToken> apiKeyProvider, TokenProvider<BearerToken> bearerTokenProvider)
    {
        // Every dependency is stored as given; none is checked for null here, so a null argument
        // surfaces only when a call first uses it.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        Logger = logger;
        HttpClient = httpClient;
        Events = opsApiEvents;
        ApiKeyProvider = apiKeyProvider;
        BearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// Runs inside the try of IngestOpsEventsAsync, so the ArgumentNullException thrown for a null
    /// batch is logged and raised as an error event before it reaches the caller.
    /// </summary>
    private void ValidateIngestOpsEvents(OpsEventBatch opsEventBatch)
    {
        if (opsEventBatch == null)
            throw new ArgumentNullException(nameof(opsEventBatch));
    }

    /// <summary>
    /// Logs elapsed seconds (DownloadedAt minus RequestedAt), the status code and the path
    /// template; a reply arriving 0.25 s after sending logs 0.25.
    /// </summary>
    private void AfterIngestOpsEventsDefaultImplementation(IIngestOpsEventsApiResponse apiResponseLocalVar, OpsEventBatch opsEventBatch)
    {
        
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Only the exception is logged; the path template, the built path and the batch are accepted
    /// but not written out.
    /// </summary>
    private void OnErrorIngestOpsEventsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, OpsEventBatch opsEventBatch)
    {
        
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Sends a batch of ops events to the server for ingestion. 
    /// </summary>
    /// <returns>The API response, or null when the request failed.</returns>
    public async Task<IIngestOpsEventsApiResponse?> IngestOpsEventsOrDefaultAsync(OpsEventBatch opsEventBatch, CancellationToken cancellationToken = default)
    {
        // Any exception from IngestOpsEventsAsync, including cancellation and the null-batch
        // check, ends here as a null result, after the inner call has already logged it and raised
        // OnErrorIngestOpsEvents.
        try
        {
        var result = await IngestOpsEventsAsync(opsEventBatch, cancellationToken).ConfigureAwait(false);
            return result;
        }
        catch (Exception _)
        {
            // Suppress the exception

        }
        // Reached only when the inner call threw, so null here means failure rather than an empty
        // reply.
        return null;
    }

    /// <summary>
    /// Sends a batch of ops events to the server for ingestion. 
    /// </summary>
    /// <exception cref="ArgumentNullException"><paramref name="opsEventBatch"/> is null.</exception>
    /// <returns>The API response.</returns>
    public async Task<IIngestOpsEventsApiResponse> IngestOpsEventsAsync(OpsEventBatch opsEventBatch, CancellationToken cancellationToken = default)
    {
        // Declared outside the try so the catch block can still pass its Path to the error hook
        // when building or sending fails.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            // Runs before any URI or token work, so a null batch fails without asking the token
            // provider for anything.
            ValidateIngestOpsEvents(opsEventBatch);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // HttpClient.BaseAddress must be set; only its scheme, host, port and path are
                // copied, so any query or fragment on the base address is dropped.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/ops/events" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/ops/events";


                // A FileParameter would be sent as its raw stream; any other value is serialized
                // to JSON with the shared options.
                httpRequestMessageLocalVar.Content = (opsEventBatch as object) is FileParameter fileParameter ? new StreamContent(fileParameter.Content) : new StringContent(JsonSerializer.Serialize(opsEventBatch, _jsonSerializerOptions)); 

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                // The token comes from the provider before headers are set and is kept in the list
                // so a 429 reply can start its rate limit.
                BearerToken tokenLocalVar = (await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");
                // When a content type is selected it replaces the header that StringContent or
                // StreamContent set by default.
                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(["application/json"]);
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                // Each selected media type is added as an Accept value, so the server may answer
                // with normal JSON or a problem document.
                foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                // Taken just before SendAsync, so the logged duration covers sending plus reading
                // the response body.
                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    // The whole body is read into a string inside the using block; the response
                    // wrapper keeps that string, so it can still be parsed after the
                    // HttpResponseMessage is disposed.
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // Receives the path template rather than the built path, so logs and events
                    // show /ops/events even when the base address adds a prefix.
                    IngestOpsEventsApiResponse apiResponseLocalVar = new IngestOpsEventsApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/ops/events", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging runs before the event, and an exception thrown by an event handler
                    // falls into the catch below, which then also raises the error event and skips
                    // the rate-limit check.
                    AfterIngestOpsEventsDefaultImplementation(apiResponseLocalVar, opsEventBatch);

                    // Raised for every reply that arrives, whatever its status, not only for 202.
                    Events.ExecuteOnIngestOpsEvents(apiResponseLocalVar);

                    // Only 429 starts a rate limit, applied to every token used by this request;
                    // other error codes are returned without any token change.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    }

                    // The reply is returned for any status code; callers check IsAccepted or
                    // IsDefault to pick how to read the body.
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            // The path from the builder is whatever had been set before the failure.
            OnErrorIngestOpsEventsDefaultImplementation(exceptionLocalVar, "/ops/events", uriBuilderLocalVar.Path, opsEventBatch);
            Events.ExecuteOnErrorIngestOpsEvents(exceptionLocalVar);
            // A bare throw keeps the original stack trace after the hook and event have run.
            throw;
        }
    }

    /// <summary>
    /// Same log layout as the ingest call, with elapsed seconds, status and path template.
    /// </summary>
    private void AfterOpsHealthDefaultImplementation(IOpsHealthApiResponse apiResponseLocalVar)
    {
        
        Logger.LogInformation(RestLogEvents.ApiRequestCompleted, "{0,-9} | {1} | {2}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    private void OnErrorOpsHealthDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        
        Logger.LogError(RestLogEvents.ApiRequestFailed, exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Gets the ops health status. 
    /// </summary>
    /// <returns>The API response, or null when the request failed.</returns>
    public async Task<IOpsHealthApiResponse?> OpsHealthOrDefaultAsync(CancellationToken cancellationToken = default)
    {
        // As with ingestion, every exception, cancellation included, becomes a null result after
        // the inner call has logged it and raised OnErrorOpsHealth.
        try
        {
        var result = await OpsHealthAsync(cancellationToken).ConfigureAwait(false);
            return result;
        }
        catch (Exception _)
        {
            // Suppress the exception

        }
        return null;
    }

    /// <summary>
    /// Gets the ops health status. 
    /// </summary>
    /// <returns>The API response.</returns>
    public async Task<IOpsHealthApiResponse> OpsHealthAsync(CancellationToken cancellationToken = default)
    {
        // Kept outside the try for the same reason as in IngestOpsEventsAsync: the catch reads its
        // Path.
        UriBuilder uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/ops/health" : HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/ops/health";

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                BearerToken tokenLocalVar = (await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                foreach (var acceptLocalVar in ClientUtils.SelectHeaderAcceptArray(["application/json", "application/problem+json"]))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(acceptLocalVar);
                }

                // No body and no Content-Type are set, since this is a plain GET.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    var statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    // The wrapper holds the body string and the path template, so parsing can
                    // happen later through Ok or Default.
                    OpsHealthApiResponse apiResponseLocalVar = new OpsHealthApiResponse(Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/ops/health", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterOpsHealthDefaultImplementation(apiResponseLocalVar);

                    Events.ExecuteOnOpsHealth(apiResponseLocalVar);

                    // A 429 on the health check also begins the token's rate limit, so it
                    // throttles other calls that share that token.
                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                    {
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exceptionLocalVar)
        {
            // Logged and raised as OnErrorOpsHealth before the rethrow, so the OrDefault caller
            // gets null with the error already recorded.
            OnErrorOpsHealthDefaultImplementation(exceptionLocalVar, "/ops/health", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorOpsHealth(exceptionLocalVar);
            throw;
        }
    }
    /// <summary>
    /// The response of the ingest ops events request
    /// </summary>
    public class IngestOpsEventsApiResponse : ApiResponse, IIngestOpsEventsApiResponse
    {
        /// <summary>
        /// Used only to log deserialization failures from the Try methods.
        /// </summary>
        public ILogger<OpsApi> Logger { get; }

        /// <summary>
        /// Initializes a new instance from the raw content
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public IngestOpsEventsApiResponse(ILogger<OpsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Initializes a new instance from a content stream
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public IngestOpsEventsApiResponse(ILogger<OpsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 202.
        /// </summary>
        public bool IsAccepted => System.Net.HttpStatusCode.Accepted == StatusCode;

        /// <summary>
        /// Returns the response content, or null when the response is not 202.
        /// </summary>
        public OpsIngestResult? Accepted()
        {
            // The local starts at zero, so the result comes from DefaultAccepted.
            int statusCodeLocalVar = 0;
            OpsIngestResult? resultLocalVar = null;

            if (statusCodeLocalVar == 0)
                resultLocalVar = DefaultAccepted();

            return resultLocalVar;
        }

        private OpsIngestResult? DefaultAccepted()
        {
            // Gives null for every status other than 202 without touching the body.
            if(!IsAccepted)
                return null;

            // Throws when the body is not valid JSON for OpsIngestResult; a body of the literal
            // null yields null.
            return JsonSerializer.Deserialize<OpsIngestResult>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to returns the response content.
        /// </summary>
        public bool TryAccepted([NotNullWhen(true)]out OpsIngestResult? result)
        {
            // The out value starts null so a failed parse leaves it null and the method returns
            // false.
            result = default;

            try
            {
                // A non-202 status gives null without an exception, so TryAccepted returns false
                // and logs nothing.
                result = Accepted();
            }
            catch(Exception acceptedExceptionVar)
            {
                // Parse errors are logged with status 202 and swallowed instead of reaching the
                // caller.
                OnDeserializationErrorDefaultImplementation(acceptedExceptionVar, HttpStatusCode.Accepted);
            }

            // False covers both a non-202 status and a body that failed to parse or parsed to
            // null; NotNullWhen(true) lets callers use result without a null check after true.
            return result != null;
        }

        /// <summary>
        /// Returns true if the status is Default.
        /// </summary>
        public bool IsDefault => !IsAccepted;

        /// <summary>
        /// Returns the response content, or null when the response is not a Default.
        /// </summary>
        public Problem? Default()
        {
            // As in Accepted, the zero local routes the call to DefaultDefault.
            int statusCodeLocalVar = 0;
            Problem? resultLocalVar = null;

            if (statusCodeLocalVar == 0)
                resultLocalVar = DefaultDefault();

            return resultLocalVar;
        }

        private Problem? DefaultDefault()
        {
            // IsDefault is simply not 202, so 200, 204, 400 and 500 all count as Default here.
            if(!IsDefault)
                return null;

            // A non-202 reply with an empty or non-JSON body makes this throw, since the body is
            // parsed as Problem whatever the status.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to returns the response content.
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Problem? result)
        {
            // Starts null so any failure path returns false.
            result = default;

            try
            {
                result = Default();
            }
            catch(Exception defaultExceptionVar)
            {
                // Logged with default(HttpStatusCode), which is 0, since no single status stands
                // for the Default case.
                OnDeserializationErrorDefaultImplementation(defaultExceptionVar, default);
            }

            // True only when the body parsed to a non-null Problem.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            
            // The status code fills the {code} placeholder, so a failed Default parse logs code 0.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

    
    }
    /// <summary>
    /// The response of the ops health request
    /// </summary>
    public class OpsHealthApiResponse : ApiResponse, IOpsHealthApiResponse
    {
        /// <summary>
        /// Used only to log deserialization failures from TryOk and TryDefault.
        /// </summary>
        public ILogger<OpsApi> Logger { get; }

        /// <summary>
        /// Initializes a new instance from the raw content
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public OpsHealthApiResponse(ILogger<OpsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Initializes a new instance from a content stream
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public OpsHealthApiResponse(ILogger<OpsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the response content, or null when the response is not 200.
        /// </summary>
        public OpsHealth? Ok()
        {
            // The zero local routes the call to DefaultOk.
            int statusCodeLocalVar = 0;
            OpsHealth? resultLocalVar = null;

            if (statusCodeLocalVar == 0)
                resultLocalVar = DefaultOk();

            return resultLocalVar;
        }

        private OpsHealth? DefaultOk()
        {
            // Any status but 200, including other 2xx codes, gives null.
            if(!IsOk)
                return null;

            // Parsed from the stored body string; invalid JSON throws here and is caught only by
            // TryOk.
            return JsonSerializer.Deserialize<OpsHealth>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to returns the response content.
        /// </summary>
        public bool TryOk([NotNullWhen(true)]out OpsHealth? result)
        {
            // Starts null so a failed parse leaves the out value null.
            result = default;

            try
            {
                result = Ok();
            }
            catch(Exception okExceptionVar)
            {
                // Parse errors are logged with status 200 and swallowed.
                OnDeserializationErrorDefaultImplementation(okExceptionVar, HttpStatusCode.OK);
            }

            // False when the status is not 200, when parsing failed, or when the body parsed to
            // null.
            return result != null;
        }

        /// <summary>
        /// Returns true if the status is Default.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the response content, or null when the response is not a Default.
        /// </summary>
        public Problem? Default()
        {
            int statusCodeLocalVar = 0;
            Problem? resultLocalVar = null;

            if (statusCodeLocalVar == 0)
                resultLocalVar = DefaultDefault();

            return resultLocalVar;
        }

        private Problem? DefaultDefault()
        {
            // Any status other than 200 counts as Default, so a 503 from the health endpoint
            // reaches the Problem parse.
            if(!IsDefault)
                return null;

            // Throws on a body that is not Problem-shaped JSON; TryDefault turns that into false.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to returns the response content.
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Problem? result)
        {
            result = default;

            try
            {
                result = Default();
            }
            catch(Exception defaultExceptionVar)
            {
                // As in the ingest wrapper, logged with status 0 because Default spans many codes.
                OnDeserializationErrorDefaultImplementation(defaultExceptionVar, default);
            }

            // True only for a non-200 reply whose body parsed to a non-null Problem.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            
            // Same log message as the ingest wrapper, filled with the status code passed in.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

    
    }

}
