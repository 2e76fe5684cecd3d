using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
namespace Talrara.Generated.Api;

/// <inheritdoc cref="IProjectsApi"/>
public sealed partial class ProjectsApi : IProjectsApi
{
    /// <inheritdoc cref="IProjectsApi.IReplaceProjectDeductionsApiResponse"/>
    public partial class ReplaceProjectDeductionsApiResponse : ApiResponse, IReplaceProjectDeductionsApiResponse
    {
        #region IIsNotFound

        private Problem? DefaultNotFound()
        {
            // This gate makes the call harmless on a reply of any status. For example, on a 200
            // reply the method returns null and never parses the body as a Problem.
            if (!IsNotFound)
                return null;

            // The `!` marks only silence nullable warnings and add no runtime check. A null
            // RawContent makes Deserialize throw ArgumentNullException, and an empty or malformed
            // body throws JsonException. The Try methods catch both. A body of JSON null still
            // yields null for a reference type.
            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the third <see cref="Problem"/> the as a result of a <see cref="INotFound{Problem}"/> operation.
        /// </summary>
        public bool TryNotFound(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
        {
            // Set result before the try so that, when Deserialize throws, the out value is still
            // null. The NotNullWhen(true) promise then holds on the false path.
            result = default;

            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                // Any exception is caught here, not only JsonException, so callers of TryNotFound
                // never see a throw. The exception reaches only the log.
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
            }

            // False has three causes: the status is not 404, the body was the JSON literal null,
            // or reading threw and was logged. Only the last one writes to the log, so a false
            // result does not by itself mean the body was malformed.
            return result is not null;
        }
        #endregion

        #region IIsConflict


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.Conflict"/>.
        /// </summary>
    public bool IsConflict => HttpStatusCode.Conflict == StatusCode;



        /// <summary>
        /// Deserializes the fourth item <see cref="Problem"/> the as a result of a <see cref="IConflict{Problem}"/> operation.
        /// </summary>
        public Problem? Conflict()
        {
            // invalid starts at 0 and nothing here changes it, so DefaultConflict always runs. If
            // a check that sets invalid is ever added, Conflict would return null without reading
            // the body.
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultConflict();
            return result;
        }
        private Problem? DefaultConflict()
        {
            // A non-409 reply returns null here. TryConflict then reports false without logging
            // anything.
            if (!IsConflict)
                return null;

            // The reply reaches this line only when the status is exactly 409, so any parse
            // failure below belongs to a conflict body.
            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the fourth <see cref="Problem"/> the as a result of a <see cref="IConflict{Problem}"/> operation.
        /// </summary>
        public bool TryConflict(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
        {
            // Cleared first so that a throw from Conflict leaves the out value null, matching
            // NotNullWhen(true).
            result = default;

            try
            {
                result = Conflict();
            }
            catch (Exception e)
            {
                // Logged with Conflict as the code. Per the gate in DefaultConflict, that is the
                // reply's actual status.
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
            }

            // True only when the status is 409 and the body parsed to a non-null Problem.
            return result is not null;
        }
        #endregion

        #region IIsTooManyRequests


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>.
        /// </summary>
    public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;



        /// <summary>
        /// Deserializes the fifth item <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public Problem? TooManyRequests()
        {
            // invalid is never changed from 0, so DefaultTooManyRequests always runs.
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultTooManyRequests();
            return result;
        }
        private Problem? DefaultTooManyRequests()
        {
            // Only an exact 429 passes. Any other status returns null without reading RawContent.
            if (!IsTooManyRequests)
                return null;

            // Parses the 429 body with the shared serializer options. Null content or bad JSON
            // throws here, and TryTooManyRequests catches it.
            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the fifth <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public bool TryTooManyRequests(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
        {
            // Reset first so a caught exception yields a null out value and a false return.
            result = default;

            try
            {
                result = TooManyRequests();
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so rate-limit handling must test the bool
                // rather than rely on a throw.
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
            }

            return result is not null;
        }
        #endregion

        /// <summary>
        /// Shared sink for every Try method in this class. It logs at Error level under
        /// ApiDeserializationFailed with the exception attached, and rethrows nothing.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            // The logged code always matches the reply's real status. Each Default reader returns
            // null before touching the body unless StatusCode equals its own code, so only that
            // code's reader can throw. The status is passed as the {code} structured argument, so
            // log queries can filter on it.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <inheritdoc cref="IProjectsApi.IReplaceUnitTypesApiResponse"/>
    public class ReplaceUnitTypesApiResponse : ApiResponse, IReplaceUnitTypesApiResponse
    {
        #region Constructors

        /// <summary>
        /// Create the <see cref="ReplaceUnitTypesApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public ReplaceUnitTypesApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Overload for a body already read into a string. The logger is kept because read
            // failures in the Try methods are logged through it.
            Logger = logger;
        }

        /// <summary>
        /// Create the <see cref="ReplaceUnitTypesApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public ReplaceUnitTypesApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Overload for a body supplied as a stream. The base type handles the stream, and the
            // logger is stored the same way as in the string overload.
            Logger = logger;
        }
        #endregion Constructors


        /// <summary>
        /// The <see cref="ILogger{ProjectsApi}"/>
        /// </summary>
        public ILogger<ProjectsApi> Logger { get; }
        #region IIsOk


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.OK"/>.
        /// </summary>
    public bool IsOk => HttpStatusCode.OK == StatusCode;



        /// <summary>
        /// Deserializes the first item <see cref="WriteOutcomeUnitTypeList"/> the as a result of a <see cref="IOk{WriteOutcomeUnitTypeList}"/> operation.
        /// </summary>
        public WriteOutcomeUnitTypeList? Ok()
        {
            // invalid stays 0, so this always defers to DefaultOk. It returns null on any status
            // other than 200.
            int invalid = 0;
            WriteOutcomeUnitTypeList? result = default;
            if (invalid == 0)
                result = DefaultOk();
            return result;
        }
        private WriteOutcomeUnitTypeList? DefaultOk()
        {
            // Prevents an error body from being parsed as a WriteOutcomeUnitTypeList. For example,
            // a 404 reply returns null here instead of attempting the parse.
            if (!IsOk)
                return null;

            // Reached only on 200. A null or malformed RawContent throws out of Ok, and only TryOk
            // turns that into a logged false.
            return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomeUnitTypeList>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the first <see cref="WriteOutcomeUnitTypeList"/> the as a result of a <see cref="IOk{WriteOutcomeUnitTypeList}"/> operation.
        /// </summary>
        public bool TryOk(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out WriteOutcomeUnitTypeList? result
        )
        {
            // Cleared before the call so a thrown parse leaves the out value null.
            result = default;

            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // Logged under OK because DefaultOk parses only when the status is 200.
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }

            // True only for a 200 reply whose body parsed to a non-null value.
            return result is not null;
        }
        #endregion

        #region IIsUnauthorized


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>.
        /// </summary>
    public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;



        /// <summary>
        /// Deserializes the second item <see cref="Problem"/> the as a result of a <see cref="IUnauthorized{Problem}"/> operation.
        /// </summary>
        public Problem? Unauthorized()
        {
            // invalid is never set, so DefaultUnauthorized always runs.
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultUnauthorized();
            return result;
        }
        private Problem? DefaultUnauthorized()
        {
            // A non-401 reply returns null before the body is read.
            if (!IsUnauthorized)
                return null;

            // Runs only on 401. A missing or non-JSON body throws here, and TryUnauthorized
            // catches it.
            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the second <see cref="Problem"/> the as a result of a <see cref="IUnauthorized{Problem}"/> operation.
        /// </summary>
        public bool TryUnauthorized(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
        {
            result = default;

            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                // Swallows any exception after logging it with the 401 code.
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
            }

            // False also covers a reply whose status is not 401. That case is not logged.
            return result is not null;
        }
        #endregion

        #region IIsNotFound


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.NotFound"/>.
        /// </summary>
    public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;



        /// <summary>
        /// Deserializes the third item <see cref="Problem"/> the as a result of a <see cref="INotFound{Problem}"/> operation.
        /// </summary>
        public Problem? NotFound()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultNotFound();
            return result;
        }
        private Problem? DefaultNotFound()
        {
            // A non-404 reply returns null, so NotFound can be called on any reply without
            // throwing.
            if (!IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the third <see cref="Problem"/> the as a result of a <see cref="INotFound{Problem}"/> operation.
        /// </summary>
        public bool TryNotFound(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
        {
            // Reset first so the out value is null whenever NotFound throws.
            result = default;

            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
            }

            // True only for a 404 reply with a body that parsed to a non-null Problem.
            return result is not null;
        }
        #endregion

        #region IIsConflict


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.Conflict"/>.
        /// </summary>
    public bool IsConflict => HttpStatusCode.Conflict == StatusCode;



        /// <summary>
        /// Deserializes the fourth item <see cref="Problem"/> the as a result of a <see cref="IConflict{Problem}"/> operation.
        /// </summary>
        public Problem? Conflict()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultConflict();
            return result;
        }
        private Problem? DefaultConflict()
        {
            if (!IsConflict)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the fourth <see cref="Problem"/> the as a result of a <see cref="IConflict{Problem}"/> operation.
        /// </summary>
        public bool TryConflict(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
        {
            result = default;

            try
            {
                result = Conflict();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
            }

            return result is not null;
        }
        #endregion

        #region IIsTooManyRequests


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>.
        /// </summary>
    public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;



        /// <summary>
        /// Deserializes the fifth item <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public Problem? TooManyRequests()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultTooManyRequests();
            return result;
        }
        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the fifth <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public bool TryTooManyRequests(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            return result is not null;
        }
        #endregion

        /// <summary>
        /// Logs at Error level with the exception and the status tried. Nothing is rethrown, so the
        /// Try methods always return normally.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <inheritdoc cref="IProjectsApi.IRestoreProjectApiResponse"/>
    public class RestoreProjectApiResponse : ApiResponse, IRestoreProjectApiResponse
    {
        #region Constructors

        /// <summary>
        /// Create the <see cref="RestoreProjectApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public RestoreProjectApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // String-body overload. The logger feeds OnDeserializationErrorDefaultImplementation.
            Logger = logger;
        }

        /// <summary>
        /// Create the <see cref="RestoreProjectApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public RestoreProjectApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Stream-body overload. The logger is stored exactly as in the string overload.
            Logger = logger;
        }
        #endregion Constructors


        /// <summary>
        /// The <see cref="ILogger{ProjectsApi}"/>
        /// </summary>
        public ILogger<ProjectsApi> Logger { get; }
        #region IIsOk


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.OK"/>.
        /// </summary>
    public bool IsOk => HttpStatusCode.OK == StatusCode;



        /// <summary>
        /// Deserializes the first item <see cref="WriteOutcomeProjectDetail"/> the as a result of a <see cref="IOk{WriteOutcomeProjectDetail}"/> operation.
        /// </summary>
        public WriteOutcomeProjectDetail? Ok()
        {
            int invalid = 0;
            WriteOutcomeProjectDetail? result = default;
            if (invalid == 0)
                result = DefaultOk();
            return result;
        }
        private WriteOutcomeProjectDetail? DefaultOk()
        {
            // Any status other than exactly 200 returns null, including other success codes.
            if (!IsOk)
                return null;

            // Parses the restored project only on 200. A bad body throws here and is caught by
            // TryOk.
            return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomeProjectDetail>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the first <see cref="WriteOutcomeProjectDetail"/> the as a result of a <see cref="IOk{WriteOutcomeProjectDetail}"/> operation.
        /// </summary>
        public bool TryOk(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out WriteOutcomeProjectDetail? result
        )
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

            // False on any status other than 200, on a null parse result, or after a logged parse
            // failure.
            return result is not null;
        }
        #endregion

        #region IIsUnauthorized


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>.
        /// </summary>
    public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;



        /// <summary>
        /// Deserializes the second item <see cref="Problem"/> the as a result of a <see cref="IUnauthorized{Problem}"/> operation.
        /// </summary>
        public Problem? Unauthorized()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultUnauthorized();
            return result;
        }
        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the second <see cref="Problem"/> the as a result of a <see cref="IUnauthorized{Problem}"/> operation.
        /// </summary>
        public bool TryUnauthorized(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            return result is not null;
        }
        #endregion

        #region IIsNotFound


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.NotFound"/>.
        /// </summary>
    public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;



        /// <summary>
        /// Deserializes the third item <see cref="Problem"/> the as a result of a <see cref="INotFound{Problem}"/> operation.
        /// </summary>
        public Problem? NotFound()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultNotFound();
            return result;
        }
        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the third <see cref="Problem"/> the as a result of a <see cref="INotFound{Problem}"/> operation.
        /// </summary>
        public bool TryNotFound(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            return result is not null;
        }
        #endregion

        #region IIsTooManyRequests


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>.
        /// </summary>
    public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;



        /// <summary>
        /// Deserializes the fourth item <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public Problem? TooManyRequests()
        {
            // invalid is never changed, so DefaultTooManyRequests always runs. Its 429 gate
            // decides the result.
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultTooManyRequests();
            return result;
        }
        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the fourth <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public bool TryTooManyRequests(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            // True only on 429 with a non-null parsed Problem.
            return result is not null;
        }
        #endregion

        /// <summary>
        /// Error-level log under ApiDeserializationFailed. This class has its own copy and shares
        /// no state with the other response classes.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <inheritdoc cref="IProjectsApi.ISetProjectApprovalChainApiResponse"/>
    public class SetProjectApprovalChainApiResponse : ApiResponse, ISetProjectApprovalChainApiResponse
    {
        #region Constructors

        /// <summary>
        /// Create the <see cref="SetProjectApprovalChainApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public SetProjectApprovalChainApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Keeps the logger so read failures from the Try methods are logged against
            // ProjectsApi.
            Logger = logger;
        }

        /// <summary>
        /// Create the <see cref="SetProjectApprovalChainApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public SetProjectApprovalChainApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }
        #endregion Constructors


        /// <summary>
        /// The <see cref="ILogger{ProjectsApi}"/>
        /// </summary>
        public ILogger<ProjectsApi> Logger { get; }
        #region IIsOk


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.OK"/>.
        /// </summary>
    public bool IsOk => HttpStatusCode.OK == StatusCode;



        /// <summary>
        /// Deserializes the first item <see cref="WriteOutcomeProjectApprovalChain"/> the as a result of a <see cref="IOk{WriteOutcomeProjectApprovalChain}"/> operation.
        /// </summary>
        public WriteOutcomeProjectApprovalChain? Ok()
        {
            int invalid = 0;
            WriteOutcomeProjectApprovalChain? result = default;
            if (invalid == 0)
                result = DefaultOk();
            return result;
        }
        private WriteOutcomeProjectApprovalChain? DefaultOk()
        {
            // A non-200 reply returns null before parsing.
            if (!IsOk)
                return null;

            // Reached only on 200. Null or malformed content throws, and TryOk logs it.
            return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomeProjectApprovalChain>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the first <see cref="WriteOutcomeProjectApprovalChain"/> the as a result of a <see cref="IOk{WriteOutcomeProjectApprovalChain}"/> operation.
        /// </summary>
        public bool TryOk(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out WriteOutcomeProjectApprovalChain? result
        )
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

            // False does not distinguish a status other than 200 from a body that could not be
            // read. Check IsOk to tell them apart.
            return result is not null;
        }
        #endregion

        #region IIsUnauthorized


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>.
        /// </summary>
    public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;



        /// <summary>
        /// Deserializes the second item <see cref="Problem"/> the as a result of a <see cref="IUnauthorized{Problem}"/> operation.
        /// </summary>
        public Problem? Unauthorized()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultUnauthorized();
            return result;
        }
        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the second <see cref="Problem"/> the as a result of a <see cref="IUnauthorized{Problem}"/> operation.
        /// </summary>
        public bool TryUnauthorized(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            return result is not null;
        }
        #endregion

        #region IIsNotFound


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.NotFound"/>.
        /// </summary>
    public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;



        /// <summary>
        /// Deserializes the third item <see cref="Problem"/> the as a result of a <see cref="INotFound{Problem}"/> operation.
        /// </summary>
        public Problem? NotFound()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultNotFound();
            return result;
        }
        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the third <see cref="Problem"/> the as a result of a <see cref="INotFound{Problem}"/> operation.
        /// </summary>
        public bool TryNotFound(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            return result is not null;
        }
        #endregion

        #region IIsTooManyRequests


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>.
        /// </summary>
    public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;



        /// <summary>
        /// Deserializes the fourth item <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public Problem? TooManyRequests()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultTooManyRequests();
            return result;
        }
        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the fourth <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public bool TryTooManyRequests(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            return result is not null;
        }
        #endregion

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <inheritdoc cref="IProjectsApi.ISetProjectMembersApiResponse"/>
    public class SetProjectMembersApiResponse : ApiResponse, ISetProjectMembersApiResponse
    {
        #region Constructors

