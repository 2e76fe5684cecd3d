using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Primitives;

using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class BillingApi : IBillingApi
    {
        #region BillingApiResponses

        /// <summary>
        /// Response that wraps the specific type.
        /// </summary>
        /// <remarks>
        /// The wrapped response object is always available via the <see href="ApiResponse.RawContent" />.
        /// 
        /// /// This specific type is returned by the API when the server returns an HTTP status code of <c>OK</c>.
        /// This wrapper is similar to a Tuple that includes the deserialized
        /// <see href="BillingAdminResult" /> object as well as the underlying <see cref="HttpResponseMessage"/> and <see href="string">byte array</see> content.
        /// Casting this wrapper to that type returns response.Ok().
        /// </remarks>
        public partial class SetBillingAdminApiResponse : ApiResponse, ISetBillingAdminApiResponse
        {
            #region Ok

            /// <summary>
            /// Returns <see langword="true"/> when the status code is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;
            
            /// <summary>
            /// Returns the parsed status code <see cref="HttpStatusCode.OK" />
            /// </summary>
            public BillingAdminResult Ok() => DefaultOk();

            private BillingAdminResult DefaultOk()
            {
                // On any status other than 200 this gives null without touching the body. Callers
                // cannot tell a non-200 reply from a 200 reply whose body was null.
                if (!IsOk)
                    return null;

                // Only a 200 reply is read as a result. The body is parsed from the raw text on
                // every call, so each call builds a new object and pays the full cost again. A
                // body of the JSON literal null gives null here, and malformed JSON throws.
                return JsonSerializer.Deserialize<BillingAdminResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns <see langword="true"/> when the status code is <see cref="HttpStatusCode.OK" />, and the response can be cast to <see cref="BillingAdminResult" />
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out BillingAdminResult result)
            {
                // Clear the out value first so that it is null on every path that does not assign
                // it, including the catch below.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // A failed parse is logged and swallowed rather than rethrown, so TryOk
                    // returns false instead of throwing. The status logged is always OK, because
                    // this path only parses bodies of 200 replies.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // This is false in three cases: a non-200 status, a body that parsed to null, or a
                // parse error. Only the last of these is logged.
                return result != null;
            }
            #endregion Ok
            
            #region Problem responses

            /// <summary>
            /// Returns <see langword="true"/> when the status code is not represented as a property of <see cref="BillingApi"/> object.
            /// </summary>
            public bool IsDefault => !IsOk;
    
            /// <summary>
            /// Returns the deserialized response when the status code is not represented as a property of <see cref="BillingApi"/> object.
            /// </summary>
            public Problem Default() => DefaultDefault();
            
            private Problem DefaultDefault()
            {
                // IsDefault is the exact negation of IsOk, so every status other than 200 is read
                // as a problem report, including other 2xx codes.
                if (!IsDefault)
                    return null;

                // A problem body that is not valid JSON throws here. Callers that need the raw
                // text can still read RawContent.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }
            
            /// <summary>
            /// Returns <see langword="true"/> when the status code is not represented as a property of <see cref="BillingApi"/> object, and the response can be cast to <see cref="Problem" />.
            /// </summary>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // The status is logged as zero rather than the actual reply code, so the log
                    // entry does not tell which non-200 status failed to parse.
                    OnDeserializationErrorDefaultImplementation(exception, (HttpStatusCode)0);
                }

                return result != null;
            }
            #endregion Problem responses
            
            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
            )
            {
                // The exception travels as the exception argument, not as part of the message, so
                // the logger keeps its stack trace. The value of {code} is the numeric status
                // passed in by the caller.
                Logger.LogError(
                            RestLogEvents.ApiDeserializationFailed,
                            exception,
                            "An error occurred while deserializing the {code} response.",
                            httpStatusCode
                        );
            }
        }

        /// <summary>
        /// Response that wraps the specific type.
        /// </summary>
        /// <remarks>
        /// The wrapped response object is always available via the <see href="ApiResponse.RawContent" />.
        /// 
        /// /// This specific type is returned by the API when the server returns an HTTP status code of <c>OK</c>.
        /// This wrapper is similar to a Tuple that includes the deserialized
        /// <see href="Seat" /> object as well as the underlying <see cref="HttpResponseMessage"/> and <see href="string">byte array</see> content.
        /// Casting this wrapper to that type returns response.Ok().
        /// </remarks>
        public class UnassignSeatApiResponse : ApiResponse, IUnassignSeatApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<BillingApi> Logger { get; }

            

            /// <summary>
            /// Constructor for the response object when the content is already deserialized
            /// </summary>
            public UnassignSeatApiResponse(
                ILogger<BillingApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is used only when a Try method fails to parse the body. It is stored
                // without a null check, so a null logger surfaces only when such a failure is
                // logged.
                Logger = logger;
            }

            /// <summary>
            /// Constructor for the response object when the content comes from a stream
            /// </summary>
            public UnassignSeatApiResponse(
                ILogger<BillingApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // This overload takes a stream where the other takes a string. The base class
                // handles the stream, and RawContent is then read by the Ok and Default methods
                // below.
                Logger = logger;
            }
            #region Ok

            /// <summary>
            /// Returns <see langword="true"/> when the status code is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;
            
            /// <summary>
            /// Returns the parsed status code <see cref="HttpStatusCode.OK" />
            /// </summary>
            public Seat Ok() => DefaultOk();

            private Seat DefaultOk()
            {
                // On any status other than 200 this gives null, which looks the same as a 200
                // reply with a null body.
                if (!IsOk)
                    return null;

                // Only a 200 reply is parsed as a Seat, and it is parsed again on each call. A
                // body of the JSON literal null gives null, and malformed JSON throws.
                return JsonSerializer.Deserialize<Seat>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns <see langword="true"/> when the status code is <see cref="HttpStatusCode.OK" />, and the response can be cast to <see cref="Seat" />
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Seat result)
            {
                // Assigning null before the try keeps the out value null whenever parsing throws.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // The parse failure is logged with status OK and then swallowed, so TryOk
                    // reports false instead of throwing.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // A non-200 status, a null body and a parse error all give false here. Only the
                // parse error leaves a log entry.
                return result != null;
            }
            #endregion Ok
            
            #region Problem responses

            /// <summary>
            /// Returns <see langword="true"/> when the status code is not represented as a property of <see cref="BillingApi"/> object.
            /// </summary>
            public bool IsDefault => !IsOk;
    
            /// <summary>
            /// Returns the deserialized response when the status code is not represented as a property of <see cref="BillingApi"/> object.
            /// </summary>
            public Problem Default() => DefaultDefault();
            
            private Problem DefaultDefault()
            {
                // Every status that is not 200 counts as a problem reply, including other success
                // codes.
                if (!IsDefault)
                    return null;

                // The body is parsed as a Problem each time this is called. Invalid JSON throws.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }
            
            /// <summary>
            /// Returns <see langword="true"/> when the status code is not represented as a property of <see cref="BillingApi"/> object, and the response can be cast to <see cref="Problem" />.
            /// </summary>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    // Default gives null for a 200 reply, so TryDefault returns false there
                    // without logging anything.
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Zero stands in for the real status in the log entry, the same as in the
                    // set-billing-admin response.
                    OnDeserializationErrorDefaultImplementation(exception, (HttpStatusCode)0);
                }

                return result != null;
            }
            #endregion Problem responses
            
            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
            )
            {
                // Log entries are tagged with the shared ApiDeserializationFailed event id, so
                // both response types report parse failures under one id.
                Logger.LogError(
                            RestLogEvents.ApiDeserializationFailed,
                            exception,
                            "An error occurred while deserializing the {code} response.",
                            httpStatusCode
                        );
            }
        }
        #endregion BillingApiResponses
    }
}
