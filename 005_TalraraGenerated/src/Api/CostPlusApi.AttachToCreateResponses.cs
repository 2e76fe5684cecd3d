using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

#pragma warning disable CS8618 // Non-nullable field is uninitialized. Consider declaring as nullable.

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi
    {
        /// <summary>
        /// The AttachCostReceiptApi responses
        /// </summary>
        public partial class AttachCostReceiptApiResponse : Talrara.Generated.Client.ApiResponse, IAttachCostReceiptApiResponse
        {
            /// <summary>
            /// Returns null rather than throwing when the status is not 200, so the status check
            /// always runs before any attempt to read the body. Deserializing a 401 or 409 problem
            /// body as a cost line would otherwise fail or give a misleading object.
            /// </summary>
            private Talrara.Generated.Model.WriteOutcomeCostLine? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // Throws JsonException when RawContent is empty or is not valid JSON for this
                // type. A body consisting of the JSON literal null gives null here, not an
                // exception.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostLine>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostLine? result)
            {
                // Set before the try so the out parameter is defined even when Ok() throws. The
                // catch then falls through to the null check and reports false.
                result = null;
                try
                {
                    // Ok() never throws for a status other than 200, because DefaultOk returns
                    // null first. Any exception caught here therefore comes from reading or
                    // deserializing a 200 body.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown. Callers only see false and cannot
                    // tell a malformed 200 body from a different status without also checking
                    // IsOk.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False covers three cases: the status was not 200, the body failed to
                // deserialize, or the body was the JSON literal null.
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the status code is Unauthorized (Invalid or missing bearer token).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was Unauthorized and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // The null-forgiving operator only silences the compiler. This returns null at
                // runtime whenever StatusCode is not 401, despite the non-nullable return type.
                // Check IsUnauthorized first, or use TryUnauthorized.
                return DefaultUnauthorized()!;
            }

            /// <summary>
            /// Shares the Problem model with the 404, 409 and 429 readers. Only the status check
            /// decides which method yields a value, so exactly one of them can return non-null for
            /// a given response.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Cleared first so a deserialization exception still leaves the out parameter null
                // and the method returns false.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The status passed in is the one being tried, not necessarily one that
                    // failed. It is always 401 here because Unauthorized() reads nothing for other
                    // statuses.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is resource not found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the status code is NotFound (Resource not found — e.g. uniqueReferenceId does not exist).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was NotFound and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem NotFound()
            {
                // Returns null at runtime when StatusCode is not 404, even though the signature is
                // non-nullable.
                return DefaultNotFound()!;
            }

            /// <summary>
            /// A 404 here can mean the reference in the request path was not found. The body is the
            /// same Problem shape as the other error statuses.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Ensures a definite null result if NotFound() throws partway through
                // deserialization.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Logged at error level with the ApiDeserializationFailed event id, so a
                    // malformed 404 body shows up in logs while the caller just sees false.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the data when the status code is Conflict (Conflict — e.g. not draft, period locked). `application/problem+json`.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was Conflict and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem Conflict()
            {
                // Null at runtime for any status other than 409. The forgiving operator does not
                // add a check.
                return DefaultConflict()!;
            }

            /// <summary>
            /// For this endpoint a 409 covers state conflicts on the target, such as a record that
            /// is not in draft or a locked period. The distinction is carried only inside the
            /// Problem body.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Initialised before the call so the out value is defined on the exception path.
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // Swallows the exception after logging. A 409 with an unreadable body and a
                    // non-409 response both lead to false.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is too many requests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data when the status code is TooManyRequests (Rate limit exceeded).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was TooManyRequests and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                // Returns null when StatusCode is not 429. Check IsTooManyRequests before relying
                // on the value.
                return DefaultTooManyRequests()!;
            }

            /// <summary>
            /// Only reads the body for 429. Any retry or back-off decision must use the status,
            /// since this method just parses the Problem body.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Keeps the out parameter null if deserialization throws.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // The 429 body failing to parse is logged but does not stop the caller from
                    // treating the status itself as rate limited.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }

            /// <summary>
            /// Called when a deserialization error occured.
            /// </summary>
            /// <remarks>
            /// Enabling debug logging will cause the body content stream to be loaded into memory and logged.
            /// <br/>
            /// Partially consumed streams cannot be reread when exceptions are thrown outside of deserialization, such as `InvalidOperationException`.
            /// </remarks>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The status is a structured {code} placeholder, so log queries can filter by it.
                // Logger is whatever was injected and may discard output.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The CheckCostLineDuplicateApi responses
        /// </summary>
        public partial class CheckCostLineDuplicateApiResponse : Talrara.Generated.Client.ApiResponse, ICheckCostLineDuplicateApiResponse
        {
            /// <summary>
            /// ILogger{CostPlusApi} (By default a <see cref="NullLogger{CostPlusApi}"/>).
            /// </summary>
            public ILogger<global::Talrara.Generated.Api.CostPlusApi> Logger { get; }
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CheckCostLineDuplicateApiResponse(ILogger<global::Talrara.Generated.Api.CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stored per response so deserialization failures are logged against the
                // CostPlusApi category.
                Logger = logger;
            }
            /// <summary>
            /// Stream-based overload. The base class receives the stream instead of a string. The
            /// remarks on the error handler note that a partly consumed stream cannot be read again
            /// after a non-deserialization exception.
            /// </summary>
            public CheckCostLineDuplicateApiResponse(ILogger<global::Talrara.Generated.Api.CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same assignment as the string overload. Both constructors must set Logger,
                // because the Try methods call it unconditionally in their catch blocks.
                Logger = logger;
            }

            /// <summary>
            /// Returns true when the request is ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the status code is OK.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was OK and the content could not be deserialized</exception>
            public Talrara.Generated.Model.ReadOutcomeCpDuplicateProbe Ok()
            {
                // Returns null at runtime for any status other than 200, despite the non-nullable
                // ReadOutcomeCpDuplicateProbe return type.
                return DefaultOk()!;
            }

            /// <summary>
            /// The 200 body is a read outcome for the duplicate probe. Whether a duplicate exists
            /// is carried in that model, not in the status code.
            /// </summary>
            private Talrara.Generated.Model.ReadOutcomeCpDuplicateProbe? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // An empty or non-JSON 200 body throws here. TryOk turns that into a logged false.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeCpDuplicateProbe>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.ReadOutcomeCpDuplicateProbe? result)
            {
                // Defined before the try so the method can return false cleanly after an
                // exception.
                result = null;
                try
                {
                    // Exceptions from this call can only come from parsing a 200 body, since other
                    // statuses short-circuit to null.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Reports OK as the status being parsed when the failure is logged.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False when the status is not 200, when parsing failed, or when the body was JSON
                // null.
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the status code is Unauthorized (Invalid or missing bearer token).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was Unauthorized and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // Null at runtime unless StatusCode is 401.
                return DefaultUnauthorized()!;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }
                // Reads the same Problem model used by every error status of this endpoint.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Guarantees a null out value if Unauthorized() throws.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logged and swallowed, so the caller's only signal is the false return.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is resource not found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the status code is NotFound (Vendor not found).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was NotFound and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem NotFound()
            {
                // Null at runtime unless StatusCode is 404. For this endpoint the 404 case covers
                // a missing vendor.
                return DefaultNotFound()!;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }
                // Throws on an empty or malformed 404 body. TryNotFound catches and logs it.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Keeps the out parameter null on the exception path.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Records 404 as the status whose body could not be parsed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is too many requests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data when the status code is TooManyRequests (Rate limit exceeded).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was TooManyRequests and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                // Null at runtime unless StatusCode is 429.
                return DefaultTooManyRequests()!;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Pre-set so a thrown exception still yields a null result and false.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Logged, not rethrown. The caller still has IsTooManyRequests to act on.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }

            /// <summary>
            /// Called when a deserialization error occured.
            /// </summary>
            /// <remarks>
            /// Enabling debug logging will cause the body content stream to be loaded into memory and logged.
            /// <br/>
            /// Partially consumed streams cannot be reread when exceptions are thrown outside of deserialization, such as `InvalidOperationException`.
            /// </remarks>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Uses the same event id as the other response types, so failures across endpoints
                // group together in logs.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The CommitCostImportApi responses
        /// </summary>
        public partial class CommitCostImportApiResponse : Talrara.Generated.Client.ApiResponse, ICommitCostImportApiResponse
        {
            /// <summary>
            /// ILogger{CostPlusApi} (By default a <see cref="NullLogger{CostPlusApi}"/>).
            /// </summary>
            public ILogger<global::Talrara.Generated.Api.CostPlusApi> Logger { get; }
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CommitCostImportApiResponse(ILogger<global::Talrara.Generated.Api.CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Both constructors set Logger, which the Try methods rely on in their catch
                // blocks.
                Logger = logger;
            }
            /// <summary>
            /// Stream overload. Body buffering and reading are left to the base class.
            /// </summary>
            public CommitCostImportApiResponse(ILogger<global::Talrara.Generated.Api.CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true when the request is ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the status code is OK.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was OK and the content could not be deserialized</exception>
            public Talrara.Generated.Model.WriteOutcomeCpImportResult Ok()
            {
                // Returns null at runtime for any status other than 200. The import result is only
                // available on 200.
                return DefaultOk()!;
            }

            /// <summary>
            /// The 200 body is the WriteOutcomeCpImportResult. A rejected import arrives as a 409
            /// Problem, not as a 200 with a failure flag.
            /// </summary>
            private Talrara.Generated.Model.WriteOutcomeCpImportResult? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // Throws for an empty or invalid body. TryOk reports that as false after logging.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCpImportResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCpImportResult? result)
            {
                // Set first so the out value is defined if Ok() throws.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Swallows the exception after logging with status OK.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False also when the status was not 200, so a false here does not by itself mean
                // the body was broken.
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the status code is Unauthorized (Invalid or missing bearer token).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was Unauthorized and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // Null at runtime unless StatusCode is 401.
                return DefaultUnauthorized()!;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Keeps the out parameter null if parsing throws.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logged, not propagated.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is resource not found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the status code is NotFound (Resource not found).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was NotFound and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem NotFound()
            {
                // Null at runtime unless StatusCode is 404.
                return DefaultNotFound()!;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Defined null before the attempt so a failure returns false.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Records 404 as the status whose body failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the data when the status code is Conflict (Import would exceed cost-plus agreement CléPlafondForfaitaire).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was Conflict and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem Conflict()
            {
                // Null at runtime unless StatusCode is 409. For this endpoint the 409 case covers
                // an import that would exceed the agreement's ceiling.
                return DefaultConflict()!;
            }

            /// <summary>
            /// The limit that was exceeded is only described inside the Problem body. The status
            /// alone does not tell which limit.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Ensures the out value is null on the exception path.
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // Logged and swallowed. Callers must not assume the import was accepted when
                    // this returns false, because IsConflict may still be true.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is too many requests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data when the status code is TooManyRequests (Rate limit exceeded).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was TooManyRequests and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                // Null at runtime unless StatusCode is 429.
                return DefaultTooManyRequests()!;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Pre-set so an exception leaves a null result.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // The status is still visible through IsTooManyRequests even when the body
                    // fails to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }

            /// <summary>
            /// Called when a deserialization error occured.
            /// </summary>
            /// <remarks>
            /// Enabling debug logging will cause the body content stream to be loaded into memory and logged.
            /// <br/>
            /// Partially consumed streams cannot be reread when exceptions are thrown outside of deserialization, such as `InvalidOperationException`.
            /// </remarks>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Structured {code} placeholder carries the status into the log entry.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The ConvertToCostPlusApi responses
        /// </summary>
        public partial class ConvertToCostPlusApiResponse : Talrara.Generated.Client.ApiResponse, IConvertToCostPlusApiResponse
        {
            /// <summary>
            /// ILogger{CostPlusApi} (By default a <see cref="NullLogger{CostPlusApi}"/>).
            /// </summary>
            public ILogger<global::Talrara.Generated.Api.CostPlusApi> Logger { get; }
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ConvertToCostPlusApiResponse(ILogger<global::Talrara.Generated.Api.CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger must be assigned in both constructors, because every Try method's catch
                // block uses it.
                Logger = logger;
            }
            /// <summary>
            /// Stream-based overload. See the error-handler remarks on rereading partly consumed
            /// streams.
            /// </summary>
            public ConvertToCostPlusApiResponse(ILogger<global::Talrara.Generated.Api.CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true when the request is ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the status code is OK.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was OK and the content could not be deserialized</exception>
            public Talrara.Generated.Model.WriteOutcomeCostPlusContract Ok()
            {
                // Returns null at runtime for any status other than 200, even though the return
                // type is non-nullable.
                return DefaultOk()!;
            }

            /// <summary>
            /// A successful conversion returns the updated contract as
            /// WriteOutcomeCostPlusContract, and only on 200.
            /// </summary>
            private Talrara.Generated.Model.WriteOutcomeCostPlusContract? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // Throws on an empty or malformed body. TryOk catches and logs it.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostPlusContract>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostPlusContract? result)
            {
                // Defined before the try so a thrown exception still produces false.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged with status OK and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False covers both a non-200 status and an unreadable 200 body.
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the status code is Unauthorized (Invalid or missing bearer token).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was Unauthorized and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // Null at runtime unless StatusCode is 401.
                return DefaultUnauthorized()!;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Keeps the out value null if parsing throws.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is resource not found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the status code is NotFound (Outcome not found, missing JSO net, or no PageManix-eligible overlay YAML).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was NotFound and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem NotFound()
            {
                // Null at runtime unless StatusCode is 404. The 404 reasons for this endpoint
                // differ only inside the Problem body.
                return DefaultNotFound()!;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Pre-set so a failure returns false with a null result.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Records 404 as the status that failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the data when the status code is Conflict (Outcome not draft, contract already COST_PLUS, or AddTree/overlay conflict).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was Conflict and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem Conflict()
            {
                // Null at runtime unless StatusCode is 409. This covers several causes, including
                // a contract that is already COST_PLUS, so converting twice lands here rather than
                // on 200.
                return DefaultConflict()!;
            }

            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Ensures a null out value on the exception path.
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // Logged, not rethrown. IsConflict still reports the status.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is too many requests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data when the status code is TooManyRequests (Rate limit exceeded).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was TooManyRequests and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                // Null at runtime unless StatusCode is 429.
                return DefaultTooManyRequests()!;
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Pre-set so an exception yields false.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Logged and swallowed. The rate-limit status remains visible through
                    // IsTooManyRequests.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }

            /// <summary>
            /// Called when a deserialization error occured.
            /// </summary>
            /// <remarks>
            /// Enabling debug logging will cause the body content stream to be loaded into memory and logged.
            /// <br/>
            /// Partially consumed streams cannot be reread when exceptions are thrown outside of deserialization, such as `InvalidOperationException`.
            /// </remarks>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Same event id and message template as the other response types of this API.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The CreatePieceworkApi responses
        /// </summary>
        public partial class CreatePieceworkApiResponse : Talrara.Generated.Client.ApiResponse, ICreatePieceworkApiResponse
        {
            /// <summary>
            /// ILogger{CostPlusApi} (By default a <see cref="NullLogger{CostPlusApi}"/>).
            /// </summary>
            public ILogger<global::Talrara.Generated.Api.CostPlusApi> Logger { get; }
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public CreatePieceworkApiResponse(ILogger<global::Talrara.Generated.Api.CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Assigned in both constructors because the Try methods log through it.
                Logger = logger;
            }
            /// <summary>
            /// Stream-based overload, otherwise identical to the string overload.
            /// </summary>
            public CreatePieceworkApiResponse(ILogger<global::Talrara.Generated.Api.CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true when the request is ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when the status code is OK.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was OK and the content could not be deserialized</exception>
            public Talrara.Generated.Model.WriteOutcomePieceworkAgreement Ok()
            {
                // Returns null at runtime for any status other than 200.
                return DefaultOk()!;
            }

            /// <summary>
            /// The created piecework agreement is returned only on 200.
            /// </summary>
            private Talrara.Generated.Model.WriteOutcomePieceworkAgreement? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // Throws for an empty or invalid body. TryOk turns that into a logged false.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomePieceworkAgreement>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomePieceworkAgreement? result)
            {
                // Defined before the try so the method returns false on an exception.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged with status OK and not propagated.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                // False for a non-200 status, an unreadable body, or a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when the status code is Unauthorized (Invalid or missing bearer token).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was Unauthorized and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // Null at runtime unless StatusCode is 401.
                return DefaultUnauthorized()!;
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Keeps the out value null if parsing throws.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // Logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is resource not found.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when the status code is NotFound (Outcome or Supplier not found).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was NotFound and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem NotFound()
            {
                // Null at runtime unless StatusCode is 404.
                return DefaultNotFound()!;
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to parse the expected response.
            /// </summary>
            /// <returns>Returns true when the expected response has one.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Pre-set so a failure leaves a null result.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Records 404 as the status that failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the request is conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the data when the status code is Conflict (Outcome tied to CostPlus contract, or conflicting lines, or duplicate agreement number).
            /// </summary>
            /// <returns></returns>
            /// <exception cref="TalraraClientException">Thrown when the requested status code was Conflict and the content could not be deserialized</exception>
            public Talrara.Generated.Model.Problem Conflict()
            {
                // Null at runtime unless StatusCode is 409. A duplicate agreement number is
                // reported through this status, so a retried create with the same number comes
                // back here rather than on 200.
                return DefaultConflict()!;
            }
        }
    }

#pragma warning restore CS8618 // Non-nullable field is uninitialized. Consider declaring as nullable.
}
