using System;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class StudioApi : IStudioApi
{
    /// <summary>
    /// Indicates the response of <see cref="StudioListRenewals"/>
    /// </summary>
    public class StudioListRenewalsApiResponse : Client.ApiResponse, IStudioListRenewalsApiResponse
    {
        /// <summary>
        /// The logger focused on the <see cref="StudioApi"/>
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// The <see cref="StudioListRenewalsApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="rawContent">The raw content for the http response (empty if the operation defines a <see cref="Stream"/> return type)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the raw content</param>
        public StudioListRenewalsApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Used only by the catch blocks in TryOk and TryDefault. The constructor does not
            // check it for null.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioListRenewalsApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="contentStream">The stream for the http response (if the operation return type is not a <see cref="Stream"/>, the <see cref="ApiResponse.RawContent"/> should be used instead)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the stream content</param>
        public StudioListRenewalsApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The stream overload stores the logger the same way and hands the stream to the base
            // class.
            Logger = logger;
        }

        /// <summary>
        /// True when the http response is 200
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StudioRenewalList"/> if the response is successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.StudioRenewalList Ok()
        {
            // Public entry point that lets deserialization exceptions propagate; TryOk gives a
            // logged false instead.
            return DefaultOk();
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StudioRenewalList"/> if the response is 200
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.StudioRenewalList DefaultOk()
        {
            // Any status other than exactly 200, including other 2xx codes, returns null without
            // reading the body. A null from Ok() can therefore mean a non-200 status or a 200
            // whose body is the JSON literal null.
            if (!IsOk)
                return null;

            // Throws JsonException when RawContent is not valid JSON for StudioRenewalList,
            // including when it is empty, and returns null for a literal null body. Ok() lets that
            // exception escape; only TryOk catches it.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.StudioRenewalList>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.StudioRenewalList"/> if the response is 200
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.StudioRenewalList result)
        {
            try
            {
                result = Ok();
                // Returns false without logging in two cases: the status is not 200, or the body
                // deserialized to null.
                return result != null;
            }
            catch (Exception e)
            {
                // Catches every exception type, not only JsonException, logs it against 200 and
                // reports failure through the false return instead of rethrowing.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                // The out parameter has to be assigned on every path; null here matches the
                // MaybeNullWhen(false) contract.
                result = null;
            }
            return false;
        }

        /// <summary>
        /// True when the http status code is not completed
        /// </summary>
        public bool IsDefault =>
            !IsOk;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem Default()
        {
            #pragma warning disable CS0162
            switch (StatusCode)
            {
                default:
                {
                    return DefaultDefault();
                }
            }
            #pragma warning restore CS0162
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem DefaultDefault()
        {
            // Keeps a 200 body from being read as a Problem; on 200 the caller gets null instead
            // of a parse attempt.
            if (!IsDefault)
                return null;

            // Same parsing rules as the success path: invalid or empty JSON throws, and a literal
            // null body gives null.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
        {
            try
            {
                result = Default();
                // False both for a 200 response and for an error body that is the JSON literal
                // null. Only a thrown exception gets logged.
                return result != null;
            }
            catch (Exception e)
            {
                // Here default is the zero value of HttpStatusCode, so this entry always logs code
                // 0, whatever status the response actually carried; the real status is still
                // available from StatusCode.
                OnDeserializationErrorDefaultImplementation(e, default);
                result = null;
            }
            return false;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // {code} is a structured placeholder, so the status is stored as a named property on
            // the log entry as well as in the rendered text. The event id lets these failures be
            // filtered apart from other entries.
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Indicates the response of <see cref="StudioListStaff"/>
    /// </summary>
    public class StudioListStaffApiResponse : Client.ApiResponse, IStudioListStaffApiResponse
    {
        /// <summary>
        /// The logger focused on the <see cref="StudioApi"/>
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// The <see cref="StudioListStaffApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="rawContent">The raw content for the http response (empty if the operation defines a <see cref="Stream"/> return type)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the raw content</param>
        public StudioListStaffApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is only read when a TryOk or TryDefault parse fails.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioListStaffApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="contentStream">The stream for the http response (if the operation return type is not a <see cref="Stream"/>, the <see cref="ApiResponse.RawContent"/> should be used instead)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the stream content</param>
        public StudioListStaffApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// True when the http response is 200
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffUserList"/> if the response is successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.StaffUserList Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffUserList"/> if the response is 200
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.StaffUserList DefaultOk()
        {
            // Only an exact 200 is parsed; any other status, including other 2xx codes, gives null
            // with no log entry.
            if (!IsOk)
                return null;

            // Throws JsonException on malformed or empty content; a literal null body gives null.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.StaffUserList>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.StaffUserList"/> if the response is 200
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.StaffUserList result)
        {
            try
            {
                result = Ok();
                // False without logging when the status is not 200 or the list body is JSON null.
                return result != null;
            }
            catch (Exception e)
            {
                // Any exception is swallowed here after logging against 200.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                result = null;
            }
            return false;
        }

        /// <summary>
        /// True when the http status code is not completed
        /// </summary>
        public bool IsDefault =>
            !IsOk;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem Default()
        {
            #pragma warning disable CS0162
            // All statuses fall into the default branch, so every non-200 body is read as a
            // Problem.
            switch (StatusCode)
            {
                default:
                {
                    return DefaultDefault();
                }
            }
            #pragma warning restore CS0162
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem DefaultDefault()
        {
            // A 200 response is never parsed as a Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
        {
            try
            {
                result = Default();
                // False for a 200 response or a null error body; only exceptions are logged.
                return result != null;
            }
            catch (Exception e)
            {
                // Here default is the zero value of HttpStatusCode, so the log shows code 0 rather
                // than the response's status.
                OnDeserializationErrorDefaultImplementation(e, default);
                result = null;
            }
            return false;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Indicates the response of <see cref="StudioListStaffSessions"/>
    /// </summary>
    public class StudioListStaffSessionsApiResponse : Client.ApiResponse, IStudioListStaffSessionsApiResponse
    {
        /// <summary>
        /// The logger focused on the <see cref="StudioApi"/>
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// The <see cref="StudioListStaffSessionsApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="rawContent">The raw content for the http response (empty if the operation defines a <see cref="Stream"/> return type)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the raw content</param>
        public StudioListStaffSessionsApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioListStaffSessionsApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="contentStream">The stream for the http response (if the operation return type is not a <see cref="Stream"/>, the <see cref="ApiResponse.RawContent"/> should be used instead)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the stream content</param>
        public StudioListStaffSessionsApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// True when the http response is 200
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffSessionList"/> if the response is successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.StaffSessionList Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffSessionList"/> if the response is 200
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.StaffSessionList DefaultOk()
        {
            // Only an exact 200 reaches the parser; any other status yields null unlogged.
            if (!IsOk)
                return null;

            // Malformed or empty content throws JsonException, and a literal null body yields
            // null.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.StaffSessionList>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.StaffSessionList"/> if the response is 200
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.StaffSessionList result)
        {
            try
            {
                result = Ok();
                // A non-200 status or a JSON null body gives false without a log entry.
                return result != null;
            }
            catch (Exception e)
            {
                // Catches all exceptions, logs them against 200 and turns them into a false
                // return.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                result = null;
            }
            return false;
        }

        /// <summary>
        /// True when the http status code is not completed
        /// </summary>
        public bool IsDefault =>
            !IsOk;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem Default()
        {
            #pragma warning disable CS0162
            // Single default branch: every non-200 status is parsed as a Problem.
            switch (StatusCode)
            {
                default:
                {
                    return DefaultDefault();
                }
            }
            #pragma warning restore CS0162
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem DefaultDefault()
        {
            // Keeps the 200 body from being parsed as a Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
        {
            try
            {
                result = Default();
                // False for a 200 response or a JSON null body; only a thrown exception reaches
                // the log.
                return result != null;
            }
            catch (Exception e)
            {
                // Here default is the zero value of HttpStatusCode, so the log reports code 0 for
                // every failed problem parse.
                OnDeserializationErrorDefaultImplementation(e, default);
                result = null;
            }
            return false;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Indicates the response of <see cref="StudioListSupportGrants"/>
    /// </summary>
    public class StudioListSupportGrantsApiResponse : Client.ApiResponse, IStudioListSupportGrantsApiResponse
    {
        /// <summary>
        /// The logger focused on the <see cref="StudioApi"/>
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// The <see cref="StudioListSupportGrantsApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="rawContent">The raw content for the http response (empty if the operation defines a <see cref="Stream"/> return type)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the raw content</param>
        public StudioListSupportGrantsApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioListSupportGrantsApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="contentStream">The stream for the http response (if the operation return type is not a <see cref="Stream"/>, the <see cref="ApiResponse.RawContent"/> should be used instead)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the stream content</param>
        public StudioListSupportGrantsApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// True when the http response is 200
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.SupportGrantList"/> if the response is successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.SupportGrantList Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.SupportGrantList"/> if the response is 200
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.SupportGrantList DefaultOk()
        {
            // Any status but exactly 200 returns null before the body is touched.
            if (!IsOk)
                return null;

            // Throws JsonException on malformed or empty content; a literal null body gives null.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.SupportGrantList>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.SupportGrantList"/> if the response is 200
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.SupportGrantList result)
        {
            try
            {
                result = Ok();
                // False for a non-200 status or a null body, with no log entry.
                return result != null;
            }
            catch (Exception e)
            {
                // Logs any exception against 200 and reports it as false rather than rethrowing.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                result = null;
            }
            return false;
        }

        /// <summary>
        /// True when the http status code is not completed
        /// </summary>
        public bool IsDefault =>
            !IsOk;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem Default()
        {
            #pragma warning disable CS0162
            // Every status code is handled by the default branch and parsed as a Problem.
            switch (StatusCode)
            {
                default:
                {
                    return DefaultDefault();
                }
            }
            #pragma warning restore CS0162
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem DefaultDefault()
        {
            // A 200 response returns null here instead of being parsed as a Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
        {
            try
            {
                result = Default();
                // False for a 200 response or a JSON null body; only exceptions are logged.
                return result != null;
            }
            catch (Exception e)
            {
                // Here default is the zero value of HttpStatusCode, so code 0 is logged instead of
                // the actual status.
                OnDeserializationErrorDefaultImplementation(e, default);
                result = null;
            }
            return false;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Indicates the response of <see cref="StudioLogin"/>
    /// </summary>
    public class StudioLoginApiResponse : Client.ApiResponse, IStudioLoginApiResponse
    {
        /// <summary>
        /// The logger focused on the <see cref="StudioApi"/>
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// The <see cref="StudioLoginApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="rawContent">The raw content for the http response (empty if the operation defines a <see cref="Stream"/> return type)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the raw content</param>
        public StudioLoginApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioLoginApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="contentStream">The stream for the http response (if the operation return type is not a <see cref="Stream"/>, the <see cref="ApiResponse.RawContent"/> should be used instead)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the stream content</param>
        public StudioLoginApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// True when the http response is 200
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffMfaChallenge"/> if the response is successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.StaffMfaChallenge Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffMfaChallenge"/> if the response is 200
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.StaffMfaChallenge DefaultOk()
        {
            // Login success means exactly 200; any other status returns null without parsing.
            if (!IsOk)
                return null;

            // Malformed or empty content throws JsonException, and a literal null body yields
            // null.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.StaffMfaChallenge>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.StaffMfaChallenge"/> if the response is 200
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.StaffMfaChallenge result)
        {
            try
            {
                result = Ok();
                // False for a non-200 status or a null challenge body, with no log entry.
                return result != null;
            }
            catch (Exception e)
            {
                // Catches every exception, logs it against 200 and returns false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                result = null;
            }
            return false;
        }

        /// <summary>
        /// True when the http status code is not completed
        /// </summary>
        public bool IsDefault =>
            !IsOk;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem Default()
        {
            #pragma warning disable CS0162
            // Single default branch: any status other than 200 is read as a Problem.
            switch (StatusCode)
            {
                default:
                {
                    return DefaultDefault();
                }
            }
            #pragma warning restore CS0162
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem DefaultDefault()
        {
            // A 200 response is never parsed as a Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
        {
            try
            {
                result = Default();
                // False for a 200 response or a JSON null body; only exceptions are logged.
                return result != null;
            }
            catch (Exception e)
            {
                // Here default is the zero value of HttpStatusCode, so the logged code is 0.
                OnDeserializationErrorDefaultImplementation(e, default);
                result = null;
            }
            return false;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Indicates the response of <see cref="StudioLogout"/>
    /// </summary>
    public class StudioLogoutApiResponse : Client.ApiResponse, IStudioLogoutApiResponse
    {
        /// <summary>
        /// The logger focused on the <see cref="StudioApi"/>
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// The <see cref="StudioLogoutApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="rawContent">The raw content for the http response (empty if the operation defines a <see cref="Stream"/> return type)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the raw content</param>
        public StudioLogoutApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioLogoutApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="contentStream">The stream for the http response (if the operation return type is not a <see cref="Stream"/>, the <see cref="ApiResponse.RawContent"/> should be used instead)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the stream content</param>
        public StudioLogoutApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// True when the http response is 204
        /// </summary>
        public bool IsNoContent =>
            System.Net.HttpStatusCode.NoContent == StatusCode;

        /// <summary>
        /// True when the http status code is not completed
        /// </summary>
        public bool IsDefault =>
            !IsNoContent;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem Default()
        {
            #pragma warning disable CS0162
            // There is no success payload to parse for logout, so this switch is the only parsing
            // path, and every status is routed to the Problem reader.
            switch (StatusCode)
            {
                default:
                {
                    return DefaultDefault();
                }
            }
            #pragma warning restore CS0162
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem DefaultDefault()
        {
            // For logout the success status is 204, so only a 204 makes this return null. A 200
            // counts as a problem response here, and its body is parsed as a Problem.
            if (!IsDefault)
                return null;

            // A 204 never reaches this line. Any other status with an empty body throws
            // JsonException, which TryDefault catches and logs.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
        {
            try
            {
                result = Default();
                // False for a 204 and for a JSON null body; neither case is logged.
                return result != null;
            }
            catch (Exception e)
            {
                // As in the other wrappers, default logs code 0 rather than the status actually
                // received.
                OnDeserializationErrorDefaultImplementation(e, default);
                result = null;
            }
            return false;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Indicates the response of <see cref="StudioMe"/>
    /// </summary>
    public class StudioMeApiResponse : Client.ApiResponse, IStudioMeApiResponse
    {
        /// <summary>
        /// The logger focused on the <see cref="StudioApi"/>
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// The <see cref="StudioMeApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="rawContent">The raw content for the http response (empty if the operation defines a <see cref="Stream"/> return type)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the raw content</param>
        public StudioMeApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioMeApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="contentStream">The stream for the http response (if the operation return type is not a <see cref="Stream"/>, the <see cref="ApiResponse.RawContent"/> should be used instead)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the stream content</param>
        public StudioMeApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// True when the http response is 200
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffUser"/> if the response is successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.StaffUser Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffUser"/> if the response is 200
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.StaffUser DefaultOk()
        {
            // Only an exact 200 is parsed as a StaffUser; any other status returns null unlogged.
            if (!IsOk)
                return null;

            // Throws JsonException on malformed or empty content; a literal null body gives null.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.StaffUser>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.StaffUser"/> if the response is 200
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.StaffUser result)
        {
            try
            {
                result = Ok();
                // False for a non-200 status or a null body, without logging.
                return result != null;
            }
            catch (Exception e)
            {
                // Any exception is logged against 200 and turned into false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                result = null;
            }
            return false;
        }

        /// <summary>
        /// True when the http status code is not completed
        /// </summary>
        public bool IsDefault =>
            !IsOk;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem Default()
        {
            #pragma warning disable CS0162
            // All statuses fall into the default branch and are parsed as a Problem.
            switch (StatusCode)
            {
                default:
                {
                    return DefaultDefault();
                }
            }
            #pragma warning restore CS0162
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem DefaultDefault()
        {
            // Keeps a 200 body from being read as a Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
        {
            try
            {
                result = Default();
                // False for a 200 response or a JSON null body; only exceptions are logged.
                return result != null;
            }
            catch (Exception e)
            {
                // Here default is the zero value of HttpStatusCode, so code 0 is logged regardless
                // of the status received.
                OnDeserializationErrorDefaultImplementation(e, default);
                result = null;
            }
            return false;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Indicates the response of <see cref="StudioOffsetPayment"/>
    /// </summary>
    public class StudioOffsetPaymentApiResponse : Client.ApiResponse, IStudioOffsetPaymentApiResponse
    {
        /// <summary>
        /// The logger focused on the <see cref="StudioApi"/>
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// The <see cref="StudioOffsetPaymentApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="rawContent">The raw content for the http response (empty if the operation defines a <see cref="Stream"/> return type)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the raw content</param>
        public StudioOffsetPaymentApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioOffsetPaymentApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="contentStream">The stream for the http response (if the operation return type is not a <see cref="Stream"/>, the <see cref="ApiResponse.RawContent"/> should be used instead)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the stream content</param>
        public StudioOffsetPaymentApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// True when the http response is 200
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StudioPayment"/> if the response is successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.StudioPayment Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StudioPayment"/> if the response is 200
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.StudioPayment DefaultOk()
        {
            // Only an exact 200 is parsed as a StudioPayment; any other status returns null
            // unlogged.
            if (!IsOk)
                return null;

            // Malformed or empty content throws JsonException, and a literal null body yields
            // null.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.StudioPayment>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.StudioPayment"/> if the response is 200
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.StudioPayment result)
        {
            try
            {
                result = Ok();
                // False for a non-200 status or a null payment body, with no log entry.
                return result != null;
            }
            catch (Exception e)
            {
                // Catches any exception, logs it against 200 and reports false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                result = null;
            }
            return false;
        }

        /// <summary>
        /// True when the http status code is not completed
        /// </summary>
        public bool IsDefault =>
            !IsOk;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem Default()
        {
            #pragma warning disable CS0162
            // Every status goes to the default branch and is parsed as a Problem.
            switch (StatusCode)
            {
                default:
                {
                    return DefaultDefault();
                }
            }
            #pragma warning restore CS0162
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem DefaultDefault()
        {
            // A 200 response returns null here instead of being parsed as a Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.Problem"/> if the response has not been OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
        {
            try
            {
                result = Default();
                // False for a 200 response or a JSON null body; only thrown exceptions are logged.
                return result != null;
            }
            catch (Exception e)
            {
                // Here default is the zero value of HttpStatusCode, so the logged code is 0, not
                // the actual status.
                OnDeserializationErrorDefaultImplementation(e, default);
                result = null;
            }
            return false;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Indicates the response of <see cref="StudioPasskeyLogin"/>
    /// </summary>
    public partial class StudioPasskeyLoginApiResponse : Client.ApiResponse, IStudioPasskeyLoginApiResponse
    {
        /// <summary>
        /// The logger focused on the <see cref="StudioApi"/>
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// The <see cref="StudioPasskeyLoginApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="rawContent">The raw content for the http response (empty if the operation defines a <see cref="Stream"/> return type)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the raw content</param>
        public StudioPasskeyLoginApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioPasskeyLoginApiResponse"/> constructor
        /// </summary>
        /// <param name="logger">The logger</param>
        /// <param name="httpRequestMessage">The <see cref="System.Net.Http.HttpResponseMessage"/> used in the request</param>
        /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/></param>
        /// <param name="contentStream">The stream for the http response (if the operation return type is not a <see cref="Stream"/>, the <see cref="ApiResponse.RawContent"/> should be used instead)</param>
        /// <param name="path">The request path</param>
        /// <param name="requestedAt">The <see cref="DateTime"/> the response was requested</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to deserialize the stream content</param>
        public StudioPasskeyLoginApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// True when the http response is 200
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffSession"/> if the response is successful
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.StaffSession Ok()
        {
            return DefaultOk();
        }

        /// <summary>
        /// Returns the <see cref="Talrara.Generated.Model.StaffSession"/> if the response is 200
        /// </summary>
        /// <returns></returns>
        private Talrara.Generated.Model.StaffSession DefaultOk()
        {
            // Only an exact 200 is parsed as a StaffSession; any other status returns null without
            // reading the body.
            if (!IsOk)
                return null;

            // Throws JsonException on malformed or empty content, and returns null for a literal
            // null body.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.StaffSession>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Talrara.Generated.Model.StaffSession"/> if the response is 200
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.MaybeNullWhen(false), System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.StaffSession result)
        {
            try
            {
                result = Ok();
                // False for a non-200 status or a null session body, with no log entry.
                return result != null;
            }
            catch (Exception e)
            {
                // Catches every exception, logs it against 200 and turns it into a false return.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                // Assigned on the failure path to satisfy the out contract; callers must check the
                // return value before using it.
                result = null;
            }
            return false;
        }
    }
}
