#nullable enable

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Http;
using Polly;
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
        /// <summary>
        /// Represents the API response from the `getCostReceipt` method.
        /// </summary>
        public partial class GetCostReceiptApiResponse : Talrara.Generated.Client.ApiResponse, IGetCostReceiptApiResponse
        {
            #region IOk

            /// <summary>
            /// Returns null rather than throwing when the status is not 200, so callers can probe
            /// every status reader in turn. A body read as the JSON literal null also gives null
            /// without any exception.
            /// </summary>
            private ReadOutcomeAttachment? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // The null-forgiving operator only silences the compiler. If RawContent is null,
                // JsonSerializer throws ArgumentNullException; TryOk catches and logs it, while Ok
                // lets it reach the caller.
                return JsonSerializer.Deserialize<ReadOutcomeAttachment>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 200 OK.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeAttachment? result)
            {
                // Set first so that result is null, not left unassigned, when deserialisation
                // throws partway through.
                result = default;
                try
                {
                    // Any exception is swallowed here, whether malformed JSON, a type mismatch or
                    // a null body, so TryOk never throws for a bad body.
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // False covers three cases that cannot be told apart from here: a status other
                // than 200, a body that reads as null, or a logged failure. Check IsOk to separate
                // the first case from the others.
                return result != null;
            }
            #endregion

            #region IUnauthorized

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized { get => HttpStatusCode.Unauthorized == StatusCode; }

            /// <summary>
            /// Returns the response type for 401 Unauthorized.
            /// </summary>
            public Problem? Unauthorized()
            {
                return DefaultUnauthorized();
            }

            private Problem? DefaultUnauthorized()
            {
                // An exact match on 401 only. A 403 or other 4xx makes this return null, not a
                // Problem.
                if (!IsUnauthorized)
                {
                    return null;
                }
                // The same Problem type is read for every error status. The status code is the
                // only thing that tells them apart.
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 401 Unauthorized.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    // A failed read is logged under the 401 code, not the code that actually
                    // arrived. That is always the same here, because Unauthorized only reads when
                    // the status matches.
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                // False does not mean the response was not a 401. A 401 with an empty or
                // unreadable body also returns false.
                return result != null;
            }
            #endregion

            #region INotFound

            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound { get => HttpStatusCode.NotFound == StatusCode; }

            /// <summary>
            /// Returns the response type for 404 Not Found.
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
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 404 Not Found.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    // The status passed here labels the log entry only. It plays no part in
                    // choosing what gets deserialised.
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion

            #region ITooManyRequests

            /// <summary>
            /// Returns true if the response is 429 Too Many Requests.
            /// </summary>
            public bool IsTooManyRequests { get => HttpStatusCode.TooManyRequests == StatusCode; }

            /// <summary>
            /// Returns the response type for 429 Too Many Requests.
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
                // A 429 body is read as a Problem like the other errors. Retry timing, if any,
                // comes from headers that this method does not read.
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 429 Too Many Requests.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion

            /// <summary>
            /// Runs inside the catch blocks of every Try method. An exception thrown here, for
            /// example from a null Logger, would escape the Try method and break its no-throw
            /// behaviour.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The status code goes in as a structured {code} property, so log queries can
                // filter by it. The exception itself is attached, not rethrown.
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// Represents the API response from the `getCostStatement` method.
        /// </summary>
        public partial class GetCostStatementApiResponse : Talrara.Generated.Client.ApiResponse, IGetCostStatementApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Constructs a new instance of the <see cref="GetCostStatementApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="rawContent">The rawContent.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public GetCostStatementApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                // Assigned without a null check. The Try methods depend on this logger once
                // deserialisation fails, and nowhere earlier.
                Logger = logger;
            }

            /// <summary>
            /// Constructs a new instance of the <see cref="GetCostStatementApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="contentStream">The contentStream; Do not forget to dispose the stream after using it.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public GetCostStatementApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                // The stream goes to the base class, which decides whether RawContent gets filled.
                // If it stays null, every read through the Try methods fails, is logged, and
                // returns false.
                Logger = logger;
            }

            #region IOk

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk { get => HttpStatusCode.OK == StatusCode; }

            /// <summary>
            /// Returns the response type for 200 OK.
            /// </summary>
            public ReadOutcomeCostStatement? Ok()
            {
                return DefaultOk();
            }

            private ReadOutcomeCostStatement? DefaultOk()
            {
                // Only an exact 200 counts. Other success codes such as 201 or 204 also make Ok
                // return null.
                if (!IsOk)
                {
                    return null;
                }
                // The options come from the base class, so naming and converter rules match the
                // ones used for the request.
                return JsonSerializer.Deserialize<ReadOutcomeCostStatement>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 200 OK.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeCostStatement? result)
            {
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // Reports success only when a non-null object came back. With NotNullWhen(true),
                // callers can use result without a null check when this is true.
                return result != null;
            }
            #endregion

            #region IUnauthorized

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized { get => HttpStatusCode.Unauthorized == StatusCode; }

            /// <summary>
            /// Returns the response type for 401 Unauthorized.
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
                // Deserialised again on every call; nothing is cached. Repeated calls parse
                // RawContent each time and can throw each time.
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 401 Unauthorized.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion

            #region INotFound

            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound { get => HttpStatusCode.NotFound == StatusCode; }

            /// <summary>
            /// Returns the response type for 404 Not Found.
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
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 404 Not Found.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion

            #region ITooManyRequests

            /// <summary>
            /// Returns true if the response is 429 Too Many Requests.
            /// </summary>
            public bool IsTooManyRequests { get => HttpStatusCode.TooManyRequests == StatusCode; }

            /// <summary>
            /// Returns the response type for 429 Too Many Requests.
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
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 429 Too Many Requests.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion

            /// <summary>
            /// The same logging body appears in each wrapper. Keep event id and message template
            /// aligned, because logs may be grouped by RestLogEvents.ApiDeserializationFailed.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// Represents the API response from the `getCpFinalAccount` method.
        /// </summary>
        public partial class GetCpFinalAccountApiResponse : Talrara.Generated.Client.ApiResponse, IGetCpFinalAccountApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Constructs a new instance of the <see cref="GetCpFinalAccountApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="rawContent">The rawContent.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public GetCpFinalAccountApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs a new instance of the <see cref="GetCpFinalAccountApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="contentStream">The contentStream; Do not forget to dispose the stream after using it.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public GetCpFinalAccountApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                Logger = logger;
            }

            #region IOk

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk { get => HttpStatusCode.OK == StatusCode; }

            /// <summary>
            /// Returns the response type for 200 OK.
            /// </summary>
            public ReadOutcomeCpFinalAccount? Ok()
            {
                return DefaultOk();
            }

            private ReadOutcomeCpFinalAccount? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // Returns null for any status other than 200. A 404 on this endpoint has to be
                // read through NotFound or TryNotFound instead.
                return JsonSerializer.Deserialize<ReadOutcomeCpFinalAccount>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 200 OK.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeCpFinalAccount? result)
            {
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                return result != null;
            }
            #endregion

            #region IUnauthorized

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized { get => HttpStatusCode.Unauthorized == StatusCode; }

            /// <summary>
            /// Returns the response type for 401 Unauthorized.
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
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 401 Unauthorized.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion

            #region INotFound

            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound { get => HttpStatusCode.NotFound == StatusCode; }

            /// <summary>
            /// Returns the response type for 404 Not Found.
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
                // The same Problem shape as for 401 and 429. IsNotFound is the only way to know
                // which error was returned.
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 404 Not Found.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion

            #region ITooManyRequests

            /// <summary>
            /// Returns true if the response is 429 Too Many Requests.
            /// </summary>
            public bool IsTooManyRequests { get => HttpStatusCode.TooManyRequests == StatusCode; }

            /// <summary>
            /// Returns the response type for 429 Too Many Requests.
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
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 429 Too Many Requests.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion

            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// Represents the API response from the `getCpLedgerColumns` method.
        /// </summary>
        public partial class GetCpLedgerColumnsApiResponse : Talrara.Generated.Client.ApiResponse, IGetCpLedgerColumnsApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Constructs a new instance of the <see cref="GetCpLedgerColumnsApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="rawContent">The rawContent.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public GetCpLedgerColumnsApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs a new instance of the <see cref="GetCpLedgerColumnsApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="contentStream">The contentStream; Do not forget to dispose the stream after using it.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public GetCpLedgerColumnsApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                Logger = logger;
            }

            #region IOk

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk { get => HttpStatusCode.OK == StatusCode; }

            /// <summary>
            /// Returns the response type for 200 OK.
            /// </summary>
            public CpLedgerColumns? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// This wrapper reads only the 200 and 401 statuses. A 404 or 429 response falls
            /// outside every Is check here, and every Try method returns false for it.
            /// </summary>
            private CpLedgerColumns? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // The 200 body is read directly as CpLedgerColumns, not wrapped in a ReadOutcome
                // type as the other read endpoints are.
                return JsonSerializer.Deserialize<CpLedgerColumns>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 200 OK.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out CpLedgerColumns? result)
            {
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // For this endpoint, false with IsOk also false and IsUnauthorized also false
                // means the status is one this wrapper has no reader for.
                return result != null;
            }
            #endregion

            #region IUnauthorized

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized { get => HttpStatusCode.Unauthorized == StatusCode; }

            /// <summary>
            /// Returns the response type for 401 Unauthorized.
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
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 401 Unauthorized.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion

            /// <summary>
            /// Called only from TryOk and TryUnauthorized in this wrapper, so only 200 or 401 ever
            /// appear as the logged code.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// Represents the API response from the `getMaterialReconciliation` method.
        /// </summary>
        public partial class GetMaterialReconciliationApiResponse : Talrara.Generated.Client.ApiResponse, IGetMaterialReconciliationApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Constructs a new instance of the <see cref="GetMaterialReconciliationApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="rawContent">The rawContent.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public GetMaterialReconciliationApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs a new instance of the <see cref="GetMaterialReconciliationApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="contentStream">The contentStream; Do not forget to dispose the stream after using it.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public GetMaterialReconciliationApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                Logger = logger;
            }

            #region IOk

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk { get => HttpStatusCode.OK == StatusCode; }

            /// <summary>
            /// Returns the response type for 200 OK.
            /// </summary>
            public ReadOutcomeMaterialReconciliation? Ok()
            {
                return DefaultOk();
            }

            private ReadOutcomeMaterialReconciliation? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // Parses the whole RawContent string in memory. Large reconciliations cost that
                // full string plus the object graph.
                return JsonSerializer.Deserialize<ReadOutcomeMaterialReconciliation>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 200 OK.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeMaterialReconciliation? result)
            {
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                return result != null;
            }
            #endregion

            #region IUnauthorized

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized { get => HttpStatusCode.Unauthorized == StatusCode; }

            /// <summary>
            /// Returns the response type for 401 Unauthorized.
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
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 401 Unauthorized.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion

            #region INotFound

            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound { get => HttpStatusCode.NotFound == StatusCode; }

            /// <summary>
            /// Returns the response type for 404 Not Found.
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
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 404 Not Found.
            /// </summary>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion

            #region ITooManyRequests

            /// <summary>
            /// Returns true if the response is 429 Too Many Requests.
            /// </summary>
            public bool IsTooManyRequests { get => HttpStatusCode.TooManyRequests == StatusCode; }

            /// <summary>
            /// Returns the response type for 429 Too Many Requests.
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
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 429 Too Many Requests.
            /// </summary>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion

            /// <summary>
            /// Logging is the only side effect of a failed read. The response object and RawContent
            /// are left as they were, so a later call retries the same parse.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(
                    RestLogEvents.ApiDeserializationFailed,
                    exception,
                    "An error occurred while deserializing the {code} response.",
                    httpStatusCode
                );
            }
        }

        /// <summary>
        /// Represents the API response from the `inviteProjectClient` method.
        /// </summary>
        public partial class InviteProjectClientApiResponse : Talrara.Generated.Client.ApiResponse, IInviteProjectClientApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }

            /// <summary>
            /// Constructs a new instance of the <see cref="InviteProjectClientApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="rawContent">The rawContent.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public InviteProjectClientApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                string rawContent,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                rawContent,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                Logger = logger;
            }

            /// <summary>
            /// Constructs a new instance of the <see cref="InviteProjectClientApiResponse"/>.
            /// </summary>
            /// <param name="logger">The <see cref="ILogger{CostPlusApi}"/> object to use for logging.</param>
            /// <param name="httpRequestMessage">The <see cref="HttpRequestMessage"/>.</param>
            /// <param name="httpResponseMessage">The <see cref="HttpResponseMessage"/>.</param>
            /// <param name="contentStream">The contentStream; Do not forget to dispose the stream after using it.</param>
            /// <param name="path">The path.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions">The JSON serializer options.</param>
            public InviteProjectClientApiResponse(
                ILogger<CostPlusApi> logger,
                HttpRequestMessage httpRequestMessage,
                HttpResponseMessage httpResponseMessage,
                Stream contentStream,
                string path,
                DateTime requestedAt,
                JsonSerializerOptions jsonSerializerOptions
            ) : base(
                httpRequestMessage,
                httpResponseMessage,
                contentStream,
                path,
                requestedAt,
                jsonSerializerOptions
            )
            {
                Logger = logger;
            }

            #region IOk

            /// <summary>
            /// Returns true if the response is 200 OK.
            /// </summary>
            public bool IsOk { get => HttpStatusCode.OK == StatusCode; }

            /// <summary>
            /// Returns the response type for 200 OK.
            /// </summary>
            public WriteOutcomeProjectClientInvited? Ok()
            {
                return DefaultOk();
            }

            /// <summary>
            /// The invitation endpoint writes data. A 200 read here reports the outcome the service
            /// sent back; reading it does not repeat the write.
            /// </summary>
            private WriteOutcomeProjectClientInvited? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }
                // A failure here leaves the invitation state as the server recorded it. Only the
                // client-side read of the outcome has failed.
                return JsonSerializer.Deserialize<WriteOutcomeProjectClientInvited>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 200 OK.
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out WriteOutcomeProjectClientInvited? result)
            {
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.OK);
                }

                // False after a 200 means the invitation request was answered but its outcome
                // could not be read. It does not mean the invitation failed.
                return result != null;
            }
            #endregion

            #region IUnauthorized

            /// <summary>
            /// Returns true if the response is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized { get => HttpStatusCode.Unauthorized == StatusCode; }

            /// <summary>
            /// Returns the response type for 401 Unauthorized.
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
                // A 401 on this call comes back as a Problem. The Unauthorized reader itself does
                // not reissue the request.
                return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
            }
            /// <summary>
            /// Try to deserialize the response as 401 Unauthorized.
            /// </summary>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion

            #region INotFound

            /// <summary>
            /// Returns true if the response is 404 Not Found.
            /// </summary>
            public bool IsNotFound { get => HttpStatusCode.NotFound == StatusCode; }

            /// <summary>
            /// Returns the response type for 404 Not Found.
            /// </summary>
            public Problem? NotFound()
            {
                // Throws on a bad body, as the other readers do. No Try wrapper for 404 exists in
                // this class, so callers must catch exceptions themselves.
                return DefaultNotFound();
            }
            #endregion
        }
    }
}
