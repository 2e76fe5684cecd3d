#nullable enable

using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Polly;

using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    public sealed partial class IpcApi : IIpcApi
    {
        /// <summary>
        /// Provides a strongly typed response wrapper for the Return IPC Lines API operation.
        /// </summary>
        /// <remarks>Use this class to access the deserialized content returned by the Return IPC Lines
        /// operation for each documented status code. Deserialization errors are logged.</remarks>
        public class ReturnIpcLinesApiResponse : ApiResponse, IReturnIpcLinesApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ReturnIpcLinesApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Kept so the private error handler can log deserialization failures, because the
                // Try methods swallow the exception and return false.
                Logger = logger;
            }


            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ReturnIpcLinesApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same as the string constructor; the base class is handed the stream instead of
                // an already-read string.
                Logger = logger;
            }

            #region 200 OK

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryOk method.
            /// </summary>
            /// <returns><![CDATA[Model.WriteOutcomeIpcDetail]]></returns>
            public Model.WriteOutcomeIpcDetail? Ok()
            {
                // Every content type falls to the default branch, so the Content-Type header never
                // changes how the body is read; the body is always parsed as JSON.
                switch(this.ContentType)
                {
                    default:
                        return DefaultOk();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.ReturnIpcLinesApiResponse.Ok"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryOk method.
            /// <returns><![CDATA[Model.WriteOutcomeIpcDetail]]></returns>
            /// </summary>
            private Model.WriteOutcomeIpcDetail? DefaultOk()
            {
                // Returns null without touching the body when the status is not 200, so calling Ok
                // on a 404 reply gives null and not a parse error. The null-forgiving operator
                // only quiets the compiler; a body of the JSON literal null still yields null
                // here.
                return IsOk
                    ? JsonSerializer.Deserialize<Model.WriteOutcomeIpcDetail>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeIpcDetail? result)
            {
                // Set before the try so the out value is null on every path that returns false,
                // including the catch.
                result = null;

                try
                {
                    // Ok can throw JsonException when the body is not valid JSON for the schema;
                    // that case is logged and turned into false below.
                    result = Ok();
                    // False here means the status was not 200 or the body was the JSON literal
                    // null, and in both cases nothing is logged.
                    return result != null;
                }
                catch (Exception e)
                {
                    // Logged with status 200 even if StatusCode differs, because this branch is
                    // only reached after IsOk held and parsing then threw.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }
            }
            #endregion 200 OK
            #region 401 Unauthorized

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryUnauthorized method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? Unauthorized()
            {
                // Only the default branch exists, so problem bodies are parsed as JSON whatever
                // their declared media type.
                switch(this.ContentType)
                {
                    default:
                        return DefaultUnauthorized();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.ReturnIpcLinesApiResponse.Unauthorized"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryUnauthorized method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                // A 401 body is read as a Problem only when the status matches; for any other
                // status this gives null without parsing.
                return IsUnauthorized
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // An unreadable or non-JSON 401 body makes this throw, and the catch turns
                    // that into a false result with a log entry.
                    result = Unauthorized();
                    return result != null;
                }
                catch (Exception e)
                {
                    // The status code is passed explicitly so the log entry names which reply
                    // shape failed to parse.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                    return false;
                }
            }
            #endregion 401 Unauthorized

            #region 404 Not Found

            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryNotFound method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? NotFound()
            {
                // Parsing does not depend on the Content-Type header; every reply takes the
                // default path.
                switch(this.ContentType)
                {
                    default:
                        return DefaultNotFound();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.ReturnIpcLinesApiResponse.NotFound"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryNotFound method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                // Gives null for any status other than 404, so callers can call this without
                // checking IsNotFound first.
                return IsNotFound
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                // Cleared up front so a thrown exception can never leave a value in the out
                // parameter.
                result = null;

                try
                {
                    // An empty 404 body is not valid JSON and throws here, so this method returns
                    // false for it.
                    result = NotFound();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Failures are only logged, never rethrown, so the caller learns of them
                    // through the false return.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                    return false;
                }
            }
            #endregion 404 Not Found

            #region 429 TooManyRequests

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryTooManyRequests method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? TooManyRequests()
            {
                // The switch has a default branch only, so every content type is handled by the
                // default parser.
                switch(this.ContentType)
                {
                    default:
                        return DefaultTooManyRequests();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.ReturnIpcLinesApiResponse.TooManyRequests"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryTooManyRequests method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                // A 429 reply is parsed as a Problem; any other status gives null without reading
                // the body.
                return IsTooManyRequests
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // Parse errors in a 429 body are caught below, so this method never throws for
                    // bad content.
                    result = TooManyRequests();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Logged at error level under the shared deserialization-failed event id, the
                    // same as the other status codes.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                    return false;
                }
            }
            #endregion 429 TooManyRequests

            /// <summary>
            /// Shared by every Try method in this class; it writes to the log and leaves the
            /// decision about what to do with the failure to the caller.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status goes in as a structured {code} value, so logs can be filtered by
                // which reply failed to parse.
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="IReversePaymentApiResponse"/>
        /// </summary>
        public class ReversePaymentApiResponse : ApiResponse, IReversePaymentApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ReversePaymentApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stored for the deserialization error handler; this class has the same layout as
                // the IPC line response plus a 409 case.
                Logger = logger;
            }


            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ReversePaymentApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based counterpart of the string constructor; the base class is given the
                // stream.
                Logger = logger;
            }

            #region 200 OK

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryOk method.
            /// </summary>
            /// <returns><![CDATA[Model.WriteOutcomePayment]]></returns>
            public Model.WriteOutcomePayment? Ok()
            {
                // Every content type goes to the default JSON parser.
                switch(this.ContentType)
                {
                    default:
                        return DefaultOk();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.ReversePaymentApiResponse.Ok"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryOk method.
            /// <returns><![CDATA[Model.WriteOutcomePayment]]></returns>
            /// </summary>
            private Model.WriteOutcomePayment? DefaultOk()
            {
                // The success body for a payment reversal is a WriteOutcomePayment, unlike the IPC
                // detail that the submit and return calls give back.
                return IsOk
                    ? JsonSerializer.Deserialize<Model.WriteOutcomePayment>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomePayment? result)
            {
                // Reset first so the out parameter is null whenever this method returns false.
                result = null;

                try
                {
                    // A thrown JsonException is logged below, and this method then returns false
                    // and does not rethrow.
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    // The log names status 200 because the body only gets parsed after IsOk is
                    // true.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }
            }
            #endregion 200 OK
            #region 401 Unauthorized

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryUnauthorized method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? Unauthorized()
            {
                // The switch has only a default branch, so the Content-Type header is not
                // consulted.
                switch(this.ContentType)
                {
                    default:
                        return DefaultUnauthorized();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.ReversePaymentApiResponse.Unauthorized"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryUnauthorized method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                // Gives null for any status other than 401, so this never parses a body that
                // belongs to another status code.
                return IsUnauthorized
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // May throw on a body that is empty or not JSON; that case is handled by the
                    // catch.
                    result = Unauthorized();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Logged and swallowed; callers only see the false return.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                    return false;
                }
            }
            #endregion 401 Unauthorized

            #region 404 Not Found

            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryNotFound method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? NotFound()
            {
                // The default branch alone handles every content type.
                switch(this.ContentType)
                {
                    default:
                        return DefaultNotFound();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.ReversePaymentApiResponse.NotFound"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryNotFound method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                // A 404 body is parsed as a Problem; other statuses give null.
                return IsNotFound
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // A body of the JSON literal null gives false here and is not logged, unlike a
                    // parse exception.
                    result = NotFound();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Parse failures on a 404 reply are logged under the NotFound status.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                    return false;
                }
            }
            #endregion 404 Not Found

            #region 409 Conflict

            /// <summary>
            /// Returns true if the response is 409 Conflict.
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryConflict method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? Conflict()
            {
                // Conflict bodies are parsed as JSON whatever content type is declared.
                switch(this.ContentType)
                {
                    default:
                        return DefaultConflict();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.ReversePaymentApiResponse.Conflict"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryConflict method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultConflict()
            {
                // Only the payment reversal response has a 409 case; the submit and return
                // responses cannot produce a Conflict result.
                return IsConflict
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryConflict([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // Bad JSON in a 409 body throws here and is turned into false below.
                    result = Conflict();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Logged under Conflict so a failure can be told apart from the other error
                    // replies.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                    return false;
                }
            }
            #endregion 409 Conflict

            #region 429 TooManyRequests

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryTooManyRequests method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? TooManyRequests()
            {
                // Only the default branch, so the body is parsed as JSON for every media type.
                switch(this.ContentType)
                {
                    default:
                        return DefaultTooManyRequests();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.ReversePaymentApiResponse.TooManyRequests"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryTooManyRequests method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                // A 429 body is parsed as a Problem only when the status matches; any other status
                // gives null.
                return IsTooManyRequests
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // Exceptions from parsing a 429 reply are caught, so this method does not
                    // throw on bad content.
                    result = TooManyRequests();
                    return result != null;
                }
                catch (Exception e)
                {
                    // The shared handler logs the exception along with the 429 status.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                    return false;
                }
            }
            #endregion 429 TooManyRequests

            /// <summary>
            /// Used by every Try method in this class; it only logs, and does not change the
            /// response or rethrow.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The {code} placeholder keeps the status as a structured log property.
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="ISubmitIpcApiResponse"/>
        /// </summary>
        public class SubmitIpcApiResponse : ApiResponse, ISubmitIpcApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<IpcApi> Logger { get; }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SubmitIpcApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stored for logging deserialization failures that the Try methods catch.
                Logger = logger;
            }


            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SubmitIpcApiResponse(Microsoft.Extensions.Logging.ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream form of the constructor; apart from how the body arrives, the response
                // behaves the same.
                Logger = logger;
            }

            #region 200 OK

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryOk method.
            /// </summary>
            /// <returns><![CDATA[Model.WriteOutcomeIpcDetail]]></returns>
            public Model.WriteOutcomeIpcDetail? Ok()
            {
                // There is a single default branch, so the Content-Type header has no effect on
                // parsing.
                switch(this.ContentType)
                {
                    default:
                        return DefaultOk();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.SubmitIpcApiResponse.Ok"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryOk method.
            /// <returns><![CDATA[Model.WriteOutcomeIpcDetail]]></returns>
            /// </summary>
            private Model.WriteOutcomeIpcDetail? DefaultOk()
            {
                // Submit shares its success schema, WriteOutcomeIpcDetail, with the return-lines
                // response. For any status other than 200 this gives null.
                return IsOk
                    ? JsonSerializer.Deserialize<Model.WriteOutcomeIpcDetail>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeIpcDetail? result)
            {
                // Null by default, so every false result leaves the out value null.
                result = null;

                try
                {
                    // Parse exceptions are caught below, so this method never throws for a
                    // malformed body.
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Logged under status 200, since parsing is only tried after IsOk holds.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }
            }
            #endregion 200 OK
            #region 401 Unauthorized

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryUnauthorized method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? Unauthorized()
            {
                // Every content type is sent to the default JSON handling.
                switch(this.ContentType)
                {
                    default:
                        return DefaultUnauthorized();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.SubmitIpcApiResponse.Unauthorized"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryUnauthorized method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                // Parses a 401 body only when the status matches; otherwise gives null.
                return IsUnauthorized
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // An unreadable body makes this throw, and the catch returns false.
                    result = Unauthorized();
                    return result != null;
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                    return false;
                }
            }
            #endregion 401 Unauthorized

            #region 404 Not Found

            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryNotFound method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? NotFound()
            {
                // Only the default branch exists, so parsing ignores the declared media type.
                switch(this.ContentType)
                {
                    default:
                        return DefaultNotFound();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.SubmitIpcApiResponse.NotFound"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryNotFound method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                // A 404 body becomes a Problem; every other status gives null.
                return IsNotFound
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // A body of the JSON literal null gives false without a log entry.
                    result = NotFound();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Logged with the NotFound status for tracing.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                    return false;
                }
            }
            #endregion 404 Not Found

            #region 429 TooManyRequests

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryTooManyRequests method.
            /// </summary>
            /// <returns><![CDATA[Model.Problem]]></returns>
            public Model.Problem? TooManyRequests()
            {
                // Default branch only, so the body is always read as JSON.
                switch(this.ContentType)
                {
                    default:
                        return DefaultTooManyRequests();
                }
            }

            /// <summary>
            /// Default implementation for <see cref="IpcApi.SubmitIpcApiResponse.TooManyRequests"/>
            /// Deserializes the JSON response to the corresponding schema.
            /// For scenarios where the deserializer was not successful, use the corresponding TryTooManyRequests method.
            /// <returns><![CDATA[Model.Problem]]></returns>
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                // A 429 body is parsed as a Problem when the status matches; otherwise null.
                return IsTooManyRequests
                    ? JsonSerializer.Deserialize<Model.Problem>(this.RawContent, _jsonSerializerOptions)!
                    : null;
            }

            /// <summary>
            /// Attempts to deserialize the JSON response to the corresponding schema.
            /// </summary>
            /// <returns>true when the response was deserialized to the corresponding schema</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    // Parse errors are caught below and reported through the false return.
                    result = TooManyRequests();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Logged with status 429 so throttling replies with bad bodies can be told
                    // apart in the log.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                    return false;
                }
            }
            #endregion 429 TooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Error-level log under the shared deserialization-failed event id.
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
