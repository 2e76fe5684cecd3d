namespace Talrara.Generated.Api;

using Microsoft.Extensions.Logging;

/// <summary>
/// Represents the API for the Org operations.
/// </summary>
public sealed partial class OrgApi : IOrgApi, IApi
{
    /// <summary>
    /// Provides the API response.
    /// </summary>
    public partial class RequestOrgClosureApiResponse : Client.ApiResponse, IRequestOrgClosureApiResponse
    {
        /// <summary>
        /// The <see cref="RequestOrgClosureApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public RequestOrgClosureApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            System.IO.Stream? contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // The logger is used only to record body read failures from the Try methods.
            Logger = logger;
        }

        /// <summary>
        /// Checks if the API response was Ok.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.OrgClosure? Ok()
        {
            // Calling Ok() directly lets deserialization exceptions escape. Use TryOk where a
            // malformed body must not throw.
            Talrara.Generated.Model.OrgClosure? result = DefaultOk();

            return result;
        }

        private Talrara.Generated.Model.OrgClosure? DefaultOk()
        {
            // A status other than 200 yields null without touching the body, so callers cannot
            // tell "wrong status" from a JSON literal null by the return value alone.
            if (!this.IsOk)
                return null;

            // This throws if RawContent is null (ArgumentNullException) or is not valid JSON for
            // the type (JsonException). Only the Try variant turns that into a logged false. The
            // body JSON "null" returns null without throwing.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.OrgClosure>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.OrgClosure" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.OrgClosure? result)
        {
            // The out value is cleared first so it is definitely assigned, and null, when Ok()
            // throws.
            result = null;
            try
            {
                // Ok() returns null both for a non-200 status and for a body of JSON null. Neither
                // case is logged, because only exceptions reach the catch.
                result = Ok();
            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed. The caller sees only false, and the cause
                // is left in the log.
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }
            // False means one of three things: the status did not match, the body was JSON null,
            // or reading failed. NotNullWhen(true) lets callers use result without a null check
            // after a true return.
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was Default.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? Default()
        {
            Talrara.Generated.Model.Problem? result = DefaultDefault();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultDefault()
        {
            // IsDefault is the exact negation of IsOk. The two readers never both return a value,
            // and exactly one of them gets to read the body.
            if (!this.IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                // A body that cannot be read as a Problem is logged and reported as false, not
                // thrown.
                result = Default();
            }
            catch (Exception exception)
            {
                // default(HttpStatusCode) is 0, not the reply's status. The Default branch covers
                // many codes, so no single code is passed.
                this.OnDeserializationErrorDefaultImplementation(exception, default);
            }
            return result != null;

        }

        /// <summary>
        /// Every Try method of this class funnels read failures here, so the log entry carries the
        /// status the caller asked to read as. The TryDefault path passes default(HttpStatusCode),
        /// which is 0, so a failed read of an error body logs as code 0 rather than the real
        /// status.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Provides the API response.
    /// </summary>
    public class RequestOrgExportApiResponse : Client.ApiResponse, IRequestOrgExportApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

        /// <summary>
        /// The <see cref="RequestOrgExportApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public RequestOrgExportApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            string? rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // This overload takes the body already read as a string. The stream overload below
            // leaves reading to the base class. Both keep the same logger for failure reports.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="RequestOrgExportApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public RequestOrgExportApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            System.IO.Stream? contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // Both constructors must set Logger. Each Try method calls it on failure, and an unset
            // logger would throw inside the catch.
            Logger = logger;
        }

        /// <summary>
        /// Checks if the API response was Accepted.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsAccepted => System.Net.HttpStatusCode.Accepted == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.OrgExport? Accepted()
        {
            Talrara.Generated.Model.OrgExport? result = DefaultAccepted();

            return result;
        }

        private Talrara.Generated.Model.OrgExport? DefaultAccepted()
        {
            // A non-202 reply returns null before the body is parsed, so a Problem body is never
            // forced into OrgExport.
            if (!this.IsAccepted)
                return null;

            // This throws for null or malformed RawContent. TryAccepted catches that and logs it
            // under the Accepted status.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.OrgExport>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.OrgExport" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryAccepted([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.OrgExport? result)
        {
            // The out value is cleared first so it is assigned, and null, whenever Accepted()
            // throws.
            result = null;
            try
            {
                result = Accepted();
            }
            catch (Exception exception)
            {
                // The log entry names 202 because this path runs only after the status already
                // matched.
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Accepted);
            }
            // False covers a non-202 status, a JSON null body and a read failure alike. Only the
            // last of these is logged.
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was Default.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsDefault => !IsAccepted;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? Default()
        {
            Talrara.Generated.Model.Problem? result = DefaultDefault();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultDefault()
        {
            // This returns null only for a 202 reply. Every other status goes on to parse the body
            // as a Problem.
            if (!this.IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception exception)
            {
                // The status passed here is 0 (default), not the actual reply code, because this
                // branch spans every non-202 status.
                this.OnDeserializationErrorDefaultImplementation(exception, default);
            }
            return result != null;

        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Provides the API response.
    /// </summary>
    public class RestoreMemberApiResponse : Client.ApiResponse, IRestoreMemberApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

        /// <summary>
        /// The <see cref="RestoreMemberApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public RestoreMemberApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            string? rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="RestoreMemberApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public RestoreMemberApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            System.IO.Stream? contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Checks if the API response was Ok.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.WriteOutcomePerson? Ok()
        {
            Talrara.Generated.Model.WriteOutcomePerson? result = DefaultOk();

            return result;
        }

        private Talrara.Generated.Model.WriteOutcomePerson? DefaultOk()
        {
            if (!this.IsOk)
                return null;

            // This throws on null or malformed RawContent. TryOk catches the exception and logs it
            // under 200.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomePerson>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.WriteOutcomePerson" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomePerson? result)
        {
            // The out value is cleared before the attempt so a thrown read leaves null, not a
            // stale value.
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }
            // This is true only when status was 200 and the body produced a non-null
            // WriteOutcomePerson.
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was Unauthorized.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            Talrara.Generated.Model.Problem? result = DefaultUnauthorized();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!this.IsUnauthorized)
                return null;

            // The 401, 404 and 429 bodies are all read as the same Problem type. Only the status
            // tells them apart.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
            }
            // False can mean a different status, a JSON null body or a logged read failure.
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was NotFound.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            Talrara.Generated.Model.Problem? result = DefaultNotFound();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!this.IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = NotFound();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
            }
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was TooManyRequests.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            Talrara.Generated.Model.Problem? result = DefaultTooManyRequests();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!this.IsTooManyRequests)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = TooManyRequests();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
            }
            // The same false-on-miss rule applies: only exceptions are logged, not a status
            // mismatch.
            return result != null;

        }

