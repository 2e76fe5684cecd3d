using System;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class CostPlusApi : ICostPlusApi
    {
        #region Responses

        /// <summary>
        /// Returns a list of anomalies.
        /// </summary>
        public partial class ListCpAnomaliesApiResponse : Client.ApiResponse, IListCpAnomaliesApiResponse, Client.IOk<Model.ReadOutcomeCpAnomalyList>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            #region IsUnauthorized

            /// <summary>
            /// Deserializes the response if the response is 401 Unauthorized
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                // Any status other than 401 gives null without reading the body, so a body sent
                // with another status is never parsed as a 401 result.
                if (!IsUnauthorized)
                    return null;

                // The body is parsed again on every call and nothing is cached, so each call
                // returns a new object and repeats any exception. A body holding the JSON literal
                // null also gives null here, and an empty or malformed body throws a
                // JsonException.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 401 and the content could be read.
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Set before the try so the out value is defined even when parsing throws.
                result = null;
                try
                {
                    // Any exception from parsing is caught below, so this method never throws for
                    // an unreadable body and returns false instead.
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    // Parsing runs only after the status check passes, so the code logged here
                    // always matches the real status of the response.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // False covers three cases: another status, which is not logged; a body that
                // failed to parse, which is logged; and a body that parsed to null, which is not
                // logged.
                return result != null;
            }

            #endregion IsUnauthorized

            #region IsNotFound

            /// <summary>
            /// Returns true when the response content status code is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 404.
            /// </summary>
            public Model.Problem NotFound()
            {
                // Gives null at any status other than 404, even though the return type is not
                // nullable, so check IsNotFound or use TryNotFound before relying on the value.
                return DefaultNotFound();
            }

            /// <summary>
            /// Deserializes the response if the response is 404 NotFound
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                // Parses the same Problem shape as the 401 and 429 branches. Only the status check
                // above tells them apart.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 404 and the content could be read.
            /// </summary>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;
                try
                {
                    // A parse failure here throws into the catch below. A wrong status returns
                    // null and is never logged.
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                // NotNullWhen(true) lets callers use result without a null check only when this
                // returns true.
                return result != null;
            }

            #endregion IsNotFound

            #region IsTooManyRequests

            /// <summary>
            /// Returns true when the response content status code is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 429.
            /// </summary>
            public Model.Problem TooManyRequests()
            {
                // Gives null at any status other than 429, so check IsTooManyRequests or use
                // TryTooManyRequests first.
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                // Only an exact 429 passes. Other 4xx codes fall through to null.
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 429 and the content could be read.
            /// </summary>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined up front so the out value is null after a throw.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // False here tells the caller nothing about whether a 429 was received. Read
                // IsTooManyRequests to tell a wrong status from an unreadable body.
                return result != null;
            }

            #endregion IsTooManyRequests

            /// <summary>
            /// Shared by every Try method in this class. The status goes into the {code}
            /// placeholder as a structured value under the ApiDeserializationFailed event id. The
            /// exception is logged and not rethrown, so a failed parse never reaches the caller.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // The message has one placeholder and one argument. Adding a placeholder without
                // an argument, or the reverse, breaks the structured log entry.
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Returns a list of cost-plus variations.
        /// </summary>
        public class ListCpVariationsApiResponse : Client.ApiResponse, IListCpVariationsApiResponse, Client.IOk<Model.ReadOutcomeCpVariationList>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of <see cref="ListCpVariationsApiResponse"/>
            /// </summary>
            public ListCpVariationsApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is only read by the Try methods when parsing fails. It is not checked for
                // null here, so a null logger would surface only on the first logged failure.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of <see cref="ListCpVariationsApiResponse"/>
            /// </summary>
            public ListCpVariationsApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Same as the string overload except that the body arrives as a stream. Both hand
                // the content to the base and keep the same logger.
                Logger = logger;
            }

            #region IsOk

            /// <summary>
            /// Returns true when the response content status code is OK
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 200.
            /// </summary>
            public Model.ReadOutcomeCpVariationList Ok()
            {
                // At any status but 200 this returns null despite the non-nullable return type.
                // Use IsOk or TryOk first.
                return DefaultOk();
            }

            /// <summary>
            /// Deserializes the response if the response is 200 OK
            /// </summary>
            private Model.ReadOutcomeCpVariationList? DefaultOk()
            {
                // The match is exact, so 201, 204 or any other 2xx counts as not OK and gives
                // null.
                if (!IsOk)
                    return null;

                // Each call parses RawContent again into a new ReadOutcomeCpVariationList. Calling
                // TryOk and then Ok parses the body twice.
                return System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeCpVariationList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 200 and the content could be read.
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ReadOutcomeCpVariationList? result)
            {
                // Defined before the try so the out value is set on every path.
                result = null;
                try
                {
                    // Exceptions from parsing land in the catch below. A non-200 status returns
                    // null without an exception.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Reached only after the status was 200, so the logged code is always OK here.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // True only for a 200 whose body parsed to a non-null list.
                return result != null;
            }

            #endregion IsOk

            #region IsUnauthorized

            /// <summary>
            /// Returns true when the response content status code is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 401.
            /// </summary>
            public Model.Problem Unauthorized()
            {
                // Null at any status other than 401. Use TryUnauthorized when the status is not
                // yet known.
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Deserializes the response if the response is 401 Unauthorized
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                // The status is checked before parsing, so a list-shaped 200 body is never parsed
                // as a Problem.
                if (!IsUnauthorized)
                    return null;

                // An empty or malformed 401 body throws here rather than returning null.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 401 and the content could be read.
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so a throw still leaves the out value null.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    // The status passed here is fixed to 401, which is always the actual status
                    // when parsing fails in this method.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // False when the status is not 401, when the body could not be parsed, or when it
                // held JSON null.
                return result != null;
            }

            #endregion IsUnauthorized

            #region IsNotFound

            /// <summary>
            /// Returns true when the response content status code is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 404.
            /// </summary>
            public Model.Problem NotFound()
            {
                // Null at any status other than 404.
                return DefaultNotFound();
            }

            /// <summary>
            /// Deserializes the response if the response is 404 NotFound
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                // Each call parses the body again; nothing is kept between calls.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 404 and the content could be read.
            /// </summary>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is null after a throw.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                // Only a failed parse is logged. A status mismatch returns false silently.
                return result != null;
            }

            #endregion IsNotFound

            #region IsTooManyRequests

            /// <summary>
            /// Returns true when the response content status code is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 429.
            /// </summary>
            public Model.Problem TooManyRequests()
            {
                // Null at any status other than 429.
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                // Malformed or empty 429 bodies throw here and are turned into false by
                // TryTooManyRequests.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 429 and the content could be read.
            /// </summary>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is set on every path.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only for a 429 with a readable, non-null Problem body.
                return result != null;
            }

            #endregion IsTooManyRequests

            /// <summary>
            /// Shared by all Try methods in this class. Logs under ApiDeserializationFailed with
            /// the status as the {code} value and swallows the exception.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Returns a list of pieceworks.
        /// </summary>
        public class ListPieceworkApiResponse : Client.ApiResponse, IListPieceworkApiResponse, Client.IOk<Model.ReadOutcomePieceworkList>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of <see cref="ListPieceworkApiResponse"/>
            /// </summary>
            public ListPieceworkApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is only used when a Try method fails to parse. It is not checked for null
                // here.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of <see cref="ListPieceworkApiResponse"/>
            /// </summary>
            public ListPieceworkApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. The body goes to the base unchanged and the logger is kept the
                // same way as in the string overload.
                Logger = logger;
            }

            #region IsOk

            /// <summary>
            /// Returns true when the response content status code is OK
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 200.
            /// </summary>
            public Model.ReadOutcomePieceworkList Ok()
            {
                // At any status but 200 this returns null despite the non-nullable return type.
                return DefaultOk();
            }

            /// <summary>
            /// Deserializes the response if the response is 200 OK
            /// </summary>
            private Model.ReadOutcomePieceworkList? DefaultOk()
            {
                // Exact match only. Any other 2xx gives null.
                if (!IsOk)
                    return null;

                // Parses into a ReadOutcomePieceworkList on every call, so repeated calls repeat
                // the work and any exception.
                return System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomePieceworkList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 200 and the content could be read.
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ReadOutcomePieceworkList? result)
            {
                // Defined before the try so the out value is null when parsing throws.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Reached only after a 200 status, so the logged code always matches the
                    // response.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // False for another status, an unreadable body, or a body of JSON null.
                return result != null;
            }

            #endregion IsOk

            #region IsUnauthorized

            /// <summary>
            /// Returns true when the response content status code is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 401.
            /// </summary>
            public Model.Problem Unauthorized()
            {
                // Null at any status other than 401.
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Deserializes the response if the response is 401 Unauthorized
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // An empty or malformed 401 body throws here.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 401 and the content could be read.
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is set on every path.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // True only for a 401 whose body parsed to a non-null Problem.
                return result != null;
            }

            #endregion IsUnauthorized

            #region IsNotFound

            /// <summary>
            /// Returns true when the response content status code is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 404.
            /// </summary>
            public Model.Problem NotFound()
            {
                // Null at any status other than 404.
                return DefaultNotFound();
            }

            /// <summary>
            /// Deserializes the response if the response is 404 NotFound
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                // Parsed only after the status check, so bodies sent with other statuses are never
                // read as a 404 Problem.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 404 and the content could be read.
            /// </summary>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is null after a throw.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                // A status mismatch gives false without logging. Only parse failures reach the
                // log.
                return result != null;
            }

            #endregion IsNotFound

            #region IsTooManyRequests

            /// <summary>
            /// Returns true when the response content status code is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 429.
            /// </summary>
            public Model.Problem TooManyRequests()
            {
                // Null at any status other than 429.
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                // Each call parses the body again.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 429 and the content could be read.
            /// </summary>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is set on every path.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only for a 429 with a readable, non-null body.
                return result != null;
            }

            #endregion IsTooManyRequests

            /// <summary>
            /// Shared by all Try methods here. Logs with the status as the {code} value and never
            /// rethrows.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Returns a list of project clients.
        /// </summary>
        public class ListProjectClientsApiResponse : Client.ApiResponse, IListProjectClientsApiResponse, Client.IOk<Model.ReadOutcomeProjectClientList>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of <see cref="ListProjectClientsApiResponse"/>
            /// </summary>
            public ListProjectClientsApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is only read when a Try method fails to parse. It is not checked for null
                // here.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of <see cref="ListProjectClientsApiResponse"/>
            /// </summary>
            public ListProjectClientsApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. It differs from the string overload only in how the body
                // reaches the base.
                Logger = logger;
            }

            #region IsOk

            /// <summary>
            /// Returns true when the response content status code is OK
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 200.
            /// </summary>
            public Model.ReadOutcomeProjectClientList Ok()
            {
                // At any status but 200 this returns null despite the non-nullable return type.
                return DefaultOk();
            }

            /// <summary>
            /// Deserializes the response if the response is 200 OK
            /// </summary>
            private Model.ReadOutcomeProjectClientList? DefaultOk()
            {
                // Exact match only, so other 2xx statuses give null.
                if (!IsOk)
                    return null;

                // Parses into a new ReadOutcomeProjectClientList on each call. Nothing is cached.
                return System.Text.Json.JsonSerializer.Deserialize<Model.ReadOutcomeProjectClientList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 200 and the content could be read.
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.ReadOutcomeProjectClientList? result)
            {
                // Defined before the try so the out value is null when parsing throws.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Reached only after a 200, so the logged code always matches the response.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // False for another status, an unreadable body, or a body of JSON null.
                return result != null;
            }

            #endregion IsOk

            #region IsUnauthorized

            /// <summary>
            /// Returns true when the response content status code is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 401.
            /// </summary>
            public Model.Problem Unauthorized()
            {
                // Null at any status other than 401.
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Deserializes the response if the response is 401 Unauthorized
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // An empty or malformed body throws here and becomes false in TryUnauthorized.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 401 and the content could be read.
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is set on every path.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // True only for a 401 whose body parsed to a non-null Problem.
                return result != null;
            }

            #endregion IsUnauthorized

            #region IsNotFound

            /// <summary>
            /// Returns true when the response content status code is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 404.
            /// </summary>
            public Model.Problem NotFound()
            {
                // Null at any status other than 404.
                return DefaultNotFound();
            }

            /// <summary>
            /// Deserializes the response if the response is 404 NotFound
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                // Parsed only after the status check passes.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 404 and the content could be read.
            /// </summary>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is null after a throw.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                // Only parse failures are logged. A status mismatch returns false silently.
                return result != null;
            }

            #endregion IsNotFound

            #region IsTooManyRequests

            /// <summary>
            /// Returns true when the response content status code is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 429.
            /// </summary>
            public Model.Problem TooManyRequests()
            {
                // Null at any status other than 429.
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                // Each call parses the body again.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 429 and the content could be read.
            /// </summary>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is set on every path.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only for a 429 with a readable, non-null body.
                return result != null;
            }

            #endregion IsTooManyRequests

            /// <summary>
            /// Shared by all Try methods here. Logs with the status as the {code} value and
            /// swallows the exception.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Confirms payment for a single piecework.
        /// </summary>
        public class PayPieceworkApiResponse : Client.ApiResponse, IPayPieceworkApiResponse, Client.IOk<Model.WriteOutcomePieceworkAgreement>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.IConflict<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of <see cref="PayPieceworkApiResponse"/>
            /// </summary>
            public PayPieceworkApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is only read when a Try method fails to parse. It is not checked for null
                // here.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of <see cref="PayPieceworkApiResponse"/>
            /// </summary>
            public PayPieceworkApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. The body goes to the base and the logger is kept as in the
                // string overload.
                Logger = logger;
            }

            #region IsOk

            /// <summary>
            /// Returns true when the response content status code is OK
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 200.
            /// </summary>
            public Model.WriteOutcomePieceworkAgreement Ok()
            {
                // At any status but 200 this returns null despite the non-nullable return type, so
                // a caller that skips IsOk cannot tell a refused payment from one that succeeded.
                return DefaultOk();
            }

            /// <summary>
            /// Deserializes the response if the response is 200 OK
            /// </summary>
            private Model.WriteOutcomePieceworkAgreement? DefaultOk()
            {
                // Exact match only, so other 2xx statuses give null rather than a payment outcome.
                if (!IsOk)
                    return null;

                // Parses into a new WriteOutcomePieceworkAgreement on each call. Reading it twice
                // parses twice.
                return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomePieceworkAgreement>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 200 and the content could be read.
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.WriteOutcomePieceworkAgreement? result)
            {
                // Defined before the try so the out value is null when parsing throws.
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    // Reached only after a 200, so the logged code always matches the response.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }
                // False for another status, an unreadable body, or a body of JSON null.
                return result != null;
            }

            #endregion IsOk

            #region IsUnauthorized

            /// <summary>
            /// Returns true when the response content status code is Unauthorized
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 401.
            /// </summary>
            public Model.Problem Unauthorized()
            {
                // Null at any status other than 401.
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Deserializes the response if the response is 401 Unauthorized
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // An empty or malformed body throws here.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 401 and the content could be read.
            /// </summary>
            public bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is set on every path.
                result = null;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Unauthorized);
                }
                // True only for a 401 whose body parsed to a non-null Problem.
                return result != null;
            }

            #endregion IsUnauthorized

            #region IsNotFound

            /// <summary>
            /// Returns true when the response content status code is NotFound
            /// </summary>
            public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 404.
            /// </summary>
            public Model.Problem NotFound()
            {
                // Null at any status other than 404.
                return DefaultNotFound();
            }

            /// <summary>
            /// Deserializes the response if the response is 404 NotFound
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                // Parsed only after the status check passes.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 404 and the content could be read.
            /// </summary>
            public bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is null after a throw.
                result = null;
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.NotFound);
                }
                // A status mismatch returns false without logging.
                return result != null;
            }

            #endregion IsNotFound

            #region IsConflict

            /// <summary>
            /// Returns true when the response content status code is Conflict
            /// </summary>
            public bool IsConflict => System.Net.HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 409.
            /// </summary>
            public Model.Problem Conflict()
            {
                // Only this reply and the final-account reply declare a 409 branch; the list
                // replies have none. Null at any status other than 409.
                return DefaultConflict();
            }

            /// <summary>
            /// Deserializes the response if the response is 409 Conflict
            /// </summary>
            private Model.Problem? DefaultConflict()
            {
                // Exact 409 only. A conflict must be told apart from 404 here because both carry a
                // Problem body.
                if (!IsConflict)
                    return null;

                // Parses the 409 body into a new Problem on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 409 and the content could be read.
            /// </summary>
            public bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is set on every path.
                result = null;
                try
                {
                    result = Conflict();
                }
                catch (Exception exception)
                {
                    // Reached only after a 409, so the logged code always matches the response.
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Conflict);
                }
                // False for another status, an unreadable body, or a body of JSON null.
                return result != null;
            }

            #endregion IsConflict

            #region IsTooManyRequests

            /// <summary>
            /// Returns true when the response content status code is TooManyRequests
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 429.
            /// </summary>
            public Model.Problem TooManyRequests()
            {
                // Null at any status other than 429.
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Deserializes the response if the response is 429 TooManyRequests
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                // Each call parses the body again.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the status code is 429 and the content could be read.
            /// </summary>
            public bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Problem? result)
            {
                // Defined before the try so the out value is null after a throw.
                result = null;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.TooManyRequests);
                }
                // True only for a 429 with a readable, non-null body.
                return result != null;
            }

            #endregion IsTooManyRequests

            /// <summary>
            /// Shared by all five Try methods of this class. Logs with the status as the {code}
            /// value and never rethrows.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Prepares a new final account for this agreement and returns it.
        /// </summary>
        public partial class PrepareCpFinalAccountApiResponse : Client.ApiResponse, IPrepareCpFinalAccountApiResponse, Client.IOk<Model.WriteOutcomeCpFinalAccount>, Client.IUnauthorized<Model.Problem>, Client.INotFound<Model.Problem>, Client.IConflict<Model.Problem>, Client.ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// The logger.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Initializes a new instance of <see cref="PrepareCpFinalAccountApiResponse"/>
            /// </summary>
            public PrepareCpFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // Logger is not checked for null here.
                Logger = logger;
            }

            /// <summary>
            /// Initializes a new instance of <see cref="PrepareCpFinalAccountApiResponse"/>
            /// </summary>
            public PrepareCpFinalAccountApiResponse(Microsoft.Extensions.Logging.ILogger<CostPlusApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // Stream overload. It differs from the string overload only in how the body
                // reaches the base.
                Logger = logger;
            }

            #region IsOk

            /// <summary>
            /// Returns true when the response content status code is OK
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the response as the requested result when the status returned is 200.
            /// </summary>
            public Model.WriteOutcomeCpFinalAccount Ok()
            {
                // The 200 body is the final account just prepared. The class declares 401, 404,
                // 409 and 429 branches through its interfaces as well.
                return DefaultOk();
            }

            #endregion IsOk
        }
    }
        #endregion Responses
}
