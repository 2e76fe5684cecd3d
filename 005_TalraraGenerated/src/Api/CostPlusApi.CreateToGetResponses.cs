using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi, IApi
    {

        #region CreatePiecework

        /// <summary>
        /// A typed client response
        /// </summary>
        public partial class CreatePieceworkApiResponse : Talrara.Generated.Client.ApiResponse, ICreatePieceworkApiResponse
        {
            /// <summary>
            /// Checks the status before parsing, so a body sent with some other status is never
            /// read as a 409 Problem.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                    return null;

                // Throws JsonException when RawContent is not valid JSON for Problem, and returns
                // null when the body is the JSON literal null.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Starts out null so a false return always comes with a null result, as
                // NotNullWhen(true) promises.
                result = null;
                try
                {
                    // Returns null without throwing when the status is not 409, so the method then
                    // returns false and nothing is logged.
                    result = Conflict();
                }
                catch (System.Exception e)
                {
                    // Any exception from parsing is logged with the status it was read for and
                    // then swallowed. The caller sees only false.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                // False covers three cases: a different status, a body that failed to parse, or a
                // body that parsed to null.
                return result != null;
            }
            /// <summary>
            /// Returns true when rate-limiting triggered (429)
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Max: 60/min; token, IP, and machine login.; Thrown when the server sends a 429 response.; Rate limit exceeded. Try again after a while.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            /// <summary>
            /// Yields a Problem only for a 429 status; any other status gives null, so callers can
            /// use this without checking the status first.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Cleared first so the out value is null on every path that returns false.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (System.Exception e)
                {
                    // Parse failures are logged under the 429 code and do not propagate.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            /// <summary>
            /// The shared sink for every Try* reader. The status goes into the structured {code}
            /// field, and the event id lets these failures be filtered together.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The exception is passed as the logger's exception argument so its stack trace is
                // kept with the entry.
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion CreatePiecework

        #region DecideCpVariation

        /// <summary>
        /// A typed client response
        /// </summary>
        public class DecideCpVariationApiResponse : Talrara.Generated.Client.ApiResponse, IDecideCpVariationApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DecideCpVariationApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set after the base constructor runs, so Logger is not yet available during base
                // construction.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DecideCpVariationApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream form of the constructor; the base class decides how the content
                // stream is read.
                Logger = logger;
            }

            /// <summary>
            /// Returns true when successful (200)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Decision recorded. Cost-statement pushed to client's ERP. Returns the count of CP documents that the decision actually mutated — answer is mode-aware. Single-mode tool: `?resolutionMode=apply` refetches one variation by `variationId`; `?resolutionMode=discard` refetches one variation AND THEN discards it. Bundle-mode tool: `?resolutionMode=apply` refetches every variation in the bundle; `?resolutionMode=discard` refetches every variation AND THEN discards every one. `mutationCount` answers: 'how many CPs did this decision actually mutate?'. `pushCostStatement` is independent of the count — `null` when the caller did not request it, otherwise the bridge&apos;s verbatim outcome. `discardCostStatement` controls the physical deletion of a working-copy `CostStatement` document under `?resolutionMode=discard`; absent → server default (&#x60;PushCostStatement &#x3D;&#x3D; true&#x60;).
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeCpVariation Ok()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.WriteOutcomeCpVariation? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultOk();

                // The null-forgiving operator hides a null result. When StatusCode is not 200, or
                // the body is JSON null, this returns null despite the non-nullable type, so check
                // IsOk first or use TryOk.
                return result!;
            }

            /// <summary>
            /// Returns null for any status other than 200, so an error body is never parsed as
            /// WriteOutcomeCpVariation.
            /// </summary>
            private Talrara.Generated.Model.WriteOutcomeCpVariation? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Throws on malformed JSON. Ok lets that exception escape, while TryOk catches and
                // logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCpVariation>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.WriteOutcomeCpVariation? result)
            {
                // Reset first so the out value is null whenever the method returns false.
                result = null;
                try
                {
                    // Ok may return null here despite its signature. The final null test turns
                    // that case into false.
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // Logged under 200 and swallowed, so callers only get false for an unreadable
                    // success body.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False when the status is not 200, when parsing threw, or when the body was JSON
                // null.
                return result != null;
            }
            /// <summary>
            /// Returns true when unauthorized (401)
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Token invalid/expired/missing; Thrown when the server sends a 401 response.; Unauthorized
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultUnauthorized();

                return result;
            }

            /// <summary>
            /// Parses only for a 401 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // Throws on malformed JSON; TryUnauthorized catches and logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 401 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when CpVariation not found (404)
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// CpVariation not found; Thrown when the server sends a 404 response.; Not Found
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultNotFound();

                return result;
            }

            /// <summary>
            /// Parses only for a 404 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                // Throws on malformed JSON; TryNotFound catches and logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 404 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when decision already recorded under requestId (409)
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Decision already recorded under requestId; Thrown when the server sends a 409 response.; Conflict
            /// </summary>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultConflict();

                return result;
            }

            /// <summary>
            /// Parses only for a 409 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                    return null;

                // Throws on malformed JSON; TryConflict catches and logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 409 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when rate-limiting triggered (429)
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Max: 60/min; token, IP, and machine login.; Thrown when the server sends a 429 response.; Rate limit exceeded. Try again after a while.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            /// <summary>
            /// Parses only for a 429 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                // Throws on malformed JSON; TryTooManyRequests catches and logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 429 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            /// <summary>
            /// Each response class keeps its own copy of this sink, tied to its own Logger
            /// property.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion DecideCpVariation

        #region DraftCostStatement

        /// <summary>
        /// A typed client response
        /// </summary>
        public class DraftCostStatementApiResponse : Talrara.Generated.Client.ApiResponse, IDraftCostStatementApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DraftCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set after the base constructor runs, so Logger is not yet available during base
                // construction.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DraftCostStatementApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream form of the constructor; the base class decides how the content
                // stream is read.
                Logger = logger;
            }

            /// <summary>
            /// Returns true when successful (200)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// CostStatement created. `Document` (non-null) holds the slim resolved payload; `IsNew` discriminates first-create (`true`) from version-mint (`false`).
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeCostStatement Ok()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.WriteOutcomeCostStatement? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultOk();

                // The null-forgiving operator hides a null result. For any status other than 200,
                // or a JSON null body, this returns null, so check IsOk first or use TryOk.
                return result!;
            }

            /// <summary>
            /// Returns null for any status other than 200, so an error body is never parsed as
            /// WriteOutcomeCostStatement.
            /// </summary>
            private Talrara.Generated.Model.WriteOutcomeCostStatement? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Throws on malformed JSON. Ok lets that exception escape, while TryOk catches and
                // logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeCostStatement>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.WriteOutcomeCostStatement? result)
            {
                // Reset first so the out value is null whenever the method returns false.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // Logged under 200 and swallowed, so callers only get false for an unreadable
                    // success body.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False when the status is not 200, when parsing threw, or when the body was JSON
                // null.
                return result != null;
            }
            /// <summary>
            /// Returns true when unauthorized (401)
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Token invalid/expired/missing; Thrown when the server sends a 401 response.; Unauthorized
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultUnauthorized();

                return result;
            }

            /// <summary>
            /// Parses only for a 401 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 401 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when the named costing activity element is not in the live CP tree (404)
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// CP or element not found / has no cost; Thrown when the server sends a 404 response.; Not Found
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultNotFound();

                return result;
            }

            /// <summary>
            /// Parses only for a 404 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 404 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when conflicting (409) changes detected
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Open variation exists; Thrown when the server sends a 409 response.; Conflict
            /// </summary>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultConflict();

                return result;
            }

            /// <summary>
            /// Parses only for a 409 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 409 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when rate-limiting triggered (429)
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Max: 60/min; token, IP, and machine login.; Thrown when the server sends a 429 response.; Rate limit exceeded. Try again after a while.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            /// <summary>
            /// Parses only for a 429 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 429 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion DraftCostStatement

        #region GetConsumptionRates

        /// <summary>
        /// A typed client response
        /// </summary>
        public class GetConsumptionRatesApiResponse : Talrara.Generated.Client.ApiResponse, IGetConsumptionRatesApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetConsumptionRatesApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set after the base constructor runs, so Logger is not yet available during base
                // construction.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetConsumptionRatesApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream form of the constructor; the base class decides how the content
                // stream is read.
                Logger = logger;
            }

            /// <summary>
            /// Returns true when successful (200)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// CPs whose current working version has changes pending customer / BD review (EDIT / DRAFT / LOCAL). Empty `items` when the scope is fully decided.
            /// </summary>
            public Talrara.Generated.Model.ReadOutcomeConsumptionRates Ok()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.ReadOutcomeConsumptionRates? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultOk();

                // The null-forgiving operator hides a null result for any status other than 200.
                // An empty items list on a 200 is a valid answer and is different from this null.
                return result!;
            }

            /// <summary>
            /// Returns null for any status other than 200, so an error body is never parsed as
            /// ReadOutcomeConsumptionRates.
            /// </summary>
            private Talrara.Generated.Model.ReadOutcomeConsumptionRates? DefaultOk()
            {
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeConsumptionRates>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.ReadOutcomeConsumptionRates? result)
            {
                // Reset first so the out value is null whenever the method returns false.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // Logged under 200 and swallowed, so callers only get false for an unreadable
                    // success body.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // True even when the parsed outcome has no items, because only a null result gives
                // false.
                return result != null;
            }
            /// <summary>
            /// Returns true when unauthorized (401)
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Token invalid/expired/missing; Thrown when the server sends a 401 response.; Unauthorized
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultUnauthorized();

                return result;
            }

            /// <summary>
            /// Parses only for a 401 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 401 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when PerItemTrigram is set but the costing activity dictionary is not loaded (404)
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// PerItemTrigram requested against an SI without the costing activity dictionary loaded; Thrown when the server sends a 404 response.; Not Found
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultNotFound();

                return result;
            }

            /// <summary>
            /// Parses only for a 404 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 404 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when rate-limiting triggered (429)
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Max: 60/min; token, IP, and machine login.; Thrown when the server sends a 429 response.; Rate limit exceeded. Try again after a while.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            /// <summary>
            /// Parses only for a 429 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 429 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion GetConsumptionRates

        #region GetCostBudget

        /// <summary>
        /// A typed client response
        /// </summary>
        public class GetCostBudgetApiResponse : Talrara.Generated.Client.ApiResponse, IGetCostBudgetApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetCostBudgetApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set after the base constructor runs, so Logger is not yet available during base
                // construction.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetCostBudgetApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream form of the constructor; the base class decides how the content
                // stream is read.
                Logger = logger;
            }

            /// <summary>
            /// Returns true when successful (200)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Budgeted cost rows with variance vs current actuals. &#x60;Items&#x60; is empty when no working variation exists yet. &#x60;TotalBudgetedCost&#x60; / &#x60;TotalActualCost&#x60; are scope-filtered sums of &#x60;BudgetedUnitRate .. ActualUnitRate&#x60;. No bundle-manifest read on this endpoint — budgets exist once a working-copy CP has been seeded by &#x60;POST /cp/cost-statements&#x60;, so the caller already holds a &#x60;bundleId&#x60; from that prior call.
            /// </summary>
            public Talrara.Generated.Model.ReadOutcomeCostBudget Ok()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.ReadOutcomeCostBudget? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultOk();

                // The null-forgiving operator hides a null result for any status other than 200.
                // Empty Items on a 200 is a real outcome and is not this null.
                return result!;
            }

            /// <summary>
            /// Returns null for any status other than 200, so an error body is never parsed as
            /// ReadOutcomeCostBudget.
            /// </summary>
            private Talrara.Generated.Model.ReadOutcomeCostBudget? DefaultOk()
            {
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOutcomeCostBudget>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.ReadOutcomeCostBudget? result)
            {
                // Reset first so the out value is null whenever the method returns false.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    // Logged under 200 and swallowed, so callers only get false for an unreadable
                    // success body.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False when the status is not 200, when parsing threw, or when the body was JSON
                // null.
                return result != null;
            }
            /// <summary>
            /// Returns true when unauthorized (401)
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == this.StatusCode;

            /// <summary>
            /// Token invalid/expired/missing; Thrown when the server sends a 401 response.; Unauthorized
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultUnauthorized();

                return result;
            }

            /// <summary>
            /// Parses only for a 401 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 401 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when CP not available to caller / not found (404)
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// CP not available to caller or doesn&#39;t exist; Thrown when the server sends a 404 response.; Not Found
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultNotFound();

                return result;
            }

            /// <summary>
            /// Parses only for a 404 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 404 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true when rate-limiting triggered (429)
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == this.StatusCode;

            /// <summary>
            /// Max: 60/min; token, IP, and machine login.; Thrown when the server sends a 429 response.; Rate limit exceeded. Try again after a while.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                // Index 0 selects the default reader, and it is the only index this method uses.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.Problem? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            /// <summary>
            /// Parses only for a 429 status; any other status gives null.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, this._jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response conforms to the schema defined by the response code. Returns null if undefined.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if the response conforms to the schema defined by the response code.</returns>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out  Talrara.Generated.Model.Problem? result)
            {
                // Reset first so a false return always pairs with a null result.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (System.Exception e)
                {
                    // Parse failures for 429 bodies are logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        #endregion GetCostBudget

        #region GetCostFloat

        /// <summary>
        /// A typed client response
        /// </summary>
        public partial class GetCostFloatApiResponse : Talrara.Generated.Client.ApiResponse, IGetCostFloatApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetCostFloatApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set after the base constructor runs, so Logger is not yet available during base
                // construction.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ApiResponse" /> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetCostFloatApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
                : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // The stream form of the constructor; the base class decides how the content
                // stream is read.
                Logger = logger;
            }

            /// <summary>
            /// Returns true when successful (200)
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Flat cost rows with variance and decision state. `BudgetedCost*` / `ActualCost*` alongside variance computed server-side from current `CollectionRateRule`. `TotalCostDelta` / `TotalCostDeltaPct` sums remain here since they do not need the rule and are already on the slim baseline.
            /// </summary>
            public Talrara.Generated.Model.ReadOutcomeCostFloat Ok()
            {
                // Index 0 selects the default reader, DefaultOk, which this class must provide.
                int statusCodeIndex = 0;

                Talrara.Generated.Model.ReadOutcomeCostFloat? result = null;

                if (statusCodeIndex == 0)
                    result = DefaultOk();

                // The null-forgiving operator hides a null result. Check IsOk before relying on
                // this value.
                return result!;
            }
        }

        #endregion GetCostFloat
    }
}
