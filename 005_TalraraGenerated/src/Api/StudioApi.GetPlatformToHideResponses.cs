/*
 * Wraps each HTTP response from the studio endpoints in a typed object that turns the body into a
 * model only when the status code matches. Each wrapper hands the request, response, body (as a
 * string or a stream), path, request time and JSON options to Client.ApiResponse, then reads
 * StatusCode, RawContent and _jsonSerializerOptions back from it. A success status (200, or 204
 * for StudioHideAuditApiResponse) is reported by the Is property for that status, with Ok and
 * TryOk reading the 200 body into the endpoint's model. Every other status is the default case,
 * read as Model.Problem through IsDefault, Default and TryDefault. The Try methods catch any
 * exception thrown while parsing, log it and return false, while Ok and Default let it reach the
 * caller, and nothing is cached, so each call parses the body again.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;

using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Web;

using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi, IApi
    {
        public partial class StudioGetPlatformApiResponse : Client.ApiResponse, IStudioGetPlatformApiResponse
        {
            /// <summary>
            /// Takes the body as a stream and passes it with the other request details to
            /// Client.ApiResponse; the logger is kept for the Try methods, which log failures
            /// instead of throwing them.
            /// </summary>
            public StudioGetPlatformApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// The comparison is exact, so other 2xx codes such as 201 or 204 make this false and
            /// are handled as the default case.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the parsed PlatformSettings for a 200 response and null for any other
            /// status; a malformed body on a 200 lets the JsonException escape to the caller, so
            /// use TryOk where a failure should be logged instead.
            /// </summary>
            public Model.PlatformSettings? Ok()
            {
                Model.PlatformSettings? result = default;

                if (IsOk)
                    result = DefaultOk();

                return result;
            }

            /// <summary>
            /// Repeats the status check so that a direct call on a non-200 response returns null
            /// instead of trying to read an error body as PlatformSettings.
            /// </summary>
            private Model.PlatformSettings? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Parses RawContent on every call with the shared serializer options; no result is
                // stored, so two calls give two separate objects, and a body that is the JSON
                // literal null yields null without an exception.
                return JsonSerializer.Deserialize<Model.PlatformSettings>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true only when a non-null PlatformSettings was produced; NotNullWhen(true)
            /// lets nullable analysis treat result as set after a true return. False comes from a
            /// non-200 status (not logged), a body that parses to null (not logged) or an exception
            /// while parsing (logged with code 200).
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Model.PlatformSettings? result)
            {
                try
                {
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    // The exception is swallowed after logging, so the caller sees only the false
                    // return, and the exception details survive only in the log entry.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // Reached only from the catch block, which gives the out parameter a value on
                // every path as the language requires.
                result = null;
                return false;
            }

            /// <summary>
            /// The complement of IsOk, so exactly one of the two is true for any response; for
            /// example a 404 or a 500 gives IsOk false and IsDefault true.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Reads the error body as Model.Problem when the status is anything but 200 and
            /// returns null on a 200 without touching the body.
            /// </summary>
            public Model.Problem? Default()
            {
                Model.Problem? result = default;

                if (IsDefault)
                    result = DefaultDefault();

                return result;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                // If RawContent is empty this throws, because System.Text.Json rejects empty
                // input; a 204 with no body, which counts as default here, therefore throws from
                // Default and makes TryDefault log and return false.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                try
                {
                    result = Default();
                    return result != null;
                }
                catch (Exception e)
                {
                    // The logged status is the literal (HttpStatusCode)0 rather than StatusCode,
                    // so log entries for default-case failures show code 0 whatever status the
                    // server returned.
                    OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode) 0);
                }

                result = null;
                return false;
            }

            /// <summary>
            /// Shared by TryOk and TryDefault; the {code} placeholder is filled with httpStatusCode
            /// as a structured log value under the ApiDeserializationFailed event, with the
            /// exception attached to the entry.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Wrapper whose 200 body is Model.PlatformPolicySettings; apart from that type it uses the
        /// same status split and Try pattern as the wrapper above.
        /// </summary>
        public class StudioGetPlatformSettingsApiResponse : Client.ApiResponse, IStudioGetPlatformSettingsApiResponse
        {
            /// <summary>
            /// Typed with StudioApi as its category, so entries from every wrapper here are logged
            /// under the outer API's category rather than the nested type's.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Overload for a body already read into a string, which the base constructor receives
            /// unchanged.
            /// </summary>
            public StudioGetPlatformSettingsApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Overload for a body still held as a stream; which overload is used depends on the
            /// code that builds the wrapper, and both store the logger the same way.
            /// </summary>
            public StudioGetPlatformSettingsApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Null here means either a non-200 status or a body of literal null; check IsOk first
            /// when the two must be told apart.
            /// </summary>
            public Model.PlatformPolicySettings? Ok()
            {
                Model.PlatformPolicySettings? result = default;

                if (IsOk)
                    result = DefaultOk();

                return result;
            }

            private Model.PlatformPolicySettings? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Property naming, case handling and converters all come from the options given at
                // construction, so a mismatch with the server's JSON shows up at run time as
                // default-valued properties or a JsonException.
                return JsonSerializer.Deserialize<Model.PlatformPolicySettings>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// On success result holds the model and the return is true; any exception raised
            /// inside Ok is caught and logged below.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Model.PlatformPolicySettings? result)
            {
                try
                {
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Logged with code 200 because Ok reaches the parser only when the status is
                    // 200.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                result = null;
                return false;
            }

            public bool IsDefault => !IsOk;

            /// <summary>
            /// Example: status 401 with a Problem body gives IsDefault true and this returns that
            /// Problem, while status 200 returns null.
            /// </summary>
            public Model.Problem? Default()
            {
                Model.Problem? result = default;

                if (IsDefault)
                    result = DefaultDefault();

                return result;
            }

            private Model.Problem? DefaultDefault()
            {
                // Same guard as in DefaultOk, so a 200 body is never read as a Problem.
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Mirrors TryOk for the error body; false also covers a 200 response, where Default
            /// returns null without logging.
            /// </summary>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                try
                {
                    result = Default();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode) 0);
                }

                result = null;
                return false;
            }

            /// <summary>
            /// Only logs and does not rethrow, so control goes on to the lines that set result to
            /// null and return false.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Wrapper whose 200 body is Model.StudioReleases, with Model.Problem read for every other
        /// status.
        /// </summary>
        public class StudioGetReleasesApiResponse : Client.ApiResponse, IStudioGetReleasesApiResponse
        {
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            public StudioGetReleasesApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public StudioGetReleasesApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Evaluated from StatusCode on each access, so it always follows whatever status the
            /// base class reports.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            public Model.StudioReleases? Ok()
            {
                Model.StudioReleases? result = default;

                if (IsOk)
                    result = DefaultOk();

                return result;
            }

            private Model.StudioReleases? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A body whose JSON does not fit StudioReleases raises JsonException here; Ok
                // passes it on and TryOk catches it.
                return JsonSerializer.Deserialize<Model.StudioReleases>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// A caller can try this first and, on false, call TryDefault to read a Problem, since
            /// exactly one of IsOk and IsDefault holds.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Model.StudioReleases? result)
            {
                try
                {
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                result = null;
                return false;
            }

            public bool IsDefault => !IsOk;

            public Model.Problem? Default()
            {
                Model.Problem? result = default;

                if (IsDefault)
                    result = DefaultDefault();

                return result;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                try
                {
                    result = Default();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Again the code 0 is logged in place of the real non-200 status.
                    OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode) 0);
                }

                result = null;
                return false;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Wrapper whose 200 body is Model.StudioSecurity, with the same status split into success
        /// and default.
        /// </summary>
        public class StudioGetSecurityApiResponse : Client.ApiResponse, IStudioGetSecurityApiResponse
        {
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            public StudioGetSecurityApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public StudioGetSecurityApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Only 200 counts as success; redirects, 2xx codes other than 200 and errors all fall
            /// to the default branch.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            public Model.StudioSecurity? Ok()
            {
                Model.StudioSecurity? result = default;

                if (IsOk)
                    result = DefaultOk();

                return result;
            }

            private Model.StudioSecurity? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Each call parses the string again, so callers that need the model more than once
                // should keep the returned object.
                return JsonSerializer.Deserialize<Model.StudioSecurity>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns false without logging when the status is not 200, so a false result alone
            /// does not mean parsing failed.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Model.StudioSecurity? result)
            {
                try
                {
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                result = null;
                return false;
            }

            public bool IsDefault => !IsOk;

            public Model.Problem? Default()
            {
                Model.Problem? result = default;

                if (IsDefault)
                    result = DefaultDefault();

                return result;
            }

            private Model.Problem? DefaultDefault()
            {
                // Guard that keeps a 200 body from being parsed as a Problem when this private
                // method is called directly.
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                try
                {
                    result = Default();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode) 0);
                }

                result = null;
                return false;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Wrapper whose 200 body is Model.StudioToday, with Model.Problem read for every other
        /// status.
        /// </summary>
        public class StudioGetTodayApiResponse : Client.ApiResponse, IStudioGetTodayApiResponse
        {
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            public StudioGetTodayApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public StudioGetTodayApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            public Model.StudioToday? Ok()
            {
                Model.StudioToday? result = default;

                if (IsOk)
                    result = DefaultOk();

                return result;
            }

            private Model.StudioToday? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Reads RawContent, the string form of the body exposed by the base class,
                // whichever constructor overload built the wrapper.
                return JsonSerializer.Deserialize<Model.StudioToday>(RawContent, _jsonSerializerOptions);
            }

            public bool TryOk([NotNullWhen(true)] out Model.StudioToday? result)
            {
                try
                {
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                result = null;
                return false;
            }

            public bool IsDefault => !IsOk;

            public Model.Problem? Default()
            {
                Model.Problem? result = default;

                if (IsDefault)
                    result = DefaultDefault();

                return result;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// True only for a non-200 response whose body parsed into a non-null Problem; a failed
            /// parse is logged with code 0.
            /// </summary>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                try
                {
                    result = Default();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode) 0);
                }

                result = null;
                return false;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Wrapper whose 200 body is Model.StudioContactRequest; success is recognized only by
        /// status 200, so a 201 from this operation is routed to Default.
        /// </summary>
        public class StudioHandleContactRequestApiResponse : Client.ApiResponse, IStudioHandleContactRequestApiResponse
        {
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            public StudioHandleContactRequestApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public StudioHandleContactRequestApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            public Model.StudioContactRequest? Ok()
            {
                Model.StudioContactRequest? result = default;

                if (IsOk)
                    result = DefaultOk();

                return result;
            }

            private Model.StudioContactRequest? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Any exception from the parser propagates out of Ok unchanged; only TryOk turns
                // it into a logged false.
                return JsonSerializer.Deserialize<Model.StudioContactRequest>(RawContent, _jsonSerializerOptions);
            }

            public bool TryOk([NotNullWhen(true)] out Model.StudioContactRequest? result)
            {
                try
                {
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                result = null;
                return false;
            }

            public bool IsDefault => !IsOk;

            public Model.Problem? Default()
            {
                Model.Problem? result = default;

                if (IsDefault)
                    result = DefaultDefault();

                return result;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// The out value is null on every false return, whether the status was 200, the body
            /// parsed to null or parsing threw.
            /// </summary>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                try
                {
                    result = Default();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode) 0);
                }

                result = null;
                return false;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Wrapper whose 200 body is Model.StudioDeletionRequest, with Model.Problem read for every
        /// other status.
        /// </summary>
        public class StudioHandleDeletionRequestApiResponse : Client.ApiResponse, IStudioHandleDeletionRequestApiResponse
        {
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            public StudioHandleDeletionRequestApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public StudioHandleDeletionRequestApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            public Model.StudioDeletionRequest? Ok()
            {
                Model.StudioDeletionRequest? result = default;

                if (IsOk)
                    result = DefaultOk();

                return result;
            }

            private Model.StudioDeletionRequest? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Parsed with the same options instance given at construction and shared by the Ok
                // and Default paths.
                return JsonSerializer.Deserialize<Model.StudioDeletionRequest>(RawContent, _jsonSerializerOptions);
            }

            public bool TryOk([NotNullWhen(true)] out Model.StudioDeletionRequest? result)
            {
                try
                {
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                result = null;
                return false;
            }

            public bool IsDefault => !IsOk;

            public Model.Problem? Default()
            {
                Model.Problem? result = default;

                if (IsDefault)
                    result = DefaultDefault();

                return result;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Reads the non-200 body as Problem and swallows parse failures after logging them.
            /// </summary>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                try
                {
                    result = Default();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode) 0);
                }

                result = null;
                return false;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Wrapper whose 200 body is Model.OpsHealth; any other status, such as a 503, makes IsOk
        /// false and the body is read as a Problem instead.
        /// </summary>
        public class StudioHealthApiResponse : Client.ApiResponse, IStudioHealthApiResponse
        {
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            public StudioHealthApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public StudioHealthApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            public Model.OpsHealth? Ok()
            {
                Model.OpsHealth? result = default;

                if (IsOk)
                    result = DefaultOk();

                return result;
            }

            private Model.OpsHealth? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // If the body is a health payload but the status is not 200, this line is never
                // reached and Ok returns null; the body is then only reachable through Default as
                // a Problem.
                return JsonSerializer.Deserialize<Model.OpsHealth>(RawContent, _jsonSerializerOptions);
            }

            public bool TryOk([NotNullWhen(true)] out Model.OpsHealth? result)
            {
                try
                {
                    result = Ok();
                    return result != null;
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                result = null;
                return false;
            }

            public bool IsDefault => !IsOk;

            public Model.Problem? Default()
            {
                Model.Problem? result = default;

                if (IsDefault)
                    result = DefaultDefault();

                return result;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                try
                {
                    result = Default();
                    return result != null;
                }
                catch (Exception e)
                {
                    // Logged as code 0 regardless of the actual non-200 status.
                    OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode) 0);
                }

                result = null;
                return false;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        public partial class StudioHideAuditApiResponse : Client.ApiResponse, IStudioHideAuditApiResponse
        {
            /// <summary>
            /// Category logger of the outer StudioApi, stored by both constructors below.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Overload for a body already read into a string.
            /// </summary>
            public StudioHideAuditApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Overload for a body still held as a stream.
            /// </summary>
            public StudioHideAuditApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Success for this wrapper is 204 instead of 200, and no success model is parsed, so
            /// only the status code reports success.
            /// </summary>
            public bool IsNoContent => System.Net.HttpStatusCode.NoContent == StatusCode;

            /// <summary>
            /// Every status other than 204, including 200, counts as default here.
            /// </summary>
            public bool IsDefault => !IsNoContent;

            /// <summary>
            /// Returns null on a 204 and otherwise returns whatever DefaultDefault produces for the
            /// response body.
            /// </summary>
            public Model.Problem? Default()
            {
                Model.Problem? result = default;

                if (IsDefault)
                    result = DefaultDefault();

                return result;
            }
        }
    }
}
