using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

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
        public partial class GetCostFloatApiResponse : ApiResponse, IGetCostFloatApiResponse
        {
            /// <summary>
            /// Returns null instead of throwing when the status is not exactly 200, so Ok() can be
            /// called on any response; a 201 or 204 also gives null. Each call parses RawContent
            /// again and builds a new object, so keep the result rather than calling repeatedly.
            /// </summary>
            private ReadOutcomeCostFloat DefaultOk() => IsOk ? JsonSerializer.Deserialize<ReadOutcomeCostFloat>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeCostFloat result)
            {
                // An out parameter must be assigned on every path, and the catch path relies on
                // this null to report failure.
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Reached only when the status is 200 and the body could not be read, for
                    // example malformed JSON, a shape that does not fit the model, or null
                    // content. Ok() threw before assigning, so result is still null and TryOk
                    // returns false after logging.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // False covers three cases that the return value cannot tell apart: the status did
                // not match, the body was the JSON literal null, or reading threw. Only the thrown
                // case is logged.
                return result is not null;
            }

            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public Problem Unauthorized()
            {
                // Throws on an unreadable body when the status is 401. Use TryUnauthorized when a
                // failure should be logged instead of propagated.
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Unauthorized, NotFound and TooManyRequests all return Problem, so a Problem alone
            /// does not say which status produced it. Check the matching Is property first. On any
            /// other status this returns null without parsing.
            /// </summary>
            private Problem DefaultUnauthorized() => IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    // If Unauthorized() throws, the assignment never happens and result keeps the
                    // null set above.
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public Problem NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Null for every status except 404. A 404 whose body cannot be read as a Problem
            /// throws from here; only TryNotFound turns that into a logged false.
            /// </summary>
            private Problem DefaultNotFound() => IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public Problem TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Example: a 429 reply makes IsTooManyRequests true. On that response TryNotFound and
            /// TryUnauthorized return false without logging, and only TryTooManyRequests attempts
            /// to parse.
            /// </summary>
            private Problem DefaultTooManyRequests() => IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    // The status logged is the branch that was attempted. It always equals the
                    // response status, because parsing is only tried on a match.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result is not null;
            }
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The enum is formatted by its name, so a failed 404 read logs "An error occurred
                // while deserializing the NotFound response." with the exception attached. The
                // call runs from inside each Try method's catch block, so the logger must not be
                // null: anything thrown here leaves the Try method uncaught.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Handles a cost line reply with the same rules as the cost float response. Each accessor
        /// parses RawContent only on an exact status match, and each Try method logs read failures
        /// through Logger and returns false.
        /// </summary>
        public class GetCostLineApiResponse : ApiResponse, IGetCostLineApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostLineApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Assigned after the base constructor has finished, so nothing in the base
                // constructor can log through Logger.
                Logger = logger;
            }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostLineApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Differs from the string overload only in handing the body to the base as a
                // stream. Logger is set the same way.
                Logger = logger;
            }



            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public ReadOutcomeCostLine Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// The payload model is ReadOutcomeCostLine. Any status other than 200 yields null, not
            /// an exception.
            /// </summary>
            private ReadOutcomeCostLine DefaultOk() => IsOk ? JsonSerializer.Deserialize<ReadOutcomeCostLine>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeCostLine result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // The body was present for a 200 but could not be read as ReadOutcomeCostLine.
                    // The exception is logged and swallowed.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                return result is not null;
            }

            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public Problem Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Shares the Problem model with the other error branches, so check IsUnauthorized
            /// before relying on the result.
            /// </summary>
            private Problem DefaultUnauthorized() => IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public Problem NotFound()
            {
                return DefaultNotFound();
            }

            private Problem DefaultNotFound() => IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public Problem TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem DefaultTooManyRequests() => IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result is not null;
            }
            /// <summary>
            /// Every Try method in this class funnels read failures here. A null Logger would make
            /// this throw from inside a catch block.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Cost line thread reply. Status checks are exact equality on StatusCode, so only 200,
        /// 401, 404 and 429 have typed accessors; other codes make every accessor return null.
        /// </summary>
        public class GetCostLineThreadApiResponse : ApiResponse, IGetCostLineThreadApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostLineThreadApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Set after the base constructor runs, so the base cannot log through Logger
                // during construction.
                Logger = logger;
            }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostLineThreadApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }



            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public ReadOutcomeCostLineThread Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// Parsed on demand from RawContent with the options passed to the constructor. A
            /// repeated call parses again and returns a new instance.
            /// </summary>
            private ReadOutcomeCostLineThread DefaultOk() => IsOk ? JsonSerializer.Deserialize<ReadOutcomeCostLineThread>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeCostLineThread result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only when the status is 200 and the body produced a non-null
                // ReadOutcomeCostLineThread.
                return result is not null;
            }

            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public Problem Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem DefaultUnauthorized() => IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public Problem NotFound()
            {
                return DefaultNotFound();
            }

            private Problem DefaultNotFound() => IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public Problem TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Null unless the status is exactly 429. A 429 body that cannot be read throws here,
            /// and TryTooManyRequests logs it instead.
            /// </summary>
            private Problem DefaultTooManyRequests() => IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result is not null;
            }
            /// <summary>
            /// The log event id is the same for every status. The status name in the message is
            /// what separates a failed 200 read from a failed 401, 404 or 429 read.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Contract reply. Same accessor pattern: parse RawContent on an exact status match,
        /// otherwise return null, with Try variants that log and swallow read failures.
        /// </summary>
        public class GetCostPlusContractApiResponse : ApiResponse, IGetCostPlusContractApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostPlusContractApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is fixed for the life of the response. Set after the base constructor, so
                // the base cannot use it.
                Logger = logger;
            }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostPlusContractApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }



            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public ReadOutcomeCostPlusContract Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// The 200 payload is ReadOutcomeCostPlusContract. Calling this on a 401, 404 or 429
            /// reply gives null, not the Problem body.
            /// </summary>
            private ReadOutcomeCostPlusContract DefaultOk() => IsOk ? JsonSerializer.Deserialize<ReadOutcomeCostPlusContract>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeCostPlusContract result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // A 200 reply whose body is the JSON literal null returns false here without any
                // log entry.
                return result is not null;
            }

            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public Problem Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem DefaultUnauthorized() => IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public Problem NotFound()
            {
                return DefaultNotFound();
            }

            private Problem DefaultNotFound() => IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public Problem TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem DefaultTooManyRequests() => IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result is not null;
            }
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Dashboard reply. Same status rules as the other responses; only the 200 payload type
        /// differs.
        /// </summary>
        public class GetCostPlusDashboardApiResponse : ApiResponse, IGetCostPlusDashboardApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostPlusDashboardApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Assigned after the base constructor, so any logging during base construction
                // cannot go through Logger.
                Logger = logger;
            }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostPlusDashboardApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }



            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public ReadOutcomeCostPlusDashboard Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// The 200 payload is ReadOutcomeCostPlusDashboard. RawContent is read again on every
            /// call.
            /// </summary>
            private ReadOutcomeCostPlusDashboard DefaultOk() => IsOk ? JsonSerializer.Deserialize<ReadOutcomeCostPlusDashboard>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeCostPlusDashboard result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Logged as an OK failure because parsing is only attempted when the status is
                    // 200.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                return result is not null;
            }

            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public Problem Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem DefaultUnauthorized() => IsUnauthorized ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.Unauthorized"/>
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public Problem NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Returns null for every status but 404, even when the body holds a Problem, so a 401
            /// body is never surfaced through NotFound().
            /// </summary>
            private Problem DefaultNotFound() => IsNotFound ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.NotFound"/>
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result is not null;
            }
            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public Problem TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            private Problem DefaultTooManyRequests() => IsTooManyRequests ? JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions) : null;
            /// <summary>
            /// Try to get the data returned with status code <see cref="HttpStatusCode.TooManyRequests"/>
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result is not null;
            }
            /// <summary>
            /// Read failures from all four Try methods arrive here. Nothing is rethrown, so callers
            /// see only a false return.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        public partial class GetCostReceiptApiResponse : ApiResponse, IGetCostReceiptApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostReceiptApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Assigned after the base constructor, so the base cannot log through Logger
                // during construction.
                Logger = logger;
            }

            /// <summary>
            /// The constructor.
            /// </summary>
            public GetCostReceiptApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }



            /// <summary>
            /// <see langword="true"/> if the response has Status Code <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data when status code is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public ReadOutcomeAttachment Ok()
            {
                // The receipt's 200 payload type is ReadOutcomeAttachment, not a receipt-named
                // model. Callers reading a receipt get that type back.
                return DefaultOk();
            }
        }
    }
}
