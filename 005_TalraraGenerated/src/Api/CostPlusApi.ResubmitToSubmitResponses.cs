using System;
using System.IO;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class CostPlusApi : ICostPlusApi
{
    /// <summary>
    /// SubmitCostStatementApiResponse
    /// </summary>
    public partial class SubmitCostStatementApiResponse : Talrara.Generated.Client.ApiResponse, ISubmitCostStatementApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

        /// <summary>
        /// The <see cref="SubmitCostStatementApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SubmitCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Kept for the Try methods, which log deserialization failures through it. It is typed
            // as ILogger<CostPlusApi>, so entries land under the CostPlusApi category rather than
            // under this nested type.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SubmitCostStatementApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SubmitCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Same logger handling as the string constructor. The body arrives here as a stream
            // and goes to the base response, but the typed readers below still deserialize from
            // RawContent.
            Logger = logger;
        }

        /// <summary>
        /// Status Code: OK
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Status Code: OK
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#200"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.WriteOutcomeCostStatement"/></returns>
        public Talrara.Generated.Model.WriteOutcomeCostStatement Ok()
        {
            // Returns null when the status is not 200. The ! only silences the nullable warning
            // and checks nothing, so test IsOk or use TryOk before relying on the result.
            return DefaultOk()!;
        }

        /// <summary>
        /// Status Code: OK
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.WriteOutcomeCostStatement? DefaultOk()
        {
            // Deserializes afresh on every call and caches nothing, so two calls give two separate
            // objects. The check is for exactly 200, so a 201 or 204 reply does not count.
            return IsOk
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostStatement>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostStatement? result)
        {
            // The out parameter must be assigned on every path, including the one where Ok()
            // throws before the assignment inside the try runs.
            result = default;
            // Catches every exception type. A null RawContent surfaces as ArgumentNullException
            // from System.Text.Json and a malformed body as JsonException, and both end up logged
            // here.
            try
            {
                // A wrong status is not an error here: Ok() simply yields null and nothing is
                // logged.
                result = Ok();
            }
            catch (Exception e)
            {
                // Logging is the only reaction. The exception is not rethrown, so the caller
                // learns of the failure only through the false return value.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False in three cases: the status is not 200 (silent), deserialization threw
            // (logged), or the body was the JSON literal null (silent). This check is what backs
            // the NotNullWhen(true) promise on result.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        public bool IsUnauthorized =>
            System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Status Code: Unauthorized
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#401"/>
        /// </para>
        /// <para>
        /// Definition: Authentication is required and has failed or has not yet been provided. 401 semantically means "unauthenticated", i.e. the user does not have the necessary credentials.
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem Unauthorized()
        {
            // Same rule as Ok(): on any status other than 401 this returns null despite the
            // non-nullable Problem type.
            return DefaultUnauthorized()!;
        }

        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            // The 401 body is read as a Problem, the same shape used for the 404 reply.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of Unauthorized
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // Assigned first so the out parameter is definitely assigned when Unauthorized()
            // throws.
            result = default;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                // An exception can only come from deserializing, which happens only when the
                // status really is 401. So this label always matches the reply.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            // Worked example: a 401 reply with a valid Problem body gives true here, while TryOk
            // on the same reply gives false with nothing logged.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        public bool IsNotFound =>
            System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Status Code: Not Found
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#404"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem NotFound()
        {
            // Returns null for any status other than 404.
            return DefaultNotFound()!;
        }

        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            // Matches 404 exactly; a 410 reply is not treated as not found.
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }
    }

    /// <summary>
    /// ResubmitCostStatementApiResponse
    /// </summary>
    public partial class ResubmitCostStatementApiResponse : Talrara.Generated.Client.ApiResponse, IResubmitCostStatementApiResponse
    {
        /// <summary>
        /// Tries to deserialize and returns the result of OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostStatement? result)
        {
            // Assigned up front so the out parameter is set even when Ok() throws.
            result = default;
            try
            {
                // Any exception from Ok() is caught below and logged against status OK.
                result = Ok();
            }
            catch (Exception e)
            {
                // Logged under OK and not rethrown; the caller sees only the false result.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // True only when Ok() produced a non-null result, as the NotNullWhen(true) attribute
            // on result promises.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        public bool IsUnauthorized =>
            System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Status Code: Unauthorized
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#401"/>
        /// </para>
        /// <para>
        /// Definition: Authentication is required and has failed or has not yet been provided. 401 semantically means "unauthenticated", i.e. the user does not have the necessary credentials.
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem Unauthorized()
        {
            // Null when the status is not 401; the ! suppresses the compiler warning only.
            return DefaultUnauthorized()!;
        }

        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            // Parses RawContent with the base response's serializer options. A null RawContent
            // makes System.Text.Json throw ArgumentNullException, which TryUnauthorized catches.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of Unauthorized
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // The out parameter must be set before the call that may throw.
            result = default;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                // A failed Problem parse on a 401 reply is logged and swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            // False on a non-401 status, on a failed parse, and on a body of JSON null. Only the
            // failed parse leaves a log entry.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        public bool IsNotFound =>
            System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Status Code: Not Found
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#404"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem NotFound()
        {
            // Null on any status other than 404.
            return DefaultNotFound()!;
        }

        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            // Deserializes again on each call; results are not cached between calls.
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of NotFound
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // Set before the try so every path leaves result assigned.
            result = default;
            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                // Logged under NotFound. The caller only sees false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            // Worked example: a 404 reply with a valid Problem body gives true here, and
            // TryConflict on the same reply gives false without logging.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Conflict
        /// </summary>
        public bool IsConflict =>
            System.Net.HttpStatusCode.Conflict == StatusCode;

        /// <summary>
        /// Status Code: Conflict
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#409"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem Conflict()
        {
            // Null unless the reply is exactly 409.
            return DefaultConflict()!;
        }

        /// <summary>
        /// Status Code: Conflict
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultConflict()
        {
            // 409 bodies share the Problem shape with the other error statuses, so one model type
            // reads all of them.
            return IsConflict
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of Conflict
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // Definite assignment for the out parameter when Conflict() throws.
            result = default;
            try
            {
                result = Conflict();
            }
            catch (Exception e)
            {
                // Logged under Conflict and swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
            }
            // Worked example: a 409 reply with a malformed body gives false and one error log
            // entry naming Conflict.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Too Many Requests
        /// </summary>
        public bool IsTooManyRequests =>
            System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Status Code: Too Many Requests
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#429"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem TooManyRequests()
        {
            // Null unless the reply is exactly 429.
            return DefaultTooManyRequests()!;
        }

        /// <summary>
        /// Status Code: Too Many Requests
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            // Reads the Problem body only; nothing here inspects the reply headers.
            return IsTooManyRequests
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of TooManyRequests
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // Set before the try so the catch path still leaves result assigned.
            result = default;
            try
            {
                result = TooManyRequests();
            }
            catch (Exception e)
            {
                // Logged under TooManyRequests and not rethrown.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            // False covers a non-429 status, a failed parse and a JSON null body alike. Check
            // IsTooManyRequests to tell a parse problem from a different status.
            return result is not null;
        }
        /// <summary>
        /// Shared sink for every Try method in this class. It logs at Error level and returns
        /// normally, which is what turns a parse failure into a false result instead of an
        /// exception.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // {code} is a structured placeholder, so the status is kept as a field and rendered by
            // enum name. For example, a bad 429 body logs "An error occurred while deserializing
            // the TooManyRequests response." The ApiDeserializationFailed event id lets these
            // entries be filtered apart from other errors.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            return;
        }

    }

    /// <summary>
    /// SignCpFinalAccountApiResponse
    /// </summary>
    public class SignCpFinalAccountApiResponse : Talrara.Generated.Client.ApiResponse, ISignCpFinalAccountApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

        /// <summary>
        /// The <see cref="SignCpFinalAccountApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SignCpFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stored for the Try methods' failure logging, under the CostPlusApi category.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SignCpFinalAccountApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SignCpFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Stream variant of the constructor. The typed readers below still parse RawContent.
            Logger = logger;
        }

        /// <summary>
        /// Status Code: OK
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Status Code: OK
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#200"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.WriteOutcomeCpFinalAccount"/></returns>
        public Talrara.Generated.Model.WriteOutcomeCpFinalAccount Ok()
        {
            // Returns null on any status other than 200; the ! adds no runtime check.
            return DefaultOk()!;
        }

        /// <summary>
        /// Status Code: OK
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.WriteOutcomeCpFinalAccount? DefaultOk()
        {
            // Reads the reply as WriteOutcomeCpFinalAccount, and only for an exact 200.
            return IsOk
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCpFinalAccount>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCpFinalAccount? result)
        {
            // The out parameter must hold a value even if Ok() throws.
            result = default;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // Logged and swallowed; no exception reaches the caller from deserializing.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False when the status is not 200, when parsing failed, or when the body was JSON
            // null.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        public bool IsUnauthorized =>
            System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Status Code: Unauthorized
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#401"/>
        /// </para>
        /// <para>
        /// Definition: Authentication is required and has failed or has not yet been provided. 401 semantically means "unauthenticated", i.e. the user does not have the necessary credentials.
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem Unauthorized()
        {
            // Null unless the reply is exactly 401.
            return DefaultUnauthorized()!;
        }

        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            // A null RawContent on a 401 makes the serializer throw, which TryUnauthorized turns
            // into a log entry.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of Unauthorized
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // Assigned before the try for definite assignment of the out parameter.
            result = default;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            // True only with a parsed, non-null Problem.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        public bool IsNotFound =>
            System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Status Code: Not Found
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#404"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem NotFound()
        {
            // Null unless the reply is exactly 404.
            return DefaultNotFound()!;
        }

        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            // Parses fresh on every call.
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of NotFound
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                // Logged under NotFound and swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            // A non-404 status returns false here without any log entry.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Conflict
        /// </summary>
        public bool IsConflict =>
            System.Net.HttpStatusCode.Conflict == StatusCode;

        /// <summary>
        /// Status Code: Conflict
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#409"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem Conflict()
        {
            // Null unless the reply is exactly 409.
            return DefaultConflict()!;
        }

        /// <summary>
        /// Status Code: Conflict
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultConflict()
        {
            // Same Problem shape as the other error statuses.
            return IsConflict
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of Conflict
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = Conflict();
            }
            catch (Exception e)
            {
                // Only a failed parse of a real 409 body can reach this log call.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
            }
            // False also when the 409 body is the JSON literal null, with nothing logged.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Too Many Requests
        /// </summary>
        public bool IsTooManyRequests =>
            System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Status Code: Too Many Requests
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#429"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem TooManyRequests()
        {
            // Null unless the reply is exactly 429.
            return DefaultTooManyRequests()!;
        }

        /// <summary>
        /// Status Code: Too Many Requests
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            // Reads the body only; headers are not consulted here.
            return IsTooManyRequests
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of TooManyRequests
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = TooManyRequests();
            }
            catch (Exception e)
            {
                // Logged under TooManyRequests and not rethrown.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            // True only with a parsed, non-null Problem.
            return result is not null;
        }
        /// <summary>
        /// Logs and returns, so every Try method in this class reports failure only by returning
        /// false.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The status goes into the structured {code} field by enum name, e.g. Conflict for a
            // bad 409 body.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            return;
        }

    }

    /// <summary>
    /// ReviewCostLineApiResponse
    /// </summary>
    public class ReviewCostLineApiResponse : Talrara.Generated.Client.ApiResponse, IReviewCostLineApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

        /// <summary>
        /// The <see cref="ReviewCostLineApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ReviewCostLineApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Held for failure logging in the Try methods, under the CostPlusApi category.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="ReviewCostLineApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ReviewCostLineApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The stream goes to the base response; the readers below use RawContent.
            Logger = logger;
        }

        /// <summary>
        /// Status Code: OK
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Status Code: OK
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#200"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.WriteOutcomeCostLine"/></returns>
        public Talrara.Generated.Model.WriteOutcomeCostLine Ok()
        {
            // Null on any status other than 200, despite the non-nullable return type.
            return DefaultOk()!;
        }

        /// <summary>
        /// Status Code: OK
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.WriteOutcomeCostLine? DefaultOk()
        {
            // Reads the same WriteOutcomeCostLine shape that SaveCostLineApiResponse reads, and
            // only for an exact 200.
            return IsOk
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostLine>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostLine? result)
        {
            // Definite assignment for the out parameter when Ok() throws.
            result = default;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // Logged under OK and swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False for a different status, a failed parse or a JSON null body; only the failed
            // parse is logged.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        public bool IsUnauthorized =>
            System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Status Code: Unauthorized
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#401"/>
        /// </para>
        /// <para>
        /// Definition: Authentication is required and has failed or has not yet been provided. 401 semantically means "unauthenticated", i.e. the user does not have the necessary credentials.
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem Unauthorized()
        {
            // Null unless the reply is exactly 401.
            return DefaultUnauthorized()!;
        }

        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            // Deserializes anew on each call.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of Unauthorized
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                // Logged under Unauthorized and not rethrown.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            return result is not null;
        }
        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        public bool IsNotFound =>
            System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Status Code: Not Found
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#404"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem NotFound()
        {
            // Null unless the reply is exactly 404.
            return DefaultNotFound()!;
        }

        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            // Exact match; other 4xx codes do not count as not found.
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of NotFound
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                // Logged under NotFound and swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            return result is not null;
        }
        /// <summary>
        /// Status Code: Conflict
        /// </summary>
        public bool IsConflict =>
            System.Net.HttpStatusCode.Conflict == StatusCode;

        /// <summary>
        /// Status Code: Conflict
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#409"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem Conflict()
        {
            // Null unless the reply is exactly 409.
            return DefaultConflict()!;
        }

        /// <summary>
        /// Status Code: Conflict
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultConflict()
        {
            // Parsed as Problem, like every non-200 status here.
            return IsConflict
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of Conflict
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = Conflict();
            }
            catch (Exception e)
            {
                // Logged under Conflict and swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
            }
            return result is not null;
        }
        /// <summary>
        /// Status Code: Too Many Requests
        /// </summary>
        public bool IsTooManyRequests =>
            System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Status Code: Too Many Requests
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#429"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem TooManyRequests()
        {
            // Null unless the reply is exactly 429.
            return DefaultTooManyRequests()!;
        }

        /// <summary>
        /// Status Code: Too Many Requests
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            // Body only; the reply headers are not read here.
            return IsTooManyRequests
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of TooManyRequests
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = TooManyRequests();
            }
            catch (Exception e)
            {
                // Logged under TooManyRequests and not rethrown.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            return result is not null;
        }
        /// <summary>
        /// Error-level log plus a normal return: a bad body never throws out of a Try method in
        /// this class.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            return;
        }

    }

    /// <summary>
    /// SaveCostLineApiResponse
    /// </summary>
    public class SaveCostLineApiResponse : Talrara.Generated.Client.ApiResponse, ISaveCostLineApiResponse
    {
        /// <summary>
        /// Logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

        /// <summary>
        /// The <see cref="SaveCostLineApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SaveCostLineApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Held for the Try methods' failure logging, under the CostPlusApi category.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SaveCostLineApiResponse"/> class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public SaveCostLineApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
            : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // The stream goes to the base response; parsing below still reads RawContent.
            Logger = logger;
        }

        /// <summary>
        /// Status Code: OK
        /// </summary>
        public bool IsOk =>
            System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Status Code: OK
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#200"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.WriteOutcomeCostLine"/></returns>
        public Talrara.Generated.Model.WriteOutcomeCostLine Ok()
        {
            // Null on any status other than 200; the ! adds no runtime check.
            return DefaultOk()!;
        }

        /// <summary>
        /// Status Code: OK
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.WriteOutcomeCostLine? DefaultOk()
        {
            // Exact 200 only. Each call parses again and returns a new object.
            return IsOk
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostLine>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of OK
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostLine? result)
        {
            // The out parameter must be assigned before Ok() can throw.
            result = default;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // Logged under OK and swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False for a different status, a failed parse or a JSON null body.
            return result is not null;
        }
        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        public bool IsUnauthorized =>
            System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Status Code: Unauthorized
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#401"/>
        /// </para>
        /// <para>
        /// Definition: Authentication is required and has failed or has not yet been provided. 401 semantically means "unauthenticated", i.e. the user does not have the necessary credentials.
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem Unauthorized()
        {
            // Null unless the reply is exactly 401.
            return DefaultUnauthorized()!;
        }

        /// <summary>
        /// Status Code: Unauthorized
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultUnauthorized()
        {
            // A null RawContent throws ArgumentNullException from the serializer here.
            return IsUnauthorized
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of Unauthorized
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = Unauthorized();
            }
            catch (Exception e)
            {
                // Logged under Unauthorized and not rethrown.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }
            return result is not null;
        }
        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        public bool IsNotFound =>
            System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Status Code: Not Found
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#404"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem NotFound()
        {
            // Null unless the reply is exactly 404.
            return DefaultNotFound()!;
        }

        /// <summary>
        /// Status Code: Not Found
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultNotFound()
        {
            return IsNotFound
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of NotFound
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = NotFound();
            }
            catch (Exception e)
            {
                // Logged under NotFound and swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }
            return result is not null;
        }
        /// <summary>
        /// Status Code: Conflict
        /// </summary>
        public bool IsConflict =>
            System.Net.HttpStatusCode.Conflict == StatusCode;

        /// <summary>
        /// Status Code: Conflict
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#409"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem Conflict()
        {
            // Null unless the reply is exactly 409.
            return DefaultConflict()!;
        }

        /// <summary>
        /// Status Code: Conflict
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultConflict()
        {
            // Parsed as Problem, like every error status here.
            return IsConflict
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of Conflict
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = Conflict();
            }
            catch (Exception e)
            {
                // Logged under Conflict and swallowed.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
            }
            return result is not null;
        }
        /// <summary>
        /// Status Code: Too Many Requests
        /// </summary>
        public bool IsTooManyRequests =>
            System.Net.HttpStatusCode.TooManyRequests == StatusCode;

        /// <summary>
        /// Status Code: Too Many Requests
        /// <para>
        /// <see href="https://en.wikipedia.org/wiki/List_of_HTTP_status_codes#429"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns><see cref="Talrara.Generated.Model.Problem"/></returns>
        public Talrara.Generated.Model.Problem TooManyRequests()
        {
            // Null unless the reply is exactly 429.
            return DefaultTooManyRequests()!;
        }

        /// <summary>
        /// Status Code: Too Many Requests
        /// </summary>
        /// <exception cref="System.InvalidOperationException"/>
        /// <returns></returns>
        private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
        {
            // Body only; the reply headers are not inspected.
            return IsTooManyRequests
                ? System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent!, _jsonSerializerOptions)
                : null;
        }

        /// <summary>
        /// Tries to deserialize and returns the result of TooManyRequests
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = default;
            try
            {
                result = TooManyRequests();
            }
            catch (Exception e)
            {
                // Logged under TooManyRequests and not rethrown.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
            }
            // True only with a parsed, non-null Problem.
            return result is not null;
        }
        /// <summary>
        /// Logs at Error level with the ApiDeserializationFailed event and returns, so callers see
        /// a failure only as false.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            return;
        }

    }

}
