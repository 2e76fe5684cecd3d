/*
 * Wraps the HTTP responses of project operations and turns each body into a typed model chosen by
 * status code: listing projects, unit types and deductions, and writing a project site, terms or a
 * deduction list. Each response class passes the request, response, body (as a string or a
 * stream), path, request time and serializer options to the ApiResponse base and keeps only a
 * logger itself. For each status it handles, a class has an Is* check against StatusCode, an
 * accessor that deserializes RawContent only when that check holds and otherwise returns null, and
 * a Try* variant that catches and logs failures and reports success as a non-null result. The 200
 * bodies map to operation-specific outcome models, while every error status shares the Problem
 * model, so only the Is* flags tell a 401 Problem from a 404 or 429 one. Nothing is cached: each
 * accessor call parses the body again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Encodings.Web;
using System.Web;

using Microsoft.Extensions.Logging;

using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class ProjectsApi : IProjectsApi
    {
        /// <summary>
        /// A Response containing a Project List operation
        /// </summary>
        public class ListProjectsApiResponse : Talrara.Generated.Client.ApiResponse, IListProjectsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Creates the response from already read content.
            /// </summary>
            public ListProjectsApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Only the logger is stored here; status, body, path, timing and serializer
                // options stay with the ApiResponse base, which this overload receives as an
                // already read string. Inside this class the logger is used only when a Try
                // accessor catches an exception.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from a content stream.
            /// </summary>
            public ListProjectsApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same as the string overload except that the base receives a content stream; the
                // accessors below still deserialize RawContent, not the stream, whichever
                // constructor built the response.
                Logger = logger;
            }

            #region 200 OK ReadOutcomeProjectSummaryList
            /// <summary>
            /// Returns this instance is Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.ReadOutcomeProjectSummaryList Ok()
            {
                // Ok returns whatever DefaultOk yields, so a response whose status is not 200
                // gives null instead of an exception; only a body that fails to parse as
                // ReadOutcomeProjectSummaryList throws, for example a JsonException on malformed
                // JSON.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.ReadOutcomeProjectSummaryList result = null;
                if (localVarIndexFound == 0) result = DefaultOk();
                return result;
            }

            /// <summary>
            /// Produces the typed 200 body, or null for any other status; a 429 response, for
            /// instance, returns null here even though its body holds a Problem.
            /// </summary>
            private Talrara.Generated.Model.ReadOutcomeProjectSummaryList DefaultOk()
            {
                // The status guard runs before parsing, so an error body is never read as a
                // project summary list and never raises a JSON error through this path.
                if (!IsOk)
                    return null;

                // RawContent is parsed with the options held by the response. A body that is the
                // JSON literal null also yields null, which a caller can tell apart from a status
                // mismatch only by checking IsOk.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeProjectSummaryList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.ReadOutcomeProjectSummaryList result)
            {
                // Clearing result first means the out value is null on every failure path,
                // including when Ok throws, which matches the NotNullWhen(true) contract that only
                // a true return guarantees a value.
                result = null;
                try
                {
                    // Every exception type thrown by Ok is caught below, not just JSON errors.
                    result = Ok();
                }
                catch(Exception exception)
                {
                    // The failure is logged with the 200 status and then swallowed, so TryOk never
                    // throws for a bad body and the caller only sees false.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // Worked cases: status 401 makes DefaultOk return null, nothing is logged, result
                // is false; status 200 with body "{" throws, is logged, result is false; status
                // 200 with a valid list object returns true with a non-null result.
                return result != null;
            }
            #endregion 200 OK ReadOutcomeProjectSummaryList

            #region 401 Unauthorized Problem
            /// <summary>
            /// Returns this instance is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // Returns the Problem from DefaultUnauthorized, or null when StatusCode is not
                // 401; parse errors propagate to the caller.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultUnauthorized();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultUnauthorized()
            {
                // Problem is the model shared by all error statuses, so this 401 check is what
                // keeps a 429 Problem body from being returned as an unauthorized one.
                if (!IsUnauthorized)
                    return null;

                // Parses the whole body again on every call; callers that need the value more than
                // once should keep the returned object.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Starts from null so a thrown exception or a non-401 status leaves the out value
                // empty.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception exception)
                {
                    // The exception is logged under the Unauthorized status and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // False covers three cases alike: a status other than 401, a parse failure, and a
                // body that deserialized to null.
                return result != null;
            }
            #endregion 401 Unauthorized Problem

            #region 429 Too Many Requests Problem
            /// <summary>
            /// Returns this instance is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                // Mirrors the 401 accessor for status 429; a 200 or 401 response returns null here
                // without touching the body.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultTooManyRequests();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultTooManyRequests()
            {
                // Because each Default method tests a different status, at most one accessor on a
                // given response can return a non-null value.
                if (!IsTooManyRequests)
                    return null;

                // Deserialized with the same options as every other accessor on this response, so
                // naming and casing rules match across statuses.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // The out value stays null unless TooManyRequests completes and returns an object.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch(Exception exception)
                {
                    // Logged with TooManyRequests as the status so the log shows which accessor
                    // failed to parse the body.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // Returns true only when the response is 429 and its body parsed to a non-null
                // Problem.
                return result != null;
            }
            #endregion 429 Too Many Requests Problem

            /// <summary>
            /// Shared by every Try accessor in this class: it writes one error-level entry under
            /// the RestLogEvents.ApiDeserializationFailed event id, with the exception attached and
            /// the status as the structured {code} value, and it neither rethrows nor changes the
            /// response.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Response containing a Unit Type List operation
        /// </summary>
        public class ListUnitTypesApiResponse : Talrara.Generated.Client.ApiResponse, IListUnitTypesApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Creates the response from already read content.
            /// </summary>
            public ListUnitTypesApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for the Try accessors; the string body and other exchange data
                // go to the ApiResponse base.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from a content stream.
            /// </summary>
            public ListUnitTypesApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload of the constructor above; the accessors still read RawContent
                // rather than the stream.
                Logger = logger;
            }

            #region 200 OK ReadOutcomeUnitTypeList
            /// <summary>
            /// Returns this instance is Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.ReadOutcomeUnitTypeList Ok()
            {
                // Delegates to DefaultOk: a non-200 status returns null, and a malformed 200 body
                // throws out of this method.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.ReadOutcomeUnitTypeList result = null;
                if (localVarIndexFound == 0) result = DefaultOk();
                return result;
            }

            private Talrara.Generated.Model.ReadOutcomeUnitTypeList DefaultOk()
            {
                // Guards the unit type list parse so that a 404 or 429 Problem body never reaches
                // a ReadOutcomeUnitTypeList deserialization.
                if (!IsOk)
                    return null;

                // Each call parses RawContent again and returns a new object; two calls on one
                // response do not return the same instance.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeUnitTypeList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.ReadOutcomeUnitTypeList result)
            {
                // Reset first so a thrown exception leaves the out value null.
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception exception)
                {
                    // Catches any exception from Ok, logs it under status 200 and drops it, so
                    // TryOk does not throw for a bad body.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // True only for a 200 response whose body parsed to a non-null
                // ReadOutcomeUnitTypeList.
                return result != null;
            }
            #endregion 200 OK ReadOutcomeUnitTypeList

            #region 401 Unauthorized Problem
            /// <summary>
            /// Returns this instance is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // Returns the 401 Problem or null; exceptions come only from parsing the body.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultUnauthorized();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultUnauthorized()
            {
                // The status check is the only thing that tells this Problem from the 404 or 429
                // Problem, since all three share one model.
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Out value starts null and is set only if Unauthorized returns.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception exception)
                {
                    // The error is logged with the Unauthorized status and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // A non-401 response returns false without logging, because DefaultUnauthorized
                // returns before parsing.
                return result != null;
            }
            #endregion 401 Unauthorized Problem

            #region 404 Not Found Problem
            /// <summary>
            /// Returns this instance is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem NotFound()
            {
                // This operation also handles 404; NotFound yields the Problem only when
                // StatusCode is exactly NotFound.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultNotFound();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultNotFound()
            {
                // Returns null for every other status, so a 200 list response cannot be read as a
                // not-found Problem.
                if (!IsNotFound)
                    return null;

                // Same Problem parse as the 401 and 429 accessors; only the preceding guard
                // differs.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Cleared first so a parse failure leaves the caller with null.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception exception)
                {
                    // Logged under NotFound, then swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                // Worked case: a 404 whose body is valid Problem JSON gives true; a 404 with an
                // empty body makes the parser throw, which is logged, and the result is false.
                return result != null;
            }
            #endregion 404 Not Found Problem

            #region 429 Too Many Requests Problem
            /// <summary>
            /// Returns this instance is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                // Returns the 429 Problem or null for any other status.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultTooManyRequests();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultTooManyRequests()
            {
                // Guard before parse, as in the other accessors; it is skipped only when
                // StatusCode is TooManyRequests.
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Out value stays null on mismatch or failure.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch(Exception exception)
                {
                    // The TooManyRequests status goes to the log so the failing accessor can be
                    // identified.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only when the status is 429 and the body parsed to a non-null Problem.
                return result != null;
            }
            #endregion 429 Too Many Requests Problem

            /// <summary>
            /// Logs the caught exception at error level with the status as the structured {code}
            /// value; it does not rethrow, so every Try accessor here reports failure only through
            /// its false return.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Response containing a Project Site operation
        /// </summary>
        public class PutProjectSiteApiResponse : Talrara.Generated.Client.ApiResponse, IPutProjectSiteApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Creates the response from already read content.
            /// </summary>
            public PutProjectSiteApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stores the logger used by this class's Try accessors; everything else is handed
                // to the ApiResponse base.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from a content stream.
            /// </summary>
            public PutProjectSiteApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; whichever constructor is used, the parsing below reads
                // RawContent.
                Logger = logger;
            }

            #region 200 OK WriteOutcomeProjectSite
            /// <summary>
            /// Returns this instance is Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeProjectSite Ok()
            {
                // Delegates to DefaultOk; a non-200 status returns null, and only a body that will
                // not parse as WriteOutcomeProjectSite throws.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.WriteOutcomeProjectSite result = null;
                if (localVarIndexFound == 0) result = DefaultOk();
                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeProjectSite DefaultOk()
            {
                // Without this check, a 401, 404 or 429 Problem body would be parsed as a site
                // write outcome, which may fail or yield a wrongly shaped object.
                if (!IsOk)
                    return null;

                // Parses RawContent into the site write outcome with the response's serializer
                // options; a JSON null body returns null.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeProjectSite>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeProjectSite result)
            {
                // Starting at null means the out value is empty whenever Ok throws.
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception exception)
                {
                    // Failures are logged with status 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // True only when the write response is 200 and its body parsed to a non-null
                // outcome.
                return result != null;
            }
            #endregion 200 OK WriteOutcomeProjectSite

            #region 401 Unauthorized Problem
            /// <summary>
            /// Returns this instance is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // Returns the 401 Problem for a rejected site write, or null for any other status.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultUnauthorized();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultUnauthorized()
            {
                // Keeps the shared Problem model from being returned for the 404 or 429 case
                // through this accessor.
                if (!IsUnauthorized)
                    return null;

                // Parses the body again on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Cleared first so a thrown exception leaves the out value null.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception exception)
                {
                    // Logged under Unauthorized and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // False for a non-401 status, a parse failure, or a JSON null body.
                return result != null;
            }
            #endregion 401 Unauthorized Problem

            #region 404 Not Found Problem
            /// <summary>
            /// Returns this instance is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem NotFound()
            {
                // Returns the 404 Problem when StatusCode is NotFound, otherwise null.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultNotFound();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultNotFound()
            {
                // Status guard before parsing, so a 200 outcome body is never read as a Problem
                // here.
                if (!IsNotFound)
                    return null;

                // Same Problem parse as the other error accessors of this class.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Out value starts null and stays null on mismatch or exception.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception exception)
                {
                    // Logged with NotFound as the status, then swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                // True only for a 404 whose body parsed to a non-null Problem.
                return result != null;
            }
            #endregion 404 Not Found Problem

            #region 429 Too Many Requests Problem
            /// <summary>
            /// Returns this instance is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                // Returns the 429 Problem or null for any other status.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultTooManyRequests();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultTooManyRequests()
            {
                // Only a TooManyRequests status gets past this guard to the parser.
                if (!IsTooManyRequests)
                    return null;

                // Deserializes RawContent into Problem with the response's options.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Reset so a failure leaves the out value null.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch(Exception exception)
                {
                    // The exception is logged under TooManyRequests and dropped.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only for a 429 response with a non-null Problem body.
                return result != null;
            }
            #endregion 429 Too Many Requests Problem

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // One error-level log entry per caught exception, tagged with the
                // ApiDeserializationFailed event id and the status as {code}; the response itself
                // is left unchanged.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Response containing a Project Terms operation
        /// </summary>
        public class PutProjectTermsApiResponse : Talrara.Generated.Client.ApiResponse, IPutProjectTermsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Creates the response from already read content.
            /// </summary>
            public PutProjectTermsApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger for failure logging in the Try accessors; the string body and
                // other exchange data go to the base.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from a content stream.
            /// </summary>
            public PutProjectTermsApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; parsing below still reads RawContent.
                Logger = logger;
            }

            #region 200 OK WriteOutcomeProjectTerms
            /// <summary>
            /// Returns this instance is Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeProjectTerms Ok()
            {
                // Delegates to DefaultOk: null for any non-200 status, an exception only when the
                // 200 body cannot be parsed as WriteOutcomeProjectTerms.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.WriteOutcomeProjectTerms result = null;
                if (localVarIndexFound == 0) result = DefaultOk();
                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeProjectTerms DefaultOk()
            {
                // Stops a 409 or other Problem body from being parsed as a terms write outcome.
                if (!IsOk)
                    return null;

                // Parses the terms outcome from RawContent with the response's serializer options,
                // creating a new object on every call.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeProjectTerms>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeProjectTerms result)
            {
                // Cleared first so a thrown exception leaves the out value null.
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception exception)
                {
                    // Logged under status 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // True only for a 200 response with a non-null terms outcome.
                return result != null;
            }
            #endregion 200 OK WriteOutcomeProjectTerms

            #region 401 Unauthorized Problem
            /// <summary>
            /// Returns this instance is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // Returns the 401 Problem for a rejected terms write, or null for any other
                // status.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultUnauthorized();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultUnauthorized()
            {
                // Of the five statuses this class handles, only 401 passes this guard.
                if (!IsUnauthorized)
                    return null;

                // Same Problem parse used for 404, 409 and 429.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Out value starts null.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception exception)
                {
                    // Logged with the Unauthorized status and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // False when the status differs, the parse throws, or the body is JSON null.
                return result != null;
            }
            #endregion 401 Unauthorized Problem

            #region 404 Not Found Problem
            /// <summary>
            /// Returns this instance is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem NotFound()
            {
                // Returns the 404 Problem or null.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultNotFound();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultNotFound()
            {
                // The guard keeps a 409 Problem body from coming back through this accessor.
                if (!IsNotFound)
                    return null;

                // Parses RawContent again on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Cleared so the out value is null on every failure path.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch(Exception exception)
                {
                    // Logged under NotFound, then swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                // True only for a 404 whose body parsed to a non-null Problem.
                return result != null;
            }
            #endregion 404 Not Found Problem

            #region 409 Conflict Problem
            /// <summary>
            /// Returns this instance is Conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem Conflict()
            {
                // Conflict is the status that only the terms write handles among these classes; it
                // returns the Problem for a 409 and null otherwise.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultConflict();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultConflict()
            {
                // Worked case: a response with StatusCode 409 passes this check, while the same
                // body on a 404 response returns null here and is reachable only through NotFound.
                if (!IsConflict)
                    return null;

                // Parses the conflict Problem from RawContent with the response's options.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Out value starts null so an exception leaves it empty.
                result = null;
                try
                {
                    result = Conflict();
                }
                catch(Exception exception)
                {
                    // The failure is logged under Conflict and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Conflict);
                }
                // True only for a 409 response with a non-null Problem body.
                return result != null;
            }
            #endregion 409 Conflict Problem

            #region 429 Too Many Requests Problem
            /// <summary>
            /// Returns this instance is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                // Returns the 429 Problem or null.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultTooManyRequests();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultTooManyRequests()
            {
                // Only TooManyRequests reaches the parser below.
                if (!IsTooManyRequests)
                    return null;

                // Same Problem parse as the other error accessors.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Cleared first for the failure paths.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch(Exception exception)
                {
                    // Logged under TooManyRequests and swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only for a 429 with a non-null Problem body.
                return result != null;
            }
            #endregion 429 Too Many Requests Problem

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Error-level entry with the ApiDeserializationFailed event id, the caught
                // exception and the status as {code}; nothing is rethrown.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Response containing a Project Deduction List operation
        /// </summary>
        public partial class ListProjectDeductionsApiResponse : Talrara.Generated.Client.ApiResponse, IListProjectDeductionsApiResponse
        {
            #region 404 Not Found Problem
            /// <summary>
            /// Returns the deduction list's 404 Problem, or null when the status is anything else.
            /// </summary>
            private Talrara.Generated.Model.Problem DefaultNotFound()
            {
                // Keeps the Problem parse limited to 404 responses; any other status returns
                // before RawContent is read.
                if (!IsNotFound)
                    return null;

                // Parses RawContent into Problem with the response's serializer options on every
                // call.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Starts the out value at null so a thrown exception leaves it empty.
                result = null;
                try
                {
                    // Exceptions from NotFound are caught below whatever their type.
                    result = NotFound();
                }
                catch(Exception exception)
                {
                    // Logged with the NotFound status and swallowed, so TryNotFound never throws
                    // for a bad body.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                // True only for a 404 whose body parsed to a non-null Problem.
                return result != null;
            }
            #endregion 404 Not Found Problem

            #region 429 Too Many Requests Problem
            /// <summary>
            /// Returns this instance is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem TooManyRequests()
            {
                // Returns the 429 Problem from DefaultTooManyRequests, or null for any other
                // status.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultTooManyRequests();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultTooManyRequests()
            {
                // Status guard before parsing, as in every other accessor here.
                if (!IsTooManyRequests)
                    return null;

                // Deserializes RawContent into the shared Problem model.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Reset so a failure leaves the out value null.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch(Exception exception)
                {
                    // The failure is logged under TooManyRequests and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only when the status is 429 and the body parsed to a non-null Problem.
                return result != null;
            }
            #endregion 429 Too Many Requests Problem

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Writes an error-level entry under the ApiDeserializationFailed event id with the
                // exception and the status as {code}; it does not rethrow, so the calling Try
                // accessor returns false.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A Response containing a Replace Project Deductions operation
        /// </summary>
        public partial class ReplaceProjectDeductionsApiResponse : Talrara.Generated.Client.ApiResponse, IReplaceProjectDeductionsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Creates the response from already read content.
            /// </summary>
            public ReplaceProjectDeductionsApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Keeps the logger; the string body and the rest of the exchange go to the
                // ApiResponse base.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from a content stream.
            /// </summary>
            public ReplaceProjectDeductionsApiResponse(Microsoft.Extensions.Logging.ILogger<ProjectsApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; the accessors below read RawContent, not the stream.
                Logger = logger;
            }

            #region 200 OK WriteOutcomeProjectDeductionList
            /// <summary>
            /// Returns this instance is Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeProjectDeductionList Ok()
            {
                // Delegates to DefaultOk: null for any non-200 status, an exception only when the
                // 200 body cannot be parsed as WriteOutcomeProjectDeductionList.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.WriteOutcomeProjectDeductionList result = null;
                if (localVarIndexFound == 0) result = DefaultOk();
                return result;
            }

            private Talrara.Generated.Model.WriteOutcomeProjectDeductionList DefaultOk()
            {
                // Prevents a 401 or 404 Problem body from being parsed as a deduction list write
                // outcome.
                if (!IsOk)
                    return null;

                // Parses the replacement outcome from RawContent with the response's options,
                // creating a new object on every call.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeProjectDeductionList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeProjectDeductionList result)
            {
                // Cleared first so a thrown exception leaves the out value null.
                result = null;
                try
                {
                    result = Ok();
                }
                catch(Exception exception)
                {
                    // Logged under status 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // Worked case: a 200 with a valid outcome body gives true; a 404 gives false with
                // nothing logged, because DefaultOk returns before parsing.
                return result != null;
            }
            #endregion 200 OK WriteOutcomeProjectDeductionList

            #region 401 Unauthorized Problem
            /// <summary>
            /// Returns this instance is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem Unauthorized()
            {
                // Returns the 401 Problem for a rejected replacement, or null for any other
                // status.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultUnauthorized();
                return result;
            }

            private Talrara.Generated.Model.Problem DefaultUnauthorized()
            {
                // Only a 401 status reaches the parse below.
                if (!IsUnauthorized)
                    return null;

                // Same Problem parse as the 404 accessor; only the guard differs.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Try returns content defined for the status code.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Out value starts null.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch(Exception exception)
                {
                    // Logged with the Unauthorized status and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // False for a non-401 status, a parse failure, or a JSON null body.
                return result != null;
            }
            #endregion 401 Unauthorized Problem

            #region 404 Not Found Problem
            /// <summary>
            /// Returns this instance is NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns content defined for the status code or throws an error.
            /// </summary>
            public Talrara.Generated.Model.Problem NotFound()
            {
                // Returns the 404 Problem for a replacement aimed at something the server did not
                // find, or null when StatusCode is not NotFound; a malformed 404 body throws out
                // of this method.
                int localVarIndexFound = 0;
                Talrara.Generated.Model.Problem result = null;
                if (localVarIndexFound == 0) result = DefaultNotFound();
                return result;
            }
            #endregion 404 Not Found Problem
        }
    }
}
