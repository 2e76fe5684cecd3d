#nullable enable
#pragma warning disable CS0612, CS0618, CS1570, CS1572, CA1050, SYSLIB1045

namespace Talrara.Generated.Api;

using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Web;
using System.Runtime.CompilerServices;

using Microsoft.Extensions.Logging;

using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Talrara.Generated.Model;

using LogEventLevel = Microsoft.Extensions.Logging.LogLevel;
using Log = Microsoft.Extensions.Logging.LoggerExtensions;

using Microsoft.Extensions.DependencyInjection;

using Talrara.Generated.Logging;
using Talrara.Generated.Model;

using HttpMethod = System.Net.Http.HttpMethod;
using Task = System.Threading.Tasks.Task;

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class AccountSecurityApi : IAccountSecurityApi
    {
        #region IEnrollMfaApiResponse

        /// <summary>
        /// Provides the result of the <see cref="AccountSecurityApi"/> API.
        /// </summary>
        public partial class EnrollMfaApiResponse :
                ApiResponse,
                IEnrollMfaApiResponse
        {
            #region OK
            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private MfaEnrollment? DefaultOk()
            {
                // Only a 200 status is read as an enrollment. Any other status gives null without
                // touching the body. Deserialize parses RawContent again on every call, so two
                // calls return two separate objects. Malformed or empty text throws JsonException,
                // and a body of the JSON literal null yields null even on 200.
                return !IsOk
                    ? null
                    : JsonSerializer.Deserialize<MfaEnrollment>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True when the result is available</returns>
            public bool TryOk([NotNullWhen(true)] out MfaEnrollment? result)
            {
                // An out parameter must be assigned before any exit. Starting at null also means a
                // read that throws leaves result null, so the method returns false.
                result = default;

                // Every exception from the read is caught here and never reaches the caller,
                // including ones that are not JSON errors. The log entry is the only trace of the
                // failure.
                try
                {
                    // Getting here without an exception can still leave result null, for a non-200
                    // status or a JSON null body. Both end in false without any log entry. Only a
                    // thrown read error is logged, so a false return alone does not tell the
                    // caller which case happened.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // NotNullWhen(true) depends on this line. True is returned only when result holds
                // an object, so a caller may use result without a null check after a true return.
                return result is not null;
            }
            #endregion OK

            #region Default
            /// <summary>
            /// Returns true when the response is NOT one of the expected status codes.
            /// </summary>
            public bool IsDefault => !IsOk;
            
            /// <summary>
            /// Returns the result which matches the NOT one of the expected status codes.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public Problem? Default()
            {
                // The ! only silences the nullable warning. The value is still null for a 200
                // status or a JSON null body, which the nullable return type already allows.
                return DefaultDefault()!;
            }

            /// <summary>
            /// Returns the result which matches the default status code.</summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private Problem? DefaultDefault()
            {
                // IsDefault is simply !IsOk, so every status other than 200 is read as a Problem.
                // That includes other success codes such as 201 or 204, and a response of that
                // kind with no body makes this read throw JsonException.
                return !IsDefault
                    ? null
                    : JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the NOT one of the expected status codes.</summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                
                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Zero is passed because the default branch covers a whole set of statuses,
                    // not one code. HttpStatusCode has no member named for 0, so the entry shows
                    // "0" and not the real status: a 404 or a 500 both log as 0. Read StatusCode
                    // on the response to get the real value.
                    OnDeserializationErrorDefaultImplementation(exception, 0);
                }
                
                return result is not null;
            }
            #endregion Default


            /// <summary>
            /// Shared by every Try method of this class. It only logs and never rethrows, so a
            /// failed read shows up in the logs and not as an exception at the call site.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
                )
            {
                // The event id and the named placeholder code let structured log sinks filter
                // these entries. The HttpStatusCode value renders by enum name, for example OK,
                // and as a plain number when no name matches, for example 0.
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion IEnrollMfaApiResponse
        #region IForgotPasswordApiResponse

        /// <summary>
        /// Provides the result of the <see cref="AccountSecurityApi"/> API.
        /// </summary>
        public partial class ForgotPasswordApiResponse :
                ApiResponse,
                IForgotPasswordApiResponse
        {
            /// <summary>
            /// Provides a default implementation of <see cref="IForgotPasswordApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="rawContent"></param>
            public ForgotPasswordApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is assigned only after the base constructor has run, so nothing executed
                // during base construction can log through it. The generic argument puts every
                // entry under the AccountSecurityApi category, which all response types in this
                // file share.
                Logger = logger;
            }

            /// <summary>
            /// Provides a default implementation of <see cref="IForgotPasswordApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="contentStream"></param>
            public ForgotPasswordApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same as the text overload except that the base receives the body as a stream.
                // Logger is set the same way, so both constructors leave the object in the same
                // logging state.
                Logger = logger;
            }

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AccountSecurityApi> Logger { get; }

            #region Accepted
            /// <summary>
            /// Returns true when the response is <see cref="HttpStatusCode.Accepted"/>
            /// </summary>
            public bool IsAccepted => HttpStatusCode.Accepted == StatusCode;

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.Accepted"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public AcceptedResult? Accepted()
            {
                // The ! has no effect at run time. A non-202 status or a JSON null body still
                // returns null.
                return DefaultAccepted()!;
            }

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.Accepted"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private AcceptedResult? DefaultAccepted()
            {
                // Only 202 Accepted counts as the expected result for this call. A 200 falls
                // through to the default branch and is read as a Problem, not as an
                // AcceptedResult.
                return !IsAccepted
                    ? null
                    : JsonSerializer.Deserialize<AcceptedResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the <see cref="HttpStatusCode.Accepted"/>
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True when the result is available</returns>
            public bool TryAccepted([NotNullWhen(true)] out AcceptedResult? result)
            {
                // Assigned first so a throw in the read leaves null and the method returns false.
                result = default;

                // Catches every exception type, not only JsonException, and never rethrows.
                try
                {
                    result = Accepted();
                }
                catch (Exception exception)
                {
                    // Logged under Accepted because this method reads only 202 bodies. A false
                    // return without a log entry means the status was not 202 or the body was JSON
                    // null.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Accepted);
                }

                // True only with a non-null AcceptedResult, which is what NotNullWhen(true)
                // promises the caller.
                return result is not null;
            }
            #endregion Accepted

            #region Default
            /// <summary>
            /// Returns true when the response is NOT one of the expected status codes.
            /// </summary>
            public bool IsDefault => !IsAccepted;
            
            /// <summary>
            /// Returns the result which matches the NOT one of the expected status codes.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public Problem? Default()
            {
                // Returns null only when the status is 202. Otherwise it parses a Problem and
                // throws JsonException on text that is not valid JSON.
                return DefaultDefault()!;
            }

            /// <summary>
            /// Returns the result which matches the default status code.</summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private Problem? DefaultDefault()
            {
                // IsDefault is !IsAccepted, so any status but 202, including 200 and 204, is
                // parsed as a Problem here. An empty body on such a status throws JsonException.
                return !IsDefault
                    ? null
                    : JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the NOT one of the expected status codes.</summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                // Assigned first so a read that throws still ends in false.
                result = default;
                
                try
                {
                    // Null here without an exception means the status was 202 or the body was the
                    // JSON literal null.
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Zero stands for the whole set of non-202 statuses. The entry therefore reads
                    // "0" whatever the real code was.
                    OnDeserializationErrorDefaultImplementation(exception, 0);
                }
                
                return result is not null;
            }
            #endregion Default


            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
                )
            {
                // Same logging path as the Accepted branch. Only the code passed in differs.
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion IForgotPasswordApiResponse
        #region IGetLinkInfoApiResponse

        /// <summary>
        /// Provides the result of the <see cref="AccountSecurityApi"/> API.
        /// </summary>
        public partial class GetLinkInfoApiResponse :
                ApiResponse,
                IGetLinkInfoApiResponse
        {
            /// <summary>
            /// Provides a default implementation of <see cref="IGetLinkInfoApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="rawContent"></param>
            public GetLinkInfoApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger comes in from outside and is never replaced afterwards. Every entry
                // from this response lands in the AccountSecurityApi category.
                Logger = logger;
            }

            /// <summary>
            /// Provides a default implementation of <see cref="IGetLinkInfoApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="contentStream"></param>
            public GetLinkInfoApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. The base builds the content from the stream, and the logger is
                // set the same way as in the text overload.
                Logger = logger;
            }

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AccountSecurityApi> Logger { get; }

            #region OK
            /// <summary>
            /// Returns true when the response is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public LinkInfo? Ok()
            {
                return DefaultOk()!;
            }

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private LinkInfo? DefaultOk()
            {
                // A LinkInfo is read only on 200. Each call parses RawContent again, so repeated
                // calls cost a full parse each and return separate instances.
                return !IsOk
                    ? null
                    : JsonSerializer.Deserialize<LinkInfo>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True when the result is available</returns>
            public bool TryOk([NotNullWhen(true)] out LinkInfo? result)
            {
                result = default;

                try
                {
                    // No exception here can still leave result null, for a non-200 status or a
                    // JSON null body. Neither case is logged.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Logged under OK since this branch reads only 200 bodies. The exception is
                    // swallowed after logging.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // NotNullWhen(true) holds because true is returned only for a non-null LinkInfo.
                return result is not null;
            }
            #endregion OK

            #region Default
            /// <summary>
            /// Returns true when the response is NOT one of the expected status codes.
            /// </summary>
            public bool IsDefault => !IsOk;
            
            /// <summary>
            /// Returns the result which matches the NOT one of the expected status codes.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public Problem? Default()
            {
                return DefaultDefault()!;
            }

            /// <summary>
            /// Returns the result which matches the default status code.</summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private Problem? DefaultDefault()
            {
                // Everything except 200 is read as a Problem, including other 2xx codes. A body
                // that is not valid JSON throws JsonException.
                return !IsDefault
                    ? null
                    : JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the NOT one of the expected status codes.</summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                
                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Logged as 0 instead of the real status, because the default branch has no
                    // single code.
                    OnDeserializationErrorDefaultImplementation(exception, 0);
                }
                
                return result is not null;
            }
            #endregion Default


            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
                )
            {
                // Entries from every Try method of this class go through here with the same event
                // id, and the exception is never rethrown.
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion IGetLinkInfoApiResponse
        #region IGetMfaStatusApiResponse

        /// <summary>
        /// Provides the result of the <see cref="AccountSecurityApi"/> API.
        /// </summary>
        public partial class GetMfaStatusApiResponse :
                ApiResponse,
                IGetMfaStatusApiResponse
        {
            /// <summary>
            /// Provides a default implementation of <see cref="IGetMfaStatusApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="rawContent"></param>
            public GetMfaStatusApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is set after base construction, under the shared AccountSecurityApi
                // category.
                Logger = logger;
            }

            /// <summary>
            /// Provides a default implementation of <see cref="IGetMfaStatusApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="contentStream"></param>
            public GetMfaStatusApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. It ends in the same logger state as the text overload.
                Logger = logger;
            }

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AccountSecurityApi> Logger { get; }

            #region OK
            /// <summary>
            /// Returns true when the response is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public MfaStatus? Ok()
            {
                return DefaultOk()!;
            }

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private MfaStatus? DefaultOk()
            {
                // An MfaStatus is read only on 200. Other statuses return null without reading the
                // body, and invalid JSON on 200 throws JsonException.
                return !IsOk
                    ? null
                    : JsonSerializer.Deserialize<MfaStatus>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True when the result is available</returns>
            public bool TryOk([NotNullWhen(true)] out MfaStatus? result)
            {
                result = default;

                try
                {
                    // A null result without an exception means a non-200 status or a JSON null
                    // body. It is returned as false and not logged.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Logged under OK. The caller sees only a false return.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                return result is not null;
            }
            #endregion OK

            #region Default
            /// <summary>
            /// Returns true when the response is NOT one of the expected status codes.
            /// </summary>
            public bool IsDefault => !IsOk;
            
            /// <summary>
            /// Returns the result which matches the NOT one of the expected status codes.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public Problem? Default()
            {
                return DefaultDefault()!;
            }

            /// <summary>
            /// Returns the result which matches the default status code.</summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private Problem? DefaultDefault()
            {
                // Any non-200 status is treated as a Problem body, even a success code other than
                // 200.
                return !IsDefault
                    ? null
                    : JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the NOT one of the expected status codes.</summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                
                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Logged as 0, so the entry does not reveal which unexpected status arrived.
                    OnDeserializationErrorDefaultImplementation(exception, 0);
                }
                
                return result is not null;
            }
            #endregion Default


            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
                )
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion IGetMfaStatusApiResponse
        #region IGetOrgSecurityApiResponse

        /// <summary>
        /// Provides the result of the <see cref="AccountSecurityApi"/> API.
        /// </summary>
        public partial class GetOrgSecurityApiResponse :
                ApiResponse,
                IGetOrgSecurityApiResponse
        {
            /// <summary>
            /// Provides a default implementation of <see cref="IGetOrgSecurityApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="rawContent"></param>
            public GetOrgSecurityApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for the life of the response and used only when a read fails.
                Logger = logger;
            }

            /// <summary>
            /// Provides a default implementation of <see cref="IGetOrgSecurityApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="contentStream"></param>
            public GetOrgSecurityApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. The base receives the stream and Logger is set the same way as
                // in the text overload.
                Logger = logger;
            }

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AccountSecurityApi> Logger { get; }

            #region OK
            /// <summary>
            /// Returns true when the response is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public OrgSecurity? Ok()
            {
                return DefaultOk()!;
            }

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private OrgSecurity? DefaultOk()
            {
                // OrgSecurity is parsed only for 200. A fresh parse of RawContent happens on each
                // call.
                return !IsOk
                    ? null
                    : JsonSerializer.Deserialize<OrgSecurity>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True when the result is available</returns>
            public bool TryOk([NotNullWhen(true)] out OrgSecurity? result)
            {
                result = default;

                try
                {
                    // False without a log entry means a non-200 status or a JSON null body.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // A read error on a 200 body is logged here and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                return result is not null;
            }
            #endregion OK

            #region Default
            /// <summary>
            /// Returns true when the response is NOT one of the expected status codes.
            /// </summary>
            public bool IsDefault => !IsOk;
            
            /// <summary>
            /// Returns the result which matches the NOT one of the expected status codes.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public Problem? Default()
            {
                return DefaultDefault()!;
            }

            /// <summary>
            /// Returns the result which matches the default status code.</summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private Problem? DefaultDefault()
            {
                // Any status but 200 is read as a Problem. Empty or invalid text throws
                // JsonException.
                return !IsDefault
                    ? null
                    : JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the NOT one of the expected status codes.</summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                
                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Logged with 0 and not with the actual status.
                    OnDeserializationErrorDefaultImplementation(exception, 0);
                }
                
                return result is not null;
            }
            #endregion Default


            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
                )
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion IGetOrgSecurityApiResponse
        #region IGetPublicSupportApiResponse

        /// <summary>
        /// Provides the result of the <see cref="AccountSecurityApi"/> API.
        /// </summary>
        public partial class GetPublicSupportApiResponse :
                ApiResponse,
                IGetPublicSupportApiResponse
        {
            /// <summary>
            /// Provides a default implementation of <see cref="IGetPublicSupportApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="rawContent"></param>
            public GetPublicSupportApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is assigned after the base constructor, in the shared AccountSecurityApi
                // category.
                Logger = logger;
            }

            /// <summary>
            /// Provides a default implementation of <see cref="IGetPublicSupportApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="contentStream"></param>
            public GetPublicSupportApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. It leaves Logger set the same way.
                Logger = logger;
            }

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AccountSecurityApi> Logger { get; }

            #region OK
            /// <summary>
            /// Returns true when the response is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public PublicSupport? Ok()
            {
                return DefaultOk()!;
            }

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private PublicSupport? DefaultOk()
            {
                // PublicSupport is read only on 200. Each call reparses the body.
                return !IsOk
                    ? null
                    : JsonSerializer.Deserialize<PublicSupport>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True when the result is available</returns>
            public bool TryOk([NotNullWhen(true)] out PublicSupport? result)
            {
                result = default;

                try
                {
                    // A null result without an exception means a non-200 status or a JSON null
                    // body, and gives false with no log.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Failure on a 200 body is logged under OK and swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                return result is not null;
            }
            #endregion OK

            #region Default
            /// <summary>
            /// Returns true when the response is NOT one of the expected status codes.
            /// </summary>
            public bool IsDefault => !IsOk;
            
            /// <summary>
            /// Returns the result which matches the NOT one of the expected status codes.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public Problem? Default()
            {
                return DefaultDefault()!;
            }

            /// <summary>
            /// Returns the result which matches the default status code.</summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private Problem? DefaultDefault()
            {
                // Every non-200 status, including other 2xx codes, is read as a Problem.
                return !IsDefault
                    ? null
                    : JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the NOT one of the expected status codes.</summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                
                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Logged as 0 whatever the actual status was.
                    OnDeserializationErrorDefaultImplementation(exception, 0);
                }
                
                return result is not null;
            }
            #endregion Default


            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
                )
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion IGetPublicSupportApiResponse
        #region ILoginWithMfaApiResponse

        /// <summary>
        /// Provides the result of the <see cref="AccountSecurityApi"/> API.
        /// </summary>
        public partial class LoginWithMfaApiResponse :
                ApiResponse,
                ILoginWithMfaApiResponse
        {
            /// <summary>
            /// Provides a default implementation of <see cref="ILoginWithMfaApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="rawContent"></param>
            public LoginWithMfaApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is set after base construction, under the AccountSecurityApi category.
                Logger = logger;
            }

            /// <summary>
            /// Provides a default implementation of <see cref="ILoginWithMfaApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="contentStream"></param>
            public LoginWithMfaApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. It leaves the logger state the same as the text overload.
                Logger = logger;
            }

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AccountSecurityApi> Logger { get; }

            #region OK
            /// <summary>
            /// Returns true when the response is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public TokenPair? Ok()
            {
                return DefaultOk()!;
            }

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private TokenPair? DefaultOk()
            {
                // A TokenPair is read only on 200. Every call reparses RawContent and returns a
                // new instance.
                return !IsOk
                    ? null
                    : JsonSerializer.Deserialize<TokenPair>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True when the result is available</returns>
            public bool TryOk([NotNullWhen(true)] out TokenPair? result)
            {
                result = default;

                try
                {
                    // Null without an exception means a non-200 status or a JSON null body. The
                    // call then returns false with no log entry.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // A read failure of the 200 body is logged and swallowed. The caller sees only
                    // false.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                return result is not null;
            }
            #endregion OK

            #region Default
            /// <summary>
            /// Returns true when the response is NOT one of the expected status codes.
            /// </summary>
            public bool IsDefault => !IsOk;
            
            /// <summary>
            /// Returns the result which matches the NOT one of the expected status codes.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public Problem? Default()
            {
                return DefaultDefault()!;
            }

            /// <summary>
            /// Returns the result which matches the default status code.</summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private Problem? DefaultDefault()
            {
                // Any status other than 200 is parsed as a Problem, including other success codes.
                return !IsDefault
                    ? null
                    : JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the NOT one of the expected status codes.</summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                
                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Logged as 0 and not with the real status code.
                    OnDeserializationErrorDefaultImplementation(exception, 0);
                }
                
                return result is not null;
            }
            #endregion Default


            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
                )
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion ILoginWithMfaApiResponse
        #region IRegenerateRecoveryCodesApiResponse

        /// <summary>
        /// Provides the result of the <see cref="AccountSecurityApi"/> API.
        /// </summary>
        public partial class RegenerateRecoveryCodesApiResponse :
                ApiResponse,
                IRegenerateRecoveryCodesApiResponse
        {
            /// <summary>
            /// Provides a default implementation of <see cref="IRegenerateRecoveryCodesApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="rawContent"></param>
            public RegenerateRecoveryCodesApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is set after the base constructor and shared in category with the other
                // response types.
                Logger = logger;
            }

            /// <summary>
            /// Provides a default implementation of <see cref="IRegenerateRecoveryCodesApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="contentStream"></param>
            public RegenerateRecoveryCodesApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. Logger is set the same way.
                Logger = logger;
            }

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AccountSecurityApi> Logger { get; }

            #region OK
            /// <summary>
            /// Returns true when the response is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public RecoveryCodes? Ok()
            {
                return DefaultOk()!;
            }

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private RecoveryCodes? DefaultOk()
            {
                // RecoveryCodes are read only on 200. Each call parses the body again and yields a
                // separate object.
                return !IsOk
                    ? null
                    : JsonSerializer.Deserialize<RecoveryCodes>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True when the result is available</returns>
            public bool TryOk([NotNullWhen(true)] out RecoveryCodes? result)
            {
                result = default;

                try
                {
                    // False with no log entry means a non-200 status or a JSON null body.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // A read error on a 200 body is logged under OK and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                return result is not null;
            }
            #endregion OK

            #region Default
            /// <summary>
            /// Returns true when the response is NOT one of the expected status codes.
            /// </summary>
            public bool IsDefault => !IsOk;
            
            /// <summary>
            /// Returns the result which matches the NOT one of the expected status codes.
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public Problem? Default()
            {
                return DefaultDefault()!;
            }

            /// <summary>
            /// Returns the result which matches the default status code.</summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private Problem? DefaultDefault()
            {
                // Every non-200 status is parsed as a Problem. Invalid or empty text throws
                // JsonException.
                return !IsDefault
                    ? null
                    : JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the NOT one of the expected status codes.</summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                
                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Logged as 0, without the actual status.
                    OnDeserializationErrorDefaultImplementation(exception, 0);
                }
                
                return result is not null;
            }
            #endregion Default


            private void OnDeserializationErrorDefaultImplementation(
                Exception exception,
                HttpStatusCode httpStatusCode
                )
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion IRegenerateRecoveryCodesApiResponse
        #region IResetPasswordApiResponse

        /// <summary>
        /// Provides the result of the <see cref="AccountSecurityApi"/> API.
        /// </summary>
        public partial class ResetPasswordApiResponse :
                ApiResponse,
                IResetPasswordApiResponse
        {
            /// <summary>
            /// Provides a default implementation of <see cref="IResetPasswordApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="rawContent"></param>
            public ResetPasswordApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is assigned after base construction, in the AccountSecurityApi category.
                Logger = logger;
            }

            /// <summary>
            /// Provides a default implementation of <see cref="IResetPasswordApiResponse"/>.
            /// </summary>
            /// <param name="path"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="requestedAt"></param>
            /// <param name="logger"></param>
            /// <param name="contentStream"></param>
            public ResetPasswordApiResponse(ILogger<AccountSecurityApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : 
                    base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. It ends with Logger set as in the text overload.
                Logger = logger;
            }

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AccountSecurityApi> Logger { get; }

            #region OK
            /// <summary>
            /// Returns true when the response is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            public RedeemCredentialResult? Ok()
            {
                return DefaultOk()!;
            }

            /// <summary>
            /// Returns the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <returns></returns>
            /// <exception cref="JsonException"></exception>
            private RedeemCredentialResult? DefaultOk()
            {
                // A RedeemCredentialResult is read only on 200. Other statuses give null without
                // reading the body, and invalid JSON on 200 throws JsonException.
                return !IsOk
                    ? null
                    : JsonSerializer.Deserialize<RedeemCredentialResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Attempts to return the result which matches the <see cref="HttpStatusCode.OK"/>
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True when the result is available</returns>
            public bool TryOk([NotNullWhen(true)] out RedeemCredentialResult? result)
            {
                result = default;

                try
                {
                    // A null result without an exception means a non-200 status or a JSON null
                    // body. Neither is logged.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Read errors on a 200 body are logged under OK and swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a non-null result, matching the NotNullWhen(true) contract.
                return result is not null;
            }
            #endregion OK

            #region Default
            /// <summary>
            /// Returns true when the response is NOT one of the expected status codes.
            /// </summary>
            public bool IsDefault => !IsOk;
            #endregion Default
        }

        #endregion IResetPasswordApiResponse
    }
