/*
 * Wraps raw HTTP responses from project operations so that callers can read each documented status
 * as a typed body. Each class gets its status code, raw content and serializer options from the
 * ApiResponse base, and keeps a logger for failures. The status-named properties compare
 * StatusCode with one status. The status-named methods parse RawContent only when that status
 * matches, and return null otherwise. The Try methods wrap those methods, catch any parse
 * exception, log it with the status involved, and report success as a non-null result. Nothing is
 * cached, so each call parses the body again.
 */
using System;
using System.Net.Mime;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;

using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    public sealed partial class ProjectsApi : IProjectsApi
    {
        public partial class CreateProjectApiResponse : ApiResponse, ICreateProjectApiResponse
        {

            /// <inheritdoc/>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                // result is cleared first so that the out parameter is still null, and the method
                // returns false, if the call below throws before it assigns anything.
                result = default;
                // Exceptions from parsing are caught here and do not reach the caller. This Try
                // method ends by returning true or false.
                try
                {
                    // TooManyRequests returns null without parsing when the status is not 429. A
                    // mismatched status therefore gives false, and nothing is logged.
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // The status passed along lets the log entry show which response shape failed
                    // to parse. result stays null because the assignment above never completed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }
                // Success means a non-null body, which keeps the NotNullWhen(true) promise.
                // Example: a 429 whose body is the JSON literal null parses to null, so this
                // returns false even though the status matched.
                return result != null;
            }

            /// <summary>
            /// Used by the Try methods of this class to turn a parse failure into an error-level
            /// log entry instead of an exception.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The {code} placeholder is a structured logging argument filled from
                // httpStatusCode, for example TooManyRequests. The exception object is attached so
                // that its details reach the log sink.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Response wrapper whose 200 body is read as WriteOutcomeBuildingFloor, and whose 401,
        /// 404, 409 and 429 bodies are each read as Problem. Callers test the status property or
        /// call the matching Try method before using a body.
        /// </summary>
        public class DetachFloorApiResponse : ApiResponse, IDetachFloorApiResponse
        {
            #region Properties
            /// <summary>
            /// Gets the logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }
            #endregion Properties

            #region Constructors
            /// <summary>
            /// Initializes a new instance of the <see cref="DetachFloorApiResponse"/> class.
            /// </summary>
            public DetachFloorApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is used here only by OnDeserializationErrorDefaultImplementation.
                // Status, headers, content and serializer options are all handed to the
                // ApiResponse base through the constructor chain.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="DetachFloorApiResponse"/> class.
            /// </summary>
            public DetachFloorApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload: the base gets the content stream instead of a string. The
                // logger is stored the same way as in the string overload, so both paths log parse
                // failures alike.
                Logger = logger;
            }
            #endregion Constructors

            /// <inheritdoc/>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <inheritdoc/>
            public WriteOutcomeBuildingFloor? Ok()
            {
                // status is set to zero just before the test, so the branch below runs on every
                // call and the result always comes from DefaultOk.
                int status = 0;
                WriteOutcomeBuildingFloor? result = null;
                if (status == 0)
                {
                    // DefaultOk does both the status check and the parsing. If it returns default,
                    // result stays null.
                    result = DefaultOk();
                }
                // Null for any status other than 200. It can also be null on a 200 whose body is
                // the JSON literal null.
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is OK.
            /// </summary>
            private WriteOutcomeBuildingFloor? DefaultOk()
            {
                // Guard: for any status other than 200 the body is never parsed. For example,
                // calling Ok on a 404 returns null and does not try to read a Problem body as a
                // floor outcome.
                if (!IsOk) return default;
                // Parses RawContent again on every call. The ! only quiets the compiler:
                // JsonSerializer.Deserialize returns null for a body of null and throws
                // JsonException for malformed JSON. Ok passes that exception on to its own caller.
                return JsonSerializer.Deserialize<WriteOutcomeBuildingFloor>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out WriteOutcomeBuildingFloor? result)
            {
                // Cleared first so that a throw inside Ok leaves null in the out parameter.
                result = default;
                try
                {
                    // When the status is not 200, Ok returns null without throwing, so this method
                    // returns false and logs nothing.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Reached only when the status was 200 and parsing the body failed. The log
                    // entry is tagged with OK.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only when a 200 body parsed to a non-null WriteOutcomeBuildingFloor.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <inheritdoc/>
            public Problem? Unauthorized()
            {
                // Same fixed-zero pattern as Ok: the branch always runs and DefaultUnauthorized
                // decides the result.
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    // Returns null unless the status is 401.
                    result = DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                // Parses only a 401 body. Any other status, 200 included, returns default, so a
                // Problem is never read from a success body.
                if (!IsUnauthorized) return default;
                // The ! does not stop a null result: a body of null gives null, and a malformed
                // body throws, and that exception reaches Unauthorized's caller.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                // Starts as null so that a failure inside Unauthorized leaves the out value unset.
                result = default;
                try
                {
                    // A non-401 status makes this return null quietly, so false here does not
                    // always mean a parse failure happened.
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Only a 401 whose body could not be parsed reaches this point. The log entry
                    // names Unauthorized.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                // True only when a 401 body parsed to a non-null Problem.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <inheritdoc/>
            public Problem? NotFound()
            {
                // status is always zero here, so DefaultNotFound is called on every call.
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    // Yields null unless the status is 404.
                    result = DefaultNotFound();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is NotFound.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                // Guard: the body is read as a Problem only for a 404.
                if (!IsNotFound) return default;
                // Same null and exception behaviour as the other parse methods. Nothing is cached,
                // so repeated calls parse RawContent again.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                // Cleared so that a throw leaves the out parameter null.
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Logged with NotFound so that 404 parse failures can be told apart from those
                    // of other statuses.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                // False for both a non-404 status and a 404 body that parsed to null or failed to
                // parse.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <inheritdoc/>
            public Problem? Conflict()
            {
                // The fixed zero makes the branch below run on each call.
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    // DefaultConflict returns null unless the status is 409.
                    result = DefaultConflict();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is Conflict.
            /// </summary>
            private Problem? DefaultConflict()
            {
                // Parses only when the status is 409. Every other status returns default without
                // reading the body.
                if (!IsConflict) return default;
                // A malformed 409 body throws from here through Conflict. TryConflict is the path
                // that catches and logs it.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                // Starts as null for the same reason as in the other Try methods.
                result = default;
                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // The 409 parse failure is logged, and result is still null.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }
                // True only when a 409 body parsed to a non-null Problem.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <inheritdoc/>
            public Problem? TooManyRequests()
            {
                // Same fixed-zero pattern, so DefaultTooManyRequests is always what decides the
                // result.
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    result = DefaultTooManyRequests();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                // A 429 body is parsed only when StatusCode equals TooManyRequests.
                if (!IsTooManyRequests) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                // Cleared so that false and null go together when parsing throws.
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Only a 429 with a body that could not be parsed gets here.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only when a 429 body parsed to a non-null Problem.
                return result != null;
            }

            /// <summary>
            /// Error-log helper for this class. Each Try method passes its own status so that log
            /// entries can be grouped by response kind.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs at error level under the ApiDeserializationFailed event, with the status as
                // the {code} argument and the exception attached.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Response wrapper whose 200 body is read as ReadOutcomeAlertList, and whose 401, 404 and
        /// 429 bodies are read as Problem. It follows the same status-property, parse and Try
        /// pattern as the wrapper above.
        /// </summary>
        public class GetAttentionApiResponse : ApiResponse, IGetAttentionApiResponse
        {
            #region Properties
            /// <summary>
            /// Gets the logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }
            #endregion Properties

            #region Constructors
            /// <summary>
            /// Initializes a new instance of the <see cref="GetAttentionApiResponse"/> class.
            /// </summary>
            public GetAttentionApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Only the logger is kept here. The base constructor owns the request, response,
                // raw content and serializer options.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GetAttentionApiResponse"/> class.
            /// </summary>
            public GetAttentionApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based overload. It stores the logger in the same way as the string
                // overload.
                Logger = logger;
            }
            #endregion Constructors

            /// <inheritdoc/>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <inheritdoc/>
            public ReadOutcomeAlertList? Ok()
            {
                // status is zero when tested, so DefaultOk always supplies the result.
                int status = 0;
                ReadOutcomeAlertList? result = null;
                if (status == 0)
                {
                    result = DefaultOk();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is OK.
            /// </summary>
            private ReadOutcomeAlertList? DefaultOk()
            {
                // For a status other than 200 this returns default, and the alert-list shape is
                // never parsed.
                if (!IsOk) return default;
                // Returns null for a JSON null body and throws for malformed JSON. TryOk turns
                // that throw into a log entry and false.
                return JsonSerializer.Deserialize<ReadOutcomeAlertList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ReadOutcomeAlertList? result)
            {
                // Cleared first so that a failed parse leaves null in the out value.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged with OK only when a 200 body fails to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only for a 200 whose body parsed to a non-null list outcome.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <inheritdoc/>
            public Problem? Unauthorized()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    // DefaultUnauthorized returns null for any status other than 401.
                    result = DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                // Parses a Problem only for a 401.
                if (!IsUnauthorized) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Reached only for a 401 whose body failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                // True only when a 401 body parsed to a non-null Problem.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <inheritdoc/>
            public Problem? NotFound()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    // Null unless the status is 404.
                    result = DefaultNotFound();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is NotFound.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                // The body is read only when the status is 404.
                if (!IsNotFound) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Logs a 404 body that could not be parsed. result is left null.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                // True only for a 404 with a non-null parsed Problem.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <inheritdoc/>
            public Problem? TooManyRequests()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    // Null unless the status is 429.
                    result = DefaultTooManyRequests();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                // Parses only when StatusCode is TooManyRequests.
                if (!IsTooManyRequests) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Records the 429 parse failure with its exception.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only when a 429 body parsed to a non-null Problem.
                return result != null;
            }

            /// <summary>
            /// Turns parse exceptions from this class's Try methods into error log entries under
            /// ApiDeserializationFailed.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Response wrapper whose 200 body is read as ReadOutcomeDashboard, and whose 401, 404 and
        /// 429 bodies are read as Problem. Each accessor checks the status before parsing.
        /// </summary>
        public class GetDashboardApiResponse : ApiResponse, IGetDashboardApiResponse
        {
            #region Properties
            /// <summary>
            /// Gets the logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }
            #endregion Properties

            #region Constructors
            /// <summary>
            /// Initializes a new instance of the <see cref="GetDashboardApiResponse"/> class.
            /// </summary>
            public GetDashboardApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is used only when a Try method catches a parse exception.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GetDashboardApiResponse"/> class.
            /// </summary>
            public GetDashboardApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. The logger handling is the same as in the string overload.
                Logger = logger;
            }
            #endregion Constructors

            /// <inheritdoc/>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <inheritdoc/>
            public ReadOutcomeDashboard? Ok()
            {
                int status = 0;
                ReadOutcomeDashboard? result = null;
                if (status == 0)
                {
                    // DefaultOk returns null unless the status is 200.
                    result = DefaultOk();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is OK.
            /// </summary>
            private ReadOutcomeDashboard? DefaultOk()
            {
                // A non-200 status returns default without touching RawContent.
                if (!IsOk) return default;
                // Parses the dashboard body on each call. A JSON null body gives null despite the
                // !.
                return JsonSerializer.Deserialize<ReadOutcomeDashboard>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ReadOutcomeDashboard? result)
            {
                // Cleared first so that false always comes with a null out value.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged with OK only when a 200 dashboard body could not be parsed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only when the dashboard body parsed to a non-null value.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <inheritdoc/>
            public Problem? Unauthorized()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    result = DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                // Parses a Problem only for a 401.
                if (!IsUnauthorized) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logs a 401 body that failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                // False both for other statuses and for a 401 whose body was null or could not be
                // parsed.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <inheritdoc/>
            public Problem? NotFound()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    result = DefaultNotFound();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is NotFound.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                // The body is read only for a 404.
                if (!IsNotFound) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Logs a 404 body that failed to parse. The out value stays null.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                // True only for a 404 with a non-null parsed Problem.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <inheritdoc/>
            public Problem? TooManyRequests()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    result = DefaultTooManyRequests();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                // Parses only when the status is 429.
                if (!IsTooManyRequests) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Logs a 429 body that failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only when a 429 body parsed to a non-null Problem.
                return result != null;
            }

            /// <summary>
            /// Error-log helper shared by this class's Try methods.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Response wrapper whose 200 body is read as ReadOutcomeProjectDetail, and whose 401, 404
        /// and 429 bodies are read as Problem. Callers should branch on the status properties or
        /// the Try methods.
        /// </summary>
        public class GetProjectApiResponse : ApiResponse, IGetProjectApiResponse
        {
            #region Properties
            /// <summary>
            /// Gets the logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }
            #endregion Properties

            #region Constructors
            /// <summary>
            /// Initializes a new instance of the <see cref="GetProjectApiResponse"/> class.
            /// </summary>
            public GetProjectApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger. All response state is kept by the ApiResponse base.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GetProjectApiResponse"/> class.
            /// </summary>
            public GetProjectApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. The logger is stored in the same way as in the string overload.
                Logger = logger;
            }
            #endregion Constructors

            /// <inheritdoc/>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <inheritdoc/>
            public ReadOutcomeProjectDetail? Ok()
            {
                int status = 0;
                ReadOutcomeProjectDetail? result = null;
                if (status == 0)
                {
                    // DefaultOk returns null for any status other than 200.
                    result = DefaultOk();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is OK.
            /// </summary>
            private ReadOutcomeProjectDetail? DefaultOk()
            {
                // Non-200 responses are never parsed as a project detail.
                if (!IsOk) return default;
                // A JSON null body gives null, and malformed JSON throws out through Ok.
                return JsonSerializer.Deserialize<ReadOutcomeProjectDetail>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ReadOutcomeProjectDetail? result)
            {
                // Cleared so that a failure inside Ok leaves null.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged with OK when a 200 project detail body fails to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only when a non-null project detail was parsed.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <inheritdoc/>
            public Problem? Unauthorized()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    result = DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                // Parses a Problem only for a 401.
                if (!IsUnauthorized) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logs a 401 body that failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <inheritdoc/>
            public Problem? NotFound()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    result = DefaultNotFound();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is NotFound.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                // Reads the body only for a 404.
                if (!IsNotFound) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Logs a 404 body that failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <inheritdoc/>
            public Problem? TooManyRequests()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    result = DefaultTooManyRequests();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                // Parses only when the status is 429.
                if (!IsTooManyRequests) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Logs a 429 body that failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only when a 429 body parsed to a non-null Problem.
                return result != null;
            }

            /// <summary>
            /// Turns caught parse exceptions into error log entries tagged with the status.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        public partial class GetProjectApprovalChainApiResponse : ApiResponse, IGetProjectApprovalChainApiResponse
        {
            #region Properties
            /// <summary>
            /// Gets the logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }
            #endregion Properties

            #region Constructors
            /// <summary>
            /// Initializes a new instance of the <see cref="GetProjectApprovalChainApiResponse"/> class.
            /// </summary>
            public GetProjectApprovalChainApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for logging parse failures. Response state goes to the
                // ApiResponse base.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="GetProjectApprovalChainApiResponse"/> class.
            /// </summary>
            public GetProjectApprovalChainApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string? path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. The logger is stored as in the string overload.
                Logger = logger;
            }
            #endregion Constructors

            /// <inheritdoc/>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <inheritdoc/>
            public ReadOutcomeProjectApprovalChain? Ok()
            {
                int status = 0;
                ReadOutcomeProjectApprovalChain? result = null;
                if (status == 0)
                {
                    // DefaultOk returns null for any status other than 200.
                    result = DefaultOk();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is OK.
            /// </summary>
            private ReadOutcomeProjectApprovalChain? DefaultOk()
            {
                // Non-200 responses are never parsed as an approval chain.
                if (!IsOk) return default;
                // Parses again on each call. A JSON null body gives null, and malformed JSON
                // throws to Ok's caller.
                return JsonSerializer.Deserialize<ReadOutcomeProjectApprovalChain>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ReadOutcomeProjectApprovalChain? result)
            {
                // Cleared first so that a throw leaves the out value null.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged with OK when a 200 approval chain body fails to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // True only when a non-null approval chain was parsed.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <inheritdoc/>
            public Problem? Unauthorized()
            {
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    // Null unless the status is 401.
                    result = DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Deserializes the content if <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                // Parses a Problem only for a 401.
                if (!IsUnauthorized) return default;
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <inheritdoc/>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logs a 401 body that failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                // True only when a 401 body parsed to a non-null Problem.
                return result != null;
            }

            /// <inheritdoc/>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <inheritdoc/>
            public Problem? NotFound()
            {
                // status is zero at the test, so DefaultNotFound is always called.
                int status = 0;
                Problem? result = null;
                if (status == 0)
                {
                    // Returns null unless the status is 404. When it is 404, a malformed body
                    // throws from the parse step to this method's caller.
                    result = DefaultNotFound();
                }
                // Null for any status other than 404, and also for a 404 whose body is the JSON
                // literal null.
                return result;
            }
        }
    }
}
