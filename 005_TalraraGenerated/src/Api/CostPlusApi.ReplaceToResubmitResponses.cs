#nullable enable

using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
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
    public sealed partial class CostPlusApi : ICostPlusApi
    {
        public partial class ReplaceCostBudgetApiResponse : Talrara.Generated.Client.ApiResponse, IReplaceCostBudgetApiResponse
        {
            /// <summary>
            /// Logs an error raised while deserializing the response.
            /// </summary>
            /// <param name="exception">The exception raised during deserialization.</param>
            /// <param name="httpStatusCode">The status code of the response.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Same logging rule as the other responses. The status passed in is the one the
                // caller expected, not necessarily StatusCode.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Response for replacing cost categories. Each documented status (200, 401, 404, 409, 429)
        /// has an Is property, a throwing accessor and a Try accessor that logs instead of
        /// throwing.
        /// </summary>
        public class ReplaceCostCategoriesApiResponse : Talrara.Generated.Client.ApiResponse, IReplaceCostCategoriesApiResponse
        {
            /// <summary>
            /// <inheritdoc cref="IReplaceCostCategoriesApiResponse.Logger"/>
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Creates the response from its raw content.
            /// </summary>
            public ReplaceCostCategoriesApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger must be set in both constructors because every Try method logs through it
                // when deserialization fails.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from its content stream.
            /// </summary>
            public ReplaceCostCategoriesApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream constructor keeps the same logger rule as the raw-content one, so the
                // Try methods behave the same whichever way the response was built.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.WriteOutcomeCostCategoryList"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.WriteOutcomeCostCategoryList"/> is returned.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostCategoryList? result)
            {
                // The out value is set before the try so it is defined even when Ok() throws. The
                // method then returns false instead of passing the exception on.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The code passed to the log is the expected 200, not StatusCode. TryOk only
                    // reaches Ok() deserialization when the status already matched, so the two
                    // agree whenever this line runs.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False covers three cases: the status is not 200 (nothing logged), the body
                // failed to deserialize (logged), or the body is the JSON literal null (nothing
                // logged).
                return result is not null;
            }

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 200, returns <see cref="Talrara.Generated.Model.WriteOutcomeCostCategoryList"/> (WcpApiV1CostPlusCostCategoriesPutOk).</returns>
            public Talrara.Generated.Model.WriteOutcomeCostCategoryList? Ok()
            {
                // The switch has only a default branch, so Ok() always delegates to DefaultOk(). A
                // non-200 response gives null rather than an exception, while a malformed 200 body
                // throws JsonException to the caller.
                switch (StatusCode)
                {
                    default: 
                        return DefaultOk();
                }
            }

            private Talrara.Generated.Model.WriteOutcomeCostCategoryList? DefaultOk()
            {
                // The status check comes first so a body from another status is never parsed as
                // this type. Without it, a 401 problem body could throw or half-populate a
                // WriteOutcomeCostCategoryList.
                if (!IsOk)
                {
                    return null;
                }
                // The options come from the base response, so naming and converter rules match
                // those the client was configured with.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostCategoryList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Same pattern as TryOk: on a 401 this returns the problem details, on any other
                // status it returns false without logging.
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                // A false result does not mean the response was not 401. Check IsUnauthorized to
                // tell a wrong status from an unreadable body.
                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Returns false without logging unless the status is 404.
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Returns false without logging unless the status is 409.
                result = default;
                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                // Returns false without logging unless the status is 429.
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result is not null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 401, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusCostCategoriesPut401Response).</returns>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                // Delegates unconditionally. Null means the status is not 401, and JsonException
                // means the 401 body could not be read.
                switch (StatusCode)
                {
                    default: 
                        return DefaultUnauthorized();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // Checking the status first keeps a success body from being read as a Problem.
                if (!IsUnauthorized)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 409, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusCostCategoriesPut409Response).</returns>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                // Delegates unconditionally. Null means the status is not 409.
                switch (StatusCode)
                {
                    default: 
                        return DefaultConflict();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                // Checking the status first keeps bodies from other statuses from being read as a
                // Problem.
                if (!IsConflict)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 404, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusCostCategoriesPut404Response).</returns>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                // Delegates unconditionally. Null means the status is not 404.
                switch (StatusCode)
                {
                    default: 
                        return DefaultNotFound();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                // Checking the status first keeps bodies from other statuses from being read as a
                // Problem.
                if (!IsNotFound)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 429, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusCostCategoriesPut429Response).</returns>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                // Delegates unconditionally. Null means the status is not 429.
                switch (StatusCode)
                {
                    default: 
                        return DefaultTooManyRequests();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // Checking the status first keeps bodies from other statuses from being read as a
                // Problem.
                if (!IsTooManyRequests)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Logs an error raised while deserializing the response.
            /// </summary>
            /// <param name="exception">The exception raised during deserialization.</param>
            /// <param name="httpStatusCode">The status code of the response.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The {code} placeholder gets the HttpStatusCode enum value, so the log shows its
                // name, for example "NotFound", and the exception is kept with the entry.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Response for replying to a cost statement. It has the same five documented statuses and
        /// the same pattern: Is, a throwing accessor, and a logging Try.
        /// </summary>
        public class ReplyCostStatementApiResponse : Talrara.Generated.Client.ApiResponse, IReplyCostStatementApiResponse
        {
            /// <summary>
            /// <inheritdoc cref="IReplyCostStatementApiResponse.Logger"/>
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Creates the response from its raw content.
            /// </summary>
            public ReplyCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is needed by every Try method's failure path.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from its content stream.
            /// </summary>
            public ReplyCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream-based constructor sets the same logger as the raw-content one.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.WriteOutcomeCostStatement"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.WriteOutcomeCostStatement"/> is returned.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostStatement? result)
            {
                // The out value is set before the try so it is defined when deserialization
                // throws.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Any exception is logged against 200, the status this method expects, and
                    // then swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False when the status is not 200, when the body is unreadable (logged), or when
                // the body is JSON null.
                return result is not null;
            }

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 200, returns <see cref="Talrara.Generated.Model.WriteOutcomeCostStatement"/> (WcpApiV1CostPlusStatementsCostStatementIdReplyPatchOk).</returns>
            public Talrara.Generated.Model.WriteOutcomeCostStatement? Ok()
            {
                // A non-200 status returns null. A malformed 200 body throws JsonException.
                switch (StatusCode)
                {
                    default: 
                        return DefaultOk();
                }
            }

            private Talrara.Generated.Model.WriteOutcomeCostStatement? DefaultOk()
            {
                // Checking the status first stops error bodies from being read as
                // WriteOutcomeCostStatement.
                if (!IsOk)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostStatement>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-401 status this returns false without logging.
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-404 status this returns false without logging.
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-409 status this returns false without logging.
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-429 status this returns false without logging.
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result is not null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 401, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusStatementsCostStatementIdReplyPatch401Response).</returns>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultUnauthorized();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsUnauthorized)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 409, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusStatementsCostStatementIdReplyPatch409Response).</returns>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultConflict();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsConflict)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 404, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusStatementsCostStatementIdReplyPatch404Response).</returns>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultNotFound();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsNotFound)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 429, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusStatementsCostStatementIdReplyPatch429Response).</returns>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultTooManyRequests();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsTooManyRequests)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Logs an error raised while deserializing the response.
            /// </summary>
            /// <param name="exception">The exception raised during deserialization.</param>
            /// <param name="httpStatusCode">The status code of the response.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs the expected status name along with the exception. The caller still only
                // sees false.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Response for requesting a cost export. Unlike the other responses here, it has no 409
        /// members, so only 200, 401, 404 and 429 are read.
        /// </summary>
        public class RequestCostExportApiResponse : Talrara.Generated.Client.ApiResponse, IRequestCostExportApiResponse
        {
            /// <summary>
            /// <inheritdoc cref="IRequestCostExportApiResponse.Logger"/>
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Creates the response from its raw content.
            /// </summary>
            public RequestCostExportApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is needed by every Try method's failure path.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from its content stream.
            /// </summary>
            public RequestCostExportApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream-based constructor sets the same logger as the raw-content one.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.WriteOutcomeCostExportJob"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.WriteOutcomeCostExportJob"/> is returned.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCostExportJob? result)
            {
                // The out value is set before the try so it is defined when deserialization
                // throws.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Any exception is logged against 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False when the status is not 200, when the body is unreadable (logged), or when
                // the body is JSON null.
                return result is not null;
            }

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 200, returns <see cref="Talrara.Generated.Model.WriteOutcomeCostExportJob"/> (WcpApiV1CostPlusExportsPostOk).</returns>
            public Talrara.Generated.Model.WriteOutcomeCostExportJob? Ok()
            {
                // A non-200 status returns null. A malformed 200 body throws JsonException.
                switch (StatusCode)
                {
                    default: 
                        return DefaultOk();
                }
            }

            private Talrara.Generated.Model.WriteOutcomeCostExportJob? DefaultOk()
            {
                // Checking the status first stops error bodies from being read as
                // WriteOutcomeCostExportJob.
                if (!IsOk)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostExportJob>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-401 status this returns false without logging.
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-404 status this returns false without logging.
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-429 status this returns false without logging.
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result is not null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 401, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusExportsPost401Response).</returns>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultUnauthorized();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsUnauthorized)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 404, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusExportsPost404Response).</returns>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultNotFound();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsNotFound)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 429, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusExportsPost429Response).</returns>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultTooManyRequests();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsTooManyRequests)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Logs an error raised while deserializing the response.
            /// </summary>
            /// <param name="exception">The exception raised during deserialization.</param>
            /// <param name="httpStatusCode">The status code of the response.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        /// <summary>
        /// Response for resolving an anomaly. It has the same five documented statuses as the
        /// category and statement replies.
        /// </summary>
        public class ResolveCpAnomalyApiResponse : Talrara.Generated.Client.ApiResponse, IResolveCpAnomalyApiResponse
        {
            /// <summary>
            /// <inheritdoc cref="IResolveCpAnomalyApiResponse.Logger"/>
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Creates the response from its raw content.
            /// </summary>
            public ResolveCpAnomalyApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is needed by every Try method's failure path.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from its content stream.
            /// </summary>
            public ResolveCpAnomalyApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream-based constructor sets the same logger as the raw-content one.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.WriteOutcomeCpAnomaly"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.WriteOutcomeCpAnomaly"/> is returned.</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeCpAnomaly? result)
            {
                // The out value is set before the try so it is defined when deserialization
                // throws.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Any exception is logged against 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False when the status is not 200, when the body is unreadable (logged), or when
                // the body is JSON null.
                return result is not null;
            }

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 200, returns <see cref="Talrara.Generated.Model.WriteOutcomeCpAnomaly"/> (WcpApiV1CostPlusCpAnomaliesCpAnomalyIdResolvePatchOk).</returns>
            public Talrara.Generated.Model.WriteOutcomeCpAnomaly? Ok()
            {
                // A non-200 status returns null. A malformed 200 body throws JsonException.
                switch (StatusCode)
                {
                    default: 
                        return DefaultOk();
                }
            }

            private Talrara.Generated.Model.WriteOutcomeCpAnomaly? DefaultOk()
            {
                // Checking the status first stops error bodies from being read as
                // WriteOutcomeCpAnomaly.
                if (!IsOk)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCpAnomaly>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-401 status this returns false without logging.
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-404 status this returns false without logging.
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-409 status this returns false without logging.
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="Talrara.Generated.Model.Problem"/> is returned.
            /// </summary>
            /// <returns>True if <see cref="Talrara.Generated.Model.Problem"/> is returned.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = default;
                try
                {
                    // On a non-429 status this returns false without logging.
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result is not null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 401, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusCpAnomaliesCpAnomalyIdResolvePatch401Response).</returns>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultUnauthorized();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsUnauthorized)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict.
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 409, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusCpAnomaliesCpAnomalyIdResolvePatch409Response).</returns>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultConflict();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsConflict)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound.
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 404, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusCpAnomaliesCpAnomalyIdResolvePatch404Response).</returns>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultNotFound();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsNotFound)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 429, returns <see cref="Talrara.Generated.Model.Problem"/> (WcpApiV1CostPlusCpAnomaliesCpAnomalyIdResolvePatch429Response).</returns>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                switch (StatusCode)
                {
                    default: 
                        return DefaultTooManyRequests();
                }
            }

            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // Checking the status first stops other bodies from being read as a Problem.
                if (!IsTooManyRequests)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Logs an error raised while deserializing the response.
            /// </summary>
            /// <param name="exception">The exception raised during deserialization.</param>
            /// <param name="httpStatusCode">The status code of the response.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Logs the expected status name along with the exception. The caller only sees
                // false.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        public partial class ResubmitCostStatementApiResponse : Talrara.Generated.Client.ApiResponse, IResubmitCostStatementApiResponse
        {
            /// <summary>
            /// <inheritdoc cref="IResubmitCostStatementApiResponse.Logger"/>
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Creates the response from its raw content.
            /// </summary>
            public ResubmitCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is stored here, although this class shows no method that writes to
                // it.
                Logger = logger;
            }

            /// <summary>
            /// Creates the response from its content stream.
            /// </summary>
            public ResubmitCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the deserialized content.
            /// </summary>
            /// <exception cref="System.Text.Json.JsonException"/>
            /// <returns>For status code 200, returns <see cref="Talrara.Generated.Model.WriteOutcomeCostStatement"/> (WcpApiV1CostPlusStatementsCostStatementIdResubmitPatchOk).</returns>
            public Talrara.Generated.Model.WriteOutcomeCostStatement? Ok()
            {
                // This response shows only the 200 accessor, and there is no Try form here, so a
                // malformed body always reaches the caller as JsonException.
                switch (StatusCode)
                {
                    default: 
                        return DefaultOk();
                }
            }

            private Talrara.Generated.Model.WriteOutcomeCostStatement? DefaultOk()
            {
                // A non-200 status returns null rather than throwing, so null does not by itself
                // mean the body was empty.
                if (!IsOk)
                {
                    return null;
                }
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostStatement>(RawContent, _jsonSerializerOptions);
            }
        }

    }
}
