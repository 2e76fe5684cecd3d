#nullable enable

#pragma warning disable CS0618 // Type or member is obsolete

using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Mime;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Polly;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi
    {
        /// <summary>
        /// A <see cref="CostPlusApi"/> API response
        /// </summary>
        public partial class SubmitCostStatementApiResponse : Client.ApiResponse, ISubmitCostStatementApiResponse
        {
            /// <summary>
            /// IsNotFound returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]

            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // The result starts as null so it is never left unassigned when Conflict-style
                // deserialization throws; on failure the caller sees false with a null result.
                result = null;
                try
                {
                    // NotFound returns null when the status is not 404, so a mismatched status
                    // gives false without logging anything.
                    result = this.NotFound();
                }
                catch (Exception e)
                {
                    // Deserializer failed
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // False covers three cases: the status is not 404, the body deserialized to null
                // (for example the JSON literal null), or deserialization threw and was logged.
                return result != null;
            }
            /// <summary>
            /// IsConflict returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]
            public bool IsConflict => HttpStatusCode.Conflict == this.StatusCode;

            /// <summary>
            /// If the response StatusCode is HttpStatusCode.Conflict, the result will be deserialized using RawContent.
            /// </summary>
            /// <returns>When the response StatusCode is HttpStatusCode.Conflict, returns the deserialized result, else null.</returns>
            public Problem? Conflict()
            {
                // The discard and the constant condition have no effect; DefaultConflict always
                // runs.
                _ = 0;
                Problem? _result = null;
                if (0 == 0)
                    _result = DefaultConflict();
                return _result;
            }
            private Problem? DefaultConflict()
            {
                // The status check comes before deserializing, so a body from any other status is
                // never parsed as a Problem.
                if (!IsConflict)
                    return null;

                // JsonSerializer throws JsonException on malformed JSON and ArgumentNullException
                // when RawContent is null; TryConflict turns both into a logged false.
                return JsonSerializer.Deserialize<Problem>(this.RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// IsConflict returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]

            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // The result is reset first so that a caller reusing the variable never sees a
                // stale value after a failed parse.
                result = null;
                try
                {
                    // Any exception from Conflict is caught here, so TryConflict itself does not
                    // throw for a bad body.
                    result = this.Conflict();
                }
                catch (Exception e)
                {
                    // Deserializer failed
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                // A null result after a 409 means the body was unreadable or was the JSON literal
                // null.
                return result != null;
            }
            /// <summary>
            /// IsTooManyRequests returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// If the response StatusCode is HttpStatusCode.TooManyRequests, the result will be deserialized using RawContent.
            /// </summary>
            /// <returns>When the response StatusCode is HttpStatusCode.TooManyRequests, returns the deserialized result, else null.</returns>
            public Problem? TooManyRequests()
            {
                // The discard and the constant condition have no effect; DefaultTooManyRequests
                // always runs.
                _ = 0;
                Problem? _result = null;
                if (0 == 0)
                    _result = DefaultTooManyRequests();
                return _result;
            }
            private Problem? DefaultTooManyRequests()
            {
                // A non-429 reply returns null here, so TryTooManyRequests reports false without
                // logging.
                if (!IsTooManyRequests)
                    return null;

                // The same shared serializer options are used as for the other status bodies, so a
                // naming-policy change affects every outcome together.
                return JsonSerializer.Deserialize<Problem>(this.RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// IsTooManyRequests returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]

            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    // Exceptions from deserialization are caught below, so a malformed 429 body is
                    // only logged and never thrown.
                    result = this.TooManyRequests();
                }
                catch (Exception e)
                {
                    // Deserializer failed
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True only when a 429 body was parsed into a non-null Problem.
                return result != null;
            }
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status code goes in as a structured {code} property, so logs can be filtered
                // by which reply failed to parse; the exception is attached rather than rethrown.
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// A <see cref="CostPlusApi"/> API response
        /// </summary>
        public class UpdateCostLineApiResponse : Client.ApiResponse, IUpdateCostLineApiResponse
        {
            /// <summary>
            /// This logger is used only to report deserialization failures from the Try methods; it
            /// must be set by the constructor before any of them run.
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }
            /// <summary>
            /// The logger is available to property OnDeserializationErrorDefaultImplementation
            /// </summary>

            public UpdateCostLineApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is stored as given; a null logger would only fail later, when a Try
                // method logs a failed parse.
                Logger = logger;
            }

            public UpdateCostLineApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // This overload takes the body as a stream rather than a string; the logger is
                // kept the same way as in the other overload.
                Logger = logger;
            }
            /// <summary>
            /// IsOk returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// If the response StatusCode is HttpStatusCode.OK, the result will be deserialized using RawContent.
            /// </summary>
            /// <returns>When the response StatusCode is HttpStatusCode.OK, returns the deserialized result, else null.</returns>
            public WriteOutcomeCostLine? Ok()
            {
                // The discard and the constant condition have no effect; DefaultOk always runs.
                _ = 0;
                WriteOutcomeCostLine? _result = null;
                if (0 == 0)
                    _result = DefaultOk();
                return _result;
            }
            private WriteOutcomeCostLine? DefaultOk()
            {
                // Only a 200 reply is parsed as WriteOutcomeCostLine; every other status yields
                // null.
                if (!IsOk)
                    return null;

                // This throws on malformed JSON; TryOk catches it and logs it against
                // HttpStatusCode.OK.
                return JsonSerializer.Deserialize<WriteOutcomeCostLine>(this.RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// IsOk returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]

            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostLine? result)
            {
                // The out value is cleared first so a false return always comes with a null
                // result.
                result = null;
                try
                {
                    result = this.Ok();
                }
                catch (Exception e)
                {
                    // Deserializer failed
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False on a 200 means the body could not be read as a WriteOutcomeCostLine, or it
                // was the JSON literal null.
                return result != null;
            }
            /// <summary>
            /// IsUnauthorized returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// If the response StatusCode is HttpStatusCode.Unauthorized, the result will be deserialized using RawContent.
            /// </summary>
            /// <returns>When the response StatusCode is HttpStatusCode.Unauthorized, returns the deserialized result, else null.</returns>
            public Problem? Unauthorized()
            {
                _ = 0;
                Problem? _result = null;
                if (0 == 0)
                    _result = DefaultUnauthorized();
                return _result;
            }
            private Problem? DefaultUnauthorized()
            {
                // A non-401 status short-circuits to null before any parsing.
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Problem>(this.RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// IsUnauthorized returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]

            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    // Deserialization errors are caught below and logged against
                    // HttpStatusCode.Unauthorized.
                    result = this.Unauthorized();
                }
                catch (Exception e)
                {
                    // Deserializer failed
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// IsNotFound returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// If the response StatusCode is HttpStatusCode.NotFound, the result will be deserialized using RawContent.
            /// </summary>
            /// <returns>When the response StatusCode is HttpStatusCode.NotFound, returns the deserialized result, else null.</returns>
            public Problem? NotFound()
            {
                _ = 0;
                Problem? _result = null;
                if (0 == 0)
                    _result = DefaultNotFound();
                return _result;
            }
            private Problem? DefaultNotFound()
            {
                // A non-404 status short-circuits to null before any parsing.
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Problem>(this.RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// IsNotFound returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]

            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    // Exceptions are caught below, so a bad 404 body produces a logged false
                    // instead of a throw.
                    result = this.NotFound();
                }
                catch (Exception e)
                {
                    // Deserializer failed
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// IsConflict returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]
            public bool IsConflict => HttpStatusCode.Conflict == this.StatusCode;

            /// <summary>
            /// If the response StatusCode is HttpStatusCode.Conflict, the result will be deserialized using RawContent.
            /// </summary>
            /// <returns>When the response StatusCode is HttpStatusCode.Conflict, returns the deserialized result, else null.</returns>
            public Problem? Conflict()
            {
                _ = 0;
                Problem? _result = null;
                if (0 == 0)
                    _result = DefaultConflict();
                return _result;
            }
            private Problem? DefaultConflict()
            {
                // A non-409 status short-circuits to null before any parsing.
                if (!IsConflict)
                    return null;

                return JsonSerializer.Deserialize<Problem>(this.RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// IsConflict returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]

            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    // Exceptions are caught below, so a bad 409 body produces a logged false
                    // instead of a throw.
                    result = this.Conflict();
                }
                catch (Exception e)
                {
                    // Deserializer failed
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                return result != null;
            }
            /// <summary>
            /// IsTooManyRequests returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// If the response StatusCode is HttpStatusCode.TooManyRequests, the result will be deserialized using RawContent.
            /// </summary>
            /// <returns>When the response StatusCode is HttpStatusCode.TooManyRequests, returns the deserialized result, else null.</returns>
            public Problem? TooManyRequests()
            {
                _ = 0;
                Problem? _result = null;
                if (0 == 0)
                    _result = DefaultTooManyRequests();
                return _result;
            }
            private Problem? DefaultTooManyRequests()
            {
                // A non-429 status short-circuits to null before any parsing.
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Problem>(this.RawContent, _jsonSerializerOptions);
            }
            /// <summary>
            /// IsTooManyRequests returns true when the deserialized response matches the status code, or if the response has been cloned and the result type is already set.
            /// </summary>
            [MemberNotNullWhen(true, nameof(RawContent))]

            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;
                try
                {
                    // Exceptions are caught below, so a bad 429 body produces a logged false
                    // instead of a throw.
                    result = this.TooManyRequests();
                }
                catch (Exception e)
                {
                    // Deserializer failed
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The message template and event id match the other response class, so failures
                // from both operations group together in logs.
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
