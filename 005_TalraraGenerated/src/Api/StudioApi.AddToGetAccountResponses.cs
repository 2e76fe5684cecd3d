using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class StudioApi : IStudioApi
{
    #region StudioAddOrgNoteApiResponse
    /// <summary>
    /// The <see cref="StudioAddOrgNoteApiResponse"/> returned from calling StudioAddOrgNote.
    /// </summary>
    public partial class StudioAddOrgNoteApiResponse : ApiResponse, IStudioAddOrgNoteApiResponse
    {
        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsOk"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.StudioNote"/></param>
        /// <returns>true if <see cref="IsOk"/> is true and the body can be deserialized.</returns>
        public bool TryOk(
            [NotNullWhen(true)] out Model.StudioNote? result
        )
        {
            // The out value is set before the call so it is assigned even when Ok throws. After a
            // failure the caller always sees null, never a partly built object.
            result = null;
            try
            {
                result = Ok();
            }
            catch (System.Exception e)
            {
                // Any exception from parsing is logged and then swallowed, so TryOk never lets a
                // bad body escape. A caller that needs the exception itself has to call Ok
                // directly.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            // A false return covers three cases that look the same to the caller. The status was
            // not 200, or the body failed to parse and was logged, or the body was the JSON
            // literal null. That last case parses without error and leaves no log entry.
            return result != null;
        }

        /// <summary>
        /// Returns true when <see cref="IsOk"/> is false.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsDefault"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem Default()
        {
            // Each call parses RawContent again. Two calls return two separate Problem instances,
            // and changing one does not affect the other.
            return DefaultDefault();
        }

        private Model.Problem DefaultDefault()
        {
            // For a 200 response this returns null instead of reading the body as a Problem.
            // TryDefault then returns false without logging anything.
            if (!IsDefault)
                return null;

            // RawContent is asserted non-null here. If it is null anyway,
            // JsonSerializer.Deserialize throws ArgumentNullException, and an empty body throws
            // JsonException. Both reach the catch in TryDefault and are logged there.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsDefault"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.Problem"/></param>
        /// <returns>true if <see cref="IsDefault"/> is true and if the body can be deserialized.</returns>
        public bool TryDefault(
            [NotNullWhen(true)] out Model.Problem? result
        )
        {
            // As in TryOk, assigning null first keeps the out value defined when Default throws.
            result = null;
            try
            {
                result = Default();
            }
            catch (System.Exception e)
            {
                // The {code} value logged for a problem body is default(HttpStatusCode), which is
                // 0, whatever status the response actually carried. Read StatusCode from the
                // response itself to know which one arrived.
                OnDeserializationErrorDefaultImplementation(e, default);
            }

            // Here too, a body that is the JSON literal null gives false with no log entry, the
            // same result as a 200 response.
            return result != null;
        }

        /// <summary>
        /// TryOk and TryDefault both use this. The exception goes into the log entry as its
        /// exception argument so the stack trace is kept. The status fills the {code} placeholder
        /// as a structured value.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Logged at Error level under the ApiDeserializationFailed event id, so these entries
            // can be filtered apart from other errors.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    #endregion StudioAddOrgNoteApiResponse

    #region StudioAnonymiseAccountApiResponse
    /// <summary>
    /// The <see cref="StudioAnonymiseAccountApiResponse"/> returned from calling StudioAnonymiseAccount.
    /// </summary>
    public partial class StudioAnonymiseAccountApiResponse : ApiResponse, IStudioAnonymiseAccountApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioAnonymiseAccountApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioAnonymiseAccountApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is stored without a null check. It is only used when a body fails to
            // parse, so a null logger goes unnoticed until then. At that point the throw happens
            // inside a catch block, and nothing in the Try method stops it.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioAnonymiseAccountApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioAnonymiseAccountApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Only the logger is kept here; the stream and the other arguments go straight to the
            // base constructor.
            Logger = logger;
        }


        /// <summary>
        /// Returns true when the endpoint returned an HTTP 200 result.
        /// </summary>
        public bool IsOk => (int) System.Net.HttpStatusCode.OK == (int)StatusCode;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsOk"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.StudioAccountDetail"/></returns>
        public Model.StudioAccountDetail Ok()
        {
            // Nothing is cached: every call to Ok parses the body again and returns a new
            // StudioAccountDetail.
            return DefaultOk();
        }

        private Model.StudioAccountDetail DefaultOk()
        {
            // Returning null for any status other than 200 keeps a Problem body from being read as
            // an account detail.
            if (!IsOk)
                return null;

            // Deserialize returns null when the body is the JSON literal null. So Ok can return
            // null even on a 200, and callers must check for it.
            return System.Text.Json.JsonSerializer.Deserialize<Model.StudioAccountDetail>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsOk"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.StudioAccountDetail"/></param>
        /// <returns>true if the endpoint returned an HTTP OK and the body can be deserialized.</returns>
        public bool TryOk(
            [NotNullWhen(true)] out Model.StudioAccountDetail? result
        )
        {
            result = null;
            try
            {
                // Ok returns null for a non-200 status without throwing. In that case the catch
                // below is skipped and nothing is logged.
                result = Ok();
            }
            catch (System.Exception e)
            {
                // HttpStatusCode.OK is passed because this path only parses bodies of 200
                // responses.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            // The NotNullWhen(true) contract rests on this check: true is returned only when a
            // non-null detail was produced.
            return result != null;
        }

        /// <summary>
        /// Returns true when the endpoint returned a non-200 result.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsDefault"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem Default()
        {
            return DefaultDefault();
        }

        private Model.Problem DefaultDefault()
        {
            // A 200 reply yields null here rather than an attempt to read an account detail as a
            // Problem.
            if (!IsDefault)
                return null;

            // Every status other than 200 lands here, including other 2xx codes. Their body is
            // parsed as a Problem whatever it actually contains.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsDefault"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.Problem"/></param>
        /// <returns>true if the endpoint returned a non-200 result and if the body can be deserialized.</returns>
        public bool TryDefault(
            [NotNullWhen(true)] out Model.Problem? result
        )
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (System.Exception e)
            {
                // As in the other wrappers, the logged code is 0, not the status that was
                // received.
                OnDeserializationErrorDefaultImplementation(e, default);
            }

            // False means either a 200 response, a body that failed to parse, or a JSON null body.
            // Only the parse failure is logged.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    #endregion StudioAnonymiseAccountApiResponse

    #region StudioApproveOrgClosureApiResponse
    /// <summary>
    /// The <see cref="StudioApproveOrgClosureApiResponse"/> returned from calling StudioApproveOrgClosure.
    /// </summary>
    public partial class StudioApproveOrgClosureApiResponse : ApiResponse, IStudioApproveOrgClosureApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioApproveOrgClosureApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioApproveOrgClosureApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Both constructor overloads set the same logger. It is only consulted when a body
            // cannot be read.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioApproveOrgClosureApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioApproveOrgClosureApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }


        /// <summary>
        /// Returns true when the endpoint returned an HTTP 200 result.
        /// </summary>
        public bool IsOk => (int) System.Net.HttpStatusCode.OK == (int)StatusCode;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsOk"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.StudioOrgClosure"/></returns>
        public Model.StudioOrgClosure Ok()
        {
            return DefaultOk();
        }

        private Model.StudioOrgClosure DefaultOk()
        {
            // Approval returns a StudioOrgClosure only on 200; any other status gives null here,
            // not an exception.
            if (!IsOk)
                return null;

            // Approve and cancel both return a StudioOrgClosure. The type alone does not say which
            // call produced it; the response class does.
            return System.Text.Json.JsonSerializer.Deserialize<Model.StudioOrgClosure>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsOk"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.StudioOrgClosure"/></param>
        /// <returns>true if the endpoint returned an HTTP OK and the body can be deserialized.</returns>
        public bool TryOk(
            [NotNullWhen(true)] out Model.StudioOrgClosure? result
        )
        {
            result = null;
            try
            {
                // Parsing errors from Ok are caught here, so TryOk returns false rather than
                // throwing for a malformed closure body.
                result = Ok();
            }
            catch (System.Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            // After a false return from this method, check IsOk to tell a failed 200 parse from a
            // non-200 status.
            return result != null;
        }

        /// <summary>
        /// Returns true when the endpoint returned a non-200 result.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsDefault"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem Default()
        {
            return DefaultDefault();
        }

        private Model.Problem DefaultDefault()
        {
            // Guarding on IsDefault means a successful approval is never parsed as a Problem.
            if (!IsDefault)
                return null;

            // A body that is not JSON, such as an HTML error page from a proxy, throws here.
            // TryDefault logs it and returns false.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsDefault"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.Problem"/></param>
        /// <returns>true if the endpoint returned a non-200 result and if the body can be deserialized.</returns>
        public bool TryDefault(
            [NotNullWhen(true)] out Model.Problem? result
        )
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (System.Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, default);
            }

            // Callers should test IsDefault as well: false from this method also covers a 200
            // response, which is never logged.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    #endregion StudioApproveOrgClosureApiResponse

    #region StudioCancelOrgClosureApiResponse
    /// <summary>
    /// The <see cref="StudioCancelOrgClosureApiResponse"/> returned from calling StudioCancelOrgClosure.
    /// </summary>
    public partial class StudioCancelOrgClosureApiResponse : ApiResponse, IStudioCancelOrgClosureApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioCancelOrgClosureApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioCancelOrgClosureApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Logger is kept for parse-failure logging only; no other member here uses it.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioCancelOrgClosureApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioCancelOrgClosureApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }


        /// <summary>
        /// Returns true when the endpoint returned an HTTP 200 result.
        /// </summary>
        public bool IsOk => (int) System.Net.HttpStatusCode.OK == (int)StatusCode;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsOk"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.StudioOrgClosure"/></returns>
        public Model.StudioOrgClosure Ok()
        {
            return DefaultOk();
        }

        private Model.StudioOrgClosure DefaultOk()
        {
            // Only status 200 is treated as a successful cancellation; any other code falls
            // through to Default.
            if (!IsOk)
                return null;

            // Each call parses RawContent afresh. Store the result rather than calling Ok
            // repeatedly.
            return System.Text.Json.JsonSerializer.Deserialize<Model.StudioOrgClosure>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsOk"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.StudioOrgClosure"/></param>
        /// <returns>true if the endpoint returned an HTTP OK and the body can be deserialized.</returns>
        public bool TryOk(
            [NotNullWhen(true)] out Model.StudioOrgClosure? result
        )
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (System.Exception e)
            {
                // Logged with HttpStatusCode.OK because only 200 bodies are parsed on this path.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true when the endpoint returned a non-200 result.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsDefault"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem Default()
        {
            return DefaultDefault();
        }

        private Model.Problem DefaultDefault()
        {
            if (!IsDefault)
                return null;

            // The parse uses the serializer options passed to the constructor, so property naming
            // and converters match whatever the options define.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsDefault"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.Problem"/></param>
        /// <returns>true if the endpoint returned a non-200 result and if the body can be deserialized.</returns>
        public bool TryDefault(
            [NotNullWhen(true)] out Model.Problem? result
        )
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (System.Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, default);
            }

            // A problem body equal to the JSON literal null returns false here without a log
            // entry.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    #endregion StudioCancelOrgClosureApiResponse

    #region StudioChangeOwnPasswordApiResponse
    /// <summary>
    /// The <see cref="StudioChangeOwnPasswordApiResponse"/> returned from calling StudioChangeOwnPassword.
    /// </summary>
    public partial class StudioChangeOwnPasswordApiResponse : ApiResponse, IStudioChangeOwnPasswordApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioChangeOwnPasswordApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioChangeOwnPasswordApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is only used when a problem body fails to parse, since this response has
            // no success body.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioChangeOwnPasswordApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioChangeOwnPasswordApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }


        /// <summary>
        /// Returns true when the endpoint returned an HTTP 204 result.
        /// </summary>
        public bool IsNoContent => (int) System.Net.HttpStatusCode.NoContent == (int)StatusCode;

        /// <summary>
        /// Returns true when the endpoint returned a non-204 result.
        /// </summary>
        public bool IsDefault => !IsNoContent;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsDefault"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem Default()
        {
            // There is no success body to read for this call. Success is a 204, checked through
            // IsNoContent, and only a problem body is ever parsed.
            return DefaultDefault();
        }

        private Model.Problem DefaultDefault()
        {
            // IsDefault is true for every status other than 204, including 200. So any reply that
            // is not 204 is parsed as a Problem here.
            if (!IsDefault)
                return null;

            // For a 204 the guard above has already returned null, so an empty success body never
            // reaches the parser.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsDefault"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.Problem"/></param>
        /// <returns>true if the endpoint returned a non-204 result and if the body can be deserialized.</returns>
        public bool TryDefault(
            [NotNullWhen(true)] out Model.Problem? result
        )
        {
            result = null;
            try
            {
                // Default returns null for a 204 without throwing. TryDefault then returns false
                // and nothing is logged.
                result = Default();
            }
            catch (System.Exception e)
            {
                // This is the only place this response logs. The code written to the log is 0
                // rather than the received status.
                OnDeserializationErrorDefaultImplementation(e, default);
            }

            // False here can mean a password change that succeeded with 204. Test IsNoContent
            // first to tell success from an unreadable problem body.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The exception carries the parse detail, so the raw body is not written to the log by
            // this call.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    #endregion StudioChangeOwnPasswordApiResponse

    #region StudioCreateOrgApiResponse
    /// <summary>
    /// The <see cref="StudioCreateOrgApiResponse"/> returned from calling StudioCreateOrg.
    /// </summary>
    public partial class StudioCreateOrgApiResponse : ApiResponse, IStudioCreateOrgApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioCreateOrgApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioCreateOrgApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is not null-checked; a null value only matters once a body fails to
            // parse.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioCreateOrgApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioCreateOrgApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }


        /// <summary>
        /// Returns true when the endpoint returned an HTTP 200 result.
        /// </summary>
        public bool IsOk => (int) System.Net.HttpStatusCode.OK == (int)StatusCode;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsOk"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.StudioOrgCreated"/></returns>
        public Model.StudioOrgCreated Ok()
        {
            return DefaultOk();
        }

        private Model.StudioOrgCreated DefaultOk()
        {
            // IsOk matches 200 only, so a 201 Created reply is not treated as success here. It
            // goes to Default instead.
            if (!IsOk)
                return null;

            // A 200 whose body is the JSON literal null makes Ok return null. TryOk then reports
            // false with no log entry.
            return System.Text.Json.JsonSerializer.Deserialize<Model.StudioOrgCreated>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsOk"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.StudioOrgCreated"/></param>
        /// <returns>true if the endpoint returned an HTTP OK and the body can be deserialized.</returns>
        public bool TryOk(
            [NotNullWhen(true)] out Model.StudioOrgCreated? result
        )
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (System.Exception e)
            {
                // HttpStatusCode.OK is passed because this branch only ever parses 200 bodies.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            // The NotNullWhen(true) promise holds because true is returned only for a non-null
            // StudioOrgCreated.
            return result != null;
        }

        /// <summary>
        /// Returns true when the endpoint returned a non-200 result.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsDefault"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem Default()
        {
            return DefaultDefault();
        }

        private Model.Problem DefaultDefault()
        {
            // Any status other than 200 counts as a failure here, including other 2xx codes, and
            // its body is read as a Problem.
            if (!IsDefault)
                return null;

            // Unknown or missing members in the body are handled as the passed serializer options
            // dictate, not by this wrapper.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsDefault"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.Problem"/></param>
        /// <returns>true if the endpoint returned a non-200 result and if the body can be deserialized.</returns>
        public bool TryDefault(
            [NotNullWhen(true)] out Model.Problem? result
        )
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (System.Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, default);
            }

            // False covers a 200 response, a body that failed to parse, and a JSON null body
            // alike.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    #endregion StudioCreateOrgApiResponse

    #region StudioCreateStaffApiResponse
    /// <summary>
    /// The <see cref="StudioCreateStaffApiResponse"/> returned from calling StudioCreateStaff.
    /// </summary>
    public partial class StudioCreateStaffApiResponse : ApiResponse, IStudioCreateStaffApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioCreateStaffApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioCreateStaffApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Only the logger is stored here; the request, response, content, path, time and
            // options go to the base.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioCreateStaffApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioCreateStaffApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }


        /// <summary>
        /// Returns true when the endpoint returned an HTTP 200 result.
        /// </summary>
        public bool IsOk => (int) System.Net.HttpStatusCode.OK == (int)StatusCode;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsOk"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.StaffCreated"/></returns>
        public Model.StaffCreated Ok()
        {
            return DefaultOk();
        }

        private Model.StaffCreated DefaultOk()
        {
            // Only a 200 reply is read as StaffCreated; any other status yields null without
            // touching the body.
            if (!IsOk)
                return null;

            // Parsing happens on every call, so a body that fails to parse throws again each time
            // Ok is called.
            return System.Text.Json.JsonSerializer.Deserialize<Model.StaffCreated>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsOk"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.StaffCreated"/></param>
        /// <returns>true if the endpoint returned an HTTP OK and the body can be deserialized.</returns>
        public bool TryOk(
            [NotNullWhen(true)] out Model.StaffCreated? result
        )
        {
            result = null;
            try
            {
                // An exception from Ok stops here. TryOk logs it and returns false instead of
                // throwing.
                result = Ok();
            }
            catch (System.Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true when the endpoint returned a non-200 result.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsDefault"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem Default()
        {
            return DefaultDefault();
        }

        private Model.Problem DefaultDefault()
        {
            // A 200 response never reaches the Problem parser, so Default returns null for a staff
            // member that was created.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsDefault"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.Problem"/></param>
        /// <returns>true if the endpoint returned a non-200 result and if the body can be deserialized.</returns>
        public bool TryDefault(
            [NotNullWhen(true)] out Model.Problem? result
        )
        {
            result = null;
            try
            {
                // Any exception type from parsing is caught below, not only JsonException.
                result = Default();
            }
            catch (System.Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, default);
            }

            // True is returned only for a non-null Problem, which keeps the NotNullWhen(true)
            // contract.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    #endregion StudioCreateStaffApiResponse

    #region StudioEnrollMfaApiResponse
    /// <summary>
    /// The <see cref="StudioEnrollMfaApiResponse"/> returned from calling StudioEnrollMfa.
    /// </summary>
    public partial class StudioEnrollMfaApiResponse : ApiResponse, IStudioEnrollMfaApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioEnrollMfaApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioEnrollMfaApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is used only by the error logging at the end of this class.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioEnrollMfaApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioEnrollMfaApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }


        /// <summary>
        /// Returns true when the endpoint returned an HTTP 200 result.
        /// </summary>
        public bool IsOk => (int) System.Net.HttpStatusCode.OK == (int)StatusCode;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsOk"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.MfaEnrollment"/></returns>
        public Model.MfaEnrollment Ok()
        {
            return DefaultOk();
        }

        private Model.MfaEnrollment DefaultOk()
        {
            // A status other than 200 returns null before the body is read, so an enrollment is
            // never built from a problem body.
            if (!IsOk)
                return null;

            // The enrollment is parsed from RawContent on each call; nothing is kept between
            // calls.
            return System.Text.Json.JsonSerializer.Deserialize<Model.MfaEnrollment>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsOk"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.MfaEnrollment"/></param>
        /// <returns>true if the endpoint returned an HTTP OK and the body can be deserialized.</returns>
        public bool TryOk(
            [NotNullWhen(true)] out Model.MfaEnrollment? result
        )
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (System.Exception e)
            {
                // The status logged here is always 200, because this path parses only 200 bodies.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            // Check IsOk as well: false from this method does not by itself mean the status was
            // not 200.
            return result != null;
        }

        /// <summary>
        /// Returns true when the endpoint returned a non-200 result.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsDefault"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem Default()
        {
            return DefaultDefault();
        }

        private Model.Problem DefaultDefault()
        {
            // For a 200 response Default returns null rather than reading the enrollment as a
            // Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsDefault"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.Problem"/></param>
        /// <returns>true if the endpoint returned a non-200 result and if the body can be deserialized.</returns>
        public bool TryDefault(
            [NotNullWhen(true)] out Model.Problem? result
        )
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (System.Exception e)
            {
                // The code logged is default(HttpStatusCode), which is 0, not the status the
                // server sent.
                OnDeserializationErrorDefaultImplementation(e, default);
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    #endregion StudioEnrollMfaApiResponse

    #region StudioGetAccountApiResponse
    /// <summary>
    /// The <see cref="StudioGetAccountApiResponse"/> returned from calling StudioGetAccount.
    /// </summary>
    public partial class StudioGetAccountApiResponse : ApiResponse, IStudioGetAccountApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioGetAccountApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioGetAccountApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Both constructor overloads keep the same logger, which is only used when a body
            // cannot be read.
            Logger = logger;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StudioGetAccountApiResponse"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public StudioGetAccountApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }


        /// <summary>
        /// Returns true when the endpoint returned an HTTP 200 result.
        /// </summary>
        public bool IsOk => (int) System.Net.HttpStatusCode.OK == (int)StatusCode;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsOk"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.StudioAccountDetail"/></returns>
        public Model.StudioAccountDetail Ok()
        {
            return DefaultOk();
        }

        private Model.StudioAccountDetail DefaultOk()
        {
            // Only a 200 reply is read as a StudioAccountDetail; any other status returns null
            // here.
            if (!IsOk)
                return null;

            // StudioAnonymiseAccount returns the same StudioAccountDetail type on 200, so code
            // that reads account details can serve both responses.
            return System.Text.Json.JsonSerializer.Deserialize<Model.StudioAccountDetail>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsOk"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.StudioAccountDetail"/></param>
        /// <returns>true if the endpoint returned an HTTP OK and the body can be deserialized.</returns>
        public bool TryOk(
            [NotNullWhen(true)] out Model.StudioAccountDetail? result
        )
        {
            result = null;
            try
            {
                // Ok returns null for a non-200 status without throwing. The catch is reached only
                // for a body that fails to parse.
                result = Ok();
            }
            catch (System.Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true when the endpoint returned a non-200 result.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Gets the result of the endpoint if <see cref="IsDefault"/> is true, otherwise returns null.
        /// </summary>
        /// <returns><see cref="Model.Problem"/></returns>
        public Model.Problem Default()
        {
            return DefaultDefault();
        }

        private Model.Problem DefaultDefault()
        {
            // A successful fetch is never parsed as a Problem; Default returns null for it.
            if (!IsDefault)
                return null;

            // Every status other than 200, including redirects and other 2xx codes, is parsed as a
            // Problem here.
            return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to convert results of the endpoint if <see cref="IsDefault"/> is true, otherwise returns default.
        /// </summary>
        /// <param name="result"><see cref="Model.Problem"/></param>
        /// <returns>true if the endpoint returned a non-200 result and if the body can be deserialized.</returns>
        public bool TryDefault(
            [NotNullWhen(true)] out Model.Problem? result
        )
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (System.Exception e)
            {
                // Parse failures are logged with a code of 0, whatever status the response
                // carried.
                OnDeserializationErrorDefaultImplementation(e, default);
            }

            // False covers a 200 response, a body that failed to parse, and a JSON null body. Only
            // the parse failure leaves a log entry.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
    #endregion StudioGetAccountApiResponse
}
