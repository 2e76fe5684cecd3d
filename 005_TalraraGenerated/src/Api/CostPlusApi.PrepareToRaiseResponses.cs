/*
 * Turns HTTP responses from cost-plus endpoints into typed results chosen by status code. Each
 * nested response class is built from the request, the response, the body as a string or stream,
 * the path, the request time and serializer options, and it keeps a logger. For each status it
 * handles, an IsX property compares StatusCode with that code. The matching X() deserializes
 * RawContent into the success model or a Problem only when the code matches, and returns null
 * otherwise. TryX calls X() inside a catch that logs any deserialization failure under that
 * status, then reports whether a value came back.
 */
using System;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents an API that can be called.
/// </summary>
public sealed partial class CostPlusApi : ICostPlusApi
{
    public partial class PrepareCpFinalAccountApiResponse : Talrara.Generated.Client.ApiResponse, IPrepareCpFinalAccountApiResponse
    {
        /// <summary>
        /// Backs the Ok accessor for a 200 response. The status check comes first, so a body sent
        /// with any other code is never read as a final-account write outcome. A mismatch yields
        /// null rather than an exception.
        /// </summary>
        private Talrara.Generated.Model.WriteOutcomeCpFinalAccount? DefaultOk()
        {
            if (!IsOk)
            {
                return null;
            }

            // JsonSerializer.Deserialize throws JsonException when RawContent is not valid JSON
            // for the model. It returns null when the body is the JSON literal null. Both cases
            // end as false from TryOk, but only the exception is logged.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCpFinalAccount>(RawContent, _jsonSerializerOptions);
        }

        /// <returns>True if the response result was Ok.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCpFinalAccount? result)
        {
            // The out parameter must be assigned before the try block. Starting at null also means
            // that if deserialization throws, result stays null and the method returns false.
            result = null;

            try
            {
                // Ok returns null without throwing when the status is not 200. So a 404 response
                // makes TryOk return false with nothing logged.
                result = Ok();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // The exception is swallowed here after logging. It is tagged with OK so the log
                // names the status whose body failed to parse. Callers see only a false return and
                // a null result.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }

            // False covers three cases the caller cannot tell apart from the return value: a
            // different status code, a body of JSON null, or a failed parse. NotNullWhen(true)
            // lets callers use result without a null check after a true return.
            return result != null;
        }

        /// <summary>
        /// HTTP 401. Only an exact match with StatusCode counts, so 403 or any other 4xx code is
        /// false here.
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns the Problem body of a 401 response, or null for any other status. A 401 whose
        /// body does not parse throws out of this method, and TryUnauthorized catches that.
        /// </summary>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultUnauthorized();
#pragma warning restore CS0162
        }

        /// <summary>
        /// Each call deserializes RawContent again and keeps nothing. Repeated calls repeat the
        /// parse and return separate Problem instances.
        /// </summary>
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // Uses the shared _jsonSerializerOptions, so changing those options changes how every
            // Problem and success model in these classes is read.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Unauthorized.</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // Example: a 401 with body {"title":"Unauthorized"} deserializes to a Problem, result
            // is non-null, and the method returns true.
            result = null;

            try
            {
                result = Unauthorized();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // The exception object is passed to the logger with event
                // ApiDeserializationFailed, so the JSON error detail is recorded next to the
                // Unauthorized code.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// HTTP 404.
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        public Talrara.Generated.Model.Problem? NotFound()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            // Trace for a 200 response: NotFound calls DefaultNotFound, IsNotFound is false, and
            // null comes back without the body being read.
            return (Talrara.Generated.Model.Problem?) DefaultNotFound();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // All error statuses in this class (401, 404, 409 and 429) deserialize to the same
            // Problem type. The status code, not the body type, tells them apart.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was NotFound.</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // A 404 with an empty body makes Deserialize throw JsonException, because an empty
                // string is not valid JSON. The catch below turns that into false.
                result = NotFound();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // Logged under NotFound; the method then falls through to return false.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// HTTP 409.
        /// </summary>
        public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

        public Talrara.Generated.Model.Problem? Conflict()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            // Returns null unless the status is exactly 409, so a caller can call this
            // unconditionally and test the result.
            return (Talrara.Generated.Model.Problem?) DefaultConflict();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultConflict()
        {
            if (!IsConflict)
            {
                return null;
            }

            // Same deserialization as the other Problem statuses; only the guarding status
            // differs.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Conflict.</returns>
        public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // Any exception from Conflict, including one from the options' converters, is
                // caught below, not just JsonException.
                result = Conflict();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // Logged with Conflict as the {code} value, then swallowed.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Conflict);
            }

            return result != null;
        }

