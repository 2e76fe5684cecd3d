using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net;
using System.Diagnostics.CodeAnalysis;
using Polly;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;
using System.Web;
using System.Net.Http;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Hide studio audit event
        /// </summary>
        public partial class StudioHideAuditApiResponse : global::Talrara.Generated.Client.ApiResponse, IStudioHideAuditApiResponse
        {
            /// <summary>
            /// Reads the body as a Problem only when IsDefault holds. In the other case it returns
            /// null without touching the content, so the caller gets null rather than an exception.
            /// </summary>
            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // This guard does the real status filtering. Default itself does not check the
                // status before calling here.
                if (!IsDefault)
                    return default;

                // The null-forgiving operator only quiets the compiler. A body that is the JSON
                // literal null still yields null here, and TryDefault then reports false.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the response content and return the default 
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if default</returns>
            public bool TryDefault(
                [NotNullWhen(true)] out Problem result
            )
            {
                // Cleared first so the out value stays null whenever Default throws before
                // assigning.
                result = default;

                // Any exception from reading the body is logged and swallowed, so this method does
                // not throw for bad content. An empty or malformed payload, for example, raises a
                // JsonException.
                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // default is the zero HttpStatusCode, so the {code} property in this log entry
                    // holds 0 rather than a real status.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // True exactly when a Problem was read, which matches the NotNullWhen(true)
                // contract on the out parameter.
                return null != result;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // code is the structured-logging property name. The exception is attached to the
                // entry under the shared ApiDeserializationFailed event id.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Import price-index rates
        /// </summary>
        public class StudioImportPriceIndexApiResponse : global::Talrara.Generated.Client.ApiResponse, IStudioImportPriceIndexApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioImportPriceIndexApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is used only when reading a payload fails. Both constructors must set it,
                // or a failed read cannot be recorded.
                Logger = logger;
            }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioImportPriceIndexApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream overload hands content to the base class differently. The logger rule
                // is the same as for the string overload.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response conveys a successful API call
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Reads status code 200 response content as Talrara.Generated.Model.PriceIndexImportResult
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.PriceIndexImportResult? Ok()
            {
                // The local is fixed at 200, so the check below always passes. Status filtering
                // happens in DefaultOk through IsOk.
                var statusCode = (int)HttpStatusCode.OK;
                Talrara.Generated.Model.PriceIndexImportResult result = default;

                if (statusCode == 200)
                    result = DefaultOk();

                return result;
            }

            private Talrara.Generated.Model.PriceIndexImportResult DefaultOk()
            {
                // Only an exact 200 counts here. A 201 or 204 goes to the default branch, and this
                // returns null instead of parsing.
                if (!IsOk)
                    return default;

                // Throws JsonException for an empty or malformed body. Callers who must not see an
                // exception go through TryOk instead.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.PriceIndexImportResult>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the ok response content and return the status code 200
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if status code is 200</returns>
            public bool TryOk(
                [NotNullWhen(true)] out Talrara.Generated.Model.PriceIndexImportResult? result
            )
            {
                // Stays null unless Ok completes. A thrown read therefore leaves the out value
                // null and the method returns false.
                result = default;

                try
                {
                    // Ok returns null without throwing for any status other than 200. That case is
                    // not logged.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged with 200 because only that status reaches deserialization on this
                    // path.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False covers three cases: a status other than 200 (not logged), a body that
                // fails to parse (logged), and a body that is the JSON literal null (not logged).
                return null != result;
            }

            /// <summary>
            /// Returns true when the status code is the default for this operation
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Reads default status code response content as Talrara.Generated.Model.Problem
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Zero marks the catch-all case, so the check always passes. DefaultDefault does
                // the real filtering.
                var statusCode = 0;
                Talrara.Generated.Model.Problem result = default;

                if (statusCode == 0)
                    result = DefaultDefault();

                return result;
            }

            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // IsDefault is the negation of IsOk, so every status except 200 is read as a
                // Problem, including other 2xx codes.
                if (!IsDefault)
                    return default;

                // Example: a 204 with an empty body reaches this line and throws JsonException.
                // TryDefault logs it and returns false.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the response content and return the default 
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if default</returns>
            public bool TryDefault(
                [NotNullWhen(true)] out Talrara.Generated.Model.Problem? result
            )
            {
                // Null unless Default completes, so the out value cannot carry a partly read
                // result.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // The zero HttpStatusCode goes into the log entry. The received status is not
                    // recorded here.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // A 200 response yields false here without any log entry, because DefaultDefault
                // returns null for it.
                return null != result;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // One log entry per failed read. Nothing is retried, and the exception does not
                // reach the caller.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Issue new activation code to account
        /// </summary>
        public class StudioIssueActivationCodeApiResponse : global::Talrara.Generated.Client.ApiResponse, IStudioIssueActivationCodeApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioIssueActivationCodeApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is touched only on a failed read, through
                // OnDeserializationErrorDefaultImplementation.
                Logger = logger;
            }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioIssueActivationCodeApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same rule as the string constructor: the logger must be set for failures to be
                // logged.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response conveys a successful API call
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Reads status code 200 response content as Talrara.Generated.Model.IssuedActivationCode
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.IssuedActivationCode? Ok()
            {
                // A constant 200, so DefaultOk is always called and makes the status decision
                // itself.
                var statusCode = (int)HttpStatusCode.OK;
                Talrara.Generated.Model.IssuedActivationCode result = default;

                if (statusCode == 200)
                    result = DefaultOk();

                return result;
            }

            private Talrara.Generated.Model.IssuedActivationCode DefaultOk()
            {
                // A non-200 response returns null here, and Ok passes that null straight through.
                if (!IsOk)
                    return default;

                // An IssuedActivationCode is produced only from a 200 body. Malformed JSON throws
                // JsonException to the caller of Ok.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.IssuedActivationCode>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the ok response content and return the status code 200
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if status code is 200</returns>
            public bool TryOk(
                [NotNullWhen(true)] out Talrara.Generated.Model.IssuedActivationCode? result
            )
            {
                // Reset before the call so a throwing read leaves null behind.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Every read exception on this path is caught and logged, whatever its type.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // A false result does not say which case occurred. Check IsOk to tell a non-200
                // response apart from a body that failed to read.
                return null != result;
            }

            /// <summary>
            /// Returns true when the status code is the default for this operation
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Reads default status code response content as Talrara.Generated.Model.Problem
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Zero stands for the catch-all response, so DefaultDefault is always called.
                var statusCode = 0;
                Talrara.Generated.Model.Problem result = default;

                if (statusCode == 0)
                    result = DefaultDefault();

                return result;
            }

            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // A 200 response yields null here, so Default and Ok never both parse the same
                // body.
                if (!IsDefault)
                    return default;

                // Problem parsing uses the same serializer options as the success payload.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the response content and return the default 
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if default</returns>
            public bool TryDefault(
                [NotNullWhen(true)] out Talrara.Generated.Model.Problem? result
            )
            {
                // Null unless Default completes without throwing.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Logged with HttpStatusCode zero, since any non-200 status can reach this
                    // path.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // Agrees with NotNullWhen(true): true only when a Problem instance was read.
                return null != result;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The exception is attached so the parse error survives even though the Try method
                // returns only a bool.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// List accounts
        /// </summary>
        public class StudioListAccountsApiResponse : global::Talrara.Generated.Client.ApiResponse, IStudioListAccountsApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListAccountsApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger serves only the failure logging in this class.
                Logger = logger;
            }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListAccountsApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream-based overload sets the same logger as the string-based one.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response conveys a successful API call
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Reads status code 200 response content as Talrara.Generated.Model.StudioAccountPage
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.StudioAccountPage? Ok()
            {
                // Fixed at 200, so the branch below is always taken.
                var statusCode = (int)HttpStatusCode.OK;
                Talrara.Generated.Model.StudioAccountPage result = default;

                if (statusCode == 200)
                    result = DefaultOk();

                return result;
            }

            private Talrara.Generated.Model.StudioAccountPage DefaultOk()
            {
                // Any status but exactly 200 gives null for the page without reading the body.
                if (!IsOk)
                    return default;

                // An empty 200 body throws JsonException here. A JSON null body returns null
                // despite the operator.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.StudioAccountPage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the ok response content and return the status code 200
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if status code is 200</returns>
            public bool TryOk(
                [NotNullWhen(true)] out Talrara.Generated.Model.StudioAccountPage? result
            )
            {
                // Left null if Ok throws.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The status passed to the log entry is 200, the only status that reaches this
                    // read.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for non-200, for an unreadable body, and for a JSON null body. Only the
                // unreadable case is logged.
                return null != result;
            }

            /// <summary>
            /// Returns true when the status code is the default for this operation
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Reads default status code response content as Talrara.Generated.Model.Problem
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Zero is the marker for the catch-all case, and the comparison is always true.
                var statusCode = 0;
                Talrara.Generated.Model.Problem result = default;

                if (statusCode == 0)
                    result = DefaultDefault();

                return result;
            }

            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // Every status other than 200 counts as default, so the Problem read runs for
                // those.
                if (!IsDefault)
                    return default;

                // A non-200 body that is not a Problem, such as an empty body, throws
                // JsonException here.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the response content and return the default 
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if default</returns>
            public bool TryDefault(
                [NotNullWhen(true)] out Talrara.Generated.Model.Problem? result
            )
            {
                // Cleared so a failed read leaves null.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // The log entry carries status 0 for this path.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // A 200 response returns false here without logging.
                return null != result;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Uses the shared ApiDeserializationFailed event id, the same as every other
                // response class here.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// List account activation codes
        /// </summary>
        public class StudioListActivationCodesApiResponse : global::Talrara.Generated.Client.ApiResponse, IStudioListActivationCodesApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListActivationCodesApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is needed only when a payload cannot be read.
                Logger = logger;
            }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListActivationCodesApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same logger rule as the string constructor.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response conveys a successful API call
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Reads status code 200 response content as Talrara.Generated.Model.ActivationCodeList
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.ActivationCodeList? Ok()
            {
                // Constant 200, so DefaultOk always runs and the status decision rests with IsOk.
                var statusCode = (int)HttpStatusCode.OK;
                Talrara.Generated.Model.ActivationCodeList result = default;

                if (statusCode == 200)
                    result = DefaultOk();

                return result;
            }

            private Talrara.Generated.Model.ActivationCodeList DefaultOk()
            {
                // A non-200 status returns null rather than an empty ActivationCodeList.
                if (!IsOk)
                    return default;

                // Malformed JSON throws JsonException from here.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.ActivationCodeList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the ok response content and return the status code 200
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if status code is 200</returns>
            public bool TryOk(
                [NotNullWhen(true)] out Talrara.Generated.Model.ActivationCodeList? result
            )
            {
                // Null unless Ok completes.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Failures on this path are logged against status 200.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False also when the body is the JSON literal null, and that case is not logged.
                return null != result;
            }

            /// <summary>
            /// Returns true when the status code is the default for this operation
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Reads default status code response content as Talrara.Generated.Model.Problem
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Zero marks the default case, so the condition always holds.
                var statusCode = 0;
                Talrara.Generated.Model.Problem result = default;

                if (statusCode == 0)
                    result = DefaultDefault();

                return result;
            }

            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // A 200 response returns null here instead of trying to read a Problem.
                if (!IsDefault)
                    return default;

                // The null-forgiving operator does not stop a JSON null body from producing null.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the response content and return the default 
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if default</returns>
            public bool TryDefault(
                [NotNullWhen(true)] out Talrara.Generated.Model.Problem? result
            )
            {
                // Reset first so a thrown read leaves null.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // HttpStatusCode zero goes into the log entry.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // True only when a Problem was read.
                return null != result;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Structured property code receives the status passed in: 200 from TryOk, 0 from
                // TryDefault.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// List studio audit events
        /// </summary>
        public class StudioListAuditApiResponse : global::Talrara.Generated.Client.ApiResponse, IStudioListAuditApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListAuditApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is used only for read failures.
                Logger = logger;
            }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListAuditApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same logger rule for the stream overload.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response conveys a successful API call
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Reads status code 200 response content as Talrara.Generated.Model.StaffAuditPage
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.StaffAuditPage? Ok()
            {
                // Fixed at 200, so the branch is always taken.
                var statusCode = (int)HttpStatusCode.OK;
                Talrara.Generated.Model.StaffAuditPage result = default;

                if (statusCode == 200)
                    result = DefaultOk();

                return result;
            }

            private Talrara.Generated.Model.StaffAuditPage DefaultOk()
            {
                // Exactly 200 only. Any other status yields null here.
                if (!IsOk)
                    return default;

                // An empty or malformed 200 body throws JsonException.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.StaffAuditPage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the ok response content and return the status code 200
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if status code is 200</returns>
            public bool TryOk(
                [NotNullWhen(true)] out Talrara.Generated.Model.StaffAuditPage? result
            )
            {
                // Stays null if Ok throws.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged with status 200.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False covers non-200, unreadable, and JSON null bodies. Only the unreadable case
                // is logged.
                return null != result;
            }

            /// <summary>
            /// Returns true when the status code is the default for this operation
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Reads default status code response content as Talrara.Generated.Model.Problem
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Zero is the default marker, so the check always passes.
                var statusCode = 0;
                Talrara.Generated.Model.Problem result = default;

                if (statusCode == 0)
                    result = DefaultDefault();

                return result;
            }

            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // Every status except 200 is read as a Problem.
                if (!IsDefault)
                    return default;

                // A non-Problem or empty body throws JsonException here.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the response content and return the default 
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if default</returns>
            public bool TryDefault(
                [NotNullWhen(true)] out Talrara.Generated.Model.Problem? result
            )
            {
                // Reset so a thrown read leaves null.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Status 0 is logged for this path.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // A 200 response yields false here without logging.
                return null != result;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The exception is attached to the entry under ApiDeserializationFailed.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// List contact and access requests
        /// </summary>
        public class StudioListContactRequestsApiResponse : global::Talrara.Generated.Client.ApiResponse, IStudioListContactRequestsApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListContactRequestsApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is touched only when a read fails.
                Logger = logger;
            }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListContactRequestsApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream overload follows the same logger rule.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response conveys a successful API call
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Reads status code 200 response content as Talrara.Generated.Model.StudioContactRequestList
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.StudioContactRequestList? Ok()
            {
                // Constant 200, so DefaultOk always runs.
                var statusCode = (int)HttpStatusCode.OK;
                Talrara.Generated.Model.StudioContactRequestList result = default;

                if (statusCode == 200)
                    result = DefaultOk();

                return result;
            }

            private Talrara.Generated.Model.StudioContactRequestList DefaultOk()
            {
                // A non-200 status returns null without reading the body.
                if (!IsOk)
                    return default;

                // Throws JsonException for an empty or malformed body.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.StudioContactRequestList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the ok response content and return the status code 200
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if status code is 200</returns>
            public bool TryOk(
                [NotNullWhen(true)] out Talrara.Generated.Model.StudioContactRequestList? result
            )
            {
                // Null unless Ok completes.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged against status 200.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // A JSON null body gives false without a log entry.
                return null != result;
            }

            /// <summary>
            /// Returns true when the status code is the default for this operation
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Reads default status code response content as Talrara.Generated.Model.Problem
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Zero marks the catch-all case, and the condition is always true.
                var statusCode = 0;
                Talrara.Generated.Model.Problem result = default;

                if (statusCode == 0)
                    result = DefaultDefault();

                return result;
            }

            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // A 200 response returns null here.
                if (!IsDefault)
                    return default;

                // Any non-200 status, including other 2xx codes, is parsed as a Problem.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the response content and return the default 
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if default</returns>
            public bool TryDefault(
                [NotNullWhen(true)] out Talrara.Generated.Model.Problem? result
            )
            {
                // Reset so a thrown read leaves null.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // The log entry records status 0.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // True only when a Problem was read.
                return null != result;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // One entry per failed read, with the exception attached.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// List account deletion requests
        /// </summary>
        public class StudioListDeletionRequestsApiResponse : global::Talrara.Generated.Client.ApiResponse, IStudioListDeletionRequestsApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListDeletionRequestsApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is used only for read failures.
                Logger = logger;
            }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListDeletionRequestsApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same logger rule for the stream overload.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response conveys a successful API call
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Reads status code 200 response content as Talrara.Generated.Model.StudioDeletionRequestList
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.StudioDeletionRequestList? Ok()
            {
                // Fixed at 200, so DefaultOk is always called.
                var statusCode = (int)HttpStatusCode.OK;
                Talrara.Generated.Model.StudioDeletionRequestList result = default;

                if (statusCode == 200)
                    result = DefaultOk();

                return result;
            }

            private Talrara.Generated.Model.StudioDeletionRequestList DefaultOk()
            {
                // Anything other than exactly 200 returns null here.
                if (!IsOk)
                    return default;

                // An empty or malformed body throws JsonException.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.StudioDeletionRequestList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the ok response content and return the status code 200
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if status code is 200</returns>
            public bool TryOk(
                [NotNullWhen(true)] out Talrara.Generated.Model.StudioDeletionRequestList? result
            )
            {
                // Stays null if Ok throws.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged with status 200.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for non-200, unreadable, and JSON null bodies.
                return null != result;
            }

            /// <summary>
            /// Returns true when the status code is the default for this operation
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Reads default status code response content as Talrara.Generated.Model.Problem
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Zero marks the default case, so the check always passes.
                var statusCode = 0;
                Talrara.Generated.Model.Problem result = default;

                if (statusCode == 0)
                    result = DefaultDefault();

                return result;
            }

            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // A 200 response returns null instead of a Problem.
                if (!IsDefault)
                    return default;

                // Every non-200 body is parsed as a Problem, and a body in another shape throws
                // here.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the response content and return the default 
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if default</returns>
            public bool TryDefault(
                [NotNullWhen(true)] out Talrara.Generated.Model.Problem? result
            )
            {
                // Reset so a thrown read leaves null.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // The log entry records status 0.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // True only when a Problem was read.
                return null != result;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Attaches the exception under ApiDeserializationFailed.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// List ops console audit
        /// </summary>
        public partial class StudioListOpsConsoleAuditApiResponse : global::Talrara.Generated.Client.ApiResponse, IStudioListOpsConsoleAuditApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListOpsConsoleAuditApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is used only when reading a payload fails.
                Logger = logger;
            }

            /// <summary>
            /// The content of this response
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="jsonSerializerOptions"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            public StudioListOpsConsoleAuditApiResponse(ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream overload sets the same logger.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response conveys a successful API call
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Reads status code 200 response content as Talrara.Generated.Model.OpsConsoleAuditPage
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.OpsConsoleAuditPage? Ok()
            {
                // Constant 200, so DefaultOk always runs and the status check rests with IsOk.
                var statusCode = (int)HttpStatusCode.OK;
                Talrara.Generated.Model.OpsConsoleAuditPage result = default;

                if (statusCode == 200)
                    result = DefaultOk();

                return result;
            }

            private Talrara.Generated.Model.OpsConsoleAuditPage DefaultOk()
            {
                // Exactly 200 only. Other statuses yield null without reading the body.
                if (!IsOk)
                    return default;

                // An empty or malformed 200 body throws JsonException. A JSON null body returns
                // null.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.OpsConsoleAuditPage>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the ok response content and return the status code 200
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if status code is 200</returns>
            public bool TryOk(
                [NotNullWhen(true)] out Talrara.Generated.Model.OpsConsoleAuditPage? result
            )
            {
                // Null unless Ok completes.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged against status 200.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // A false result does not separate a non-200 status from a failed read. Check IsOk
                // for that.
                return null != result;
            }

            /// <summary>
            /// Returns true when the status code is the default for this operation
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Reads default status code response content as Talrara.Generated.Model.Problem
            /// </summary>
            /// <returns></returns>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Zero marks the catch-all case, so DefaultDefault always runs.
                var statusCode = 0;
                Talrara.Generated.Model.Problem result = default;

                if (statusCode == 0)
                    result = DefaultDefault();

                return result;
            }

            private Talrara.Generated.Model.Problem DefaultDefault()
            {
                // A 200 response returns null here, so only one of Ok and Default ever parses the
                // body.
                if (!IsDefault)
                    return default;

                // A 204 with an empty body throws JsonException here, and TryDefault reports
                // false.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Try to inspect the response content and return the default 
            /// </summary>
            /// <param name="result"></param>
            /// <returns>Return true if default</returns>
            public bool TryDefault(
                [NotNullWhen(true)] out Talrara.Generated.Model.Problem? result
            )
            {
                // Reset so a thrown read leaves null.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // HttpStatusCode zero goes into the log entry for this path.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // True only when a Problem was read, as NotNullWhen(true) requires.
                return null != result;
            }
        }
    }
}
