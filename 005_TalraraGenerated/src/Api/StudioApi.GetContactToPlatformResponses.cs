using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Web;
using System.ComponentModel.DataAnnotations;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Options;
using Polly;
using Polly.Extensions.Http;

using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;
using Talrara.Generated;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Enpoints related to Talrara.Generated
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Enpoints related to Talrara.Generated
        /// </summary>
        public class StudioGetContactRequestApiResponse : ApiResponse, IStudioGetContactRequestApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioGetContactRequestApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetContactRequestApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for OnDeserializationErrorDefaultImplementation. TryOk and
                // TryDefault call it when reading the body throws.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioGetContactRequestApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetContactRequestApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // As in the string constructor, only the logger is stored here. The request,
                // response, stream, path, time and serializer options go to the base class.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200; otherwise false.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response if 200.
            /// </summary>
            /// <returns><see cref="StudioTicket"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public StudioTicket Ok()
            {
                // Only 200 maps to a StudioTicket. Every other status, including other 2xx codes
                // such as 201 or 204, yields null here instead of throwing.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                        return DefaultOk();
                    default:
                        // Null from this branch means "not a 200", not "empty body". Callers that
                        // need the error body use Default or TryDefault.
                        return null;
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="StudioTicket"/></returns>
            /// <exception cref="JsonException"></exception>
            private StudioTicket DefaultOk()
            {
                // This repeats the 200 check, so DefaultOk returns null for any other status even
                // when reached without the switch in Ok.
                if (!IsOk)
                    return null;

                // A body holding the JSON literal null deserializes to null, so Ok can return null
                // even for a 200. An empty or malformed body throws JsonException, and a null
                // RawContent throws ArgumentNullException.
                return JsonSerializer.Deserialize<Model.StudioTicket>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is 200.
            /// </summary>
            /// <returns>True if the result is 200</returns>
            public bool TryOk([NotNullWhen(true)] out StudioTicket result)
            {
                // The out parameter gets its value before the try, because it must be definitely
                // assigned on the path where Ok throws.
                result = default;

                try
                {
                    // If Ok throws, this assignment never happens and result stays null.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Every exception type is caught and logged, so TryOk never throws. The entry
                    // is tagged with 200 because only a 200 body is ever read on this path.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False covers three cases: a non-200 status, a body that failed to read, and a
                // 200 whose body was the JSON literal null. The NotNullWhen(true) contract holds
                // because of this null test.
                return result != null;
            }
            /// <summary>
            /// Returns true when no known response was returned.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns the data if the response if default.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public Problem Default()
            {
                // The switch has no case labels, so every status reaches DefaultDefault. The 200
                // filter lives there.
                switch (StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="JsonException"></exception>
            private Problem DefaultDefault()
            {
                // For a 200 the body is a StudioTicket, so it is never read as a Problem.
                if (!IsDefault)
                    return null;

                // Any non-200 body is read as a Problem, a 404 and a 500 alike. An error body that
                // is not JSON, such as an HTML page, throws JsonException.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is not handled.
            /// </summary>
            /// <returns>True if the response is not handled</returns>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                // The out parameter gets its value first so it is assigned when Default throws.
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Passing default gives HttpStatusCode value 0, so failures on this path are
                    // logged with code 0 whatever the actual non-200 status was.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False for a 200, for a body that failed to read, and for a body holding the JSON
                // literal null.
                return result != null;
            }

            /// <summary>
            /// Called when the Ok method throws a <see cref="JsonException"/> exception, 
            /// by default this method will be called.
            /// </summary>
            /// <param name="exception"><see cref="Exception"/></param>
            /// <param name="httpStatusCode"><see cref="HttpStatusCode"/></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The entry is logged at error level under RestLogEvents.ApiDeserializationFailed
                // with the exception attached. {code} is a structured property holding the status
                // passed in.
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode);
            }
        }
    }
    /// <summary>
    /// Enpoints related to Talrara.Generated
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Enpoints related to Talrara.Generated
        /// </summary>
        public class StudioGetDashboardApiResponse : ApiResponse, IStudioGetDashboardApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioGetDashboardApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetDashboardApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for the error log written by TryOk and TryDefault.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioGetDashboardApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetDashboardApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Only the logger is stored here; the content stream and everything else go to the
                // base class.
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200; otherwise false.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response if 200.
            /// </summary>
            /// <returns><see cref="StudioDashboard"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public StudioDashboard Ok()
            {
                // Only 200 yields a StudioDashboard. Any other status returns null without reading
                // the body.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                        return DefaultOk();
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="StudioDashboard"/></returns>
            /// <exception cref="JsonException"></exception>
            private StudioDashboard DefaultOk()
            {
                // This repeats the 200 check, so any other status returns null here too.
                if (!IsOk)
                    return null;

                // A JSON null body gives null. Malformed or empty content throws JsonException.
                return JsonSerializer.Deserialize<Model.StudioDashboard>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is 200.
            /// </summary>
            /// <returns>True if the result is 200</returns>
            public bool TryOk([NotNullWhen(true)] out StudioDashboard result)
            {
                result = default;

                try
                {
                    // If Ok throws, result keeps the null set above.
                    result = Ok();
                }
                catch (Exception e)
                {
                    // All exceptions are swallowed after logging, so TryOk never throws.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for a non-200, for a read failure, or for a JSON null body on a 200.
                return result != null;
            }
            /// <summary>
            /// Returns true when no known response was returned.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns the data if the response if default.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public Problem Default()
            {
                // With no case labels, every status goes to DefaultDefault, which does the 200
                // filtering.
                switch (StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="JsonException"></exception>
            private Problem DefaultDefault()
            {
                // A 200 carries a StudioDashboard, so it is not read as a Problem.
                if (!IsDefault)
                    return null;

                // Every non-200 body, from a 3xx to a 5xx, is read as a Problem.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is not handled.
            /// </summary>
            /// <returns>True if the response is not handled</returns>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Failures here are logged with status value 0, not the actual code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False for a 200, for a read failure, or for a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Called when the Ok method throws a <see cref="JsonException"/> exception, 
            /// by default this method will be called.
            /// </summary>
            /// <param name="exception"><see cref="Exception"/></param>
            /// <param name="httpStatusCode"><see cref="HttpStatusCode"/></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode);
            }
        }
    }
    /// <summary>
    /// Enpoints related to Talrara.Generated
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Enpoints related to Talrara.Generated
        /// </summary>
        public class StudioGetMetricsApiResponse : ApiResponse, IStudioGetMetricsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioGetMetricsApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetMetricsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for the error log written by TryOk and TryDefault.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioGetMetricsApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetMetricsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200; otherwise false.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response if 200.
            /// </summary>
            /// <returns><see cref="StudioMetrics"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public StudioMetrics Ok()
            {
                // Only 200 yields StudioMetrics. Any other status gives null without reading the
                // body.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                        return DefaultOk();
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="StudioMetrics"/></returns>
            /// <exception cref="JsonException"></exception>
            private StudioMetrics DefaultOk()
            {
                // This repeats the 200 check, so any other status returns null here too.
                if (!IsOk)
                    return null;

                // A JSON null body gives null. Malformed or empty content throws JsonException.
                return JsonSerializer.Deserialize<Model.StudioMetrics>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is 200.
            /// </summary>
            /// <returns>True if the result is 200</returns>
            public bool TryOk([NotNullWhen(true)] out StudioMetrics result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // All exceptions are logged with code 200 and swallowed, so TryOk never
                    // throws.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for a non-200, for a read failure, or for a JSON null body.
                return result != null;
            }
            /// <summary>
            /// Returns true when no known response was returned.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns the data if the response if default.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public Problem Default()
            {
                // With no case labels, every status goes to DefaultDefault.
                switch (StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="JsonException"></exception>
            private Problem DefaultDefault()
            {
                // A 200 carries StudioMetrics, so it is not read as a Problem.
                if (!IsDefault)
                    return null;

                // Every non-200 body is read as a Problem. A non-JSON error body throws
                // JsonException.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is not handled.
            /// </summary>
            /// <returns>True if the response is not handled</returns>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Logged with status value 0, whatever the actual non-200 code was.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False for a 200, for a read failure, or for a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Called when the Ok method throws a <see cref="JsonException"/> exception, 
            /// by default this method will be called.
            /// </summary>
            /// <param name="exception"><see cref="Exception"/></param>
            /// <param name="httpStatusCode"><see cref="HttpStatusCode"/></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode);
            }
        }
    }
    /// <summary>
    /// Enpoints related to Talrara.Generated
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Enpoints related to Talrara.Generated
        /// </summary>
        public class StudioGetOfficeTermsApiResponse : ApiResponse, IStudioGetOfficeTermsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioGetOfficeTermsApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetOfficeTermsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for the error log written by TryOk and TryDefault.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioGetOfficeTermsApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetOfficeTermsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200; otherwise false.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response if 200.
            /// </summary>
            /// <returns><see cref="StudioOfficeTerms"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public StudioOfficeTerms Ok()
            {
                // Only 200 yields StudioOfficeTerms. Other statuses give null.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                        return DefaultOk();
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="StudioOfficeTerms"/></returns>
            /// <exception cref="JsonException"></exception>
            private StudioOfficeTerms DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A JSON null body gives null. Malformed or empty content throws JsonException.
                return JsonSerializer.Deserialize<Model.StudioOfficeTerms>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is 200.
            /// </summary>
            /// <returns>True if the result is 200</returns>
            public bool TryOk([NotNullWhen(true)] out StudioOfficeTerms result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // All exceptions are logged with code 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for a non-200, for a read failure, or for a JSON null body.
                return result != null;
            }
            /// <summary>
            /// Returns true when no known response was returned.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns the data if the response if default.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public Problem Default()
            {
                // With no case labels, every status goes to DefaultDefault.
                switch (StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="JsonException"></exception>
            private Problem DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                // Every non-200 body is read as a Problem.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is not handled.
            /// </summary>
            /// <returns>True if the response is not handled</returns>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Logged with status value 0, not the actual code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False for a 200, for a read failure, or for a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Called when the Ok method throws a <see cref="JsonException"/> exception, 
            /// by default this method will be called.
            /// </summary>
            /// <param name="exception"><see cref="Exception"/></param>
            /// <param name="httpStatusCode"><see cref="HttpStatusCode"/></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode);
            }
        }
    }
    /// <summary>
    /// Enpoints related to Talrara.Generated
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Enpoints related to Talrara.Generated
        /// </summary>
        public class StudioGetOrgApiResponse : ApiResponse, IStudioGetOrgApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioGetOrgApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetOrgApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for the error log written by TryOk and TryDefault.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioGetOrgApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetOrgApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200; otherwise false.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response if 200.
            /// </summary>
            /// <returns><see cref="StudioOrgDetail"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public StudioOrgDetail Ok()
            {
                // Only 200 yields a StudioOrgDetail. Other statuses give null.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                        return DefaultOk();
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="StudioOrgDetail"/></returns>
            /// <exception cref="JsonException"></exception>
            private StudioOrgDetail DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A JSON null body gives null. Malformed or empty content throws JsonException.
                return JsonSerializer.Deserialize<Model.StudioOrgDetail>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is 200.
            /// </summary>
            /// <returns>True if the result is 200</returns>
            public bool TryOk([NotNullWhen(true)] out StudioOrgDetail result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // All exceptions are logged with code 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for a non-200, for a read failure, or for a JSON null body.
                return result != null;
            }
            /// <summary>
            /// Returns true when no known response was returned.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns the data if the response if default.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public Problem Default()
            {
                // With no case labels, every status goes to DefaultDefault.
                switch (StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="JsonException"></exception>
            private Problem DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                // Every non-200 body is read as a Problem.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is not handled.
            /// </summary>
            /// <returns>True if the response is not handled</returns>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Logged with status value 0, not the actual code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False for a 200, for a read failure, or for a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Called when the Ok method throws a <see cref="JsonException"/> exception, 
            /// by default this method will be called.
            /// </summary>
            /// <param name="exception"><see cref="Exception"/></param>
            /// <param name="httpStatusCode"><see cref="HttpStatusCode"/></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode);
            }
        }
    }
    /// <summary>
    /// Enpoints related to Talrara.Generated
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Enpoints related to Talrara.Generated
        /// </summary>
        public class StudioGetOrgBillingApiResponse : ApiResponse, IStudioGetOrgBillingApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioGetOrgBillingApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetOrgBillingApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for the error log written by TryOk and TryDefault.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioGetOrgBillingApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetOrgBillingApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200; otherwise false.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response if 200.
            /// </summary>
            /// <returns><see cref="StudioOrgBilling"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public StudioOrgBilling Ok()
            {
                // Only 200 yields a StudioOrgBilling. Other statuses give null.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                        return DefaultOk();
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="StudioOrgBilling"/></returns>
            /// <exception cref="JsonException"></exception>
            private StudioOrgBilling DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A JSON null body gives null. Malformed or empty content throws JsonException.
                return JsonSerializer.Deserialize<Model.StudioOrgBilling>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is 200.
            /// </summary>
            /// <returns>True if the result is 200</returns>
            public bool TryOk([NotNullWhen(true)] out StudioOrgBilling result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // All exceptions are logged with code 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for a non-200, for a read failure, or for a JSON null body.
                return result != null;
            }
            /// <summary>
            /// Returns true when no known response was returned.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns the data if the response if default.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public Problem Default()
            {
                // With no case labels, every status goes to DefaultDefault.
                switch (StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="JsonException"></exception>
            private Problem DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                // Every non-200 body is read as a Problem.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is not handled.
            /// </summary>
            /// <returns>True if the response is not handled</returns>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Logged with status value 0, not the actual code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False for a 200, for a read failure, or for a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Called when the Ok method throws a <see cref="JsonException"/> exception, 
            /// by default this method will be called.
            /// </summary>
            /// <param name="exception"><see cref="Exception"/></param>
            /// <param name="httpStatusCode"><see cref="HttpStatusCode"/></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode);
            }
        }
    }
    /// <summary>
    /// Enpoints related to Talrara.Generated
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Enpoints related to Talrara.Generated
        /// </summary>
        public class StudioGetPasskeyPolicyApiResponse : ApiResponse, IStudioGetPasskeyPolicyApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioGetPasskeyPolicyApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetPasskeyPolicyApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for the error log written by TryOk and TryDefault.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioGetPasskeyPolicyApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetPasskeyPolicyApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200; otherwise false.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response if 200.
            /// </summary>
            /// <returns><see cref="StaffPasskeyPolicy"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public StaffPasskeyPolicy Ok()
            {
                // Only 200 yields a StaffPasskeyPolicy. Other statuses give null.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                        return DefaultOk();
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="StaffPasskeyPolicy"/></returns>
            /// <exception cref="JsonException"></exception>
            private StaffPasskeyPolicy DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A JSON null body gives null. Malformed or empty content throws JsonException.
                return JsonSerializer.Deserialize<Model.StaffPasskeyPolicy>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is 200.
            /// </summary>
            /// <returns>True if the result is 200</returns>
            public bool TryOk([NotNullWhen(true)] out StaffPasskeyPolicy result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // All exceptions are logged with code 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for a non-200, for a read failure, or for a JSON null body.
                return result != null;
            }
            /// <summary>
            /// Returns true when no known response was returned.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns the data if the response if default.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public Problem Default()
            {
                // With no case labels, every status goes to DefaultDefault.
                switch (StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="JsonException"></exception>
            private Problem DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                // Every non-200 body is read as a Problem.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is not handled.
            /// </summary>
            /// <returns>True if the response is not handled</returns>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Logged with status value 0, not the actual code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False for a 200, for a read failure, or for a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Called when the Ok method throws a <see cref="JsonException"/> exception, 
            /// by default this method will be called.
            /// </summary>
            /// <param name="exception"><see cref="Exception"/></param>
            /// <param name="httpStatusCode"><see cref="HttpStatusCode"/></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode);
            }
        }
    }
    /// <summary>
    /// Enpoints related to Talrara.Generated
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Enpoints related to Talrara.Generated
        /// </summary>
        public class StudioGetPaymentApiResponse : ApiResponse, IStudioGetPaymentApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioGetPaymentApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetPaymentApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept for the error log written by TryOk and TryDefault.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="StudioGetPaymentApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetPaymentApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the response is 200; otherwise false.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the data if the response if 200.
            /// </summary>
            /// <returns><see cref="StudioPayment"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public StudioPayment Ok()
            {
                // Only 200 yields a StudioPayment. Other statuses give null.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                        return DefaultOk();
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="StudioPayment"/></returns>
            /// <exception cref="JsonException"></exception>
            private StudioPayment DefaultOk()
            {
                if (!IsOk)
                    return null;

                // A JSON null body gives null. Malformed or empty content throws JsonException.
                return JsonSerializer.Deserialize<Model.StudioPayment>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is 200.
            /// </summary>
            /// <returns>True if the result is 200</returns>
            public bool TryOk([NotNullWhen(true)] out StudioPayment result)
            {
                result = default;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // All exceptions are logged with code 200 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False for a non-200, for a read failure, or for a JSON null body.
                return result != null;
            }
            /// <summary>
            /// Returns true when no known response was returned.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns the data if the response if default.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="ApiException"></exception>
            /// <exception cref="JsonException"></exception>
            public Problem Default()
            {
                // With no case labels, every status goes to DefaultDefault.
                switch (StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Returns the serialized response, or throws an exception if the status if not handled.
            /// </summary>
            /// <returns><see cref="Problem"/></returns>
            /// <exception cref="JsonException"></exception>
            private Problem DefaultDefault()
            {
                if (!IsDefault)
                    return null;

                // Every non-200 body is read as a Problem.
                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the data if the response is not handled.
            /// </summary>
            /// <returns>True if the response is not handled</returns>
            public bool TryDefault([NotNullWhen(true)] out Problem result)
            {
                result = default;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Logged with status value 0, not the actual code.
                    OnDeserializationErrorDefaultImplementation(e, default);
                }

                // False for a 200, for a read failure, or for a JSON null body.
                return result != null;
            }

            /// <summary>
            /// Called when the Ok method throws a <see cref="JsonException"/> exception, 
            /// by default this method will be called.
            /// </summary>
            /// <param name="exception"><see cref="Exception"/></param>
            /// <param name="httpStatusCode"><see cref="HttpStatusCode"/></param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception: exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode);
            }
        }
    }
    /// <summary>
    /// Enpoints related to Talrara.Generated
    /// </summary>
    public sealed partial class StudioApi : IStudioApi
    {
        /// <summary>
        /// Enpoints related to Talrara.Generated
        /// </summary>
        public partial class StudioGetPlatformApiResponse : ApiResponse, IStudioGetPlatformApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<StudioApi> Logger { get; }

            /// <summary>
            /// The <see cref="StudioGetPlatformApiResponse" />
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/></param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public StudioGetPlatformApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is stored for this response type in the same way as in the other
                // wrappers. The remaining arguments go to the base class.
                Logger = logger;
            }
        }
    }
}
