#nullable enable

using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
using System.Collections.Immutable;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// This is a partial hook. If no implementing declaration exists, the compiler removes
        /// every call to it.
        /// </summary>
        partial void FormatStudioListOpsConsoleAudit(StudioListOpsConsoleAuditApiResponse apiResponse);

        public partial class StudioListOpsConsoleAuditApiResponse : Talrara.Generated.Client.ApiResponse, IStudioListOpsConsoleAuditApiResponse
        {
            /// <summary>
            /// Logs a body that could not be read under the ApiDeserializationFailed event, with
            /// the exception and the status as the {code} value.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// This is a partial hook with no body here. If no implementing declaration exists, the
        /// compiler removes every call to it.
        /// </summary>
        partial void FormatStudioListOpsEvents(StudioListOpsEventsApiResponse apiResponse);

        /// <summary>
        /// Wraps the StudioListOpsEvents result. A 200 status is read as an OpsEventPage. Every
        /// other status, including other 2xx codes such as 201 or 204, is read as a Problem.
        /// </summary>
        public class StudioListOpsEventsApiResponse : Talrara.Generated.Client.ApiResponse, IStudioListOpsEventsApiResponse
        {
            /// <summary>
            /// Receives the deserialization failures caught by TryOk and TryDefault. It is set once
            /// in the constructor and never replaced.
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            #region Properties

            #region 200 OperationsEventStream

            /// <summary>
            /// Returns a value indicating whether this response was a Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise. 
            /// </summary>
            public Model.OpsEventPage? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise.
            /// </summary>
            private Model.OpsEventPage? DefaultOk()
            {
                // Any status other than 200 returns null here without touching the body, so an
                // error body is never parsed as a page.
                if (!IsOk)
                    return null;

                // This parses RawContent again on every call, with no caching, so repeated calls
                // return separate instances. Malformed JSON throws a JsonException. A body holding
                // only the JSON literal null returns null rather than throwing.
                return JsonSerializer.Deserialize<Model.OpsEventPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the Ok response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the Ok response and could be mapped</returns>
            public bool TryOk([NotNullWhen(true)] out Model.OpsEventPage? result)
            {
                // This clears the out value first, so it is null on every false path, including
                // the catch.
                result = default;

                // Every exception from Ok is caught here, not only JSON errors. A bad 200 body
                // becomes a false return plus a log entry instead of an exception for the caller.
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The log records 200 because this branch is only reached when IsOk is true
                    // and the body could not be parsed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }

                // A false return happens in two cases: the status is not 200, or the body parsed
                // to null. Neither case is logged. Returning true only when result is non-null is
                // what backs the NotNullWhen(true) attribute.
                return result != null;
            }
            #endregion 200 OperationsEventStream
            #region default Problem

            /// <summary>
            /// Returns a value indicating whether this response was a Default
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise. 
            /// </summary>
            public Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise.
            /// </summary>
            private Model.Problem? DefaultDefault()
            {
                // A 200 response returns null here, so a success body is never parsed as a
                // Problem.
                if (!IsDefault)
                    return null;

                // The error body is parsed with the same options as the success body. An empty or
                // non-JSON error body throws, and TryDefault catches that.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the default response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the default response and could be mapped</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                // This clears the out value so it is null whenever the method returns false.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // The status passed to the log is default(HttpStatusCode), which has the
                    // numeric value 0, not the response's own status. For example, a failed parse
                    // of a 503 body is logged with 0.
                    OnDeserializationErrorDefaultImplementation(e, default);
                    return false;
                }

                // A false return with nothing logged means either the status was 200 or the error
                // body was the JSON literal null.
                return result != null;
            }
            #endregion default Problem

            /// <summary>
            /// This overload takes a body already read as a string. The base constructor runs
            /// before Logger is assigned.
            /// </summary>
            public StudioListOpsEventsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            /// <summary>
            /// This overload takes the body as a stream, which the base constructor consumes.
            /// Logger is assigned only after the base constructor returns.
            /// </summary>
            public StudioListOpsEventsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            #endregion Properties

            /// <summary>
            /// Logs under the ApiDeserializationFailed event with the exception attached. The
            /// {code} placeholder receives the status argument as a structured value.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        partial void FormatStudioListOrders(StudioListOrdersApiResponse apiResponse);

        /// <summary>
        /// Wraps the StudioListOrders result. A 200 status is read as a StudioOrderPage. Every
        /// other status is read as a Problem.
        /// </summary>
        public class StudioListOrdersApiResponse : Talrara.Generated.Client.ApiResponse, IStudioListOrdersApiResponse
        {
            public ILogger<StudioApi> Logger { get; }

            #region Properties

            #region 200 StudioOrders

            /// <summary>
            /// Returns a value indicating whether this response was a Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise. 
            /// </summary>
            public Model.StudioOrderPage? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise.
            /// </summary>
            private Model.StudioOrderPage? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // This parses RawContent again on each call. Malformed JSON throws, and a JSON
                // null body returns null.
                return JsonSerializer.Deserialize<Model.StudioOrderPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the Ok response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the Ok response and could be mapped</returns>
            public bool TryOk([NotNullWhen(true)] out Model.StudioOrderPage? result)
            {
                result = default;

                try
                {
                    // Any exception from parsing is caught below and logged with status 200. It is
                    // never rethrown.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }

                // This returns false without logging when the status is not 200 or the body was
                // JSON null.
                return result != null;
            }
            #endregion 200 StudioOrders
            #region default Problem

            /// <summary>
            /// Returns a value indicating whether this response was a Default
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise. 
            /// </summary>
            public Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise.
            /// </summary>
            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the default response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the default response and could be mapped</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // The logged status here is default(HttpStatusCode), which is 0, whatever the
                    // actual error status was.
                    OnDeserializationErrorDefaultImplementation(e, default);
                    return false;
                }

                return result != null;
            }
            #endregion default Problem

            /// <summary>
            /// The base constructor runs first. Logger is assigned afterwards.
            /// </summary>
            public StudioListOrdersApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            public StudioListOrdersApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            #endregion Properties

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        partial void FormatStudioListOrgClosures(StudioListOrgClosuresApiResponse apiResponse);

        /// <summary>
        /// Wraps the StudioListOrgClosures result. A 200 status is read as a StudioOrgClosureList.
        /// Every other status is read as a Problem.
        /// </summary>
        public class StudioListOrgClosuresApiResponse : Talrara.Generated.Client.ApiResponse, IStudioListOrgClosuresApiResponse
        {
            public ILogger<StudioApi> Logger { get; }

            #region Properties

            #region 200 OrgClosureList

            /// <summary>
            /// Returns a value indicating whether this response was a Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise. 
            /// </summary>
            public Model.StudioOrgClosureList? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise.
            /// </summary>
            private Model.StudioOrgClosureList? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // This parses again on every call. Malformed JSON throws, and a JSON null body
                // gives null.
                return JsonSerializer.Deserialize<Model.StudioOrgClosureList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the Ok response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the Ok response and could be mapped</returns>
            public bool TryOk([NotNullWhen(true)] out Model.StudioOrgClosureList? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }

                // This returns false without logging when the status is not 200 or the body parsed
                // to null.
                return result != null;
            }
            #endregion 200 OrgClosureList
            #region default Problem

            /// <summary>
            /// Returns a value indicating whether this response was a Default
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise. 
            /// </summary>
            public Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise.
            /// </summary>
            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the default response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the default response and could be mapped</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // This logs with status 0, the default(HttpStatusCode) value, not the real
                    // error status.
                    OnDeserializationErrorDefaultImplementation(e, default);
                    return false;
                }

                return result != null;
            }
            #endregion default Problem

            public StudioListOrgClosuresApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            public StudioListOrgClosuresApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            #endregion Properties

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        partial void FormatStudioListOrgNotes(StudioListOrgNotesApiResponse apiResponse);

        /// <summary>
        /// Wraps the StudioListOrgNotes result. A 200 status is read as a StudioNoteList. Every
        /// other status is read as a Problem.
        /// </summary>
        public class StudioListOrgNotesApiResponse : Talrara.Generated.Client.ApiResponse, IStudioListOrgNotesApiResponse
        {
            public ILogger<StudioApi> Logger { get; }

            #region Properties

            #region 200 StudioNoteList

            /// <summary>
            /// Returns a value indicating whether this response was a Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise. 
            /// </summary>
            public Model.StudioNoteList? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise.
            /// </summary>
            private Model.StudioNoteList? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // This parses again on every call. Malformed JSON throws, and TryOk turns that
                // into false plus a log entry.
                return JsonSerializer.Deserialize<Model.StudioNoteList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the Ok response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the Ok response and could be mapped</returns>
            public bool TryOk([NotNullWhen(true)] out Model.StudioNoteList? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }

                // Returning true only with a non-null result keeps the NotNullWhen(true) promise.
                return result != null;
            }
            #endregion 200 StudioNoteList
            #region default Problem

            /// <summary>
            /// Returns a value indicating whether this response was a Default
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise. 
            /// </summary>
            public Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise.
            /// </summary>
            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the default response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the default response and could be mapped</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // This logs with status 0 rather than the response's own status.
                    OnDeserializationErrorDefaultImplementation(e, default);
                    return false;
                }

                return result != null;
            }
            #endregion default Problem

            public StudioListOrgNotesApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            public StudioListOrgNotesApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            #endregion Properties

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        partial void FormatStudioListOrgs(StudioListOrgsApiResponse apiResponse);

        /// <summary>
        /// Wraps the StudioListOrgs result. A 200 status is read as a StudioOrgPage. Every other
        /// status is read as a Problem.
        /// </summary>
        public class StudioListOrgsApiResponse : Talrara.Generated.Client.ApiResponse, IStudioListOrgsApiResponse
        {
            public ILogger<StudioApi> Logger { get; }

            #region Properties

            #region 200 StudioOrgList

            /// <summary>
            /// Returns a value indicating whether this response was a Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise. 
            /// </summary>
            public Model.StudioOrgPage? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise.
            /// </summary>
            private Model.StudioOrgPage? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // This parses again on every call. Malformed JSON throws, and a JSON null body
                // gives null.
                return JsonSerializer.Deserialize<Model.StudioOrgPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the Ok response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the Ok response and could be mapped</returns>
            public bool TryOk([NotNullWhen(true)] out Model.StudioOrgPage? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }

                // This returns false without logging when the status is not 200 or the body parsed
                // to null.
                return result != null;
            }
            #endregion 200 StudioOrgList
            #region default Problem

            /// <summary>
            /// Returns a value indicating whether this response was a Default
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise. 
            /// </summary>
            public Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise.
            /// </summary>
            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the default response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the default response and could be mapped</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // This logs with status 0, the default(HttpStatusCode) value.
                    OnDeserializationErrorDefaultImplementation(e, default);
                    return false;
                }

                return result != null;
            }
            #endregion default Problem

            public StudioListOrgsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            public StudioListOrgsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            #endregion Properties

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        partial void FormatStudioListPasskeys(StudioListPasskeysApiResponse apiResponse);

        /// <summary>
        /// Wraps the StudioListPasskeys result. A 200 status is read as a StaffPasskeyList. Every
        /// other status is read as a Problem.
        /// </summary>
        public class StudioListPasskeysApiResponse : Talrara.Generated.Client.ApiResponse, IStudioListPasskeysApiResponse
        {
            public ILogger<StudioApi> Logger { get; }

            #region Properties

            #region 200 PasskeyList

            /// <summary>
            /// Returns a value indicating whether this response was a Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise. 
            /// </summary>
            public Model.StaffPasskeyList? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise.
            /// </summary>
            private Model.StaffPasskeyList? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // This parses again on every call. A failure here reaches the caller as an
                // exception through Ok, or as false plus a log entry through TryOk.
                return JsonSerializer.Deserialize<Model.StaffPasskeyList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the Ok response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the Ok response and could be mapped</returns>
            public bool TryOk([NotNullWhen(true)] out Model.StaffPasskeyList? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }

                // This returns false without logging when the status is not 200 or the body parsed
                // to null.
                return result != null;
            }
            #endregion 200 PasskeyList
            #region default Problem

            /// <summary>
            /// Returns a value indicating whether this response was a Default
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise. 
            /// </summary>
            public Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise.
            /// </summary>
            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the default response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the default response and could be mapped</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // This logs with status 0 rather than the response's own status.
                    OnDeserializationErrorDefaultImplementation(e, default);
                    return false;
                }

                return result != null;
            }
            #endregion default Problem

            public StudioListPasskeysApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            public StudioListPasskeysApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            #endregion Properties

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        partial void FormatStudioListPaymentEvents(StudioListPaymentEventsApiResponse apiResponse);

        /// <summary>
        /// Wraps the StudioListPaymentEvents result. A 200 status is read as a
        /// StudioPaymentEventPage. Every other status is read as a Problem.
        /// </summary>
        public class StudioListPaymentEventsApiResponse : Talrara.Generated.Client.ApiResponse, IStudioListPaymentEventsApiResponse
        {
            public ILogger<StudioApi> Logger { get; }

            #region Properties

            #region 200 StudioPaymentEvents

            /// <summary>
            /// Returns a value indicating whether this response was a Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise. 
            /// </summary>
            public Model.StudioPaymentEventPage? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise.
            /// </summary>
            private Model.StudioPaymentEventPage? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // This parses again on every call. Malformed JSON throws, and a JSON null body
                // returns null.
                return JsonSerializer.Deserialize<Model.StudioPaymentEventPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the Ok response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the Ok response and could be mapped</returns>
            public bool TryOk([NotNullWhen(true)] out Model.StudioPaymentEventPage? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }

                // This returns false without logging when the status is not 200 or the body parsed
                // to null.
                return result != null;
            }
            #endregion 200 StudioPaymentEvents
            #region default Problem

            /// <summary>
            /// Returns a value indicating whether this response was a Default
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise. 
            /// </summary>
            public Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise.
            /// </summary>
            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the default response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the default response and could be mapped</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // This logs with status 0, the default(HttpStatusCode) value.
                    OnDeserializationErrorDefaultImplementation(e, default);
                    return false;
                }

                return result != null;
            }
            #endregion default Problem

            public StudioListPaymentEventsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            public StudioListPaymentEventsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            #endregion Properties

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        partial void FormatStudioListPayments(StudioListPaymentsApiResponse apiResponse);

        /// <summary>
        /// Wraps the StudioListPayments result. A 200 status is read as a StudioPaymentPage. Every
        /// other status is read as a Problem.
        /// </summary>
        public class StudioListPaymentsApiResponse : Talrara.Generated.Client.ApiResponse, IStudioListPaymentsApiResponse
        {
            public ILogger<StudioApi> Logger { get; }

            #region Properties

            #region 200 StudioPayments

            /// <summary>
            /// Returns a value indicating whether this response was a Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise. 
            /// </summary>
            public Model.StudioPaymentPage? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Returns the data if <see cref="IsOk" /> is true, null otherwise.
            /// </summary>
            private Model.StudioPaymentPage? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // This parses again on every call. Malformed JSON throws, and a JSON null body
                // returns null.
                return JsonSerializer.Deserialize<Model.StudioPaymentPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the Ok response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the Ok response and could be mapped</returns>
            public bool TryOk([NotNullWhen(true)] out Model.StudioPaymentPage? result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                    return false;
                }

                // This returns false without logging when the status is not 200 or the body parsed
                // to null.
                return result != null;
            }
            #endregion 200 StudioPayments
            #region default Problem

            /// <summary>
            /// Returns a value indicating whether this response was a Default
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise. 
            /// </summary>
            public Model.Problem? Default()
            {
                return DefaultDefault();
            }

            /// <summary>
            /// Returns the data if <see cref="IsDefault" /> is true, null otherwise.
            /// </summary>
            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data specified in the default response.
            /// Returns true if successful.
            /// </summary>
            /// <param name="result">Out parameter set to the response</param>
            /// <returns>true if the response is the default response and could be mapped</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // This logs with status 0 rather than the response's own status.
                    OnDeserializationErrorDefaultImplementation(e, default);
                    return false;
                }

                return result != null;
            }
            #endregion default Problem

            public StudioListPaymentsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            public StudioListPaymentsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) => Logger = logger;

            #endregion Properties

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logs under the ApiDeserializationFailed event with the exception and the status
                // as the {code} value.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
