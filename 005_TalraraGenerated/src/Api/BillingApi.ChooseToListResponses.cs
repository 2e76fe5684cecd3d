using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;
using Microsoft.Extensions.Logging;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class BillingApi : IBillingApi
{
    /// <summary>
    /// A raw response returned by <see cref="IBillingApi.ChooseBillingPlanAsync"/>
    /// </summary>
    public partial class ChooseBillingPlanApiResponse : Client.ApiResponse, IChooseBillingPlanApiResponse
    {
        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="Problem"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is default and has at least partial content.</returns>
        public bool TryDefault([NotNullWhen(true)] out Problem? result)
        {
            // The out parameter has to be assigned on every path, including the one where Default
            // throws, so it is set to null before the call.
            result = default;
            try
            {
                // Any exception from Default is caught below, so this method does not throw from
                // the call itself.
                result = Default();
            }
            catch (Exception e)
            {
                // The status passed is the enum's default, zero, not StatusCode, so the log shows
                // code 0 for this branch.
                OnDeserializationErrorDefaultImplementation(e, default);
            }
            // False covers both a body that reads as null and a read that failed; only the failure
            // is logged.
            return result != null;
        }

        /// <summary>
        /// Called when the deserialization of the response fails. By default, this method logs the exception. To customize this behavior, use <see cref="BillingApiEvents.OnDeserializationErrorDefault"/> instead.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // {code} is a message template placeholder, so the status is logged as a structured
            // value named code, along with the exception and the ApiDeserializationFailed event
            // id.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A raw response returned by <see cref="IBillingApi.CreateAddonCheckoutAsync"/>
    /// </summary>
    public partial class CreateAddonCheckoutApiResponse : Client.ApiResponse, ICreateAddonCheckoutApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<BillingApi> Logger { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public CreateAddonCheckoutApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is stored without a null check. The Try methods log through it when
            // reading fails, so a null logger would turn a caught parse error into a
            // NullReferenceException.
            Logger = logger;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public CreateAddonCheckoutApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // As in the string constructor, only the logger is kept here; the content and
            // serializer options go to the base.
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is Ok.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the response assuming it's Ok. To check if it's Ok use the `IsOk` property in this class instead.
        /// </summary>
        /// <returns><see cref="BillingOrder"/></returns>
        public BillingOrder? Ok()
        {
            // Unlike TryOk, this does not catch. A malformed body or a null RawContent lets the
            // serializer's exception reach the caller.
            return DefaultOk();
        }

        private BillingOrder? DefaultOk()
        {
            // Any status other than 200, including 201 or 204, returns null here without reading
            // the body, so nothing is parsed and nothing is logged.
            if (!IsOk)
                return default;

            // The ! only silences the compiler. If RawContent is null, JsonSerializer.Deserialize
            // throws ArgumentNullException. A body holding the JSON literal null returns null
            // without an exception.
            return JsonSerializer.Deserialize<BillingOrder>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="BillingOrder"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Ok and has at least partial content.</returns>
        public bool TryOk([NotNullWhen(true)] out BillingOrder? result)
        {
            // The out parameter has to be assigned on every path, including the one where Ok
            // throws.
            result = default;
            try
            {
                // Every exception type is caught, so a JsonException, ArgumentNullException or
                // NotSupportedException from the serializer is logged and reported as false.
                result = Ok();
            }
            catch (Exception e)
            {
                // The Ok branch only parses when the status is 200, so that value is passed
                // explicitly for the log.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False means one of three things: the status was not 200, the body read as null, or
            // reading failed and was logged.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is Default.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the response assuming it's Default. To check if it's Default use the `IsDefault` property in this class instead.
        /// </summary>
        /// <returns><see cref="Problem"/></returns>
        public Problem? Default()
        {
            // Throws when the content cannot be read; TryDefault logs the failure and returns
            // false instead.
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // IsDefault is the negation of IsOk, so every status other than 200, including other
            // 2xx codes such as 201, is read as a Problem.
            if (!IsDefault)
                return default;

            // Same null handling as DefaultOk: a null RawContent throws, a JSON null body returns
            // null.
            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="Problem"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Default and has at least partial content.</returns>
        public bool TryDefault([NotNullWhen(true)] out Problem? result)
        {
            result = default;
            try
            {
                // A 200 response returns null here without touching the body.
                result = Default();
            }
            catch (Exception e)
            {
                // The Default branch covers every status but 200, and the enum's zero is passed
                // here rather than StatusCode, so the log shows code 0.
                OnDeserializationErrorDefaultImplementation(e, default);
            }
            // False for a 200 response, for a body that reads as null, or after a logged failure.
            return result != null;
        }

        /// <summary>
        /// Called when the deserialization of the response fails. By default, this method logs the exception. To customize this behavior, use <see cref="BillingApiEvents.OnDeserializationErrorDefault"/> instead.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Logs at Error level with the ApiDeserializationFailed event id; the template's
            // {code} names the structured status field.
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A raw response returned by <see cref="IBillingApi.CreateCheckoutAsync"/>
    /// </summary>
    public partial class CreateCheckoutApiResponse : Client.ApiResponse, ICreateCheckoutApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<BillingApi> Logger { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public CreateCheckoutApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stored without a null check; a null logger makes the Try methods throw when a read
            // fails.
            Logger = logger;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public CreateCheckoutApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is Ok.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the response assuming it's Ok. To check if it's Ok use the `IsOk` property in this class instead.
        /// </summary>
        /// <returns><see cref="BillingOrder"/></returns>
        public BillingOrder? Ok()
        {
            // Does not catch; a malformed body or null RawContent throws to the caller.
            return DefaultOk();
        }

        private BillingOrder? DefaultOk()
        {
            // Any status other than 200 returns null without reading the body.
            if (!IsOk)
                return default;

            // A null RawContent throws ArgumentNullException; a JSON null body returns null.
            return JsonSerializer.Deserialize<BillingOrder>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="BillingOrder"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Ok and has at least partial content.</returns>
        public bool TryOk([NotNullWhen(true)] out BillingOrder? result)
        {
            result = default;
            try
            {
                // All exceptions from Ok are caught and logged below.
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False when the status is not 200, the body reads as null, or reading failed.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is Default.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the response assuming it's Default. To check if it's Default use the `IsDefault` property in this class instead.
        /// </summary>
        /// <returns><see cref="Problem"/></returns>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Every status other than 200 is treated as a Problem.
            if (!IsDefault)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="Problem"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Default and has at least partial content.</returns>
        public bool TryDefault([NotNullWhen(true)] out Problem? result)
        {
            result = default;
            try
            {
                // A 200 response returns null here without reading the body.
                result = Default();
            }
            catch (Exception e)
            {
                // Logs the enum's zero as the code, not the status the server sent.
                OnDeserializationErrorDefaultImplementation(e, default);
            }
            return result != null;
        }

        /// <summary>
        /// Called when the deserialization of the response fails. By default, this method logs the exception. To customize this behavior, use <see cref="BillingApiEvents.OnDeserializationErrorDefault"/> instead.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A raw response returned by <see cref="IBillingApi.GetBillingOverviewAsync"/>
    /// </summary>
    public partial class GetBillingOverviewApiResponse : Client.ApiResponse, IGetBillingOverviewApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<BillingApi> Logger { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetBillingOverviewApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stored without a null check; a null logger makes the Try methods throw when a read
            // fails.
            Logger = logger;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetBillingOverviewApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is Ok.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the response assuming it's Ok. To check if it's Ok use the `IsOk` property in this class instead.
        /// </summary>
        /// <returns><see cref="BillingOverview"/></returns>
        public BillingOverview? Ok()
        {
            // Does not catch; serializer exceptions reach the caller.
            return DefaultOk();
        }

        private BillingOverview? DefaultOk()
        {
            // Any status other than 200 returns null without reading the body.
            if (!IsOk)
                return default;

            // A null RawContent throws ArgumentNullException; a JSON null body returns null.
            return JsonSerializer.Deserialize<BillingOverview>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="BillingOverview"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Ok and has at least partial content.</returns>
        public bool TryOk([NotNullWhen(true)] out BillingOverview? result)
        {
            result = default;
            try
            {
                // All exceptions from Ok are caught and logged below.
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False when the status is not 200, the body reads as null, or reading failed.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is Default.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the response assuming it's Default. To check if it's Default use the `IsDefault` property in this class instead.
        /// </summary>
        /// <returns><see cref="Problem"/></returns>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Every status other than 200, including other 2xx codes, is treated as a Problem.
            if (!IsDefault)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="Problem"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Default and has at least partial content.</returns>
        public bool TryDefault([NotNullWhen(true)] out Problem? result)
        {
            result = default;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Logs the enum's zero as the code, not the status the server sent.
                OnDeserializationErrorDefaultImplementation(e, default);
            }
            return result != null;
        }

        /// <summary>
        /// Called when the deserialization of the response fails. By default, this method logs the exception. To customize this behavior, use <see cref="BillingApiEvents.OnDeserializationErrorDefault"/> instead.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A raw response returned by <see cref="IBillingApi.GetBillingPlansAsync"/>
    /// </summary>
    public partial class GetBillingPlansApiResponse : Client.ApiResponse, IGetBillingPlansApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<BillingApi> Logger { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetBillingPlansApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stored without a null check; a null logger makes the Try methods throw when a read
            // fails.
            Logger = logger;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetBillingPlansApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is Ok.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the response assuming it's Ok. To check if it's Ok use the `IsOk` property in this class instead.
        /// </summary>
        /// <returns><see cref="BillingPlanList"/></returns>
        public BillingPlanList? Ok()
        {
            // Does not catch; serializer exceptions reach the caller.
            return DefaultOk();
        }

        private BillingPlanList? DefaultOk()
        {
            // Any status other than 200 returns null without reading the body.
            if (!IsOk)
                return default;

            // The whole list is read from RawContent at once; a null RawContent throws
            // ArgumentNullException.
            return JsonSerializer.Deserialize<BillingPlanList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="BillingPlanList"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Ok and has at least partial content.</returns>
        public bool TryOk([NotNullWhen(true)] out BillingPlanList? result)
        {
            result = default;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False when the status is not 200, the body reads as null, or reading failed.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is Default.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the response assuming it's Default. To check if it's Default use the `IsDefault` property in this class instead.
        /// </summary>
        /// <returns><see cref="Problem"/></returns>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Every status other than 200 is treated as a Problem.
            if (!IsDefault)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="Problem"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Default and has at least partial content.</returns>
        public bool TryDefault([NotNullWhen(true)] out Problem? result)
        {
            result = default;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Logs the enum's zero as the code, not the status the server sent.
                OnDeserializationErrorDefaultImplementation(e, default);
            }
            return result != null;
        }

        /// <summary>
        /// Called when the deserialization of the response fails. By default, this method logs the exception. To customize this behavior, use <see cref="BillingApiEvents.OnDeserializationErrorDefault"/> instead.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A raw response returned by <see cref="IBillingApi.GetBillingReceiptPdfAsync"/>
    /// </summary>
    public partial class GetBillingReceiptPdfApiResponse : Client.ApiResponse, IGetBillingReceiptPdfApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<BillingApi> Logger { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetBillingReceiptPdfApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stored without a null check; a null logger makes the Try methods throw when a read
            // fails.
            Logger = logger;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetBillingReceiptPdfApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is Ok.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the response assuming it's Ok. To check if it's Ok use the `IsOk` property in this class instead.
        /// </summary>
        /// <returns><see cref="BillingReceiptPdf"/></returns>
        public BillingReceiptPdf? Ok()
        {
            // Does not catch; serializer exceptions reach the caller.
            return DefaultOk();
        }

        private BillingReceiptPdf? DefaultOk()
        {
            // Any status other than 200 returns null without reading the body.
            if (!IsOk)
                return default;

            // The body is read as JSON into BillingReceiptPdf, so content that is not JSON throws
            // here and is logged by TryOk.
            return JsonSerializer.Deserialize<BillingReceiptPdf>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="BillingReceiptPdf"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Ok and has at least partial content.</returns>
        public bool TryOk([NotNullWhen(true)] out BillingReceiptPdf? result)
        {
            result = default;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False when the status is not 200, the body reads as null, or reading failed.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is Default.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the response assuming it's Default. To check if it's Default use the `IsDefault` property in this class instead.
        /// </summary>
        /// <returns><see cref="Problem"/></returns>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Every status other than 200 is treated as a Problem.
            if (!IsDefault)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="Problem"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Default and has at least partial content.</returns>
        public bool TryDefault([NotNullWhen(true)] out Problem? result)
        {
            result = default;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Logs the enum's zero as the code, not the status the server sent.
                OnDeserializationErrorDefaultImplementation(e, default);
            }
            return result != null;
        }

        /// <summary>
        /// Called when the deserialization of the response fails. By default, this method logs the exception. To customize this behavior, use <see cref="BillingApiEvents.OnDeserializationErrorDefault"/> instead.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A raw response returned by <see cref="IBillingApi.GetCorporateProfileAsync"/>
    /// </summary>
    public partial class GetCorporateProfileApiResponse : Client.ApiResponse, IGetCorporateProfileApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<BillingApi> Logger { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetCorporateProfileApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stored without a null check; a null logger makes the Try methods throw when a read
            // fails.
            Logger = logger;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetCorporateProfileApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is Ok.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the response assuming it's Ok. To check if it's Ok use the `IsOk` property in this class instead.
        /// </summary>
        /// <returns><see cref="CorporateProfile"/></returns>
        public CorporateProfile? Ok()
        {
            // Does not catch; serializer exceptions reach the caller.
            return DefaultOk();
        }

        private CorporateProfile? DefaultOk()
        {
            // Any status other than 200 returns null without reading the body.
            if (!IsOk)
                return default;

            // A null RawContent throws ArgumentNullException; a JSON null body returns null.
            return JsonSerializer.Deserialize<CorporateProfile>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="CorporateProfile"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Ok and has at least partial content.</returns>
        public bool TryOk([NotNullWhen(true)] out CorporateProfile? result)
        {
            result = default;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False when the status is not 200, the body reads as null, or reading failed.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is Default.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the response assuming it's Default. To check if it's Default use the `IsDefault` property in this class instead.
        /// </summary>
        /// <returns><see cref="Problem"/></returns>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Every status other than 200 is treated as a Problem.
            if (!IsDefault)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="Problem"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Default and has at least partial content.</returns>
        public bool TryDefault([NotNullWhen(true)] out Problem? result)
        {
            result = default;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Logs the enum's zero as the code, not the status the server sent.
                OnDeserializationErrorDefaultImplementation(e, default);
            }
            return result != null;
        }

        /// <summary>
        /// Called when the deserialization of the response fails. By default, this method logs the exception. To customize this behavior, use <see cref="BillingApiEvents.OnDeserializationErrorDefault"/> instead.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A raw response returned by <see cref="IBillingApi.ListBillingOrdersAsync"/>
    /// </summary>
    public partial class ListBillingOrdersApiResponse : Client.ApiResponse, IListBillingOrdersApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<BillingApi> Logger { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ListBillingOrdersApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stored without a null check; a null logger makes the Try methods throw when a read
            // fails.
            Logger = logger;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ListBillingOrdersApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is Ok.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the response assuming it's Ok. To check if it's Ok use the `IsOk` property in this class instead.
        /// </summary>
        /// <returns><see cref="BillingOrderList"/></returns>
        public BillingOrderList? Ok()
        {
            // Does not catch; serializer exceptions reach the caller.
            return DefaultOk();
        }

        private BillingOrderList? DefaultOk()
        {
            // Any status other than 200 returns null without reading the body.
            if (!IsOk)
                return default;

            // The whole list is read from RawContent at once; a null RawContent throws
            // ArgumentNullException.
            return JsonSerializer.Deserialize<BillingOrderList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="BillingOrderList"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Ok and has at least partial content.</returns>
        public bool TryOk([NotNullWhen(true)] out BillingOrderList? result)
        {
            result = default;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False when the status is not 200, the body reads as null, or reading failed.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is Default.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the response assuming it's Default. To check if it's Default use the `IsDefault` property in this class instead.
        /// </summary>
        /// <returns><see cref="Problem"/></returns>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Every status other than 200 is treated as a Problem.
            if (!IsDefault)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="Problem"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Default and has at least partial content.</returns>
        public bool TryDefault([NotNullWhen(true)] out Problem? result)
        {
            result = default;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Logs the enum's zero as the code, not the status the server sent.
                OnDeserializationErrorDefaultImplementation(e, default);
            }
            return result != null;
        }

        /// <summary>
        /// Called when the deserialization of the response fails. By default, this method logs the exception. To customize this behavior, use <see cref="BillingApiEvents.OnDeserializationErrorDefault"/> instead.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A raw response returned by <see cref="IBillingApi.ListBillingReceiptsAsync"/>
    /// </summary>
    public partial class ListBillingReceiptsApiResponse : Client.ApiResponse, IListBillingReceiptsApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<BillingApi> Logger { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ListBillingReceiptsApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Stored without a null check; a null logger makes the Try methods throw when a read
            // fails.
            Logger = logger;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="contentStream"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public ListBillingReceiptsApiResponse(ILogger<BillingApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream? contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is Ok.
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the response assuming it's Ok. To check if it's Ok use the `IsOk` property in this class instead.
        /// </summary>
        /// <returns><see cref="BillingReceiptList"/></returns>
        public BillingReceiptList? Ok()
        {
            // Does not catch; serializer exceptions reach the caller.
            return DefaultOk();
        }

        private BillingReceiptList? DefaultOk()
        {
            // Any status other than 200 returns null without reading the body.
            if (!IsOk)
                return default;

            // The whole list is read from RawContent at once; a null RawContent throws
            // ArgumentNullException.
            return JsonSerializer.Deserialize<BillingReceiptList>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="BillingReceiptList"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Ok and has at least partial content.</returns>
        public bool TryOk([NotNullWhen(true)] out BillingReceiptList? result)
        {
            result = default;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            // False when the status is not 200, the body reads as null, or reading failed.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is Default.
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the response assuming it's Default. To check if it's Default use the `IsDefault` property in this class instead.
        /// </summary>
        /// <returns><see cref="Problem"/></returns>
        public Problem? Default()
        {
            return DefaultDefault();
        }

        private Problem? DefaultDefault()
        {
            // Every status other than 200 is treated as a Problem.
            if (!IsDefault)
                return default;

            return JsonSerializer.Deserialize<Problem>(RawContent!, _jsonSerializerOptions);
        }

        /// <summary>
        /// Attempts to deserialize to a new instance of <see cref="Problem"/>.
        /// </summary>
        /// <param name="result"></param>
        /// <returns>True if the response is Default and has at least partial content.</returns>
        public bool TryDefault([NotNullWhen(true)] out Problem? result)
        {
            result = default;
            try
            {
                result = Default();
            }
            catch (Exception e)
            {
                // Logs the enum's zero as the code, not the status the server sent.
                OnDeserializationErrorDefaultImplementation(e, default);
            }
            return result != null;
        }

        /// <summary>
        /// Called when the deserialization of the response fails. By default, this method logs the exception. To customize this behavior, use <see cref="BillingApiEvents.OnDeserializationErrorDefault"/> instead.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="httpStatusCode"></param>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
}
