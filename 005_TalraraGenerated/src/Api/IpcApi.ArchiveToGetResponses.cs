#nullable enable

using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using Microsoft.Extensions.Logging;
using Polly;
using Polly.Timeout;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class IpcApi : IIpcApi, IApi
    {
        /// <summary>
        /// Archives an IPC Advance Payment Write-off.
        /// </summary>
        /// <remarks>
        /// Handles the archival of an APWO. + __Validation__ - All the standard certification validations apply. - The advance payment must be on a Claim Certification, not a Settlement Certification. + __Preconditions__ - An IPC Advance Payment Write-off record must be created and submitted. + __Postconditions__ - The IPC Advance Payment Write-off is not included as a negative adjustment on the next certification.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public partial class ArchiveAdvancePaymentApiResponse : Client.ApiResponse, IArchiveAdvancePaymentApiResponse
        {
            #region IsNotFound

            /// <summary>
            /// Each status-specific reader checks the status code before touching the body, so a
            /// 404 body is never parsed as anything but a Problem.
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                // A response with any other status returns null here without reading RawContent,
                // so no deserialization error can be logged for it.
                if (!IsNotFound)
                    return null;

                // RawContent is passed with the null-forgiving operator; if it is actually null,
                // System.Text.Json throws ArgumentNullException, which TryNotFound catches and
                // logs like any other read failure.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                // The out value starts as null so that a thrown exception still leaves it null,
                // which the NotNullWhen(true) contract on the parameter relies on.
                result = default;
                try
                {
                    // Any exception from the read is caught below, so TryNotFound never throws for
                    // a malformed or missing body.
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // The failure is logged with the status the caller asked about, not the actual
                    // status. A status mismatch never reaches this point because it returns null
                    // without throwing.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                // False covers three cases: the status is not 404, the body could not be read, or
                // the body is the JSON literal null. Only the second case is logged.
                return result != null;
            }
            #endregion IsNotFound
            #region IsTooManyRequests

            /// <summary>
            /// Returns true when status code is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.TooManyRequests == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 429 TooManyRequests, otherwise returns null.
            /// </summary>
            public Model.Problem? TooManyRequests()
            {
                // index is always 0 here, so the default reader always runs and this method
                // returns exactly what DefaultTooManyRequests returns.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            /// <summary>
            /// A 429 body is read as a Problem, the same model used for the 401, 404 and 409 cases.
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                // Each call deserializes RawContent again and nothing is cached, so callers that
                // need the value more than once should keep the result.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                // Starts as null so the caller sees null whenever this returns false, including
                // after an exception.
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // Passes 429 into the log message so the entry shows which status body failed
                    // to read.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                // False without a log entry means either the status was not 429 or the body was
                // the JSON literal null.
                return result != null;
            }
            #endregion IsTooManyRequests

            /// <summary>
            /// Every deserialization failure in this class goes through here, at error level with
            /// the shared ApiDeserializationFailed event id, so the failures can be filtered in one
            /// place.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The exception is passed as the exception argument rather than formatted into the
                // message, so the logger keeps its stack trace. {code} is a structured placeholder
                // filled with the status code.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Returns details of an IPC certification.
        /// </summary>
        /// <remarks>
        /// Returns details of an IPC certification.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public class CertifyIpcApiResponse : Client.ApiResponse, ICertifyIpcApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<IpcApi> Logger { get; }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="rawContent"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public CertifyIpcApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
    {
        // The logger is stored only for reporting body-read failures; the base class handles the
        // request, response, body and serializer options.
        Logger = logger;
    }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="contentStream"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public CertifyIpcApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
    {
        // This overload hands the body to the base class as a stream instead of a string. The
        // readers below still deserialize from RawContent, so they depend on the base class
        // filling RawContent from that stream.
        Logger = logger;
    }
            #region IsOk

            /// <summary>
            /// Returns true when status code is 200 OK.
            /// </summary>
            public bool IsOk 
            { 
                get 
                { 
                    // This is an exact match on 200, so other 2xx codes such as 201 or 204 make
                    // IsOk false and Ok() return null.
                    return System.Net.HttpStatusCode.OK == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 200 OK, otherwise returns null.
            /// </summary>
            public Model.WriteOutcomeIpcDetail? Ok()
            {
                // index is always 0, so Ok() simply forwards to DefaultOk.
                int index = 0;
                Model.WriteOutcomeIpcDetail? result = null;
                if (index == 0)
                    result = DefaultOk();

                return result;
            }

            /// <summary>
            /// A 200 body is read as WriteOutcomeIpcDetail. The error statuses use Problem instead.
            /// </summary>
            private Model.WriteOutcomeIpcDetail? DefaultOk()
            {
                // Checking the status first keeps a Problem body from being read into the success
                // model.
                if (!IsOk)
                    return null;

                // The body is parsed again on every call, using the serializer options given to
                // the constructor.
                return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomeIpcDetail?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeIpcDetail? result)
            {
                // Starts as null so that a failed read leaves the out value null.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logs the failure under 200 so the entry shows that it was the success body
                    // that could not be read.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // A 200 response with the body null gives false here with no log entry, the same
                // result as a non-200 status.
                return result != null;
            }
            #endregion IsOk

            #region IsUnauthorized

            /// <summary>
            /// Returns true when status code is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized 
            { 
                get 
                { 
                    // This is an exact match on 401; 403 is not handled by this reader.
                    return System.Net.HttpStatusCode.Unauthorized == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 401 Unauthorized, otherwise returns null.
            /// </summary>
            public Model.Problem? Unauthorized()
            {
                // index is always 0, so the default 401 reader always runs.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultUnauthorized();

                return result;
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // The 401 body is read as a Problem using the configured serializer options.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                // Cleared before the attempt so that a thrown exception leaves the out value null.
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // A failure here is logged under 401. The 401 status is not thrown to the
                    // caller as an error.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                // True only when the status is 401 and the body produced a Problem that is not
                // null.
                return result != null;
            }
            #endregion IsUnauthorized
            #region IsNotFound

            /// <summary>
            /// Returns true when status code is 404 NotFound.
            /// </summary>
            public bool IsNotFound 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.NotFound == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 404 NotFound, otherwise returns null.
            /// </summary>
            public Model.Problem? NotFound()
            {
                // With index fixed at 0, NotFound() just forwards to DefaultNotFound.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultNotFound();

                return result;
            }

            private Model.Problem? DefaultNotFound()
            {
                // Any status other than 404 gives null here without reading the body.
                if (!IsNotFound)
                    return null;

                // If RawContent is null, the null-forgiving operator does not stop the serializer
                // from throwing; TryNotFound turns that into a logged false.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                // Cleared first so that the out value is null on every false result.
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // This is logged under 404 even when the body was empty or was not JSON.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                // False when the status is not 404, when the read failed, or when the body is the
                // literal null.
                return result != null;
            }
            #endregion IsNotFound
            #region IsTooManyRequests

            /// <summary>
            /// Returns true when status code is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.TooManyRequests == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 429 TooManyRequests, otherwise returns null.
            /// </summary>
            public Model.Problem? TooManyRequests()
            {
                // index stays 0, so TooManyRequests() always forwards to the default reader.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                // Only an exact 429 reads the body; other statuses return null.
                if (!IsTooManyRequests)
                    return null;

                // The 429 body is read as a Problem.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                // Cleared first to honor the NotNullWhen(true) contract.
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // A malformed 429 body is logged here and not rethrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                // The caller gets false, with no exception, for every outcome except a 429
                // response that produced a Problem.
                return result != null;
            }
            #endregion IsTooManyRequests

            /// <summary>
            /// This copy of the failure logger belongs to this class and uses the Logger set in
            /// this class's constructors.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // The message and event id are the same in every response class, so log queries
                // can match them across the different operations.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Creates a proposed IPC claim certification. Once created, the certification remains in a Proposed state until Certified is set to true.
        /// </summary>
        /// <remarks>
        /// This endpoint is used for these core workflows: + IPC claim Creation - staged creation of a long running IPC certification. + Period submission - supply of a whole period&#39;s worth of data. This is typically how certifications are created. + Whole certification submission - for advanced clients who maintain the entire lifecycle of a certification via the API. + __Validation__ - An IPC certification must be capable of being opened. There can be no existing Open, Proposed, or Closed Certifications. + __Preconditions__ - The selected Reporting Period must have a status of Open. + __Postconditions__ - This creates an IPC Claim Certification returns the details, along with its ID. Either the Certification is closed (and becomes a Historical Claim Certification) or it is discarded.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public class CreateIpcApiResponse : Client.ApiResponse, ICreateIpcApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<IpcApi> Logger { get; }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="rawContent"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public CreateIpcApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
    {
        // The logger is kept only for logging body-read failures from the Try methods.
        Logger = logger;
    }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="contentStream"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public CreateIpcApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
    {
        // The stream overload leaves reading the body to the base class. The Try methods below
        // read from RawContent.
        Logger = logger;
    }
            #region IsOk

            /// <summary>
            /// Returns true when status code is 200 OK.
            /// </summary>
            public bool IsOk 
            { 
                get 
                { 
                    // Create reports success only with an exact 200, so other 2xx codes are not
                    // treated as success here.
                    return System.Net.HttpStatusCode.OK == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 200 OK, otherwise returns null.
            /// </summary>
            public Model.WriteOutcomeIpcDetail? Ok()
            {
                // index is always 0, so this returns whatever DefaultOk produces.
                int index = 0;
                Model.WriteOutcomeIpcDetail? result = null;
                if (index == 0)
                    result = DefaultOk();

                return result;
            }

            /// <summary>
            /// A created certification comes back as WriteOutcomeIpcDetail, the same model that
            /// certify uses.
            /// </summary>
            private Model.WriteOutcomeIpcDetail? DefaultOk()
            {
                // Returns null for a 409 or any other status, so a Problem body is never read into
                // the success model.
                if (!IsOk)
                    return null;

                // The body is parsed again on each call, so keep the result rather than calling
                // Ok() repeatedly.
                return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomeIpcDetail?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeIpcDetail? result)
            {
                // Cleared first so that a thrown exception still leaves the out value null.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged under 200 so the entry shows the success body was unreadable.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False either when the status was not 200 or when the body could not be read; the
                // log shows which.
                return result != null;
            }
            #endregion IsOk

            #region IsUnauthorized

            /// <summary>
            /// Returns true when status code is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized 
            { 
                get 
                { 
                    // This is an exact match on 401.
                    return System.Net.HttpStatusCode.Unauthorized == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 401 Unauthorized, otherwise returns null.
            /// </summary>
            public Model.Problem? Unauthorized()
            {
                // index is always 0, so the default 401 reader runs.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultUnauthorized();

                return result;
            }

            /// <summary>
            /// Reads a 401 body as a Problem, and only when the status matches.
            /// </summary>
            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                // If RawContent is null, this throws; TryUnauthorized catches the exception and
                // logs it.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                // Starts as null, as every Try method does.
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    // A 401 body that cannot be read is logged under 401.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                // True only for a 401 response whose body produced a Problem.
                return result != null;
            }
            #endregion IsUnauthorized
            #region IsNotFound

            /// <summary>
            /// Returns true when status code is 404 NotFound.
            /// </summary>
            public bool IsNotFound 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.NotFound == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 404 NotFound, otherwise returns null.
            /// </summary>
            public Model.Problem? NotFound()
            {
                // index is always 0, so this is a plain forward to DefaultNotFound.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultNotFound();

                return result;
            }

            /// <summary>
            /// Reads the body as a Problem only when the status is 404.
            /// </summary>
            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                // The 404 body goes through the same serializer options as every other reader in
                // this class.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                // Starts as null so that a false result always comes with null.
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    // Failures reading a 404 body are logged under 404, not thrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                // True only when the status is 404 and a Problem was read.
                return result != null;
            }
            #endregion IsNotFound
            #region IsConflict

            /// <summary>
            /// Returns true when status code is 409 Conflict.
            /// </summary>
            public bool IsConflict 
            { 
                get 
                { 
                    // Only create and settlement responses expose a 409 reader; a 409 body is read
                    // as a Problem.
                    return System.Net.HttpStatusCode.Conflict == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 409 Conflict, otherwise returns null.
            /// </summary>
            public Model.Problem? Conflict()
            {
                // index stays 0, so the 409 reader always runs.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultConflict();

                return result;
            }

            /// <summary>
            /// Any status other than 409 returns null without parsing the body.
            /// </summary>
            private Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                    return null;

                // The Problem describing the conflict is read from RawContent with the configured
                // options.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryConflict([NotNullWhen(true)] out Model.Problem? result)
            {
                // Cleared first so the out value is null on every false result.
                result = default;
                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // A 409 body that cannot be read is logged under 409.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                // A true result means the service returned 409 and its Problem body was read.
                return result != null;
            }
            #endregion IsConflict
            #region IsTooManyRequests

            /// <summary>
            /// Returns true when status code is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests 
            { 
                get 
                { 
                    // This is an exact match on 429.
                    return System.Net.HttpStatusCode.TooManyRequests == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 429 TooManyRequests, otherwise returns null.
            /// </summary>
            public Model.Problem? TooManyRequests()
            {
                // index is always 0, so the default 429 reader always runs.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            /// <summary>
            /// Reads a Problem only when the status is exactly 429.
            /// </summary>
            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                // The 429 body is read with the same options as the other bodies.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                // Starts as null to honor the NotNullWhen(true) contract.
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // A failed read is logged under 429 and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                // True only for a 429 response whose body produced a Problem.
                return result != null;
            }
            #endregion IsTooManyRequests

            /// <summary>
            /// Each response class has its own copy of this logger because each one uses its own
            /// Logger property.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                // Same event id and message as the other response classes.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Creates an IPC Settlement Certification.
        /// </summary>
        /// <remarks>
        /// Creates an IPC Settlement Certification.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public class CreateSettlementIpcApiResponse : Client.ApiResponse, ICreateSettlementIpcApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<IpcApi> Logger { get; }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="rawContent"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public CreateSettlementIpcApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
    {
        // The logger is used only for body-read failures.
        Logger = logger;
    }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="contentStream"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public CreateSettlementIpcApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
    {
        // The stream form of the constructor; the readers still take their input from RawContent.
        Logger = logger;
    }
            #region IsOk

            /// <summary>
            /// Returns true when status code is 200 OK.
            /// </summary>
            public bool IsOk 
            { 
                get 
                { 
                    // A settlement is treated as created only on an exact 200.
                    return System.Net.HttpStatusCode.OK == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 200 OK, otherwise returns null.
            /// </summary>
            public Model.WriteOutcomeIpcDetail? Ok()
            {
                // index is always 0, so this returns DefaultOk's result.
                int index = 0;
                Model.WriteOutcomeIpcDetail? result = null;
                if (index == 0)
                    result = DefaultOk();

                return result;
            }

            /// <summary>
            /// A settlement certification also comes back as WriteOutcomeIpcDetail.
            /// </summary>
            private Model.WriteOutcomeIpcDetail? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // Each call parses the body again; nothing is cached.
                return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomeIpcDetail?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeIpcDetail? result)
            {
                // Cleared first so a thrown exception leaves the out value null.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // Logged under 200 when the success body cannot be read.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False for a non-200 status, an unreadable body or a null body.
                return result != null;
            }
            #endregion IsOk

            #region IsUnauthorized

            /// <summary>
            /// Returns true when status code is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.Unauthorized == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 401 Unauthorized, otherwise returns null.
            /// </summary>
            public Model.Problem? Unauthorized()
            {
                // index stays 0, so the default 401 reader always runs.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultUnauthorized();

                return result;
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion IsUnauthorized
            #region IsNotFound

            /// <summary>
            /// Returns true when status code is 404 NotFound.
            /// </summary>
            public bool IsNotFound 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.NotFound == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 404 NotFound, otherwise returns null.
            /// </summary>
            public Model.Problem? NotFound()
            {
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultNotFound();

                return result;
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion IsNotFound
            #region IsConflict

            /// <summary>
            /// Returns true when status code is 409 Conflict.
            /// </summary>
            public bool IsConflict 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.Conflict == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 409 Conflict, otherwise returns null.
            /// </summary>
            public Model.Problem? Conflict()
            {
                // index is always 0, so the 409 reader always runs.
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultConflict();

                return result;
            }

            private Model.Problem? DefaultConflict()
            {
                if (!IsConflict)
                    return null;

                // The conflict Problem is read only when the status is exactly 409.
                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryConflict([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;
                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    // A 409 body that cannot be read is logged, not thrown.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Conflict);
                }

                return result != null;
            }
            #endregion IsConflict
            #region IsTooManyRequests

            /// <summary>
            /// Returns true when status code is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.TooManyRequests == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 429 TooManyRequests, otherwise returns null.
            /// </summary>
            public Model.Problem? TooManyRequests()
            {
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion IsTooManyRequests

            /// <summary>
            /// This class's own failure logger, using this class's Logger.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Discards an IPC Claim Certification.
        /// </summary>
        /// <remarks>
        /// This action can only be initiated on a proposed IPC Claim Certification. The certification is discarded and cannot be re-opened, or retrieved. + __Validation__ - An IPC certification must be capable of being opened/closed. There can be no existing Open or Proposed Certifications, or existing Closed Recertification Candidates. + __Preconditions__ - The selected Reporting Period must have an Open status. + __Postconditions__ - The Certification will no longer exist within the system.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public class DiscardIpcApiResponse : Client.ApiResponse, IDiscardIpcApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<IpcApi> Logger { get; }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="rawContent"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public DiscardIpcApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
    {
        // The logger is used only for body-read failures.
        Logger = logger;
    }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="contentStream"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public DiscardIpcApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
    {
        Logger = logger;
    }
            #region IsOk

            /// <summary>
            /// Returns true when status code is 200 OK.
            /// </summary>
            public bool IsOk 
            { 
                get 
                { 
                    // A discard counts as successful only on an exact 200.
                    return System.Net.HttpStatusCode.OK == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 200 OK, otherwise returns null.
            /// </summary>
            public Model.WriteOutcomeIpcSummary? Ok()
            {
                // index is always 0, so this forwards to DefaultOk.
                int index = 0;
                Model.WriteOutcomeIpcSummary? result = null;
                if (index == 0)
                    result = DefaultOk();

                return result;
            }

            /// <summary>
            /// A discard returns the smaller WriteOutcomeIpcSummary, not the detail model used by
            /// certify and create.
            /// </summary>
            private Model.WriteOutcomeIpcSummary? DefaultOk()
            {
                if (!IsOk)
                    return null;

                // The summary is parsed again from RawContent on each call.
                return System.Text.Json.JsonSerializer.Deserialize<Model.WriteOutcomeIpcSummary?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryOk([NotNullWhen(true)] out Model.WriteOutcomeIpcSummary? result)
            {
                // Cleared first so that a failed read leaves the out value null.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // A summary body that cannot be read is logged under 200.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // False covers a non-200 status, a failed read, or a null body.
                return result != null;
            }
            #endregion IsOk

            #region IsUnauthorized

            /// <summary>
            /// Returns true when status code is 401 Unauthorized.
            /// </summary>
            public bool IsUnauthorized 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.Unauthorized == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 401 Unauthorized, otherwise returns null.
            /// </summary>
            public Model.Problem? Unauthorized()
            {
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultUnauthorized();

                return result;
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion IsUnauthorized
            #region IsNotFound

            /// <summary>
            /// Returns true when status code is 404 NotFound.
            /// </summary>
            public bool IsNotFound 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.NotFound == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 404 NotFound, otherwise returns null.
            /// </summary>
            public Model.Problem? NotFound()
            {
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultNotFound();

                return result;
            }

            private Model.Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryNotFound([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion IsNotFound
            #region IsTooManyRequests

            /// <summary>
            /// Returns true when status code is 429 TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests 
            { 
                get 
                { 
                    return System.Net.HttpStatusCode.TooManyRequests == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 429 TooManyRequests, otherwise returns null.
            /// </summary>
            public Model.Problem? TooManyRequests()
            {
                int index = 0;
                Model.Problem? result = null;
                if (index == 0)
                    result = DefaultTooManyRequests();

                return result;
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<Model.Problem?>(RawContent!, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized.
            /// Use the result and do not parse <see cref="F:Talrara.Generated.Client.ApiResponse.RawContent"/>
            /// </summary>
            /// <param name="result"></param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion IsTooManyRequests

            /// <summary>
            /// The discard response's own failure logger.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// Returns the certification &quot;special&quot; terms (a.k.a. FIDIC values).
        /// </summary>
        /// <remarks>
        /// Returns the certification &quot;special&quot; terms (a.k.a. FIDIC values).
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public partial class GetCertificationTermsApiResponse : Client.ApiResponse, IGetCertificationTermsApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<IpcApi> Logger { get; }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="rawContent"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public GetCertificationTermsApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
    {
        // The logger is used only for body-read failures.
        Logger = logger;
    }

    /// <summary>
    /// Constructs an ApiResponse
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="httpRequestMessage"></param>
    /// <param name="httpResponseMessage"></param>
    /// <param name="contentStream"></param>
    /// <param name="path"></param>
    /// <param name="requestedAt"></param>
    public GetCertificationTermsApiResponse(ILogger<IpcApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
    {
        // The stream overload relies on the base class to fill RawContent for the readers.
        Logger = logger;
    }
            #region IsOk

            /// <summary>
            /// Returns true when status code is 200 OK.
            /// </summary>
            public bool IsOk 
            { 
                get 
                { 
                    // Terms are read only on an exact 200.
                    return System.Net.HttpStatusCode.OK == StatusCode; 
                }
            }

            /// <summary>
            /// Returns the value when statusCode is 200 OK, otherwise returns null.
            /// </summary>
            public Model.ReadOutcomeCertificationTerms? Ok()
            {
                // index is always 0, so Ok() returns the result of DefaultOk.
                int index = 0;
                // A 200 body is expected as ReadOutcomeCertificationTerms.
                Model.ReadOutcomeCertificationTerms? result = null;
                if (index == 0)
                    result = DefaultOk();

                return result;
            }
            #endregion IsOk
    }
    }
}