        /// <summary>
        /// Each Try method passes its own expected status, so the log shows which reader failed,
        /// not necessarily the reply's real code. The two match because a reader parses only after
        /// its status check passes.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Provides the API response.
    /// </summary>
    public class RevokeOrgSupportAccessApiResponse : Client.ApiResponse, IRevokeOrgSupportAccessApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

        /// <summary>
        /// The <see cref="RevokeOrgSupportAccessApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public RevokeOrgSupportAccessApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            string? rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // Every constructor must assign Logger, because the catch blocks below depend on it.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="RevokeOrgSupportAccessApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public RevokeOrgSupportAccessApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            System.IO.Stream? contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Checks if the API response was Ok.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.SupportGrant? Ok()
        {
            Talrara.Generated.Model.SupportGrant? result = DefaultOk();

            return result;
        }

        private Talrara.Generated.Model.SupportGrant? DefaultOk()
        {
            if (!this.IsOk)
                return null;

            // This throws for null or malformed RawContent. TryOk logs that as a 200 read failure.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.SupportGrant>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.SupportGrant" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.SupportGrant? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }
            // True guarantees a non-null SupportGrant. False does not say whether the status or
            // the body was at fault.
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was Default.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? Default()
        {
            Talrara.Generated.Model.Problem? result = DefaultDefault();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultDefault()
        {
            if (!this.IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception exception)
            {
                // The status logged here is 0 (default), whatever the real non-200 code was.
                this.OnDeserializationErrorDefaultImplementation(exception, default);
            }
            return result != null;

        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Provides the API response.
    /// </summary>
    public class SaveSettingsApiResponse : Client.ApiResponse, ISaveSettingsApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

        /// <summary>
        /// The <see cref="SaveSettingsApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SaveSettingsApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            string? rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SaveSettingsApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SaveSettingsApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            System.IO.Stream? contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Checks if the API response was Ok.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.WriteOutcomeSettings? Ok()
        {
            Talrara.Generated.Model.WriteOutcomeSettings? result = DefaultOk();

            return result;
        }

        private Talrara.Generated.Model.WriteOutcomeSettings? DefaultOk()
        {
            if (!this.IsOk)
                return null;

            // This throws on null or malformed RawContent, and TryOk catches that.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeSettings>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.WriteOutcomeSettings" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeSettings? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }
            // This is true only for a 200 reply whose body read as a non-null
            // WriteOutcomeSettings.
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was Unauthorized.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            Talrara.Generated.Model.Problem? result = DefaultUnauthorized();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!this.IsUnauthorized)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
            }
            // A 401 reply with an empty or non-JSON body is logged and reported as false.
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was NotFound.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            Talrara.Generated.Model.Problem? result = DefaultNotFound();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!this.IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = NotFound();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
            }
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was TooManyRequests.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            Talrara.Generated.Model.Problem? result = DefaultTooManyRequests();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!this.IsTooManyRequests)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = TooManyRequests();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
            }
            // False here can also mean the body was JSON null, which is not logged.
            return result != null;

        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Provides the API response.
    /// </summary>
    public class SetApprovalChainApiResponse : Client.ApiResponse, ISetApprovalChainApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

        /// <summary>
        /// The <see cref="SetApprovalChainApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SetApprovalChainApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            string? rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SetApprovalChainApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SetApprovalChainApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            System.IO.Stream? contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Checks if the API response was Ok.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.WriteOutcomeWorkflow? Ok()
        {
            Talrara.Generated.Model.WriteOutcomeWorkflow? result = DefaultOk();

            return result;
        }

        private Talrara.Generated.Model.WriteOutcomeWorkflow? DefaultOk()
        {
            if (!this.IsOk)
                return null;

            // This throws on null or malformed RawContent, and TryOk catches and logs it.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeWorkflow>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.WriteOutcomeWorkflow" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeWorkflow? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }
            // True guarantees a non-null WriteOutcomeWorkflow.
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was Unauthorized.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? Unauthorized()
        {
            Talrara.Generated.Model.Problem? result = DefaultUnauthorized();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            if (!this.IsUnauthorized)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = Unauthorized();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
            }
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was NotFound.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? NotFound()
        {
            Talrara.Generated.Model.Problem? result = DefaultNotFound();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            if (!this.IsNotFound)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = NotFound();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
            }
            // False can mean another status, a JSON null body or a logged read failure.
            return result != null;

        }


        /// <summary>
        /// Checks if the API response was TooManyRequests.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.Problem? TooManyRequests()
        {
            Talrara.Generated.Model.Problem? result = DefaultTooManyRequests();

            return result;
        }

        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            if (!this.IsTooManyRequests)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(this.RawContent, this._jsonSerializerOptions);
        }


        /// <summary>
        /// Tries to deserialize the response into the <see cref="Talrara.Generated.Model.Problem" /> instance.
        /// </summary> 
        /// <returns>Returns a value indicating whether the response could safely be read as the schema type that matched the response specification.</returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;
            try
            {
                result = TooManyRequests();
            }
            catch (Exception exception)
            {
                this.OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
            }
            return result != null;

        }

        /// <summary>
        /// Each reader passes its own expected status, which is always the reply's real code
        /// because parsing runs only after the status check.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Provides the API response.
    /// </summary>
    public partial class SetPersonRoleApiResponse : Client.ApiResponse, ISetPersonRoleApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

        /// <summary>
        /// The <see cref="SetPersonRoleApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SetPersonRoleApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            string? rawContent,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SetPersonRoleApiResponse" /> context
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SetPersonRoleApiResponse(
            Microsoft.Extensions.Logging.ILogger<OrgApi> logger,
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            System.IO.Stream? contentStream,
            string path,
            DateTime requestedAt,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions)
        {
            // This class can read only the 200 reply. For any other status Ok() returns null, and
            // there is no Try method here to catch and log a read failure.
            Logger = logger;
        }

        /// <summary>
        /// Checks if the API response was Ok.
        /// </summary>
        /// <returns>Indicate whether the specification for this response was matched.</returns>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the JSON response, returning an object.
        /// </summary>
        /// <returns></returns>
        public Talrara.Generated.Model.WriteOutcomePerson? Ok()
        {
            Talrara.Generated.Model.WriteOutcomePerson? result = DefaultOk();

            return result;
        }

        private Talrara.Generated.Model.WriteOutcomePerson? DefaultOk()
        {
            if (!this.IsOk)
                return null;

            // A null or malformed body throws straight to the caller of Ok(), because this class
            // has no Try wrapper.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomePerson>(this.RawContent, this._jsonSerializerOptions);
        }
    }
}
