/*
 * Wraps the HTTP responses of five IPC operations (listing advance payments, IPCs and payments,
 * and recording an advance payment or a payment) so callers can test the status code and read a
 * typed body. Each response type pairs a status flag such as IsNotFound with an accessor that
 * parses the stored raw content with System.Text.Json only when that flag holds. A matching Try
 * variant catches any exception thrown during that parse, logs it through the response's logger
 * and reports failure as false. Success bodies use a per-operation outcome model, while every
 * error status shown maps to the shared Problem model. Nothing is cached, so every accessor call
 * parses the content again and returns a new object.
 */
using System;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    public sealed partial class IpcApi : IIpcApi
    {
        public partial class ListAdvancePaymentsApiResponse : Talrara.Generated.Client.ApiResponse, IListAdvancePaymentsApiResponse
        {
            /// <summary>
            /// Parses the body as the success model only when IsOk holds; Ok() forwards here and
            /// TryOk calls Ok(), so this is where a 200 body is actually read.
            /// </summary>
            private Model.ReadOutcomeAdvancePaymentList? DefaultOk()
            {
                // Any other status, say 404, returns null before RawContent is touched, so a
                // Problem body is never forced into the success model and no parse error can
                // arise.
                if (!IsOk)
                    return null;

                // The null-forgiving operator only quiets the compiler: a body that is the JSON
                // literal null still comes back as null, while empty or malformed text makes
                // Deserialize throw a JsonException out of this method.
                return System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeAdvancePaymentList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Ok.
            /// </summary>
            /// <returns><see cref="Model.ReadOutcomeAdvancePaymentList"/></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ReadOutcomeAdvancePaymentList? result)
            {
                // The out parameter must be assigned on every path, including the catch; starting
                // at null means a status mismatch or a parse failure leaves the caller holding
                // null.
                result = null;

                try
                {
                    // Exceptions from Ok(), such as a JsonException from a malformed 200 body,
                    // stop here instead of reaching the caller.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The exception is logged with the status it was read under and then dropped,
                    // so the caller learns of it only through the false return.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False covers three cases the caller cannot tell apart: a status other than 200,
                // a logged parse failure, and a body that parsed to null. NotNullWhen(true) lets
                // callers use result without a null check once this returns true.
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? Unauthorized()
            {
                // Unlike TryUnauthorized, this path catches nothing, so a parse exception from a
                // 401 body propagates to the caller.
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Reads a 401 body as Problem with the same guard-then-parse shape as DefaultOk, and
            /// the same null and exception outcomes.
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                // Only an exact 401 passes; a 403 or any other code returns null here without
                // reading the body.
                if (!IsUnauthorized)
                    return null;

                // Uses the same serializer options as the success path, so error and success
                // bodies are read with identical settings.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Reset first so that a 401 with an unreadable body leaves result null rather than
                // unassigned.
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The status passed here only labels the log entry; it is not compared with
                    // StatusCode again.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                // True only when the status is 401 and the body parsed to a non-null Problem.
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? NotFound()
            {
                // Delegates to DefaultNotFound; exceptions are not caught on this path.
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                // Example: a 200 response gives IsNotFound false, so this returns null and
                // TryNotFound reports false without logging anything.
                if (!IsNotFound)
                    return null;

                // A 404 with an empty body throws here, since System.Text.Json rejects empty
                // input; TryNotFound turns that into a logged false.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Logging without rethrowing is the entire error policy of the Try accessors;
                    // nothing is retried or stored on the response.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                // A 404 whose body failed to parse also returns false, so false here does not
                // prove the status was something else; check IsNotFound for that.
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? TooManyRequests()
            {
                // Delegates to DefaultTooManyRequests; a 429 with unparsable content throws from
                // here.
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                // Status 429 is the only match; every other code yields null with no parse
                // attempt.
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // Any exception thrown while reading the 429 body, not only JSON errors, is
                    // caught below.
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                // As with the other Try methods, a 429 whose body failed to parse also returns
                // false.
                return result != null;
            }
            /// <summary>
            /// Shared sink for every Try accessor in this class; each calls it from its catch block
            /// with the status code matching that accessor.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // RestLogEvents.ApiDeserializationFailed gives the entry a fixed event id, and the
                // status enum fills the {code} placeholder as a structured value, e.g.
                // TooManyRequests for a failed 429 parse.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Response for listing IPCs: 200 bodies parse as ReadOutcomeIpcSummaryList and 401, 404
        /// and 429 bodies as Problem; for a 409 or any other unlisted status every flag is false
        /// and every accessor returns null.
        /// </summary>
        public class ListIpcsApiResponse : Talrara.Generated.Client.ApiResponse, IListIpcsApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

            /// <summary>
            /// Overload for content already read into a string; the base keeps it with the shared
            /// options, and the logger is kept for the Try accessors' error path.
            /// </summary>
            public ListIpcsApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is assigned only in the two constructors and read only when a Try
                // accessor catches an exception.
                Logger = logger;
            }

            /// <summary>
            /// Stream overload; it hands the stream to the base constructor instead of text and
            /// otherwise matches the string overload.
            /// </summary>
            public ListIpcsApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// A flag indicating whether the status code is Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <returns><see cref="Model.ReadOutcomeIpcSummaryList"/></returns>
            public Model.ReadOutcomeIpcSummaryList? Ok()
            {
                // Each call runs DefaultOk afresh, so two calls return two separately parsed
                // objects.
                return DefaultOk();
            }

            private Model.ReadOutcomeIpcSummaryList? DefaultOk()
            {
                // Status flags are mutually exclusive, so at most one accessor in this class can
                // return a non-null body for a given response.
                if (!IsOk)
                    return null;

                // Empty or malformed content throws here; Ok() lets it escape, while TryOk catches
                // and logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeIpcSummaryList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Ok.
            /// </summary>
            /// <returns><see cref="Model.ReadOutcomeIpcSummaryList"/></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ReadOutcomeIpcSummaryList? result)
            {
                // Initialised so that both the exception path and the mismatched-status path leave
                // result null.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged as OK because this catch only ever guards the 200 reader.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // Returns true only for a 200 status with a body that parsed to a non-null summary
                // list.
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? Unauthorized()
            {
                // No exception handling here; callers that cannot tolerate a throw should use
                // TryUnauthorized.
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                // Example: a response with StatusCode 401 passes this guard, while 200 returns
                // null before any parsing.
                if (!IsUnauthorized)
                    return null;

                // A 401 body that is the JSON literal null yields null, which TryUnauthorized
                // reports as false without logging.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The swallowed exception stays visible only in the log, under the
                    // Unauthorized code.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? NotFound()
            {
                // Delegates without catching, so a malformed 404 body surfaces as an exception to
                // the caller.
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                // Parses into Problem, the same model used for every error status in these
                // responses.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Failure is logged and swallowed; result keeps the null it was given before
                    // the try.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? TooManyRequests()
            {
                // Throws on an unreadable 429 body; TryTooManyRequests is the non-throwing
                // alternative.
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                // Reads RawContent from the base response and nothing else; no header is consulted
                // by this accessor.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                // True only for status 429 with a non-null parsed Problem.
                return result != null;
            }
            /// <summary>
            /// Identical in behaviour to the logging helper of each other response class, but
            /// private to this one, so each class logs through its own Logger.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The format string is a message template, so {code} becomes a named property in
                // structured logging rather than text concatenated at call time.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Response for listing payments; 200 bodies parse as ReadOutcomePaymentLedger, and 401,
        /// 404 and 429 bodies as Problem.
        /// </summary>
        public class ListPaymentsApiResponse : Talrara.Generated.Client.ApiResponse, IListPaymentsApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

            /// <summary>
            /// String-content overload; the logger is kept only for the Try accessors' error path.
            /// </summary>
            public ListPaymentsApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Stream-content overload, passing the stream to the base constructor in place of
            /// text.
            /// </summary>
            public ListPaymentsApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// A flag indicating whether the status code is Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <returns><see cref="Model.ReadOutcomePaymentLedger"/></returns>
            public Model.ReadOutcomePaymentLedger? Ok()
            {
                // Delegates to DefaultOk; a malformed 200 body throws from here.
                return DefaultOk();
            }

            private Model.ReadOutcomePaymentLedger? DefaultOk()
            {
                // For example, a 429 response returns null here, and the caller should then read
                // TooManyRequests() instead.
                if (!IsOk)
                    return null;

                // Parses as ReadOutcomePaymentLedger with the shared serializer options; the
                // null-forgiving operator does not stop a JSON null body from yielding null.
                return System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomePaymentLedger>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Ok.
            /// </summary>
            /// <returns><see cref="Model.ReadOutcomePaymentLedger"/></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ReadOutcomePaymentLedger? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Only the 200 reader is guarded here, so OK is the status recorded in the log
                    // entry.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False if the status is not 200, the parse threw, or the body was the JSON
                // literal null.
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                // Only 401 proceeds to parsing; every other code short-circuits to null.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // Any exception from the 401 reader is caught in the block below, not just
                    // JSON errors.
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                // True guarantees a non-null Problem through NotNullWhen(true).
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                // A 404 is the only status that leads to a parse here.
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Swallowed after logging; result keeps its initial null.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                // Guard against reading a non-429 body as Problem.
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // The log entry carries TooManyRequests so a failed 429 parse can be told
                    // apart from other statuses in the log.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            /// <summary>
            /// Private logging hook used by every catch block in this class.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Response for recording an advance payment: a 200 body parses as
        /// WriteOutcomeAdvancePaymentList, and besides 401, 404 and 429 this write response also
        /// reads a 409 Conflict body as Problem, which the listing responses cannot.
        /// </summary>
        public class RecordAdvancePaymentApiResponse : Talrara.Generated.Client.ApiResponse, IRecordAdvancePaymentApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

            /// <summary>
            /// String-content overload; both constructors of this class differ only in how the
            /// content reaches the base.
            /// </summary>
            public RecordAdvancePaymentApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Stream-content overload; the logger assignment is the only work done beyond the base
            /// call.
            /// </summary>
            public RecordAdvancePaymentApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// A flag indicating whether the status code is Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <returns><see cref="Model.WriteOutcomeAdvancePaymentList"/></returns>
            public Model.WriteOutcomeAdvancePaymentList? Ok()
            {
                // Delegates to DefaultOk; parse exceptions propagate to the caller.
                return DefaultOk();
            }

            private Model.WriteOutcomeAdvancePaymentList? DefaultOk()
            {
                // Example: a 409 response fails this guard and returns null, leaving Conflict() as
                // the accessor that reads its body.
                if (!IsOk)
                    return null;

                // Parses into WriteOutcomeAdvancePaymentList; empty content throws rather than
                // returning null.
                return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomeAdvancePaymentList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Ok.
            /// </summary>
            /// <returns><see cref="Model.WriteOutcomeAdvancePaymentList"/></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.WriteOutcomeAdvancePaymentList? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged as OK since this catch guards only the 200 reader.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                // Returns null for any status but 401 without touching the body.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The Unauthorized code labels the log entry for a failed 401 parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                // 404 only; all other codes return null here.
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                // False also covers a 404 whose body could not be parsed, so check IsNotFound to
                // learn the status itself.
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is Conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? Conflict()
            {
                // Delegates to DefaultConflict without catching; a malformed 409 body throws to
                // the caller.
                return DefaultConflict();
            }

            private Model.Problem? DefaultConflict()
            {
                // Only status 409 passes; any other code, including 200, yields null with no
                // parse.
                if (!IsConflict)
                    return null;

                // A 409 body is read as the same Problem model as the other error statuses.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Conflict.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Reset so that a failed 409 parse leaves result null.
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // Logged under Conflict so the entry names the status whose body failed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                // True only for status 409 with a non-null parsed Problem.
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                // 429 only; everything else returns null before the body is read.
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Swallowed after logging; the false return is the only signal to the caller.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            /// <summary>
            /// Logging hook for every Try accessor of this class, Conflict included.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Response for recording a payment: a 200 body parses as WriteOutcomePayment, and 401,
        /// 404, 409 and 429 bodies parse as Problem, the same status set as the advance-payment
        /// write.
        /// </summary>
        public class RecordPaymentApiResponse : Talrara.Generated.Client.ApiResponse, IRecordPaymentApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

            /// <summary>
            /// String-content overload; it stores the logger for use by the Try accessors' catch
            /// blocks.
            /// </summary>
            public RecordPaymentApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Stream-content overload, passing the stream to the base constructor in place of
            /// text.
            /// </summary>
            public RecordPaymentApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// A flag indicating whether the status code is Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <returns><see cref="Model.WriteOutcomePayment"/></returns>
            public Model.WriteOutcomePayment? Ok()
            {
                // Delegates to DefaultOk and lets parse exceptions propagate.
                return DefaultOk();
            }

            private Model.WriteOutcomePayment? DefaultOk()
            {
                // A non-200 response returns null before any parse.
                if (!IsOk)
                    return null;

                // Parses into WriteOutcomePayment; a JSON null body yields null despite the
                // null-forgiving operator.
                return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomePayment>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Ok.
            /// </summary>
            /// <returns><see cref="Model.WriteOutcomePayment"/></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.WriteOutcomePayment? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Failure on the 200 reader is logged under OK.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // True means status 200 with a non-null WriteOutcomePayment.
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Model.Problem? DefaultUnauthorized()
            {
                // Only 401 reaches the parse below.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Unauthorized.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The failed 401 parse is logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Model.Problem? DefaultNotFound()
            {
                // 404 only; other codes yield null without reading the body.
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is NotFound.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Logged under NotFound and swallowed; result remains null.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is Conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? Conflict()
            {
                // No exception handling; use TryConflict to get a logged false instead of a throw.
                return DefaultConflict();
            }

            private Model.Problem? DefaultConflict()
            {
                // Example: a 409 response passes and its body is parsed, while a 404 returns null
                // here and is read through NotFound().
                if (!IsConflict)
                    return null;

                // Empty or malformed 409 content throws here.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is Conflict.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // Logged under Conflict so a failed 409 parse is identifiable in the log.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                // True only when the status is 409 and a non-null Problem was parsed.
                return result != null;
            }

            /// <summary>
            /// A flag indicating whether the status code is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <returns><see cref="Model.Problem"/></returns>
            public Model.Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                // Only 429 proceeds to parsing.
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns the deserialized response content when <see cref="StatusCode"/> is TooManyRequests.
            /// </summary>
            /// <returns><see cref="Model.Problem"/></returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Swallowed after logging under TooManyRequests.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                // False does not prove the status differs; a 429 with an unparsable body also
                // returns false.
                return result != null;
            }
            /// <summary>
            /// Private logging hook shared by all Try accessors of this class.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Event id and status code are logged together with the exception, so the entry
                // keeps its stack trace.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