        /// <summary>
        /// Create the <see cref="SetProjectMembersApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public SetProjectMembersApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // String-body overload. The logger is required by the error path in the Try methods.
            Logger = logger;
        }

        /// <summary>
        /// Create the <see cref="SetProjectMembersApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public SetProjectMembersApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }
        #endregion Constructors


        /// <summary>
        /// The <see cref="ILogger{ProjectsApi}"/>
        /// </summary>
        public ILogger<ProjectsApi> Logger { get; }
        #region IIsOk


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.OK"/>.
        /// </summary>
    public bool IsOk => HttpStatusCode.OK == StatusCode;



        /// <summary>
        /// Deserializes the first item <see cref="WriteOutcomeProjectMembers"/> the as a result of a <see cref="IOk{WriteOutcomeProjectMembers}"/> operation.
        /// </summary>
        public WriteOutcomeProjectMembers? Ok()
        {
            int invalid = 0;
            WriteOutcomeProjectMembers? result = default;
            if (invalid == 0)
                result = DefaultOk();
            return result;
        }
        private WriteOutcomeProjectMembers? DefaultOk()
        {
            // Only an exact 200 passes. Other statuses return null without reading content.
            if (!IsOk)
                return null;

            // Parses the members result only on 200. A throw here reaches the caller through Ok,
            // or becomes a logged false through TryOk.
            return System.Text.Json.JsonSerializer.Deserialize<WriteOutcomeProjectMembers>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the first <see cref="WriteOutcomeProjectMembers"/> the as a result of a <see cref="IOk{WriteOutcomeProjectMembers}"/> operation.
        /// </summary>
        public bool TryOk(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out WriteOutcomeProjectMembers? result
        )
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

            // True only when the status is 200 and the body parsed to a non-null value.
            return result is not null;
        }
        #endregion

