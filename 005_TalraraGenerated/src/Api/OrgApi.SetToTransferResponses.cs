#nullable enable

using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Http;

using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class OrgApi : IOrgApi
    {
        /// <summary>
        /// A Response for the <see cref="SetPersonRole"/> operation.
        /// </summary>
        public partial class SetPersonRoleApiResponse : ApiResponse, ISetPersonRoleApiResponse
        {
            #region HttpResponseMessage properties
            /// <summary>
            /// Attempts to deserialize the response to <see cref="WriteOutcomePerson"/> that is sent with a status 200.
            /// </summary>
            /// <param name="result">The result, if successful.</param>
            /// <returns>True, if the expected media type exists and is successfully deserialized.</returns>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomePerson? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The exception is logged and swallowed, so callers see only a false return.
                    // This keeps TryOk from throwing on a malformed 200 body.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // Returns false both when the status is not 200 and when deserialization failed. A
                // body of the JSON literal null also gives false, because Deserialize then returns
                // null without throwing.
                return result != null;
            }
            #endregion HttpResponseMessage properties

            #region HttpResponseMessage properties
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> was returned by the server;
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// The content that is sent with a status Unauthorized.
            /// </summary>
            /// <returns></returns>
            public Problem? Unauthorized()
            {
                // The problem+json label falls through to the default branch, so every content
                // type, including a missing one, is parsed as JSON.
                switch(ContentType)
                {
                    case "application/problem+json":
                    default:
                        return DefaultUnauthorized();
                }
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="Problem"/> that is sent with a status Unauthorized.
            /// </summary>
            /// <returns>The content, if the expected media type exists.</returns>
            private Problem? DefaultUnauthorized()
            {
                // The status check comes before parsing, so calling this on a response with a
                // different status returns null instead of reading an unrelated body.
                if(IsUnauthorized)
                {
                    // RawContent is asserted non-null here. If it is null, Deserialize throws, and
                    // only the Try variant catches and logs that.
                    return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
                }
                return default;
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="Problem"/> that is sent with a status Unauthorized.
            /// </summary>
            /// <param name="result">The result, if successful.</param>
            /// <returns>True, if the expected media type exists and is successfully deserialized.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // The status passed here only labels the log entry. It is the status this
                    // method expects, which matches the actual one whenever parsing was attempted.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // A false result cannot tell a non-401 response from an unreadable 401 body. Check
                // IsUnauthorized to separate the two cases.
                return result != null;
            }
            #endregion HttpResponseMessage properties

            #region HttpResponseMessage properties
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NotFound"/> was returned by the server;
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// The content that is sent with a status NotFound.
            /// </summary>
            /// <returns></returns>
            public Problem? NotFound()
            {
                // As with Unauthorized, the media type is not checked, so any body under a 404 is
                // parsed as a Problem.
                switch(ContentType)
                {
                    case "application/problem+json":
                    default:
                        return DefaultNotFound();
                }
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="Problem"/> that is sent with a status NotFound.
            /// </summary>
            /// <returns>The content, if the expected media type exists.</returns>
            private Problem? DefaultNotFound()
            {
                if(IsNotFound)
                {
                    return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
                }
                return default;
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="Problem"/> that is sent with a status NotFound.
            /// </summary>
            /// <param name="result">The result, if successful.</param>
            /// <returns>True, if the expected media type exists and is successfully deserialized.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // A failure is logged under NotFound, the only status for which parsing runs.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion HttpResponseMessage properties

            #region HttpResponseMessage properties
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.TooManyRequests"/> was returned by the server;
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// The content that is sent with a status TooManyRequests.
            /// </summary>
            /// <returns></returns>
            public Problem? TooManyRequests()
            {
                switch(ContentType)
                {
                    case "application/problem+json":
                    default:
                        return DefaultTooManyRequests();
                }
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="Problem"/> that is sent with a status TooManyRequests.
            /// </summary>
            /// <returns>The content, if the expected media type exists.</returns>
            private Problem? DefaultTooManyRequests()
            {
                if(IsTooManyRequests)
                {
                    // A 429 body is read as a Problem. Any retry delay the server sends in headers
                    // is not read here.
                    return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
                }
                return default;
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="Problem"/> that is sent with a status TooManyRequests.
            /// </summary>
            /// <param name="result">The result, if successful.</param>
            /// <returns>True, if the expected media type exists and is successfully deserialized.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Failures are logged and suppressed, so rate-limit handling must rely on
                    // IsTooManyRequests when this returns false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion HttpResponseMessage properties

            /// <summary>
            /// Logs a failed deserialization
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode) => Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }

        /// <summary>
        /// A Response for the <see cref="TransferOrgOwnership"/> operation.
        /// </summary>
        public class TransferOrgOwnershipApiResponse : ApiResponse, ITransferOrgOwnershipApiResponse
        {
            #region HttpResponseMessage properties
            /// <summary>
            /// The Logger
            /// </summary>
            public ILogger<OrgApi> Logger { get; }
            /// <summary>
            /// Used by <see cref="IApiFactory"/> for constructing the <see cref="ApiResponse{TResult}" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public TransferOrgOwnershipApiResponse(ILogger<OrgApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // This constructor receives the body as an already-read string. The base class
                // keeps it for the Default and Ok readers.
                Logger = logger;
            }
            /// <summary>
            /// Used by <see cref="IApiFactory"/> for constructing the <see cref="ApiResponse{TResult}" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public TransferOrgOwnershipApiResponse(ILogger<OrgApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // This constructor receives the body as a stream. Logger must be set in both
                // constructors, because the deserialization error path uses it.
                Logger = logger;
            }
            #endregion HttpResponseMessage properties

            #region HttpResponseMessage properties
            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> was returned by the server;
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// The content that is sent with a status OK.
            /// </summary>
            /// <returns></returns>
            public OwnershipTransferred? Ok()
            {
                switch(ContentType)
                {
                    // Every content type is treated as application/json.
                    case "application/json":
                    default:
                        return DefaultOk();
                }
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="OwnershipTransferred"/> that is sent with a status OK.
            /// </summary>
            /// <returns>The content, if the expected media type exists.</returns>
            private OwnershipTransferred? DefaultOk()
            {
                // This returns null for every status other than 200, so Ok() on an error response
                // does not throw.
                if(IsOk)
                {
                    return JsonSerializer.Deserialize<OwnershipTransferred>(RawContent!, _jsonSerializerOptions);
                }
                return default;
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="OwnershipTransferred"/> that is sent with a status OK.
            /// </summary>
            /// <param name="result">The result, if successful.</param>
            /// <returns>True, if the expected media type exists and is successfully deserialized.</returns>
            public bool TryOk([NotNullWhen(true)] out OwnershipTransferred? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Any exception from Ok(), including one caused by a null RawContent, is
                    // logged here and reported as false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            #endregion HttpResponseMessage properties

            #region HttpResponseMessage properties
            /// <summary>
            /// Returns true if any other status was returned by the server;
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// The content that is sent with any other status.
            /// </summary>
            /// <returns></returns>
            public Problem? Default()
            {
                switch(ContentType)
                {
                    // Every media type is parsed as problem JSON, with no check on the content
                    // type.
                    case "application/problem+json":
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="Problem"/> that is sent with a default status.
            /// </summary>
            /// <returns>The content, if the expected media type exists.</returns>
            private Problem? DefaultDefault()
            {
                if(IsDefault)
                {
                    // An empty or non-JSON body on a non-200 response makes Deserialize throw.
                    // Only TryDefault catches that.
                    return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
                }
                return default;
            }

            /// <summary>
            /// Attempts to deserialize the response to <see cref="Problem"/> that is sent with a default status.
            /// </summary>
            /// <param name="result">The result, if successful.</param>
            /// <returns>True, if the expected media type exists and is successfully deserialized.</returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // default! for HttpStatusCode is the enum value 0, so this log entry shows
                    // code 0 rather than the actual status. Read StatusCode on the response to
                    // learn the real one.
                    OnDeserializationErrorDefaultImplementation(e, default!);
                }

                // This returns false for a 200 response as well as for an unreadable error body.
                return result != null;
            }
            #endregion HttpResponseMessage properties

            /// <summary>
            /// Logs a failed deserialization
            /// </summary>
            /// <param name="exception"></param>
            /// <param name="httpStatusCode"></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode) => Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
}
