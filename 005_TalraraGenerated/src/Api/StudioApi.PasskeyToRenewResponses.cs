using System;
using System.IO;
using System.Net.Http;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class StudioApi : IStudioApi, IApi
{

    /// <summary>
    /// Complete enrolling a passkey
    /// </summary>
    public class StudioPasskeyRegisterApiResponse : ApiResponse, IStudioPasskeyRegisterApiResponse
    {
        /// <summary>
        /// The logger for <see cref="StudioApi" />
        /// </summary>
        public ILogger<StudioApi> Logger { get; }
        
        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyRegisterApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Kept so the Try methods can report unreadable bodies under the StudioApi log
            // category rather than throwing to the caller.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyRegisterApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 201 Created.
        /// </summary>
        public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

        /// <summary>
        /// Returns the <see cref="StaffPasskey"/> if the response was 201 Created.
        /// </summary>
        public StaffPasskey? Created()
        {
            // This throws on an unreadable body. Use TryCreated to get a logged false instead of
            // an exception.
            return DefaultCreated();
        }

        private StaffPasskey? DefaultCreated()
        {
            // Only 201 counts as success here. A 200 reply fails this check, counts as default,
            // and is read as a Problem.
            if (!IsCreated)
                return null;

            // Throws JsonException when the body is not valid JSON for StaffPasskey. Returns null
            // when the body is the JSON literal null, so callers of Created must handle both
            // outcomes.
            return JsonSerializer.Deserialize<StaffPasskey>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="StaffPasskey"/> if the response was 201 Created.
        /// </summary>
        public bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out StaffPasskey? result)
        {
            // Set first so that a throw from Created leaves result null and the method returns
            // false.
            result = null;
            try
            {
                result = Created();
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed. The caller only sees false and cannot
                // tell an unreadable body from a non-201 status without checking IsCreated.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Created);
            }
            // False covers three cases: the status was not 201, deserialization threw, or the body
            // was JSON null. Only the throwing case is logged.
            return result is not null;
        }

        /// <summary>
        /// Returns true if the response is the default response.
        /// </summary>
        public bool IsDefault => !IsCreated;

        /// <summary>
        /// Returns the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public Problem? Default()
        {
            // This throws on an unreadable body. TryDefault catches and logs that instead.
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Default means every status other than 201, including other 2xx codes whose bodies
            // may not be problem details at all.
            if (!IsDefault)
                return null;

            // A body that is not valid JSON for Problem, such as plain text or an empty string,
            // makes this throw.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            // Cleared first so that a throw from Default leaves result null.
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Logged with code 0 because the default reply spans many statuses. The log entry
                // therefore does not carry the real status, and StatusCode still has to be read
                // for it.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result is not null;
        }

        /// <summary>
        /// Logs an error due to being unable to deserialize the server response.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The {code} placeholder becomes a structured log property. Default replies report 0
            // here, so any filter on that property sees 0 rather than the HTTP status.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Start enrolling a passkey
    /// </summary>
    public class StudioPasskeyRegisterBeginApiResponse : ApiResponse, IStudioPasskeyRegisterBeginApiResponse
    {
        /// <summary>
        /// The logger for <see cref="StudioApi" />
        /// </summary>
        public ILogger<StudioApi> Logger { get; }
        
        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyRegisterBeginApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Each response keeps its own logger reference. The Try methods depend on it being
            // set, because they log through it on every deserialization failure.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyRegisterBeginApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200 OK.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="StaffPasskeyChallenge"/> if the response was 200 OK.
        /// </summary>
        public StaffPasskeyChallenge? Ok()
        {
            return DefaultOk();
        }

        private StaffPasskeyChallenge? DefaultOk()
        {
            // Only 200 is success. Any other code, 2xx included, leaves this null and counts as
            // default.
            if (!IsOk)
                return null;

            // Throws on a malformed challenge body and returns null for a JSON null body. TryOk
            // turns the first into a logged false and the second into a silent false.
            return JsonSerializer.Deserialize<StaffPasskeyChallenge>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="StaffPasskeyChallenge"/> if the response was 200 OK.
        /// </summary>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out StaffPasskeyChallenge? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // The status passed is the one this branch expects. The actual reply was 200,
                // because Ok only parses when IsOk holds.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result is not null;
        }

        /// <summary>
        /// Returns true if the response is the default response.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            if (!IsDefault)
                return null;

            // Reads the body as problem details for every non-200 reply. A reply in another shape
            // makes this throw.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Code 0 is logged here because the default branch is not tied to one status.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result is not null;
        }

        /// <summary>
        /// Logs an error due to being unable to deserialize the server response.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Verify a staff passkey sign-in
    /// </summary>
    public partial class StudioPasskeyLoginApiResponse : ApiResponse, IStudioPasskeyLoginApiResponse
    {
        /// <summary>
        /// Returns true if the response is the default response.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Default is every reply that IsOk rejects. Changing IsOk moves replies between the Ok
            // and Default readings.
            if (!IsDefault)
                return null;

            // Throws JsonException when the body is not a readable Problem. TryDefault is the
            // non-throwing route.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Logged as code 0, so the real failing status of a sign-in has to be taken from
                // StatusCode.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result is not null;
        }

        /// <summary>
        /// Logs an error due to being unable to deserialize the server response.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // The log entry uses the same event id as the other response types, so one filter on
            // ApiDeserializationFailed catches failures from every endpoint.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Start a passkey sign-in (public sign-in)
    /// </summary>
    public class StudioPasskeyLoginBeginApiResponse : ApiResponse, IStudioPasskeyLoginBeginApiResponse
    {
        /// <summary>
        /// The logger for <see cref="StudioApi" />
        /// </summary>
        public ILogger<StudioApi> Logger { get; }
        
        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyLoginBeginApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyLoginBeginApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200 OK.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="StaffPasskeyChallenge"/> if the response was 200 OK.
        /// </summary>
        public StaffPasskeyChallenge? Ok()
        {
            return DefaultOk();
        }

        private StaffPasskeyChallenge? DefaultOk()
        {
            // Any status but 200, including redirects and other 2xx codes, skips parsing and
            // yields null.
            if (!IsOk)
                return null;

            // Returns null, without throwing, when the body is the JSON literal null.
            return JsonSerializer.Deserialize<StaffPasskeyChallenge>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="StaffPasskeyChallenge"/> if the response was 200 OK.
        /// </summary>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out StaffPasskeyChallenge? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // Swallows the exception after logging. A false from TryOk may therefore follow a
                // 200 whose body could not be read.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result is not null;
        }

        /// <summary>
        /// Returns true if the response is the default response.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            if (!IsDefault)
                return null;

            // Parsed only when IsOk is false. A non-JSON error body throws here.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result is not null;
        }

        /// <summary>
        /// Logs an error due to being unable to deserialize the server response.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Verify step-up authentication
    /// </summary>
    public class StudioPasskeyStepUpApiResponse : ApiResponse, IStudioPasskeyStepUpApiResponse
    {
        /// <summary>
        /// The logger for <see cref="StudioApi" />
        /// </summary>
        public ILogger<StudioApi> Logger { get; }
        
        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyStepUpApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyStepUpApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200 OK.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="StaffStepUp"/> if the response was 200 OK.
        /// </summary>
        public StaffStepUp? Ok()
        {
            return DefaultOk();
        }

        private StaffStepUp? DefaultOk()
        {
            // Only 200 yields a StaffStepUp. Every other status leaves this null.
            if (!IsOk)
                return null;

            // Throws on a body that does not fit StaffStepUp. Returns null for a JSON null body.
            return JsonSerializer.Deserialize<StaffStepUp>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="StaffStepUp"/> if the response was 200 OK.
        /// </summary>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out StaffStepUp? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // After logging, the caller sees only false. IsOk still tells a readable refusal
                // apart from an accepted check with an unreadable body.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False does not by itself mean the step-up was refused. With IsOk true it means the
            // body could not be read.
            return result is not null;
        }

        /// <summary>
        /// Returns true if the response is the default response.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            if (!IsDefault)
                return null;

            // Every non-200 reply is read as problem details. Other body shapes throw, and
            // TryDefault logs that.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result is not null;
        }

        /// <summary>
        /// Logs an error due to being unable to deserialize the server response.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Start step-up authentication
    /// </summary>
    public class StudioPasskeyStepUpBeginApiResponse : ApiResponse, IStudioPasskeyStepUpBeginApiResponse
    {
        /// <summary>
        /// The logger for <see cref="StudioApi" />
        /// </summary>
        public ILogger<StudioApi> Logger { get; }
        
        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyStepUpBeginApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioPasskeyStepUpBeginApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200 OK.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="StaffPasskeyChallenge"/> if the response was 200 OK.
        /// </summary>
        public StaffPasskeyChallenge? Ok()
        {
            return DefaultOk();
        }

        private StaffPasskeyChallenge? DefaultOk()
        {
            // Only a 200 reply is parsed as a challenge.
            if (!IsOk)
                return null;

            // Throws on a malformed challenge and returns null for a JSON null body.
            return JsonSerializer.Deserialize<StaffPasskeyChallenge>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="StaffPasskeyChallenge"/> if the response was 200 OK.
        /// </summary>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out StaffPasskeyChallenge? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // The exception is logged rather than rethrown, so this method never throws on a
                // bad body.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result is not null;
        }

        /// <summary>
        /// Returns true if the response is the default response.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            if (!IsDefault)
                return null;

            // Treats any status other than 200 as problem details.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Code 0 is logged because default replies have no single status.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result is not null;
        }

        /// <summary>
        /// Logs an error due to being unable to deserialize the server response.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Record a payment
    /// </summary>
    public class StudioRecordPaymentApiResponse : ApiResponse, IStudioRecordPaymentApiResponse
    {
        /// <summary>
        /// The logger for <see cref="StudioApi" />
        /// </summary>
        public ILogger<StudioApi> Logger { get; }
        
        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioRecordPaymentApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioRecordPaymentApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200 OK.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="StudioPaymentRecorded"/> if the response was 200 OK.
        /// </summary>
        public StudioPaymentRecorded? Ok()
        {
            return DefaultOk();
        }

        private StudioPaymentRecorded? DefaultOk()
        {
            // Only 200 is read as a recorded payment. Any other status, 2xx included, falls
            // through to Default.
            if (!IsOk)
                return null;

            // Throws on a body that does not fit StudioPaymentRecorded. Returns null for a JSON
            // null body.
            return JsonSerializer.Deserialize<StudioPaymentRecorded>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="StudioPaymentRecorded"/> if the response was 200 OK.
        /// </summary>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out StudioPaymentRecorded? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // A failure here happens only after a 200 reply, because Ok parses nothing
                // otherwise.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False with IsOk true means the server answered 200 but the body could not be read.
            // In that case it says nothing about the payment not being recorded, so check
            // StatusCode before treating the payment as failed.
            return result is not null;
        }

        /// <summary>
        /// Returns true if the response is the default response.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            if (!IsDefault)
                return null;

            // Read as problem details for every non-200 reply. Other shapes throw.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Logged with code 0, so the real status of a failed payment reply must come from
                // StatusCode.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result is not null;
        }

        /// <summary>
        /// Logs an error due to being unable to deserialize the server response.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Rename a passkey
    /// </summary>
    public class StudioRenamePasskeyApiResponse : ApiResponse, IStudioRenamePasskeyApiResponse
    {
        /// <summary>
        /// The logger for <see cref="StudioApi" />
        /// </summary>
        public ILogger<StudioApi> Logger { get; }
        
        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioRenamePasskeyApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioRenamePasskeyApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200 OK.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="StaffPasskey"/> if the response was 200 OK.
        /// </summary>
        public StaffPasskey? Ok()
        {
            return DefaultOk();
        }

        private StaffPasskey? DefaultOk()
        {
            // Only 200 counts as a successful rename. Any other status returns null.
            if (!IsOk)
                return null;

            // The renamed passkey is read from the body. This throws on malformed JSON and returns
            // null for a JSON null body.
            return JsonSerializer.Deserialize<StaffPasskey>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="StaffPasskey"/> if the response was 200 OK.
        /// </summary>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out StaffPasskey? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // Logged and swallowed. A rename that the server applied can still yield false
                // here when its body is unreadable.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result is not null;
        }

        /// <summary>
        /// Returns true if the response is the default response.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            if (!IsDefault)
                return null;

            // Parsed as problem details for every non-200 status.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Code 0 is logged because the default branch covers many statuses.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result is not null;
        }

        /// <summary>
        /// Logs an error due to being unable to deserialize the server response.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Renew the staff session
    /// </summary>
    public partial class StudioRenewApiResponse : ApiResponse, IStudioRenewApiResponse
    {
        /// <summary>
        /// The logger for <see cref="StudioApi" />
        /// </summary>
        public ILogger<StudioApi> Logger { get; }
        
        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioRenewApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="StudioApi" /> class for the API response.
        /// </summary>
        public StudioRenewApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200 OK.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="StaffSession"/> if the response was 200 OK.
        /// </summary>
        public StaffSession? Ok()
        {
            return DefaultOk();
        }

        private StaffSession? DefaultOk()
        {
            // Only 200 is read as a renewed session. Every other status returns null.
            if (!IsOk)
                return null;

            // Throws on a body that does not fit StaffSession. Returns null for a JSON null body.
            return JsonSerializer.Deserialize<StaffSession>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the <see cref="StaffSession"/> if the response was 200 OK.
        /// </summary>
        public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out StaffSession? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the caller gets false instead of a
                // throw.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False with IsOk true means the renewal reply was 200 but its session body could not
            // be read.
            return result is not null;
        }

        /// <summary>
        /// Returns true if the response is the default response.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Problem"/> if the response was the default response.
        /// </summary>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Default is every status other than 200.
            if (!IsDefault)
                return null;

            // This throws JsonException on a body that is not readable problem details. Default
            // does not catch it.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }
    }
}
