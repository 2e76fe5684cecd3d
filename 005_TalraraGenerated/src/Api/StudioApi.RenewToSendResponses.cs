using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using System.Threading.Channels;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using FileParameter = Talrara.Generated.Client.FileParameter;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Headers;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public partial class StudioRenewApiResponse : Talrara.Generated.Client.ApiResponse, IStudioRenewApiResponse
        {
            /// <summary>
            /// Returns true when the deserialized value of the the Default object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Set before the try so the out parameter is definitely assigned on the catch
                // path, and stays null when Default() throws before assigning.
                result = null;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // The status passed here is default(HttpStatusCode), which is 0, so this log
                    // entry reports code 0 rather than the reply's StatusCode.
                    OnDeserializationErrorDefaultImplementation(e, default(System.Net.HttpStatusCode));
                }

                // False covers three cases: Default() threw, the status was one that Default()
                // does not parse, or the body was the JSON literal null. Only the thrown case is
                // logged.
                return result != null;
            }

/// <summary>
/// Writes at error level under RestLogEvents.ApiDeserializationFailed, with the exception attached
/// and the status as the {code} value. If Logger is null, LogError throws ArgumentNullException.
/// Since this runs inside a catch block, that exception leaves the Try method instead of a false
/// return.
/// </summary>
private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode) => Microsoft.Extensions.Logging.LoggerExtensions.LogError(
    Logger,
    Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed,
    exception,
    "An error occurred while deserializing the {code} response.",
    httpStatusCode);
}

        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public class StudioReplyContactRequestApiResponse : Talrara.Generated.Client.ApiResponse, IStudioReplyContactRequestApiResponse
        {
            /// <summary>
            /// The logger instance
            /// </summary>
            new public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent">A copy of the raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioReplyContactRequestApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // This is the only place the hiding Logger is set, and
                // OnDeserializationErrorDefaultImplementation logs through it. A null logger is
                // stored as given and only fails when a read error is logged.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream">The raw content. Should be disposed when this class is disposed.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioReplyContactRequestApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream goes to the base class, and the response is expected to dispose it.
                // Logger is assigned after the base constructor has finished.
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.StudioTicket"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public Talrara.Generated.Model.StudioTicket Ok()
            {
                // Every status falls to the default branch, so the 200 check lives only inside
                // DefaultOk. A case label added above default would bypass that check.
                switch (StatusCode)
                {
                    default: return DefaultOk();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.StudioTicket"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            Talrara.Generated.Model.StudioTicket DefaultOk()
            {
                // This guard keeps a Problem body, or any non-200 reply, from being read as
                // StudioTicket. For example, a 404 returns null here without parsing, so TryOk
                // returns false and nothing is logged.
                if (!IsOk) return null;
                // Parses the whole RawContent on every call and keeps no cached result, so two
                // calls give two separate objects. Malformed JSON throws JsonException out of
                // Ok(); only TryOk turns that into false. A null RawContent makes Deserialize
                // throw ArgumentNullException.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.StudioTicket>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Ok object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.StudioTicket result)
            {
                // Cleared first so the out value is assigned on the catch path and is null on
                // every false return.
                result = null;

                // Any exception type is caught, not only JsonException. A false return can
                // therefore also follow a failure that was not caused by parsing, and each one is
                // logged.
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // HttpStatusCode.OK (200) is the only status at which Ok() parses a body, so
                    // the logged code here matches the reply whenever parsing actually ran.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // Returns false for a non-200 status, for a JSON null body and for a thrown
                // exception. Callers cannot tell these apart from the return value, but only the
                // exception case leaves a log entry.
                return result != null;
            }

            /// <summary>
            /// Returns true when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public Talrara.Generated.Model.Problem Default()
            {
                // All statuses reach DefaultDefault; the status check happens there, not in this
                // switch.
                switch (StatusCode)
                {
                    default: return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            Talrara.Generated.Model.Problem DefaultDefault()
            {
                // IsDefault is !IsOk, so every status other than 200 is parsed as Problem,
                // including 201, 204, 3xx and 5xx. A body at such a status that is not JSON makes
                // Deserialize throw JsonException.
                if (!IsDefault) return null;
                // Reads the same RawContent as Ok(). A 200 reply never gets here, because the
                // guard above returns null first.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Default object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Assigned before the try so that a throw from Default() still leaves a defined
                // null result.
                result = null;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // As in every TryDefault here, the logged code is default(HttpStatusCode),
                    // which is 0, not the status that produced the failing body. For example, a
                    // 500 reply with malformed JSON is logged as code 0.
                    OnDeserializationErrorDefaultImplementation(e, default(System.Net.HttpStatusCode));
                }

                // A status of 200 returns false here without logging, because DefaultDefault
                // returns null for it.
                return result != null;
            }

private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode) => Microsoft.Extensions.Logging.LoggerExtensions.LogError(
    Logger,
    Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed,
    exception,
    "An error occurred while deserializing the {code} response.",
    httpStatusCode);
}

        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public class StudioRequestSupportGrantApiResponse : Talrara.Generated.Client.ApiResponse, IStudioRequestSupportGrantApiResponse
        {
            /// <summary>
            /// The logger instance
            /// </summary>
            new public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent">A copy of the raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRequestSupportGrantApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Supplies the logger used only when a read fails in TryCreated or TryDefault.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream">The raw content. Should be disposed when this class is disposed.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRequestSupportGrantApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same as the string constructor, except that the base class keeps the stream
                // instead of a copy of the content.
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the http status code of the response is HttpStatusCode.Created (201).
            /// </summary>
            public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.SupportGrant"/> value when the http status code of the response is HttpStatusCode.Created (201).
            /// </summary>
            public Talrara.Generated.Model.SupportGrant Created()
            {
                // The single default branch sends every status to DefaultCreated, which applies
                // the 201 check.
                switch (StatusCode)
                {
                    default: return DefaultCreated();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.SupportGrant"/> value when the http status code of the response is HttpStatusCode.Created (201).
            /// </summary>
            Talrara.Generated.Model.SupportGrant DefaultCreated()
            {
                // Only 201 Created is read as SupportGrant. A 200 reply counts as IsDefault and is
                // read as Problem instead.
                if (!IsCreated) return null;
                // A JsonException from this call propagates out of Created(); TryCreated catches
                // it and logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.SupportGrant>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Created object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.SupportGrant result)
            {
                // Gives the out parameter its value before the try, for the catch path.
                result = null;

                try
                {
                    result = Created();
                }
                catch (System.Exception e)
                {
                    // HttpStatusCode.Created (201) is the only status at which Created() parses
                    // anything, so the logged code matches the reply when parsing ran.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Created);
                }

                // False when the status is not 201, when the body is JSON null, or after a logged
                // exception.
                return result != null;
            }

            /// <summary>
            /// Returns true when the http status code of the response is i.e. other then IsCreated.  
            /// </summary>
            public bool IsDefault => !IsCreated;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsCreated.  
            /// </summary>
            public Talrara.Generated.Model.Problem Default()
            {
                switch (StatusCode)
                {
                    default: return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsCreated.  
            /// </summary>
            Talrara.Generated.Model.Problem DefaultDefault()
            {
                // Any status except 201 reaches the parse, including 200 and 204.
                if (!IsDefault) return null;
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Default object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // Logged as code 0 whatever the reply's status was.
                    OnDeserializationErrorDefaultImplementation(e, default(System.Net.HttpStatusCode));
                }

                // A 201 reply gives false here with no log entry.
                return result != null;
            }

private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode) => Microsoft.Extensions.Logging.LoggerExtensions.LogError(
    Logger,
    Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed,
    exception,
    "An error occurred while deserializing the {code} response.",
    httpStatusCode);
}

        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public class StudioResetStaffMfaApiResponse : Talrara.Generated.Client.ApiResponse, IStudioResetStaffMfaApiResponse
        {
            /// <summary>
            /// The logger instance
            /// </summary>
            new public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent">A copy of the raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioResetStaffMfaApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Supplies the logger used by the read-error handler of this response.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream">The raw content. Should be disposed when this class is disposed.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioResetStaffMfaApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The base class keeps the content stream given here.
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.StaffUser"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public Talrara.Generated.Model.StaffUser Ok()
            {
                // No case labels, so the 200 check is left to DefaultOk.
                switch (StatusCode)
                {
                    default: return DefaultOk();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.StaffUser"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            Talrara.Generated.Model.StaffUser DefaultOk()
            {
                // Non-200 replies return null without being parsed as StaffUser. For example, a
                // 403 makes TryOk return false with nothing logged.
                if (!IsOk) return null;
                // Throws JsonException on malformed JSON; only TryOk catches it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.StaffUser>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Ok object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.StaffUser result)
            {
                // Needed so result is assigned on the catch path.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // Logs 200, the only status at which Ok() parses.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False for a non-200 status, a JSON null body, or a logged exception.
                return result != null;
            }

            /// <summary>
            /// Returns true when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public Talrara.Generated.Model.Problem Default()
            {
                switch (StatusCode)
                {
                    default: return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            Talrara.Generated.Model.Problem DefaultDefault()
            {
                // Every status but 200 is parsed as Problem.
                if (!IsDefault) return null;
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Default object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // Logged as code 0, not as the reply's status.
                    OnDeserializationErrorDefaultImplementation(e, default(System.Net.HttpStatusCode));
                }

                // A 200 reply returns false here unlogged.
                return result != null;
            }

private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode) => Microsoft.Extensions.Logging.LoggerExtensions.LogError(
    Logger,
    Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed,
    exception,
    "An error occurred while deserializing the {code} response.",
    httpStatusCode);
}

        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public class StudioRevokeActivationCodeApiResponse : Talrara.Generated.Client.ApiResponse, IStudioRevokeActivationCodeApiResponse
        {
            /// <summary>
            /// The logger instance
            /// </summary>
            new public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent">A copy of the raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRevokeActivationCodeApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Supplies the logger used when TryOk or TryDefault fails to read the body.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream">The raw content. Should be disposed when this class is disposed.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRevokeActivationCodeApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The base class keeps the stream.
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.ActivationCode"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public Talrara.Generated.Model.ActivationCode Ok()
            {
                // Every status reaches DefaultOk, which holds the only status check.
                switch (StatusCode)
                {
                    default: return DefaultOk();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.ActivationCode"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            Talrara.Generated.Model.ActivationCode DefaultOk()
            {
                // Only 200 is parsed as ActivationCode; other statuses give null without parsing.
                if (!IsOk) return null;
                // Malformed JSON throws JsonException out of Ok(); TryOk catches and logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ActivationCode>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Ok object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.ActivationCode result)
            {
                // Assigned first for the catch path.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // Logs 200, the only status Ok() parses.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False for a non-200 status, a JSON null body, or a logged exception.
                return result != null;
            }

            /// <summary>
            /// Returns true when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public Talrara.Generated.Model.Problem Default()
            {
                switch (StatusCode)
                {
                    default: return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            Talrara.Generated.Model.Problem DefaultDefault()
            {
                // Every status except 200 is parsed as Problem.
                if (!IsDefault) return null;
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Default object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // Logged as code 0 regardless of the reply's status.
                    OnDeserializationErrorDefaultImplementation(e, default(System.Net.HttpStatusCode));
                }

                return result != null;
            }

private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode) => Microsoft.Extensions.Logging.LoggerExtensions.LogError(
    Logger,
    Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed,
    exception,
    "An error occurred while deserializing the {code} response.",
    httpStatusCode);
}

        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public class StudioRevokePasskeyApiResponse : Talrara.Generated.Client.ApiResponse, IStudioRevokePasskeyApiResponse
        {
            /// <summary>
            /// The logger instance
            /// </summary>
            new public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent">A copy of the raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRevokePasskeyApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Supplies the logger used only by TryDefault in this response.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream">The raw content. Should be disposed when this class is disposed.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRevokePasskeyApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The base class keeps the stream.
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the http status code of the response is HttpStatusCode.NoContent (204).
            /// </summary>
            public bool IsNoContent => System.Net.HttpStatusCode.NoContent == StatusCode;

            /// <summary>
            /// Returns true when the http status code of the response is i.e. other then IsNoContent.  
            /// </summary>
            public bool IsDefault => !IsNoContent;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsNoContent.  
            /// </summary>
            public Talrara.Generated.Model.Problem Default()
            {
                // All statuses reach DefaultDefault.
                switch (StatusCode)
                {
                    default: return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsNoContent.  
            /// </summary>
            Talrara.Generated.Model.Problem DefaultDefault()
            {
                // A 204 No Content reply returns null here, so its empty body is never parsed. Any
                // other status, including 200, is parsed as Problem.
                if (!IsDefault) return null;
                // Throws JsonException when a non-204 reply carries a body that is not JSON.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Default object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Assigned first for the catch path.
                result = null;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // Logged as code 0 regardless of the reply's status.
                    OnDeserializationErrorDefaultImplementation(e, default(System.Net.HttpStatusCode));
                }

                // A 204 reply gives false with no log entry, because there is nothing to read.
                return result != null;
            }

private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode) => Microsoft.Extensions.Logging.LoggerExtensions.LogError(
    Logger,
    Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed,
    exception,
    "An error occurred while deserializing the {code} response.",
    httpStatusCode);
}

        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public class StudioRevokeStaffSessionApiResponse : Talrara.Generated.Client.ApiResponse, IStudioRevokeStaffSessionApiResponse
        {
            /// <summary>
            /// The logger instance
            /// </summary>
            new public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent">A copy of the raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRevokeStaffSessionApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Supplies the logger used only by TryDefault in this response.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream">The raw content. Should be disposed when this class is disposed.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRevokeStaffSessionApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The base class keeps the stream.
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the http status code of the response is HttpStatusCode.NoContent (204).
            /// </summary>
            public bool IsNoContent => System.Net.HttpStatusCode.NoContent == StatusCode;

            /// <summary>
            /// Returns true when the http status code of the response is i.e. other then IsNoContent.  
            /// </summary>
            public bool IsDefault => !IsNoContent;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsNoContent.  
            /// </summary>
            public Talrara.Generated.Model.Problem Default()
            {
                // All statuses reach DefaultDefault.
                switch (StatusCode)
                {
                    default: return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsNoContent.  
            /// </summary>
            Talrara.Generated.Model.Problem DefaultDefault()
            {
                // 204 returns null without parsing, so its empty body is never read. Every other
                // status, 200 included, is parsed as Problem.
                if (!IsDefault) return null;
                // A non-JSON body at a non-204 status throws JsonException here.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Default object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                // Assigned first for the catch path.
                result = null;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // Logged as code 0 regardless of the reply's status.
                    OnDeserializationErrorDefaultImplementation(e, default(System.Net.HttpStatusCode));
                }

                // A 204 reply gives false unlogged.
                return result != null;
            }

private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode) => Microsoft.Extensions.Logging.LoggerExtensions.LogError(
    Logger,
    Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed,
    exception,
    "An error occurred while deserializing the {code} response.",
    httpStatusCode);
}

        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public class StudioRevokeSupportGrantApiResponse : Talrara.Generated.Client.ApiResponse, IStudioRevokeSupportGrantApiResponse
        {
            /// <summary>
            /// The logger instance
            /// </summary>
            new public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent">A copy of the raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRevokeSupportGrantApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Supplies the logger used when a read fails in this response.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream">The raw content. Should be disposed when this class is disposed.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioRevokeSupportGrantApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The base class keeps the stream.
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.SupportGrant"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public Talrara.Generated.Model.SupportGrant Ok()
            {
                // Every status reaches DefaultOk, which holds the only status check.
                switch (StatusCode)
                {
                    default: return DefaultOk();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.SupportGrant"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            Talrara.Generated.Model.SupportGrant DefaultOk()
            {
                // Only 200 is read as SupportGrant. A 201 here counts as IsDefault, unlike the
                // request response, where only 201 is the success status.
                if (!IsOk) return null;
                // Malformed JSON throws JsonException; only TryOk catches it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.SupportGrant>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Ok object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.SupportGrant result)
            {
                // Assigned first for the catch path.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // Logs 200, the only status Ok() parses.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False for a non-200 status, a JSON null body, or a logged exception.
                return result != null;
            }

            /// <summary>
            /// Returns true when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public Talrara.Generated.Model.Problem Default()
            {
                switch (StatusCode)
                {
                    default: return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            Talrara.Generated.Model.Problem DefaultDefault()
            {
                // Every status except 200 is parsed as Problem.
                if (!IsDefault) return null;
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Default object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // Logged as code 0 regardless of the reply's status.
                    OnDeserializationErrorDefaultImplementation(e, default(System.Net.HttpStatusCode));
                }

                return result != null;
            }

private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode) => Microsoft.Extensions.Logging.LoggerExtensions.LogError(
    Logger,
    Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed,
    exception,
    "An error occurred while deserializing the {code} response.",
    httpStatusCode);
}

        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public class StudioSendCredentialLinkApiResponse : Talrara.Generated.Client.ApiResponse, IStudioSendCredentialLinkApiResponse
        {
            /// <summary>
            /// The logger instance
            /// </summary>
            new public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent">A copy of the raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioSendCredentialLinkApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Supplies the logger used by the read-error handler.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream">The raw content. Should be disposed when this class is disposed.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioSendCredentialLinkApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The base class keeps the stream.
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.CredentialLinkResult"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public Talrara.Generated.Model.CredentialLinkResult Ok()
            {
                // Every status reaches DefaultOk.
                switch (StatusCode)
                {
                    default: return DefaultOk();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.CredentialLinkResult"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            Talrara.Generated.Model.CredentialLinkResult DefaultOk()
            {
                // Only 200 is read as CredentialLinkResult; other statuses give null without
                // parsing.
                if (!IsOk) return null;
                // Malformed JSON throws JsonException; only TryOk catches it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.CredentialLinkResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Ok object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.CredentialLinkResult result)
            {
                // Assigned first for the catch path.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // Logs 200, the only status Ok() parses.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False for a non-200 status, a JSON null body, or a logged exception.
                return result != null;
            }

            /// <summary>
            /// Returns true when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            public Talrara.Generated.Model.Problem Default()
            {
                switch (StatusCode)
                {
                    default: return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.Problem"/> value when the http status code of the response is i.e. other then IsOk.  
            /// </summary>
            Talrara.Generated.Model.Problem DefaultDefault()
            {
                // Every status except 200 is parsed as Problem.
                if (!IsDefault) return null;
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true when the deserialized value of the the Default object is available.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (System.Exception e)
                {
                    // Logged as code 0 regardless of the reply's status.
                    OnDeserializationErrorDefaultImplementation(e, default(System.Net.HttpStatusCode));
                }

                return result != null;
            }

private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode) => Microsoft.Extensions.Logging.LoggerExtensions.LogError(
    Logger,
    Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed,
    exception,
    "An error occurred while deserializing the {code} response.",
    httpStatusCode);
}

        /// <summary>
        /// A Template class to demonstrate how the partial class can be extended
        /// </summary>
        public partial class StudioSendStaffLinkApiResponse : Talrara.Generated.Client.ApiResponse, IStudioSendStaffLinkApiResponse
        {
            /// <summary>
            /// The logger instance
            /// </summary>
            new public Microsoft.Extensions.Logging.ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent">A copy of the raw content.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioSendStaffLinkApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Supplies the logger used by the read-error handling of this response.
                Logger = logger;
            }

            /// <summary>
            /// Constructs the Api Response.
            /// </summary>
            /// <param name="logger">The logger instance.</param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream">The raw content. Should be disposed when this class is disposed.</param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioSendStaffLinkApiResponse(Microsoft.Extensions.Logging.ILogger<StudioApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The base class keeps the stream.
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the deserialized <see cref="Talrara.Generated.Model.CredentialLinkResult"/> value when the http status code of the response is HttpStatusCode.OK (200).
            /// </summary>
            public Talrara.Generated.Model.CredentialLinkResult Ok()
            {
                // No case labels, so every status code takes the default branch.
                switch (StatusCode)
                {
                    default: return DefaultOk();
                }
            }
        }
    }
}