        /// <summary>
        /// HTTP 429.
        /// </summary>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultTooManyRequests();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // Deserializes the 429 body as Problem, the same shape as the other error statuses.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was TooManyRequests.</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // Example: a 429 with body "<html>" makes Deserialize throw. The catch logs it
                // under TooManyRequests, result stays null, and the method returns false.
                result = TooManyRequests();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
            }

            // True only when the status was 429 and the body parsed to a non-null Problem.
            return result != null;
        }

        /// <summary>
        /// Single place where every TryX in this class reports a failed parse. It logs at error
        /// level with the ApiDeserializationFailed event. Logger must be non-null, because
        /// LoggerExtensions.LogError throws ArgumentNullException for a null logger, and that would
        /// escape the calling TryX from inside its catch block.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The message is a structured template. {code} is filled from httpStatusCode, so log
            // stores can filter failures by status, for example code=TooManyRequests.
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Wraps the preview cost import response. It has no Conflict members: it handles only 200,
    /// 401, 404 and 429. A 409 or any other code makes every IsX false and every TryX return false.
    /// </summary>
    public class PreviewCostImportApiResponse : Talrara.Generated.Client.ApiResponse, IPreviewCostImportApiResponse
    {
        /// <summary>
        /// Set by both constructors and read only by the deserialization-error logging. It is the
        /// only state this class adds to the base response.
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> Logger { get; }

        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> for this response.</param>
        /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> for this response.</param>
        /// <param name="rawContent">The raw content of this response.</param>
        /// <param name="requestedAt">The <see cref="System.DateTime"/> when the request was made.</param>
        public PreviewCostImportApiResponse(Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The two constructors differ only in whether the body arrives as a string or a
            // stream. Both pass everything except the logger to the base and keep the logger here.
            Logger = logger;
        }

        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> for this response.</param>
        /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> for this response.</param>
        /// <param name="contentStream">The raw content of this response.</param>
        /// <param name="requestedAt">The <see cref="System.DateTime"/> when the request was made.</param>
        public PreviewCostImportApiResponse(Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is stored without a check; the logging helper at the end of the class is
            // why it must be non-null.
            Logger = logger;
        }

        /// <summary>
        /// HTTP 200.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        public Talrara.Generated.Model.PreviewOutcomeCpImportPreview? Ok()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            // Returns the import preview outcome for a 200 response, or null for any other status.
            // Null here does not show whether the status mismatched or the body was JSON null;
            // IsOk does.
            return (Talrara.Generated.Model.PreviewOutcomeCpImportPreview?) DefaultOk();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.PreviewOutcomeCpImportPreview? DefaultOk()
        {
            if (!IsOk)
            {
                return null;
            }

            // Deserializes into PreviewOutcomeCpImportPreview. Under the serializer's defaults,
            // JSON properties that have no matching member are skipped and not reported as errors.
            Talrara.Generated.Model.PreviewOutcomeCpImportPreview? localVarResponse = (Talrara.Generated.Model.PreviewOutcomeCpImportPreview?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.PreviewOutcomeCpImportPreview>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Ok.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.PreviewOutcomeCpImportPreview? result)
        {
            result = null;

            try
            {
                // Only exceptions raised inside Ok reach the catch. A status mismatch returns null
                // normally.
                result = Ok();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // Logged under OK, so a malformed preview body shows as a 200 deserialization
                // failure.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }

            // True means the status was 200 and a preview object was produced.
            return result != null;
        }

        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        public Talrara.Generated.Model.Problem? Unauthorized()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultUnauthorized();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // Same Problem deserialization as for 401 in the other classes, guarded by the 401
            // check just above.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Unauthorized.</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // Example: a 200 response makes Unauthorized return null, so TryUnauthorized
                // returns false with no log entry.
                result = Unauthorized();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // Tagged with Unauthorized, then swallowed; result stays null.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        public Talrara.Generated.Model.Problem? NotFound()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultNotFound();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // Runs only after IsNotFound confirmed a 404, so this parse never sees a success body.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was NotFound.</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // A 404 whose body is JSON null returns false here without a log entry, unlike a
                // malformed body.
                result = NotFound();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultTooManyRequests();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // Parses the 429 body as Problem; any retry guidance would have to come from that body
            // or the response headers.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was TooManyRequests.</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // Any exception thrown during the parse is caught below, whatever its type.
                result = TooManyRequests();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
            }

            return result != null;
        }

        /// <summary>
        /// Same logging helper as in the other classes. Its event id and template are identical, so
        /// only the {code} value and the exception tell the failing status apart.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Wraps the response for writing a cost-plus contract. It handles 200 with
    /// WriteOutcomeCostPlusContract, and 401, 404, 409 and 429 with Problem.
    /// </summary>
    public class PutCostPlusContractApiResponse : Talrara.Generated.Client.ApiResponse, IPutCostPlusContractApiResponse
    {
        public Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> Logger { get; }

        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> for this response.</param>
        /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> for this response.</param>
        /// <param name="rawContent">The raw content of this response.</param>
        /// <param name="requestedAt">The <see cref="System.DateTime"/> when the request was made.</param>
        public PutCostPlusContractApiResponse(Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Logger comes from the caller, while request, response, body, path, time and
            // serializer options go to the base response.
            Logger = logger;
        }

        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> for this response.</param>
        /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> for this response.</param>
        /// <param name="contentStream">The raw content of this response.</param>
        /// <param name="requestedAt">The <see cref="System.DateTime"/> when the request was made.</param>
        public PutCostPlusContractApiResponse(Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// HTTP 200.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        public Talrara.Generated.Model.WriteOutcomeCostPlusContract? Ok()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            // Returns the contract write outcome for a 200 response and null otherwise. A
            // malformed 200 body throws from here; TryOk turns that into false.
            return (Talrara.Generated.Model.WriteOutcomeCostPlusContract?) DefaultOk();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.WriteOutcomeCostPlusContract? DefaultOk()
        {
            if (!IsOk)
            {
                return null;
            }

            // Deserializes RawContent into WriteOutcomeCostPlusContract with the shared options.
            Talrara.Generated.Model.WriteOutcomeCostPlusContract? localVarResponse = (Talrara.Generated.Model.WriteOutcomeCostPlusContract?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostPlusContract>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Ok.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostPlusContract? result)
        {
            result = null;

            try
            {
                // Example: a 409 response makes Ok return null, so TryOk returns false, and
                // TryConflict is then the call that yields the Problem.
                result = Ok();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // Logged under OK, then swallowed.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        public Talrara.Generated.Model.Problem? Unauthorized()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultUnauthorized();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // 401 bodies are read as Problem, like every error status in this class.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Unauthorized.</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // An exception from the parse stops here and is logged below.
                result = Unauthorized();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        public Talrara.Generated.Model.Problem? NotFound()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultNotFound();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // Parses the 404 body only after the status check passed.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was NotFound.</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// HTTP 409.
        /// </summary>
        public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

        public Talrara.Generated.Model.Problem? Conflict()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            // Returns the Problem for a 409 response, or null for any other code.
            return (Talrara.Generated.Model.Problem?) DefaultConflict();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultConflict()
        {
            if (!IsConflict)
            {
                return null;
            }

            // The same Problem type as the other error codes, so a caller that needs the reason
            // must read the Problem fields, not the type.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Conflict.</returns>
        public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // Example: a 409 with a parseable Problem body returns true; with a truncated JSON
                // body, the exception is logged under Conflict and false is returned.
                result = Conflict();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Conflict);
            }

            // False also covers any non-409 status, which the caller can tell apart by checking
            // IsConflict.
            return result != null;
        }

        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultTooManyRequests();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // Deserializes the 429 body once per call; nothing is stored.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was TooManyRequests.</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // Covers both JSON errors and any other exception from TooManyRequests.
                result = TooManyRequests();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
            }

            return result != null;
        }

        /// <summary>
        /// Shared logging helper for this class; the same non-null Logger rule applies.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Wraps the response for questioning a cost statement. It handles 200 with
    /// WriteOutcomeCostStatement, and 401, 404, 409 and 429 with Problem.
    /// </summary>
    public class QuestionCostStatementApiResponse : Talrara.Generated.Client.ApiResponse, IQuestionCostStatementApiResponse
    {
        public Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> Logger { get; }

        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> for this response.</param>
        /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> for this response.</param>
        /// <param name="rawContent">The raw content of this response.</param>
        /// <param name="requestedAt">The <see cref="System.DateTime"/> when the request was made.</param>
        public QuestionCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Only the logger is kept here; the other arguments go to the base response.
            Logger = logger;
        }

        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> for this response.</param>
        /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> for this response.</param>
        /// <param name="contentStream">The raw content of this response.</param>
        /// <param name="requestedAt">The <see cref="System.DateTime"/> when the request was made.</param>
        public QuestionCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// HTTP 200.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        public Talrara.Generated.Model.WriteOutcomeCostStatement? Ok()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.WriteOutcomeCostStatement?) DefaultOk();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.WriteOutcomeCostStatement? DefaultOk()
        {
            if (!IsOk)
            {
                return null;
            }

            // Reads the body as WriteOutcomeCostStatement only after IsOk confirmed a 200.
            Talrara.Generated.Model.WriteOutcomeCostStatement? localVarResponse = (Talrara.Generated.Model.WriteOutcomeCostStatement?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostStatement>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Ok.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostStatement? result)
        {
            result = null;

            try
            {
                // A non-200 status gives null here without an exception, so TryOk returns false
                // silently.
                result = Ok();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // Logged under OK. The event id is the same across all these classes, so the
                // logger category and the exception tell the endpoints apart.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        public Talrara.Generated.Model.Problem? Unauthorized()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultUnauthorized();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // Parses the 401 body as Problem.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Unauthorized.</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // Example: a 401 with body {} deserializes to a Problem with default fields. It is
                // non-null, so TryUnauthorized returns true even though the body carried no
                // detail.
                result = Unauthorized();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        public Talrara.Generated.Model.Problem? NotFound()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultNotFound();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // Parses the 404 body as Problem.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was NotFound.</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // Parse failures are caught below and logged under NotFound.
                result = NotFound();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

        public Talrara.Generated.Model.Problem? Conflict()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultConflict();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultConflict()
        {
            if (!IsConflict)
            {
                return null;
            }

            // Parses the 409 body as Problem once the Conflict check passes.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Conflict.</returns>
        public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // A non-409 status returns null here, and no log is written.
                result = Conflict();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // Logged under Conflict, then swallowed.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Conflict);
            }

            return result != null;
        }

        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultTooManyRequests();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!IsTooManyRequests)
            {
                return null;
            }

            // Parses the 429 body as Problem.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was TooManyRequests.</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // An exception from the parse is caught and logged below under TooManyRequests.
                result = TooManyRequests();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
            }

            return result != null;
        }

        /// <summary>
        /// Same structured error log as the other classes; httpStatusCode fills the {code}
        /// placeholder.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogError(Logger, Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    public partial class RaiseCpVariationApiResponse : Talrara.Generated.Client.ApiResponse, IRaiseCpVariationApiResponse
    {
        /// <summary>
        /// Read by the deserialization-error logging; set once by either constructor and never
        /// reassigned.
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> Logger { get; }

        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> for this response.</param>
        /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> for this response.</param>
        /// <param name="rawContent">The raw content of this response.</param>
        /// <param name="requestedAt">The <see cref="System.DateTime"/> when the request was made.</param>
        public RaiseCpVariationApiResponse(Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The string overload hands the already-read body to the base; the stream overload
            // below passes a stream instead.
            Logger = logger;
        }

        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpRequestMessage"/> for this response.</param>
        /// <param name="httpResponseMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> for this response.</param>
        /// <param name="contentStream">The raw content of this response.</param>
        /// <param name="requestedAt">The <see cref="System.DateTime"/> when the request was made.</param>
        public RaiseCpVariationApiResponse(Microsoft.Extensions.Logging.ILogger<Talrara.Generated.Api.CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// HTTP 200.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        public Talrara.Generated.Model.WriteOutcomeCpVariation? Ok()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            // Returns the variation write outcome for a 200 response, or null for any other code.
            return (Talrara.Generated.Model.WriteOutcomeCpVariation?) DefaultOk();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.WriteOutcomeCpVariation? DefaultOk()
        {
            if (!IsOk)
            {
                return null;
            }

            // Deserializes into WriteOutcomeCpVariation with the shared serializer options.
            Talrara.Generated.Model.WriteOutcomeCpVariation? localVarResponse = (Talrara.Generated.Model.WriteOutcomeCpVariation?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCpVariation>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Ok.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCpVariation? result)
        {
            result = null;

            try
            {
                // Example: a 200 whose body is JSON null makes Ok return null, so TryOk returns
                // false with no log entry.
                result = Ok();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                // Logged under OK, then swallowed; result stays null.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        public Talrara.Generated.Model.Problem? Unauthorized()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultUnauthorized();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!IsUnauthorized)
            {
                return null;
            }

            // Parses the 401 body as Problem.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was Unauthorized.</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        public Talrara.Generated.Model.Problem? NotFound()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            return (Talrara.Generated.Model.Problem?) DefaultNotFound();
#pragma warning restore CS0162
        }

        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!IsNotFound)
            {
                return null;
            }

            // Parses the 404 body as Problem only after the 404 check passes.
            Talrara.Generated.Model.Problem? localVarResponse = (Talrara.Generated.Model.Problem?) System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);

            return localVarResponse;
        }

        /// <returns>True if the response result was NotFound.</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                // An exception thrown during the parse is caught and logged below.
                result = NotFound();
            }
#pragma warning disable CA1031 // CA1031: Modify to catch a more specific allowed exception type, or rethrow the exception
            catch (Exception exception)
#pragma warning restore CA1031
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// HTTP 409.
        /// </summary>
        public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

        public Talrara.Generated.Model.Problem? Conflict()
        {
#pragma warning disable CS0162 // CS0162: Unreachable code detected
            // Conflict passes on DefaultConflict's result cast to Problem?. Any exception raised
            // there reaches the caller, because no catch surrounds this call.
            return (Talrara.Generated.Model.Problem?) DefaultConflict();
#pragma warning restore CS0162
        }
    }
}
