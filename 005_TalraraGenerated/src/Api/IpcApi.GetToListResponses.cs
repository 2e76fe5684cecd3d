using System;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class IpcApi : IIpcApi, IApi
{
    /// <summary>
    /// Represents the response of type <see cref="ReadOutcomeCertificationTerms"/>
    /// </summary>
    public partial class GetCertificationTermsApiResponse : Client.ApiResponse, IGetCertificationTermsApiResponse
    {
#nullable enable

        private ReadOutcomeCertificationTerms? DefaultOk()
        {
            // Only a 200 status is parsed. Any other status gives null without reading the body,
            // so this never throws for a non-200 response. A 200 body that is not valid JSON for
            // this type makes the serializer throw, and the exception reaches the caller of Ok().
            return IsOk
                ? System.Text.Json.JsonSerializer.Deserialize<ReadOutcomeCertificationTerms>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="ReadOutcomeCertificationTerms"/>
        /// </summary>
        /// <remarks>
        /// Success - Certification terms retrieved.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ReadOutcomeCertificationTerms? result)
        {
            // Set before the try so that the out value is null if Ok() throws partway.
            result = default;
            try
            {
                // Ok() unwraps a nullable result with '!', so for a non-200 status it still
                // returns null here. The check at the end then turns that into false.
                result = Ok();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // The exception is logged with the status it was parsed for and is not rethrown,
                // so TryOk reports false instead of failing.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.OK);
            }

            // False covers three cases that the caller cannot tell apart: the status was not 200,
            // the body failed to deserialize, or the body was the JSON literal null.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Unauthorized category, which in this case is [401].
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsUnauthorized
        { 
            // This is an exact match on 401, not a range, so other 4xx codes are not counted here.
            get { return (System.Net.HttpStatusCode.Unauthorized == StatusCode); }
        }

        /// <summary>
        /// Unauthenticated — missing or invalid client credentials
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem Unauthorized()
        {
            // The '!' only silences the nullable warning. When the status is not 401 this returns
            // null despite the non-nullable return type, so callers should check IsUnauthorized
            // first or use TryUnauthorized.
            return DefaultUnauthorized()!;
        }

        /// <summary>
        /// Error bodies use the shared Problem shape, so 401, 404 and 429 are all parsed with the
        /// same type and serializer options.
        /// </summary>
        private Problem? DefaultUnauthorized()
        {
            // The status gate comes before any parsing, so the body of a 200 response is never
            // read as a Problem.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Reset so that a throwing Unauthorized() leaves the out value null and not stale.
            result = default;
            try
            {
                result = Unauthorized();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // The error is logged under the 401 status, which tells it apart from a failed 200
                // parse in the same log.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.Unauthorized);
            }

            // A 401 with an empty or non-Problem body gives false here, even though IsUnauthorized
            // is true.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.NotFound category, which in this case is [404].
        /// </summary>
        /// <remarks>
        /// Client error — invalid salaries_box_id (format mutation, non-existent, or does not belong to the authenticated government entity). with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsNotFound
        { 
            // The 404 category carries invalid-identifier errors for this call, as the remarks
            // above describe. The check compares the status only and not the body.
            get { return (System.Net.HttpStatusCode.NotFound == StatusCode); }
        }

        /// <summary>
        /// Client error — invalid salaries_box_id (format mutation, non-existent, or does not belong to the authenticated government entity).
        /// </summary>
        /// <remarks>
        /// Client error — invalid salaries_box_id (format mutation, non-existent, or does not belong to the authenticated government entity).
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem NotFound()
        {
            // Returns null, not a Problem, when the status is not 404.
            return DefaultNotFound()!;
        }

        private Problem? DefaultNotFound()
        {
            // Parsing happens on every call and nothing is cached, so repeated calls deserialize
            // RawContent again.
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Client error — invalid salaries_box_id (format mutation, non-existent, or does not belong to the authenticated government entity).
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Keeps the out value null when NotFound() throws.
            result = default;
            try
            {
                result = NotFound();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged and swallowed, so a malformed 404 body cannot turn into an exception at
                // the call site.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.NotFound);
            }

            // True only when the status is 404 and the body parsed to a non-null Problem.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.TooManyRequests category, which in this case is [429].
        /// </summary>
        /// <remarks>
        /// Too many requests - per-mutation or shared-pool limit hit. with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsTooManyRequests
        { 
            // A 429 here means a rate limit was hit. This client does not retry or back off; that
            // is left to the caller.
            get { return (System.Net.HttpStatusCode.TooManyRequests == StatusCode); }
        }

        /// <summary>
        /// Too many requests - per-mutation or shared-pool limit hit.
        /// </summary>
        /// <remarks>
        /// Too many requests - per-mutation or shared-pool limit hit.
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem TooManyRequests()
        {
            // Returns null when the status is not 429, even though the signature is non-nullable.
            return DefaultTooManyRequests()!;
        }

        private Problem? DefaultTooManyRequests()
        {
            // Only a 429 is parsed as a Problem; any other status gives null straight away.
            return IsTooManyRequests
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Too many requests - per-mutation or shared-pool limit hit.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Reset first so that an exception leaves the out value null.
            result = default;
            try
            {
                result = TooManyRequests();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // A 429 body that cannot be parsed is logged under TooManyRequests and then
                // reported as false.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.TooManyRequests);
            }

            // False for a 429 whose body did not parse, so IsTooManyRequests is the reliable test
            // for the rate limit itself.
            return result != null;
        }
#nullable restore

        /// <summary>
        /// Shared by every Try method of this response. The status passed in only labels the log
        /// entry and does not change the behaviour.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The {code} placeholder takes the HttpStatusCode value, so structured log sinks
            // record the enum name. All deserialization failures share the
            // ApiDeserializationFailed event id.
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Represents the response of type <see cref="ReadOutcomeIpcDetail"/>
    /// </summary>
    public class GetIpcApiResponse : Client.ApiResponse, IGetIpcApiResponse
    {
        /// <summary>
        /// The Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

        /// <summary>
        /// Creates a new <see cref="GetIpcApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public GetIpcApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            string rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage, 
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // The logger is only used for deserialization failures from the Try methods. The
            // request and response data are kept by the base class.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new <see cref="GetIpcApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public GetIpcApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            System.IO.Stream contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // This overload takes the body as a stream instead of a string. The parse methods
            // below still read RawContent, so they rely on the base class filling it in from the
            // stream.
            Logger = logger;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Ok category, which in this case is [200].
        /// </summary>
        /// <remarks>
        /// Success - IPC detail retrieved. with response type <see cref="ReadOutcomeIpcDetail"/>
        /// </remarks>
        public bool IsOk
        { 
            // This is an exact match on 200; other 2xx codes are not treated as success.
            get { return (System.Net.HttpStatusCode.OK == StatusCode); }
        }

        /// <summary>
        /// Returns the IPC detail.
        /// </summary>
        /// <remarks>
        /// Success - IPC detail retrieved.
        /// </remarks>
        /// <returns><see cref="ReadOutcomeIpcDetail"/></returns>
        public ReadOutcomeIpcDetail Ok()
        {
            // The '!' hides a possible null. For a non-200 status this returns null as a
            // ReadOutcomeIpcDetail, so check IsOk first or use TryOk.
            return DefaultOk()!;
        }

#nullable enable

        private ReadOutcomeIpcDetail? DefaultOk()
        {
            // The status is checked before parsing, so a non-200 body is never read as an IPC
            // detail and no exception comes from it.
            return IsOk
                ? System.Text.Json.JsonSerializer.Deserialize<ReadOutcomeIpcDetail>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="ReadOutcomeIpcDetail"/>
        /// </summary>
        /// <remarks>
        /// Success - IPC detail retrieved.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ReadOutcomeIpcDetail? result)
        {
            // Set before the try so that a throwing Ok() leaves the out value null.
            result = default;
            try
            {
                // The throwing path is a body that does not fit ReadOutcomeIpcDetail under the
                // shared serializer options.
                result = Ok();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged with the OK status and swallowed, so TryOk never throws because of the
                // body.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.OK);
            }

            // False also when the 200 body is the JSON literal null.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Unauthorized category, which in this case is [401].
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsUnauthorized
        { 
            // An exact match on 401 only.
            get { return (System.Net.HttpStatusCode.Unauthorized == StatusCode); }
        }

        /// <summary>
        /// Unauthenticated — missing or invalid client credentials
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem Unauthorized()
        {
            // Returns null instead of throwing when the status is not 401.
            return DefaultUnauthorized()!;
        }

        private Problem? DefaultUnauthorized()
        {
            // 401 bodies share the Problem shape with the other error statuses.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Keeps the out value null on failure.
            result = default;
            try
            {
                // May return null for a status other than 401, and the check below turns that into
                // false.
                result = Unauthorized();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 401 and not rethrown.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.Unauthorized);
            }

            // True only for a 401 whose body parsed to a Problem.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.NotFound category, which in this case is [404].
        /// </summary>
        /// <remarks>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch). with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsNotFound
        { 
            // For this call, 404 stands for an invalid salary_box_id, as the remarks above
            // describe. Only the status is compared.
            get { return (System.Net.HttpStatusCode.NotFound == StatusCode); }
        }

        /// <summary>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch)
        /// </summary>
        /// <remarks>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch)
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem NotFound()
        {
            // Returns null when the status is not 404.
            return DefaultNotFound()!;
        }

        private Problem? DefaultNotFound()
        {
            // Parsed only when the status is exactly 404.
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch)
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Reset before the attempt so that an exception leaves the out value null.
            result = default;
            try
            {
                // A null return here, when the status is not 404, is reported as false.
                result = NotFound();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 404 and swallowed.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.NotFound);
            }

            // False when the status differs, when parsing failed, or when the body was JSON null.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.TooManyRequests category, which in this case is [429].
        /// </summary>
        /// <remarks>
        /// Too many requests - per-mutation or shared-pool limit hit. with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsTooManyRequests
        { 
            // An exact match on 429; the remarks name the per-mutation and shared-pool limits.
            get { return (System.Net.HttpStatusCode.TooManyRequests == StatusCode); }
        }

        /// <summary>
        /// Too many requests - per-mutation or shared-pool limit hit.
        /// </summary>
        /// <remarks>
        /// Too many requests - per-mutation or shared-pool limit hit.
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem TooManyRequests()
        {
            // The '!' hides a null result when the status is not 429.
            return DefaultTooManyRequests()!;
        }

        private Problem? DefaultTooManyRequests()
        {
            // Only a 429 is parsed as a Problem.
            return IsTooManyRequests
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Too many requests - per-mutation or shared-pool limit hit.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Set first so that a failed parse leaves the out value null.
            result = default;
            try
            {
                // Any exception from here is caught below.
                result = TooManyRequests();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 429 and not rethrown.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.TooManyRequests);
            }

            // A 429 with an unreadable body still returns false here.
            return result != null;
        }
#nullable restore

        /// <summary>
        /// This is the same logging path as the other response types. The status argument only
        /// labels the entry.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Uses the shared ApiDeserializationFailed event id and puts the status into the
            // {code} placeholder.
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Represents the response of type <see cref="ReadOutcomeIpcReadiness"/>
    /// </summary>
    public class GetIpcReadinessApiResponse : Client.ApiResponse, IGetIpcReadinessApiResponse
    {
        /// <summary>
        /// The Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

        /// <summary>
        /// Creates a new <see cref="GetIpcReadinessApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public GetIpcReadinessApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            string rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage, 
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // The logger is kept only for reporting failed parses.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new <see cref="GetIpcReadinessApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public GetIpcReadinessApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            System.IO.Stream contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // In the stream overload the parse methods still read RawContent, so they depend on
            // the base class setting it.
            Logger = logger;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Ok category, which in this case is [200].
        /// </summary>
        /// <remarks>
        /// Success - readiness state available. with response type <see cref="ReadOutcomeIpcReadiness"/>
        /// </remarks>
        public bool IsOk
        { 
            // Readiness counts as available only on an exact 200.
            get { return (System.Net.HttpStatusCode.OK == StatusCode); }
        }

        /// <summary>
        /// Returns readiness rollup.
        /// </summary>
        /// <remarks>
        /// Success - readiness state available.
        /// </remarks>
        /// <returns><see cref="ReadOutcomeIpcReadiness"/></returns>
        public ReadOutcomeIpcReadiness Ok()
        {
            // Returns null for any status other than 200, even though the return type is not
            // nullable.
            return DefaultOk()!;
        }

#nullable enable

        private ReadOutcomeIpcReadiness? DefaultOk()
        {
            // The status gate keeps error bodies from being read as ReadOutcomeIpcReadiness.
            return IsOk
                ? System.Text.Json.JsonSerializer.Deserialize<ReadOutcomeIpcReadiness>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="ReadOutcomeIpcReadiness"/>
        /// </summary>
        /// <remarks>
        /// Success - readiness state available.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ReadOutcomeIpcReadiness? result)
        {
            // Reset so that the out value stays null if Ok() throws.
            result = default;
            try
            {
                // Throws only when a 200 body does not fit the readiness type.
                result = Ok();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under the OK status and swallowed.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.OK);
            }

            // False when the status was not 200, parsing failed, or the body was JSON null.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Unauthorized category, which in this case is [401].
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsUnauthorized
        { 
            // An exact match on 401.
            get { return (System.Net.HttpStatusCode.Unauthorized == StatusCode); }
        }

        /// <summary>
        /// Unauthenticated — missing or invalid client credentials
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem Unauthorized()
        {
            // Returns null when the status is not 401.
            return DefaultUnauthorized()!;
        }

        private Problem? DefaultUnauthorized()
        {
            // Uses the same Problem type and serializer options as the other error statuses.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Keeps the out value null on failure.
            result = default;
            try
            {
                // A null result for a status other than 401 leads to false below.
                result = Unauthorized();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 401 and not rethrown.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.Unauthorized);
            }

            // True only for a 401 with a parsable Problem body.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.NotFound category, which in this case is [404].
        /// </summary>
        /// <remarks>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch). with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsNotFound
        { 
            // An exact match on 404; only the status is checked.
            get { return (System.Net.HttpStatusCode.NotFound == StatusCode); }
        }

        /// <summary>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch)
        /// </summary>
        /// <remarks>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch)
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem NotFound()
        {
            // Returns null when the status is not 404.
            return DefaultNotFound()!;
        }

        private Problem? DefaultNotFound()
        {
            // Parsed only when the status is exactly 404.
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch)
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Reset before the attempt.
            result = default;
            try
            {
                // A null result for a status other than 404 is reported as false.
                result = NotFound();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 404 and swallowed.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.NotFound);
            }

            // False in all three failure cases: wrong status, failed parse, or a JSON null body.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.TooManyRequests category, which in this case is [429].
        /// </summary>
        /// <remarks>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded. with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsTooManyRequests
        { 
            // An exact match on 429.
            get { return (System.Net.HttpStatusCode.TooManyRequests == StatusCode); }
        }

        /// <summary>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded.
        /// </summary>
        /// <remarks>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded.
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem TooManyRequests()
        {
            // Returns null when the status is not 429.
            return DefaultTooManyRequests()!;
        }

        private Problem? DefaultTooManyRequests()
        {
            // Only a 429 is parsed as a Problem.
            return IsTooManyRequests
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Set first so that the out value stays null on an exception.
            result = default;
            try
            {
                // Any exception from here is caught below.
                result = TooManyRequests();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 429 and not rethrown.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.TooManyRequests);
            }

            // A 429 with an unparsable body returns false.
            return result != null;
        }
#nullable restore

        /// <summary>
        /// The status argument only labels the log entry.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Same event id and message template as the other response types.
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Represents the response of type <see cref="ReadOutcomeIpcDetail"/>
    /// </summary>
    public class GetSettlementForApiResponse : Client.ApiResponse, IGetSettlementForApiResponse
    {
        /// <summary>
        /// The Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

        /// <summary>
        /// Creates a new <see cref="GetSettlementForApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public GetSettlementForApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            string rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage, 
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // Logger used only for failed parses.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new <see cref="GetSettlementForApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public GetSettlementForApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            System.IO.Stream contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // The stream overload still relies on RawContent being filled in by the base class.
            Logger = logger;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Ok category, which in this case is [200].
        /// </summary>
        /// <remarks>
        /// Success - IPC detail retrieved. with response type <see cref="ReadOutcomeIpcDetail"/>
        /// </remarks>
        public bool IsOk
        { 
            // A settlement lookup succeeds only on an exact 200.
            get { return (System.Net.HttpStatusCode.OK == StatusCode); }
        }

        /// <summary>
        /// Returns the IPC detail.
        /// </summary>
        /// <remarks>
        /// Success - IPC detail retrieved.
        /// </remarks>
        /// <returns><see cref="ReadOutcomeIpcDetail"/></returns>
        public ReadOutcomeIpcDetail Ok()
        {
            // The success body is the same ReadOutcomeIpcDetail type as the detail call. A non-200
            // status gives null here despite the non-nullable return type.
            return DefaultOk()!;
        }

#nullable enable

        private ReadOutcomeIpcDetail? DefaultOk()
        {
            // Parsed only when the status is 200, so an error status never throws here.
            return IsOk
                ? System.Text.Json.JsonSerializer.Deserialize<ReadOutcomeIpcDetail>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="ReadOutcomeIpcDetail"/>
        /// </summary>
        /// <remarks>
        /// Success - IPC detail retrieved.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ReadOutcomeIpcDetail? result)
        {
            // Reset so that the out value stays null if Ok() throws.
            result = default;
            try
            {
                // Throws only when a 200 body does not fit ReadOutcomeIpcDetail.
                result = Ok();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under OK and swallowed.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.OK);
            }

            // False when the status differs, parsing failed, or the body was JSON null.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Unauthorized category, which in this case is [401].
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsUnauthorized
        { 
            // An exact match on 401.
            get { return (System.Net.HttpStatusCode.Unauthorized == StatusCode); }
        }

        /// <summary>
        /// Unauthenticated — missing or invalid client credentials
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem Unauthorized()
        {
            // Returns null when the status is not 401.
            return DefaultUnauthorized()!;
        }

        private Problem? DefaultUnauthorized()
        {
            // Parsed as the shared Problem shape.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Keeps the out value null on failure.
            result = default;
            try
            {
                // A null result for a status other than 401 becomes false below.
                result = Unauthorized();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 401 and not rethrown.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.Unauthorized);
            }

            // True only for a 401 with a parsable Problem body.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.NotFound category, which in this case is [404].
        /// </summary>
        /// <remarks>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch). with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsNotFound
        { 
            // An exact match on 404; only the status is compared.
            get { return (System.Net.HttpStatusCode.NotFound == StatusCode); }
        }

        /// <summary>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch)
        /// </summary>
        /// <remarks>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch)
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem NotFound()
        {
            // Returns null when the status is not 404.
            return DefaultNotFound()!;
        }

        private Problem? DefaultNotFound()
        {
            // Parsed only when the status is exactly 404.
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Client error — invalid salary_box_id (format mutation, not found, or ownership mismatch)
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Reset before the attempt.
            result = default;
            try
            {
                // A null result here is reported as false.
                result = NotFound();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 404 and swallowed.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.NotFound);
            }

            // False when the status differs, parsing failed, or the body was JSON null.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.TooManyRequests category, which in this case is [429].
        /// </summary>
        /// <remarks>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded. with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsTooManyRequests
        { 
            // An exact match on 429.
            get { return (System.Net.HttpStatusCode.TooManyRequests == StatusCode); }
        }

        /// <summary>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded.
        /// </summary>
        /// <remarks>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded.
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem TooManyRequests()
        {
            // Returns null when the status is not 429.
            return DefaultTooManyRequests()!;
        }

        private Problem? DefaultTooManyRequests()
        {
            // Only a 429 is parsed as a Problem.
            return IsTooManyRequests
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Set first so that the out value stays null on an exception.
            result = default;
            try
            {
                // Any exception from here is caught below.
                result = TooManyRequests();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 429 and not rethrown.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.TooManyRequests);
            }

            // A 429 with an unparsable body returns false.
            return result != null;
        }
#nullable restore

        /// <summary>
        /// The status argument only labels the log entry.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Shared event id and {code} template.
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Represents the response of type <see cref="WriteOutcomeIpcDetail"/>
    /// </summary>
    public class IssueIpcApiResponse : Client.ApiResponse, IIssueIpcApiResponse
    {
        /// <summary>
        /// The Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

        /// <summary>
        /// Creates a new <see cref="IssueIpcApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public IssueIpcApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            string rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage, 
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // Logger used only for failed parses of the issue response.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new <see cref="IssueIpcApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public IssueIpcApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            System.IO.Stream contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // The stream overload still relies on RawContent for parsing.
            Logger = logger;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Ok category, which in this case is [200].
        /// </summary>
        /// <remarks>
        /// Success — IPC issued. with response type <see cref="WriteOutcomeIpcDetail"/>
        /// </remarks>
        public bool IsOk
        { 
            // Issuing counts as successful only on an exact 200. Other 2xx codes fall outside
            // every category this response defines.
            get { return (System.Net.HttpStatusCode.OK == StatusCode); }
        }

        /// <summary>
        /// Issues an IPC.
        /// </summary>
        /// <remarks>
        /// Success — IPC issued.
        /// </remarks>
        /// <returns><see cref="WriteOutcomeIpcDetail"/></returns>
        public WriteOutcomeIpcDetail Ok()
        {
            // The success body is WriteOutcomeIpcDetail, the write-side type, not the read detail.
            // A non-200 status gives null.
            return DefaultOk()!;
        }

#nullable enable

        private WriteOutcomeIpcDetail? DefaultOk()
        {
            // The status gate runs before any parsing of the issue result.
            return IsOk
                ? System.Text.Json.JsonSerializer.Deserialize<WriteOutcomeIpcDetail>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="WriteOutcomeIpcDetail"/>
        /// </summary>
        /// <remarks>
        /// Success — IPC issued.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out WriteOutcomeIpcDetail? result)
        {
            // Reset so that the out value stays null if Ok() throws.
            result = default;
            try
            {
                // Throws only when a 200 body does not fit WriteOutcomeIpcDetail.
                result = Ok();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under OK and swallowed.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.OK);
            }

            // False also when the 200 body is JSON null, so the caller cannot rely on TryOk alone
            // to see the status.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Unauthorized category, which in this case is [401].
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsUnauthorized
        { 
            // An exact match on 401.
            get { return (System.Net.HttpStatusCode.Unauthorized == StatusCode); }
        }

        /// <summary>
        /// Unauthenticated — missing or invalid client credentials
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem Unauthorized()
        {
            // Returns null when the status is not 401.
            return DefaultUnauthorized()!;
        }

        private Problem? DefaultUnauthorized()
        {
            // Parsed as the shared Problem shape.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Unauthenticated — missing or invalid client credentials
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Keeps the out value null on failure.
            result = default;
            try
            {
                // A null result for a status other than 401 becomes false below.
                result = Unauthorized();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 401 and not rethrown.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.Unauthorized);
            }

            // True only for a 401 with a parsable Problem body.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.NotFound category, which in this case is [404].
        /// </summary>
        /// <remarks>
        /// Client error — invalid body (schema violation, unknown fields, or malformed JSON).. with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsNotFound
        { 
            // Only the status code is compared here; the meaning given in the remarks does not
            // affect the check.
            get { return (System.Net.HttpStatusCode.NotFound == StatusCode); }
        }

        /// <summary>
        /// Client error — invalid body (schema violation, unknown fields, or malformed JSON).
        /// </summary>
        /// <remarks>
        /// Client error — invalid body (schema violation, unknown fields, or malformed JSON).
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem NotFound()
        {
            // Returns null when the status is not 404.
            return DefaultNotFound()!;
        }

        private Problem? DefaultNotFound()
        {
            // Parsed only when the status is exactly 404.
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Client error — invalid body (schema violation, unknown fields, or malformed JSON).
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Reset before the attempt.
            result = default;
            try
            {
                // A null result here is reported as false.
                result = NotFound();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 404 and swallowed.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.NotFound);
            }

            // False when the status differs, parsing failed, or the body was JSON null.
            return result != null;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.TooManyRequests category, which in this case is [429].
        /// </summary>
        /// <remarks>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded. with response type <see cref="Problem"/>
        /// </remarks>
        public bool IsTooManyRequests
        { 
            // An exact match on 429.
            get { return (System.Net.HttpStatusCode.TooManyRequests == StatusCode); }
        }

        /// <summary>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded.
        /// </summary>
        /// <remarks>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded.
        /// </remarks>
        /// <returns><see cref="Problem"/></returns>
        public Problem TooManyRequests()
        {
            // Returns null when the status is not 429.
            return DefaultTooManyRequests()!;
        }

        private Problem? DefaultTooManyRequests()
        {
            // Only a 429 is parsed as a Problem.
            return IsTooManyRequests
                ? System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize the response as <see cref="Problem"/>
        /// </summary>
        /// <remarks>
        /// Too many requests — per-mutation or shared-pool rate limit exceeded.
        /// </remarks>
        /// <returns>True if the response is of the requested type (controlled by the status code), and the result can be deserialized</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Set first so that the out value stays null on an exception.
            result = default;
            try
            {
                // Any exception from here is caught below.
                result = TooManyRequests();
            }
            // We do not want to crash the request just because the object could not be deserialized - the call actually succeeded, so we just return null.
            catch (System.Exception exception)
            {
                // Logged under 429 and not rethrown.
                OnDeserializationErrorDefaultImplementation(exception ,System.Net.HttpStatusCode.TooManyRequests);
            }

            // A 429 with an unparsable body returns false.
            return result != null;
        }
#nullable restore

        /// <summary>
        /// The status argument only labels the log entry.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Shared event id and {code} template.
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Represents the response of type <see cref="ReadOutcomeAdvancePaymentList"/>
    /// </summary>
    public partial class ListAdvancePaymentsApiResponse : Client.ApiResponse, IListAdvancePaymentsApiResponse
    {
        /// <summary>
        /// The Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

        /// <summary>
        /// Creates a new <see cref="ListAdvancePaymentsApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public ListAdvancePaymentsApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            string rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage, 
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // Logger kept for reporting failed parses of the list.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new <see cref="ListAdvancePaymentsApiResponse" /> instance.
        /// </summary>
        /// <param name="logger"></param>
        public ListAdvancePaymentsApiResponse(
            Microsoft.Extensions.Logging.ILogger<IpcApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage, 
            System.IO.Stream contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // The stream overload still relies on the base class to provide RawContent.
            Logger = logger;
        }

        /// <summary>
        /// Indicates whether the status code falls into the ResponseType.Ok category, which in this case is [200].
        /// </summary>
        /// <remarks>
        /// Success — advance payments retrieved (may be an empty array). with response type <see cref="ReadOutcomeAdvancePaymentList"/>
        /// </remarks>
        public bool IsOk
        { 
            // An exact match on 200. A 200 with an empty list is still a success, so an empty
            // result is not an error.
            get { return (System.Net.HttpStatusCode.OK == StatusCode); }
        }

        /// <summary>
        /// Lists all advance payments for an IPC.
        /// </summary>
        /// <remarks>
        /// Success — advance payments retrieved (may be an empty array).
        /// </remarks>
        /// <returns><see cref="ReadOutcomeAdvancePaymentList"/></returns>
        public ReadOutcomeAdvancePaymentList Ok()
        {
            // The '!' hides a null result when the status is not 200; an empty list comes back as
            // a non-null ReadOutcomeAdvancePaymentList.
            return DefaultOk()!;
        }
    }
}
