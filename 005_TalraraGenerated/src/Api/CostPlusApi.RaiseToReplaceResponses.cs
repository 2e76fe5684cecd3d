#nullable enable

using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;


#pragma warning disable CS0168, CS0219, CS1998
namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi, IApi
    {
        /// <summary>
        /// The <see cref="IRaiseCpVariationApiResponse"/>
        /// </summary>
        public partial class RaiseCpVariationApiResponse : ApiResponse, IRaiseCpVariationApiResponse, IApiResponse, IOk<WriteOutcomeCpVariation>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// Returns null without reading the body unless the status is exactly 409. A 200 or 500
            /// reply therefore never has its content parsed as a Problem.
            /// </summary>
            private Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }

                // Throws JsonException when the body is not valid JSON for Problem, including an
                // empty body. Only TryConflict catches that; a direct call to Conflict() lets it
                // escape.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict and the deserialized response is not null
            /// </summary>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                // Assigned before the try so the out parameter is definitely assigned on every
                // path, including the one where Conflict() throws.
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // Any exception raised while parsing is logged and swallowed. The result stays
                    // null, so the caller gets false instead of an exception.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                // False covers three cases: the status is not 409, the body failed to parse, or
                // the body was the JSON literal null. Only a parse failure is logged, so the
                // return value alone cannot tell the other two apart.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests and the deserialized response is not null
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            /// <summary>
            /// Logs the status this branch expected, not the StatusCode read from the reply. The
            /// two always agree, because parsing only runs after the status check has passed. The
            /// enum is formatted by name, so a bad 429 body logs "An error occurred while
            /// deserializing the TooManyRequests response."
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="IReachFeeMilestoneApiResponse"/>
        /// </summary>
        public class ReachFeeMilestoneApiResponse : ApiResponse, IReachFeeMilestoneApiResponse, IApiResponse, IOk<WriteOutcomeCostPlusContract>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The <see cref="ReachFeeMilestoneApiResponse"/>
            /// </summary>
            public ReachFeeMilestoneApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is get-only, so every constructor must assign it. If it were left
                // unassigned, logging inside the catch of a Try method would throw, and that
                // method would throw instead of returning false.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ReachFeeMilestoneApiResponse"/>
            /// </summary>
            public ReachFeeMilestoneApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Overload taking the body as a stream. The logger rule above applies here as
                // well.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 200 Ok
            /// </summary>
            public WriteOutcomeCostPlusContract? Ok()
            {
                // Each call parses RawContent again and caches nothing. Two calls return two
                // separate objects, and a malformed body throws on every call.
                return DefaultOk();
            }

            /// <summary>
            /// Returns null for every status other than 200, including other success codes such as
            /// 201 or 204. Their bodies are never parsed here.
            /// </summary>
            private WriteOutcomeCostPlusContract? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                // A body of the JSON literal null yields null rather than an exception. An empty
                // or malformed body throws JsonException to the caller.
                return JsonSerializer.Deserialize<WriteOutcomeCostPlusContract>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 200 Ok and the deserialized response is not null
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeCostPlusContract? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Passes the status this method checked for. The log entry then names 200 even
                    // when the failure is in the body.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // True only when the status is 200 and parsing produced an object. Together with
                // NotNullWhen(true), this lets callers use result without a further null check.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 401 Unauthorized
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                // Problem is read with the same serializer options as the success type, so naming
                // and converter settings apply to error bodies too.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized and the deserialized response is not null
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // A 401 whose body is empty or not JSON returns false here and is logged.
                // IsUnauthorized still reports true, so callers that need only the status should
                // check that property instead.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 404 NotFound
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                // Parsed only for 404. A body from any other status is never inspected here, even
                // if it has the same shape.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound and the deserialized response is not null
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // For a 404 with an unreadable body, IsNotFound is true while this returns false.
                // Check the status first if the distinction matters.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 409 Conflict
            /// </summary>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            private Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict and the deserialized response is not null
            /// </summary>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                // Repeated calls repeat the parse and, on a bad body, repeat the log entry.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // A 429 reply may carry an empty body. That throws inside TooManyRequests(); here
                // it is caught, logged and reported as false.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests and the deserialized response is not null
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="IRecordOwnerFundingApiResponse"/>
        /// </summary>
        public class RecordOwnerFundingApiResponse : ApiResponse, IRecordOwnerFundingApiResponse, IApiResponse, IOk<WriteOutcomeCostFloat>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The <see cref="RecordOwnerFundingApiResponse"/>
            /// </summary>
            public RecordOwnerFundingApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Statuses other than 200, 401, 404, 409 and 429 match none of the Is properties.
                // For such replies every accessor returns null and every Try method returns false
                // without logging.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="RecordOwnerFundingApiResponse"/>
            /// </summary>
            public RecordOwnerFundingApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Both constructors hand the same serializer options to the base. Every accessor
                // below parses with those options.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 200 Ok
            /// </summary>
            public WriteOutcomeCostFloat? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeCostFloat? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                // The success body is read as WriteOutcomeCostFloat. Only the type argument
                // differs from the other response classes.
                return JsonSerializer.Deserialize<WriteOutcomeCostFloat>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 200 Ok and the deserialized response is not null
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeCostFloat? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The catch takes any exception type, not only JsonException. Any failure
                    // while parsing ends up as a logged false.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 401 Unauthorized
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized and the deserialized response is not null
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                // The out value is null whenever this returns false, never a partly filled object.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 404 NotFound
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound and the deserialized response is not null
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 409 Conflict
            /// </summary>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            private Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }

                // Error bodies for 409 are parsed the same way as for 404 and 401. Only the status
                // check selects which accessor returns a value.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict and the deserialized response is not null
            /// </summary>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests and the deserialized response is not null
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logged as an error with the shared deserialization event id, so failures from
                // every response class can be filtered by one event.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="IReplaceConsumptionRatesApiResponse"/>
        /// </summary>
        public class ReplaceConsumptionRatesApiResponse : ApiResponse, IReplaceConsumptionRatesApiResponse, IApiResponse, IOk<WriteOutcomeConsumptionRates>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The <see cref="ReplaceConsumptionRatesApiResponse"/>
            /// </summary>
            public ReplaceConsumptionRatesApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Same two-constructor layout as the other response classes. Any added constructor
                // must also set Logger.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ReplaceConsumptionRatesApiResponse"/>
            /// </summary>
            public ReplaceConsumptionRatesApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 200 Ok
            /// </summary>
            public WriteOutcomeConsumptionRates? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeConsumptionRates? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                // The success body is read as WriteOutcomeConsumptionRates with the stored
                // options. Malformed content throws to the direct caller.
                return JsonSerializer.Deserialize<WriteOutcomeConsumptionRates>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 200 Ok and the deserialized response is not null
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeConsumptionRates? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The status named in the log is fixed per branch, so a failure on this path
                    // always reports 200.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 401 Unauthorized
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized and the deserialized response is not null
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 404 NotFound
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound and the deserialized response is not null
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                // Returns false with no log when the status is not 404, because NotFound() returns
                // null before parsing anything.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 409 Conflict
            /// </summary>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            private Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict and the deserialized response is not null
            /// </summary>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                // Each Try method logs at most once per call, since only one parse is attempted.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests and the deserialized response is not null
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="IReplaceCostBudgetApiResponse"/>
        /// </summary>
        public partial class ReplaceCostBudgetApiResponse : ApiResponse, IReplaceCostBudgetApiResponse, IApiResponse, IOk<WriteOutcomeCostBudget>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The <see cref="ReplaceCostBudgetApiResponse"/>
            /// </summary>
            public ReplaceCostBudgetApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Stored once at construction and read only when a Try method has to report a
                // parse failure.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ReplaceCostBudgetApiResponse"/>
            /// </summary>
            public ReplaceCostBudgetApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200 Ok
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 200 Ok
            /// </summary>
            public WriteOutcomeCostBudget? Ok()
            {
                return DefaultOk();
            }

            private WriteOutcomeCostBudget? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                // The success body is read as WriteOutcomeCostBudget. A JSON null body makes TryOk
                // return false without logging.
                return JsonSerializer.Deserialize<WriteOutcomeCostBudget>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 200 Ok and the deserialized response is not null
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeCostBudget? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Failures here go to OnDeserializationErrorDefaultImplementation, which this
                    // class shares with its other Try methods.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 401 Unauthorized
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 401 Unauthorized and the deserialized response is not null
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 404 NotFound
            /// </summary>
            public Problem? NotFound()
            {
                return DefaultNotFound();
            }

            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 404 NotFound and the deserialized response is not null
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 409 Conflict
            /// </summary>
            public Problem? Conflict()
            {
                return DefaultConflict();
            }

            private Problem? DefaultConflict()
            {
                if (!IsConflict)
                {
                    return null;
                }

                // Throws for invalid JSON. TryConflict below turns that into a logged false.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 409 Conflict and the deserialized response is not null
            /// </summary>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            public Problem? TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response is 429 TooManyRequests and the deserialized response is not null
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                // True only for a 429 with a body that parsed to a non-null Problem.
                return result != null;
            }
        }
    }
}
