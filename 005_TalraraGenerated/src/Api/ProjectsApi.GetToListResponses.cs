using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class ProjectsApi : IProjectsApi
    {
        /// <summary>
        /// A Response wrapper for operation GetProjectApprovalChain
        /// </summary>
        public partial class GetProjectApprovalChainApiResponse : Client.ApiResponse, IGetProjectApprovalChainApiResponse, Client.IOk<Model.ReadOutcomeProjectApprovalChain>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            #region NotFound

            /// <summary>
            /// This class's members are spread across partial files. This method parses only a 404.
            /// For any other status it returns null without reading RawContent, so NotFound and
            /// TryNotFound cannot throw for other statuses.
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!this.IsNotFound)
                {
                    return default;
                }
                // A body that is the JSON literal null parses to null here rather than throwing.
                // Empty or malformed text throws JsonException, which TryNotFound catches and
                // logs.
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.NotFound: There is no matching project resource.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.NotFound</returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                // Set before the try so the out parameter is null on every false return, including
                // the catch path.
                result = default;
                try
                {
                    result = this.NotFound();
                }
                catch (Exception exception)
                {
                    // Every exception type is caught and logged, not only JsonException. The
                    // status code is logged with it so a failed 404 parse can be told apart from a
                    // failed 429 parse.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.NotFound);
                    return false;
                }
                // Returns true only for a 404 whose body parsed to an object, which is what
                // NotNullWhen(true) promises. A non-404 status or a null body returns false
                // without logging.
                return result != null;
            }
            #endregion NotFound

            #region TooManyRequests

            /// <summary>
            /// IsTooManyRequests returns true when the status code is TooManyRequests (429)
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? TooManyRequests()
            {
                // overrideCount stays 0 in this method, so the default parse always runs and its
                // result is returned unchanged.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultTooManyRequests();
                }
                return result;
            }

            /// <summary>
            /// Only a 429 is parsed. Any other status returns null, so TooManyRequests() alone
            /// cannot tell "not a 429" from "429 with a null body"; TryTooManyRequests has the same
            /// gap.
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!this.IsTooManyRequests)
                {
                    return default;
                }
                // Uses the serializer options passed to the response, so property naming follows
                // whatever the caller configured.
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.TooManyRequests</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                // Ensures the out value is null if the parse throws.
                result = default;
                try
                {
                    result = this.TooManyRequests();
                }
                catch (Exception exception)
                {
                    // Logging replaces the exception, so callers see only false; the exception
                    // reaches the log alone.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.TooManyRequests);
                    return false;
                }
                // False both for a non-429 status and for a 429 whose body was JSON null; only the
                // latter case is worth retrying a read of RawContent for.
                return result != null;
            }
            #endregion TooManyRequests

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Error-level entry under RestLogEvents.ApiDeserializationFailed. The {code}
                // placeholder takes the HttpStatusCode value passed in, and the exception is
                // attached for its stack trace.
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// A Response wrapper for operation GetProjectMembers
        /// </summary>
        public class GetProjectMembersApiResponse : Client.ApiResponse, IGetProjectMembersApiResponse, Client.IOk<Model.ReadOutcomeProjectMembers>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger instance for the api response.
            /// </summary>
            public ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Constructs an instance of GetProjectMembersApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetProjectMembersApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is used only when a Try method catches a parse failure. Both
                // constructors store it the same way and differ only in how the body is handed to
                // the base class.
                this.Logger = logger;
            }

            /// <summary>
            /// Constructs an instance of GetProjectMembersApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetProjectMembersApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload of the constructor above. contentStream may be null; what
                // happens with it is left to the base class.
                this.Logger = logger;
            }

            #region Ok

            /// <summary>
            /// IsOk returns true when the status code is OK (200)
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.ReadOutcomeProjectMembers? Ok()
            {
                // overrideCount is always 0 here, so DefaultOk always decides the result.
                int overrideCount = 0;
                Model.ReadOutcomeProjectMembers? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultOk();
                }
                return result;
            }

            /// <summary>
            /// Only an exact 200 is parsed. A 201 or 204 returns null, so callers must check IsOk
            /// to tell a non-200 from a 200 with a null body.
            /// </summary>
            private Model.ReadOutcomeProjectMembers? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return default;
                }
                // Throws JsonException for empty or malformed text. A body of the literal null
                // returns null instead.
                Model.ReadOutcomeProjectMembers? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeProjectMembers>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.OK</returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeProjectMembers? result)
            {
                // Keeps the out parameter null whenever false is returned.
                result = default;
                try
                {
                    result = this.Ok();
                }
                catch (Exception exception)
                {
                    // Any exception from the parse ends here. It is logged with OK so the entry
                    // names the status that failed.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.OK);
                    return false;
                }
                // True only when the status is 200 and the body held an object.
                return result != null;
            }
            #endregion Ok


            #region Unauthorized

            /// <summary>
            /// IsUnauthorized returns true when the status code is Unauthorized (401)
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? Unauthorized()
            {
                // With overrideCount fixed at 0, the 401 body is always read by
                // DefaultUnauthorized.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Parses only for 401; every other status yields null without touching RawContent.
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                if (!this.IsUnauthorized)
                {
                    return default;
                }
                // A JSON null body gives null, so a 401 can still leave TryUnauthorized returning
                // false with nothing logged.
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.Unauthorized</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null until a Problem is parsed.
                result = default;
                try
                {
                    result = this.Unauthorized();
                }
                catch (Exception exception)
                {
                    // Logged with Unauthorized so failures are grouped by status.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.Unauthorized);
                    return false;
                }
                // True only for a 401 with a non-null Problem body.
                return result != null;
            }
            #endregion Unauthorized

            #region NotFound

            /// <summary>
            /// IsNotFound returns true when the status code is NotFound (404)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.NotFound: There is no matching project resource.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? NotFound()
            {
                // overrideCount is 0 throughout, so DefaultNotFound's result is returned as is.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultNotFound();
                }
                return result;
            }

            /// <summary>
            /// Returns null for every status except 404, so NotFound() never throws for a 200 or
            /// 401.
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!this.IsNotFound)
                {
                    return default;
                }
                // Problem is parsed with the same options as the 200 payload.
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.NotFound: There is no matching project resource.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.NotFound</returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null on every path that returns false.
                result = default;
                try
                {
                    result = this.NotFound();
                }
                catch (Exception exception)
                {
                    // Failure is logged under NotFound and reported only as false.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.NotFound);
                    return false;
                }
                // A 404 with a JSON null body returns false with no log entry.
                return result != null;
            }
            #endregion NotFound

            #region TooManyRequests

            /// <summary>
            /// IsTooManyRequests returns true when the status code is TooManyRequests (429)
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? TooManyRequests()
            {
                // Always takes the default parse, since overrideCount never leaves 0.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultTooManyRequests();
                }
                return result;
            }

            /// <summary>
            /// Parses only for 429; other statuses give null.
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!this.IsTooManyRequests)
                {
                    return default;
                }
                // Malformed or empty text throws JsonException; TryTooManyRequests turns that into
                // a logged false.
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.TooManyRequests</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                // Out value starts null so the catch path returns it unset.
                result = default;
                try
                {
                    result = this.TooManyRequests();
                }
                catch (Exception exception)
                {
                    // Logged with TooManyRequests so a bad rate-limit body is distinguishable in
                    // the log.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.TooManyRequests);
                    return false;
                }
                // True only for a 429 carrying a Problem object.
                return result != null;
            }
            #endregion TooManyRequests

            /// <summary>
            /// Each wrapper class has its own copy of this method. The message template and event
            /// id are the same in each, so log queries on ApiDeserializationFailed cover all of
            /// them.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// A Response wrapper for operation GetProjectSite
        /// </summary>
        public class GetProjectSiteApiResponse : Client.ApiResponse, IGetProjectSiteApiResponse, Client.IOk<Model.ReadOutcomeProjectSite>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger instance for the api response.
            /// </summary>
            public ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Constructs an instance of GetProjectSiteApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetProjectSiteApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stored only for failure logging in the Try methods.
                this.Logger = logger;
            }

            /// <summary>
            /// Constructs an instance of GetProjectSiteApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetProjectSiteApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream-based counterpart of the constructor above; the logger is kept the same
                // way.
                this.Logger = logger;
            }

            #region Ok

            /// <summary>
            /// IsOk returns true when the status code is OK (200)
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.ReadOutcomeProjectSite? Ok()
            {
                // overrideCount stays 0, so DefaultOk always supplies the result.
                int overrideCount = 0;
                Model.ReadOutcomeProjectSite? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultOk();
                }
                return result;
            }

            /// <summary>
            /// Only status 200 is parsed; any other status returns null with no parse attempt.
            /// </summary>
            private Model.ReadOutcomeProjectSite? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return default;
                }
                // Throws JsonException on empty or malformed text; returns null for a literal null
                // body.
                Model.ReadOutcomeProjectSite? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeProjectSite>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.OK</returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeProjectSite? result)
            {
                // Null on all false paths.
                result = default;
                try
                {
                    result = this.Ok();
                }
                catch (Exception exception)
                {
                    // Catches every exception type and logs it under OK.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.OK);
                    return false;
                }
                // True only for a 200 whose body parsed to a ReadOutcomeProjectSite.
                return result != null;
            }
            #endregion Ok


            #region Unauthorized

            /// <summary>
            /// IsUnauthorized returns true when the status code is Unauthorized (401)
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? Unauthorized()
            {
                // Default parse always runs because overrideCount is 0.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Non-401 statuses return null without parsing.
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                if (!this.IsUnauthorized)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.Unauthorized</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                // Ensures null output on failure.
                result = default;
                try
                {
                    result = this.Unauthorized();
                }
                catch (Exception exception)
                {
                    // Logged under Unauthorized.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.Unauthorized);
                    return false;
                }
                // False also for a 401 with a JSON null body, without logging.
                return result != null;
            }
            #endregion Unauthorized

            #region NotFound

            /// <summary>
            /// IsNotFound returns true when the status code is NotFound (404)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.NotFound: Not found.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? NotFound()
            {
                // overrideCount is 0, so DefaultNotFound decides the result.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultNotFound();
                }
                return result;
            }

            /// <summary>
            /// Parses only a 404.
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!this.IsNotFound)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.NotFound: Not found.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.NotFound</returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null on every false return.
                result = default;
                try
                {
                    result = this.NotFound();
                }
                catch (Exception exception)
                {
                    // Logged under NotFound; the exception is not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.NotFound);
                    return false;
                }
                // True only for a 404 with a Problem object.
                return result != null;
            }
            #endregion NotFound

            #region TooManyRequests

            /// <summary>
            /// IsTooManyRequests returns true when the status code is TooManyRequests (429)
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? TooManyRequests()
            {
                // Default 429 parse always runs.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultTooManyRequests();
                }
                return result;
            }

            /// <summary>
            /// Non-429 statuses return null untouched.
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!this.IsTooManyRequests)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.TooManyRequests</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                // Out value null until the parse succeeds.
                result = default;
                try
                {
                    result = this.TooManyRequests();
                }
                catch (Exception exception)
                {
                    // Logged under TooManyRequests.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.TooManyRequests);
                    return false;
                }
                // True only for a 429 carrying a Problem.
                return result != null;
            }
            #endregion TooManyRequests

            /// <summary>
            /// Same log shape as the other wrappers: Error level, ApiDeserializationFailed, status
            /// code in {code}.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// A Response wrapper for operation GetProjectTerms
        /// </summary>
        public class GetProjectTermsApiResponse : Client.ApiResponse, IGetProjectTermsApiResponse, Client.IOk<Model.ReadOutcomeProjectTerms>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger instance for the api response.
            /// </summary>
            public ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Constructs an instance of GetProjectTermsApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetProjectTermsApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is kept only for the Try methods' failure path.
                this.Logger = logger;
            }

            /// <summary>
            /// Constructs an instance of GetProjectTermsApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetProjectTermsApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload; otherwise the same as the string constructor.
                this.Logger = logger;
            }

            #region Ok

            /// <summary>
            /// IsOk returns true when the status code is OK (200)
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.ReadOutcomeProjectTerms? Ok()
            {
                // overrideCount never changes from 0, so DefaultOk's value is returned.
                int overrideCount = 0;
                Model.ReadOutcomeProjectTerms? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultOk();
                }
                return result;
            }

            /// <summary>
            /// Only a 200 is parsed into ReadOutcomeProjectTerms; other statuses give null.
            /// </summary>
            private Model.ReadOutcomeProjectTerms? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return default;
                }
                // JsonException propagates from here to Ok() callers; only TryOk catches it.
                Model.ReadOutcomeProjectTerms? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeProjectTerms>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.OK</returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeProjectTerms? result)
            {
                // Null on every false path.
                result = default;
                try
                {
                    result = this.Ok();
                }
                catch (Exception exception)
                {
                    // Logged under OK and swallowed.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.OK);
                    return false;
                }
                // True only for a 200 with a non-null body object.
                return result != null;
            }
            #endregion Ok


            #region Unauthorized

            /// <summary>
            /// IsUnauthorized returns true when the status code is Unauthorized (401)
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? Unauthorized()
            {
                // Default 401 parse always applies.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Non-401 statuses return null without parsing.
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                if (!this.IsUnauthorized)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.Unauthorized</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null until a Problem is read.
                result = default;
                try
                {
                    result = this.Unauthorized();
                }
                catch (Exception exception)
                {
                    // Logged under Unauthorized.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.Unauthorized);
                    return false;
                }
                // True only for a 401 with a Problem object.
                return result != null;
            }
            #endregion Unauthorized

            #region NotFound

            /// <summary>
            /// IsNotFound returns true when the status code is NotFound (404)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.NotFound: There is no matching project resource.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? NotFound()
            {
                // Default 404 parse always applies.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultNotFound();
                }
                return result;
            }

            /// <summary>
            /// Non-404 statuses return null without parsing.
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!this.IsNotFound)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.NotFound: There is no matching project resource.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.NotFound</returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null on failure paths.
                result = default;
                try
                {
                    result = this.NotFound();
                }
                catch (Exception exception)
                {
                    // Logged under NotFound.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.NotFound);
                    return false;
                }
                // True only for a 404 with a Problem object.
                return result != null;
            }
            #endregion NotFound

            #region TooManyRequests

            /// <summary>
            /// IsTooManyRequests returns true when the status code is TooManyRequests (429)
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? TooManyRequests()
            {
                // Default 429 parse always applies.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultTooManyRequests();
                }
                return result;
            }

            /// <summary>
            /// Non-429 statuses return null without parsing.
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!this.IsTooManyRequests)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.TooManyRequests</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null on failure paths.
                result = default;
                try
                {
                    result = this.TooManyRequests();
                }
                catch (Exception exception)
                {
                    // Logged under TooManyRequests.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.TooManyRequests);
                    return false;
                }
                // True only for a 429 with a Problem object.
                return result != null;
            }
            #endregion TooManyRequests

            /// <summary>
            /// Per-class copy of the shared logging shape.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// A Response wrapper for operation ListFloors
        /// </summary>
        public class ListFloorsApiResponse : Client.ApiResponse, IListFloorsApiResponse, Client.IOk<Model.ReadOutcomeBuildingFloorList>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger instance for the api response.
            /// </summary>
            public ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Constructs an instance of ListFloorsApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListFloorsApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is used only when a Try method catches.
                this.Logger = logger;
            }

            /// <summary>
            /// Constructs an instance of ListFloorsApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListFloorsApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream counterpart of the constructor above.
                this.Logger = logger;
            }

            #region Ok

            /// <summary>
            /// IsOk returns true when the status code is OK (200)
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.ReadOutcomeBuildingFloorList? Ok()
            {
                // overrideCount is 0, so DefaultOk always runs.
                int overrideCount = 0;
                Model.ReadOutcomeBuildingFloorList? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultOk();
                }
                return result;
            }

            /// <summary>
            /// Only a 200 is parsed into ReadOutcomeBuildingFloorList. A list that is empty but
            /// well formed still yields an object, so TryOk returns true for it.
            /// </summary>
            private Model.ReadOutcomeBuildingFloorList? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return default;
                }
                // Throws JsonException for empty or malformed text; a literal null body gives
                // null.
                Model.ReadOutcomeBuildingFloorList? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeBuildingFloorList>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.OK</returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeBuildingFloorList? result)
            {
                // Null on every false path.
                result = default;
                try
                {
                    result = this.Ok();
                }
                catch (Exception exception)
                {
                    // Logged under OK; callers get false.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.OK);
                    return false;
                }
                // True only for a 200 whose body parsed to an object.
                return result != null;
            }
            #endregion Ok


            #region Unauthorized

            /// <summary>
            /// IsUnauthorized returns true when the status code is Unauthorized (401)
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? Unauthorized()
            {
                // Default 401 parse always applies.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Non-401 statuses return null.
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                if (!this.IsUnauthorized)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.Unauthorized</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null until parsed.
                result = default;
                try
                {
                    result = this.Unauthorized();
                }
                catch (Exception exception)
                {
                    // Logged under Unauthorized.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.Unauthorized);
                    return false;
                }
                // True only for a 401 with a Problem object.
                return result != null;
            }
            #endregion Unauthorized

            #region NotFound

            /// <summary>
            /// IsNotFound returns true when the status code is NotFound (404)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.NotFound: Not found.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? NotFound()
            {
                // Default 404 parse always applies.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultNotFound();
                }
                return result;
            }

            /// <summary>
            /// Non-404 statuses return null.
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!this.IsNotFound)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.NotFound: Not found.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.NotFound</returns>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null on failure paths.
                result = default;
                try
                {
                    result = this.NotFound();
                }
                catch (Exception exception)
                {
                    // Logged under NotFound.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.NotFound);
                    return false;
                }
                // True only for a 404 with a Problem object.
                return result != null;
            }
            #endregion NotFound

            #region TooManyRequests

            /// <summary>
            /// IsTooManyRequests returns true when the status code is TooManyRequests (429)
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? TooManyRequests()
            {
                // Default 429 parse always applies.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultTooManyRequests();
                }
                return result;
            }

            /// <summary>
            /// Non-429 statuses return null.
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!this.IsTooManyRequests)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.TooManyRequests: Rate limit exceeded.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.TooManyRequests</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null on failure paths.
                result = default;
                try
                {
                    result = this.TooManyRequests();
                }
                catch (Exception exception)
                {
                    // Logged under TooManyRequests.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.TooManyRequests);
                    return false;
                }
                // True only for a 429 with a Problem object.
                return result != null;
            }
            #endregion TooManyRequests

            /// <summary>
            /// Same Error-level entry and event id as the other wrappers.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// A Response wrapper for operation ListProjectDeductions
        /// </summary>
        public partial class ListProjectDeductionsApiResponse : Client.ApiResponse, IListProjectDeductionsApiResponse, Client.IOk<Model.ReadOutcomeProjectDeductionList>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger instance for the api response.
            /// </summary>
            public ILogger<ProjectsApi> Logger { get; }

            /// <summary>
            /// Constructs an instance of ListProjectDeductionsApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListProjectDeductionsApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is kept for failure logging in the Try methods.
                this.Logger = logger;
            }

            /// <summary>
            /// Constructs an instance of ListProjectDeductionsApiResponse result
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListProjectDeductionsApiResponse(ILogger<ProjectsApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream counterpart of the constructor above.
                this.Logger = logger;
            }

            #region Ok

            /// <summary>
            /// IsOk returns true when the status code is OK (200)
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.ReadOutcomeProjectDeductionList? Ok()
            {
                // overrideCount is 0, so DefaultOk always supplies the value.
                int overrideCount = 0;
                Model.ReadOutcomeProjectDeductionList? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultOk();
                }
                return result;
            }

            /// <summary>
            /// Only a 200 is parsed; an empty list in a valid body still gives a non-null object.
            /// </summary>
            private Model.ReadOutcomeProjectDeductionList? DefaultOk()
            {
                if (!this.IsOk)
                {
                    return default;
                }
                // JsonException from malformed or empty text reaches Ok() callers directly; only
                // TryOk catches it.
                Model.ReadOutcomeProjectDeductionList? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeProjectDeductionList>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.OK: OK
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.OK</returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeProjectDeductionList? result)
            {
                // Null on every false path.
                result = default;
                try
                {
                    result = this.Ok();
                }
                catch (Exception exception)
                {
                    // Logged under OK and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.OK);
                    return false;
                }
                // True only for a 200 with a non-null body.
                return result != null;
            }
            #endregion Ok


            #region Unauthorized

            /// <summary>
            /// IsUnauthorized returns true when the status code is Unauthorized (401)
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? Unauthorized()
            {
                // Default 401 parse always applies.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultUnauthorized();
                }
                return result;
            }

            /// <summary>
            /// Non-401 statuses return null without parsing.
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                if (!this.IsUnauthorized)
                {
                    return default;
                }
                Model.Problem? consumedResult = System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
                return consumedResult;
            }

            /// <summary>
            /// Tries to return 'StatusCode' as HttpStatusCode.Unauthorized: Unauthorized.
            /// </summary>
            /// <returns>True if the response can be handled as HttpStatusCode.Unauthorized</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                // Null until a Problem is parsed.
                result = default;
                try
                {
                    result = this.Unauthorized();
                }
                catch (Exception exception)
                {
                    // Logged under Unauthorized.
                    OnDeserializationErrorDefaultImplementation(exception,HttpStatusCode.Unauthorized);
                    return false;
                }
                // True only for a 401 with a Problem object.
                return result != null;
            }
            #endregion Unauthorized

            #region NotFound

            /// <summary>
            /// IsNotFound returns true when the status code is NotFound (404)
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == this.StatusCode;

            /// <summary>
            /// Returns 'StatusCode' as HttpStatusCode.NotFound: Not found.
            /// </summary>
            /// <exception cref="JsonException"/>
            public Model.Problem? NotFound()
            {
                // overrideCount is 0, so the default 404 parse always decides the result.
                int overrideCount = 0;
                Model.Problem? result = default;
                if (overrideCount == 0)
                {
                    result = this.DefaultNotFound();
                }
                return result;
            }
            #endregion NotFound
        }
    }
}
