using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Text.Json;
using System.Web;

using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;

using Polly;
using Polly.Extensions.Http;

using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class BillingApi : IBillingApi
    {
        /// <summary>
        /// A response from ListSeats.
        /// </summary>
        public partial class ListSeatsApiResponse : Talrara.Generated.Client.ApiResponse, IListSeatsApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListSeatsApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListSeatsApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// Returns true if the response is Ok.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// A typed response for the Ok status.
            /// </summary>
            /// <returns><see cref="SeatList"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public SeatList? Ok()
            {
                // Ok reads the body only through DefaultOk. On any status other than 200 it
                // returns null without reading RawContent and without throwing.
                SeatList? result = default;

                // The type pattern fails for null, so a 200 body that is the JSON literal null
                // leaves result null here. A body that is not valid JSON for SeatList throws out
                // of this call instead.
                if(DefaultOk() is SeatList defaultOk)
                    result = defaultOk;

                // Nothing is cached. Each call parses RawContent again and returns a new SeatList,
                // so callers that need the value more than once should keep the first result.
                return result;
            }

            /// <summary>
            /// The raw content of 'Ok'
            /// </summary>
            /// <returns><see cref="SeatList"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            SeatList? DefaultOk()
            {
                // Only an exact 200 counts as Ok. 201, 204 and every other status fall to the
                // Default side, where the body is read as a Problem.
                if (!IsOk)
                    return default;

                // Throws JsonException when RawContent is not JSON that fits SeatList, and
                // NotSupportedException when the options have no way to handle the type. Ok passes
                // both through; TryOk logs them.
                return System.Text.Json.JsonSerializer.Deserialize<SeatList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Ok'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out SeatList? result)
            {
                // result starts null, so a throw inside Ok leaves the out value null and the
                // return below false. That keeps the NotNullWhen(true) promise.
                result = default;

                // The catch takes every exception type, not only the two that Ok documents. No
                // parse failure escapes TryOk, and the log entry is its only trace.
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // This runs only when the status was 200 and parsing failed. On other statuses
                    // Ok returns null without throwing, so a false from TryOk with no log entry
                    // means the status was not 200.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // False covers three cases: a status other than 200, a 200 body of literal null,
                // and a parse failure.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Default.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// A typed response for the Default status.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public Problem Default()
            {
                // On a 200 reply DefaultDefault returns early, so this method returns the default
                // left here rather than a Problem. Check IsDefault or use TryDefault first.
                Problem result = default;

                // As in Ok, a body of literal null fails the pattern and leaves the default in
                // place.
                if(DefaultDefault() is Problem defaultDefault)
                    result = defaultDefault;

                // Like Ok, each call parses RawContent again and hands back a new instance.
                return result;
            }

            /// <summary>
            /// The raw content of 'Default'
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            Problem? DefaultDefault()
            {
                // IsDefault is the exact complement of IsOk. Every response is on exactly one
                // side, so at most one of Ok and Default can yield an object.
                if (!IsDefault)
                    return default;

                // Any non-200 body goes through here, including success statuses such as 201 whose
                // bodies are not problem reports. With options that ignore unknown properties, as
                // System.Text.Json does by default, JSON of another object shape still parses into
                // a Problem with unset fields. A Problem coming back does not prove the server
                // sent one.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Default'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                // Same reset as in TryOk: a throw leaves result null and the method returns false.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // This is logged under the same event id as Ok failures. Only the status
                    // argument tells the two apart: 200 there, default(HttpStatusCode) here.
                    OnDeserializationErrorDefaultImplementation(exception, default(HttpStatusCode));
                }

                // False means the status was 200, the body was literal null, or parsing threw.
                return result != null;
            }

            /// <summary>
            /// Each response class has its own copy of this helper. The message and event id must
            /// stay the same across them if log queries match on either.
            /// </summary>
            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // ILogger<BillingApi> logs under the BillingApi category, not the response class,
                // and {code} becomes a structured property named code. The exception goes in its
                // own argument so the sink keeps its stack trace.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed,  exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A response from ListWorkflows.
        /// </summary>
        public partial class ListWorkflowsApiResponse : Talrara.Generated.Client.ApiResponse, IListWorkflowsApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListWorkflowsApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListWorkflowsApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// Returns true if the response is Ok.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// A typed response for the Ok status.
            /// </summary>
            /// <returns><see cref="WorkflowList"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public WorkflowList? Ok()
            {
                // Stays null on any status other than 200, because DefaultOk returns before
                // reading the body.
                WorkflowList? result = default;

                // A 200 body of literal null fails this pattern and yields null. JSON that does
                // not fit WorkflowList throws instead.
                if(DefaultOk() is WorkflowList defaultOk)
                    result = defaultOk;

                // Each call parses RawContent anew and returns a fresh WorkflowList.
                return result;
            }

            /// <summary>
            /// The raw content of 'Ok'
            /// </summary>
            /// <returns><see cref="WorkflowList"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            WorkflowList? DefaultOk()
            {
                // Only 200 itself counts; other 2xx statuses are handled on the Default side.
                if (!IsOk)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<WorkflowList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Ok'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out WorkflowList? result)
            {
                // Starting at null keeps the out value null after a throw, so the
                // NotNullWhen(true) contract holds.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Reached only for a 200 reply whose body failed to parse. The exception is
                    // logged and not rethrown.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // False for a non-200 status, a literal null body or a parse failure; only the
                // last is logged.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Default.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// A typed response for the Default status.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public Problem Default()
            {
                // This is left at its default when the status is 200, because DefaultDefault
                // returns before parsing.
                Problem result = default;

                if(DefaultDefault() is Problem defaultDefault)
                    result = defaultDefault;

                return result;
            }

            /// <summary>
            /// The raw content of 'Default'
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return default;

                // Every non-200 body is read as a Problem. A body of some other shape can still
                // come back as a Problem with unset fields when the options ignore unknown
                // properties.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Default'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // The status logged on this path is default(HttpStatusCode), whatever status
                    // the reply carried.
                    OnDeserializationErrorDefaultImplementation(exception, default(HttpStatusCode));
                }

                // False when the status was 200, the body was literal null, or parsing threw.
                return result != null;
            }

            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logged under the BillingApi category, with the status as the structured property
                // code.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed,  exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A response from RedeemActivationCode.
        /// </summary>
        public partial class RedeemActivationCodeApiResponse : Talrara.Generated.Client.ApiResponse, IRedeemActivationCodeApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RedeemActivationCodeApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RedeemActivationCodeApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// Returns true if the response is Ok.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// A typed response for the Ok status.
            /// </summary>
            /// <returns><see cref="BillingOverview"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public BillingOverview? Ok()
            {
                // Null unless the status is exactly 200; no exception is raised on other statuses.
                BillingOverview? result = default;

                // A 200 body of literal null leaves result null, while malformed JSON throws out
                // of Ok.
                if(DefaultOk() is BillingOverview defaultOk)
                    result = defaultOk;

                // Not cached: a second call parses RawContent again into a separate
                // BillingOverview.
                return result;
            }

            /// <summary>
            /// The raw content of 'Ok'
            /// </summary>
            /// <returns><see cref="BillingOverview"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            BillingOverview? DefaultOk()
            {
                // This guard keeps a problem report from being parsed as a BillingOverview.
                if (!IsOk)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<BillingOverview>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Ok'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out BillingOverview? result)
            {
                // Reset first, so a throw leaves a null out value and a false return.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Any exception type is caught here, so callers of TryOk never see a parse
                    // failure except in the log.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // Returns true only when a non-null BillingOverview was produced.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Default.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// A typed response for the Default status.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public Problem Default()
            {
                // This stays at its default when the reply is 200.
                Problem result = default;

                if(DefaultDefault() is Problem defaultDefault)
                    result = defaultDefault;

                return result;
            }

            /// <summary>
            /// The raw content of 'Default'
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            Problem? DefaultDefault()
            {
                // Together with IsOk this puts every status on exactly one of the two sides.
                if (!IsDefault)
                    return default;

                // Parses the body of any non-200 reply, including success statuses other than 200.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Default'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Same event id as the Ok path, with default(HttpStatusCode) as the status
                    // argument.
                    OnDeserializationErrorDefaultImplementation(exception, default(HttpStatusCode));
                }

                // A false return may come from a 200 status, a literal null body or a parse
                // failure.
                return result != null;
            }

            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed,  exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A response from RequestBillingQuote.
        /// </summary>
        public partial class RequestBillingQuoteApiResponse : Talrara.Generated.Client.ApiResponse, IRequestBillingQuoteApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RequestBillingQuoteApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RequestBillingQuoteApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// Returns true if the response is Ok.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// A typed response for the Ok status.
            /// </summary>
            /// <returns><see cref="SupportRequestCreated"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public SupportRequestCreated? Ok()
            {
                // Null on any status other than 200, with no exception.
                SupportRequestCreated? result = default;

                // A literal null body on 200 fails the pattern. JSON that does not fit
                // SupportRequestCreated throws.
                if(DefaultOk() is SupportRequestCreated defaultOk)
                    result = defaultOk;

                return result;
            }

            /// <summary>
            /// The raw content of 'Ok'
            /// </summary>
            /// <returns><see cref="SupportRequestCreated"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            SupportRequestCreated? DefaultOk()
            {
                // Matches 200 exactly; any other status skips parsing and returns null.
                if (!IsOk)
                    return default;

                // JsonException for bad or ill-fitting JSON, NotSupportedException when the
                // options cannot handle the type.
                return System.Text.Json.JsonSerializer.Deserialize<SupportRequestCreated>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Ok'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out SupportRequestCreated? result)
            {
                // Null up front, so the out value is null whenever Ok throws.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Logs the failure with status 200 and swallows it.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a parsed, non-null SupportRequestCreated.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Default.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// A typed response for the Default status.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public Problem Default()
            {
                // Stays at its default on a 200 reply; check IsDefault before relying on the
                // value.
                Problem result = default;

                if(DefaultDefault() is Problem defaultDefault)
                    result = defaultDefault;

                return result;
            }

            /// <summary>
            /// The raw content of 'Default'
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return default;

                // Every non-200 body is parsed as a Problem, whether or not the server sent one.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Default'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // The status argument here is default(HttpStatusCode), not the reply's status.
                    OnDeserializationErrorDefaultImplementation(exception, default(HttpStatusCode));
                }

                return result != null;
            }

            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The category is BillingApi, shared with the other response classes.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed,  exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A response from RequestBillingReceiptPdf.
        /// </summary>
        public partial class RequestBillingReceiptPdfApiResponse : Talrara.Generated.Client.ApiResponse, IRequestBillingReceiptPdfApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RequestBillingReceiptPdfApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public RequestBillingReceiptPdfApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// Returns true if the response is Ok.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// A typed response for the Ok status.
            /// </summary>
            /// <returns><see cref="BillingReceiptPdf"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public BillingReceiptPdf? Ok()
            {
                // The receipt is read as JSON into BillingReceiptPdf from RawContent; the result
                // is null on any non-200 status.
                BillingReceiptPdf? result = default;

                // Literal null on 200 gives null, and a body that is not JSON for
                // BillingReceiptPdf throws.
                if(DefaultOk() is BillingReceiptPdf defaultOk)
                    result = defaultOk;

                // Each call parses the whole body again, so keep the result if it is needed twice.
                return result;
            }

            /// <summary>
            /// The raw content of 'Ok'
            /// </summary>
            /// <returns><see cref="BillingReceiptPdf"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            BillingReceiptPdf? DefaultOk()
            {
                // Only 200 reaches the parse; every other status returns null here.
                if (!IsOk)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<BillingReceiptPdf>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Ok'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out BillingReceiptPdf? result)
            {
                // Reset to null, so the out value is null when Ok throws.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Catches everything Ok can throw and logs it under status 200.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // False means a non-200 status, a literal null body, or a logged parse failure.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Default.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// A typed response for the Default status.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public Problem Default()
            {
                // This is left at its default when the status is 200.
                Problem result = default;

                if(DefaultDefault() is Problem defaultDefault)
                    result = defaultDefault;

                return result;
            }

            /// <summary>
            /// The raw content of 'Default'
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return default;

                // The body of any status other than 200 is parsed as a Problem here.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Default'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Logged with default(HttpStatusCode) as the status, under the shared event
                    // id.
                    OnDeserializationErrorDefaultImplementation(exception, default(HttpStatusCode));
                }

                // False when the status was 200, the body was literal null, or parsing failed.
                return result != null;
            }

            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed,  exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A response from ResendSeatInvite.
        /// </summary>
        public partial class ResendSeatInviteApiResponse : Talrara.Generated.Client.ApiResponse, IResendSeatInviteApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ResendSeatInviteApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ResendSeatInviteApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// Returns true if the response is Ok.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// A typed response for the Ok status.
            /// </summary>
            /// <returns><see cref="SeatAssignment"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public SeatAssignment? Ok()
            {
                // Null for every status except 200; no exception on that path.
                SeatAssignment? result = default;

                // A literal null body fails the pattern. JSON that does not fit SeatAssignment
                // throws from here.
                if(DefaultOk() is SeatAssignment defaultOk)
                    result = defaultOk;

                // A new SeatAssignment is parsed on every call.
                return result;
            }

            /// <summary>
            /// The raw content of 'Ok'
            /// </summary>
            /// <returns><see cref="SeatAssignment"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            SeatAssignment? DefaultOk()
            {
                // Exact 200 only; other success codes are treated as Default.
                if (!IsOk)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<SeatAssignment>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Ok'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out SeatAssignment? result)
            {
                // Starts null, so a throw from Ok ends in a null out value and false.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Only a 200 reply with an unparsable body reaches this log call.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // True only for a non-null SeatAssignment.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Default.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// A typed response for the Default status.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public Problem Default()
            {
                // Remains at its default when the status is 200.
                Problem result = default;

                if(DefaultDefault() is Problem defaultDefault)
                    result = defaultDefault;

                return result;
            }

            /// <summary>
            /// The raw content of 'Default'
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return default;

                // A non-200 body of another JSON shape may still parse into a Problem when unknown
                // properties are ignored.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Default'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // The status argument here is default(HttpStatusCode) for every reply.
                    OnDeserializationErrorDefaultImplementation(exception, default(HttpStatusCode));
                }

                return result != null;
            }

            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The category and event id are the same as in the other response classes.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed,  exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A response from SaveCorporateProfile.
        /// </summary>
        public partial class SaveCorporateProfileApiResponse : Talrara.Generated.Client.ApiResponse, ISaveCorporateProfileApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SaveCorporateProfileApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SaveCorporateProfileApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// Returns true if the response is Ok.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// A typed response for the Ok status.
            /// </summary>
            /// <returns><see cref="CorporateProfile"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public CorporateProfile? Ok()
            {
                // Null on any status but 200, so the saved profile is only read back from a 200
                // reply.
                CorporateProfile? result = default;

                // Literal null on 200 gives null. JSON that does not fit CorporateProfile throws.
                if(DefaultOk() is CorporateProfile defaultOk)
                    result = defaultOk;

                // Each call parses RawContent again into a separate CorporateProfile.
                return result;
            }

            /// <summary>
            /// The raw content of 'Ok'
            /// </summary>
            /// <returns><see cref="CorporateProfile"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            CorporateProfile? DefaultOk()
            {
                // Any status other than exactly 200 returns null before parsing.
                if (!IsOk)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<CorporateProfile>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Ok'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out CorporateProfile? result)
            {
                // Null first, so the out value stays null when Ok throws.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Logged under status 200 and swallowed, so TryOk itself never throws.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // False also covers a non-200 status, which is not logged.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Default.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// A typed response for the Default status.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public Problem Default()
            {
                // Left at its default on a 200 reply.
                Problem result = default;

                if(DefaultDefault() is Problem defaultDefault)
                    result = defaultDefault;

                return result;
            }

            /// <summary>
            /// The raw content of 'Default'
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return default;

                // Every non-200 body is parsed as a Problem, including 2xx replies other than 200.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Default'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // Logged with default(HttpStatusCode) as the status, whatever the reply
                    // carried.
                    OnDeserializationErrorDefaultImplementation(exception, default(HttpStatusCode));
                }

                return result != null;
            }

            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Logged under the BillingApi category, with the status in the structured property
                // code.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed,  exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A response from SaveWorkflow.
        /// </summary>
        public partial class SaveWorkflowApiResponse : Talrara.Generated.Client.ApiResponse, ISaveWorkflowApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SaveWorkflowApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SaveWorkflowApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// Returns true if the response is Ok.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// A typed response for the Ok status.
            /// </summary>
            /// <returns><see cref="Workflow"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public Workflow? Ok()
            {
                // Null on any status other than 200, with no exception thrown.
                Workflow? result = default;

                // Literal null on 200 fails the pattern; JSON that does not fit Workflow throws.
                if(DefaultOk() is Workflow defaultOk)
                    result = defaultOk;

                // Not cached: each call yields a newly parsed Workflow.
                return result;
            }

            /// <summary>
            /// The raw content of 'Ok'
            /// </summary>
            /// <returns><see cref="Workflow"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            Workflow? DefaultOk()
            {
                // Only 200 counts; every other status belongs to the Default side.
                if (!IsOk)
                    return default;

                return System.Text.Json.JsonSerializer.Deserialize<Workflow>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Ok'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([NotNullWhen(true)] out Workflow? result)
            {
                // Reset so a throw from Ok leaves result null and returns false.
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Every exception type is caught and logged under status 200.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // False for a non-200 status, a literal null body or a parse failure.
                return result != null;
            }

            /// <summary>
            /// Returns true if the response is Default.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// A typed response for the Default status.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            public Problem Default()
            {
                // This stays at its default when the status is 200.
                Problem result = default;

                if(DefaultDefault() is Problem defaultDefault)
                    result = defaultDefault;

                return result;
            }

            /// <summary>
            /// The raw content of 'Default'
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="System.Text.Json.JsonException"></exception>
            /// <exception cref="System.NotSupportedException"></exception>
            Problem? DefaultDefault()
            {
                if (!IsDefault)
                    return default;

                // Any non-200 body is read as a Problem, whether or not the server sent one.
                return System.Text.Json.JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the 'Default'.
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryDefault([NotNullWhen(true)] out Problem? result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception exception)
                {
                    // The status argument is default(HttpStatusCode) on this path.
                    OnDeserializationErrorDefaultImplementation(exception, default(HttpStatusCode));
                }

                return result != null;
            }

            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Same category, event id and message as the other response classes.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed,  exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A response from SetBillingAdmin.
        /// </summary>
        public partial class SetBillingAdminApiResponse : Talrara.Generated.Client.ApiResponse, ISetBillingAdminApiResponse
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<BillingApi> Logger { get; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SetBillingAdminApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions) { Logger = logger; }

            /// <summary>
            /// The <see cref="ApiResponse"/> class.
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public SetBillingAdminApiResponse(Microsoft.Extensions.Logging.ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions) { Logger = logger; }
        }
    }
}