        #region IIsUnauthorized


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>.
        /// </summary>
    public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;



        /// <summary>
        /// Deserializes the second item <see cref="Problem"/> the as a result of a <see cref="IUnauthorized{Problem}"/> operation.
        /// </summary>
        public Problem? Unauthorized()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultUnauthorized();
            return result;
        }
        private Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the second <see cref="Problem"/> the as a result of a <see cref="IUnauthorized{Problem}"/> operation.
        /// </summary>
        public bool TryUnauthorized(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            return result is not null;
        }
        #endregion

        #region IIsNotFound


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.NotFound"/>.
        /// </summary>
    public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;



        /// <summary>
        /// Deserializes the third item <see cref="Problem"/> the as a result of a <see cref="INotFound{Problem}"/> operation.
        /// </summary>
        public Problem? NotFound()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultNotFound();
            return result;
        }
        private Problem? DefaultNotFound()
        {
            if (!IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the third <see cref="Problem"/> the as a result of a <see cref="INotFound{Problem}"/> operation.
        /// </summary>
        public bool TryNotFound(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            return result is not null;
        }
        #endregion

        #region IIsTooManyRequests


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.TooManyRequests"/>.
        /// </summary>
    public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;



        /// <summary>
        /// Deserializes the fourth item <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public Problem? TooManyRequests()
        {
            int invalid = 0;
            Problem? result = default;
            if (invalid == 0)
                result = DefaultTooManyRequests();
            return result;
        }
        private Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions)!;
        }

        /// <summary>
        /// Tries to deserialize the fourth <see cref="Problem"/> the as a result of a <see cref="ITooManyRequests{Problem}"/> operation.
        /// </summary>
        public bool TryTooManyRequests(
            [System.Diagnostics.CodeAnalysis.NotNullWhen(true)]
            out Problem? result
        )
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

            return result is not null;
        }
        #endregion

        /// <summary>
        /// Logs and swallows. The status argument is always the one the reply actually carried,
        /// because each reader parses only under its own code.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <inheritdoc cref="IProjectsApi.IUpdateProjectApiResponse"/>
    public partial class UpdateProjectApiResponse : ApiResponse, IUpdateProjectApiResponse
    {
        #region Constructors

        /// <summary>
        /// Create the <see cref="UpdateProjectApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public UpdateProjectApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // String-body overload. The logger is stored for deserialization error logging.
            Logger = logger;
        }

        /// <summary>
        /// Create the <see cref="UpdateProjectApiResponse"/> instance from <see cref="HttpResponseMessage"/>.
        /// </summary>
        public UpdateProjectApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }
        #endregion Constructors


        /// <summary>
        /// The <see cref="ILogger{ProjectsApi}"/>
        /// </summary>
        public ILogger<ProjectsApi> Logger { get; }
        #region IIsOk


        /// <summary>
        /// Determines whether the <see cref="HttpStatusCode"/> is <see cref="HttpStatusCode.OK"/>.
        /// </summary>
    public bool IsOk => HttpStatusCode.OK == StatusCode;



        /// <summary>
        /// Deserializes the first item <see cref="WriteOutcomeProjectDetail"/> the as a result of a <see cref="IOk{WriteOutcomeProjectDetail}"/> operation.
        /// </summary>
        public WriteOutcomeProjectDetail? Ok()
        {
            // invalid stays 0, so DefaultOk always runs and returns null on any status other than
            // 200.
            int invalid = 0;
            WriteOutcomeProjectDetail? result = default;
            if (invalid == 0)
                result = DefaultOk();
            return result;
        }
        #endregion
    }
}
