#nullable enable

using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;

using Microsoft.Extensions.Logging;

using Polly;
using Polly.CircuitBreaker;
using Polly.Timeout;

using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

using Task = System.Threading.Tasks.Task;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class StudioApi : IStudioApi
{
    /// <summary>
    /// Transfer organization ownership
    /// </summary>
    public partial class StudioTransferOrgOwnerApiResponse : Talrara.Generated.Client.ApiResponse, IStudioTransferOrgOwnerApiResponse
    {
        /// <summary>
        /// Uses the same log event and message as the other responses, so failures for every
        /// endpoint can be filtered together.
        /// </summary>
        void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Update current account
    /// </summary>
    public class StudioUpdateAccountApiResponse : Talrara.Generated.Client.ApiResponse, IStudioUpdateAccountApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates the response from its raw content
        /// </summary>
        public StudioUpdateAccountApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is kept only for reporting payloads that cannot be read.
            Logger = logger;
        }

        /// <summary>
        /// Creates the response from its content stream
        /// </summary>
        public StudioUpdateAccountApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response conforms to the schema of the <see cref="Model.StudioAccountDetail"/>
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Model.StudioAccountDetail"/> if the response is Ok
        /// </summary>
        public Model.StudioAccountDetail? Ok()
        {
            // A switch with only a default branch means every status reaches DefaultOk, and
            // DefaultOk does the real status check.
            switch(StatusCode)
            {
                default: return DefaultOk();
            }
        }

        /// <summary>
        /// Returns null without reading the body when the status is not 200, so a non-OK reply is
        /// never parsed as an account.
        /// </summary>
        Model.StudioAccountDetail? DefaultOk()
        {
            if(!IsOk)
                return null;
            // Can also return null when the body is the JSON literal null. TryOk then reports
            // false without logging anything.
            return JsonSerializer.Deserialize<Model.StudioAccountDetail>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.StudioAccountDetail"/>
        /// </summary>
        public bool TryOk([NotNullWhen(true)]out Model.StudioAccountDetail? result)
        {
            // Stays null if Ok throws, because the assignment below never completes.
            result = null;
            try
            {
                result = Ok();
            } 
            catch (Exception e)
            {
                // The exception is logged and swallowed, so a malformed 200 body makes this return
                // false instead of throwing.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if the status code of response does not conform to any of the other known responses
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Model.Problem"/> if the response is not one of the other known responses
        /// </summary>
        public Model.Problem? Default()
        {
            switch(StatusCode)
            {
                default: return DefaultDefault();
            }
        }

        /// <summary>
        /// IsDefault is the exact complement of IsOk, so any non-200 status is read as a Problem.
        /// For example, a 201 or 204 reply is parsed here too.
        /// </summary>
        Model.Problem? DefaultDefault()
        {
            if(!IsDefault)
                return null;
            // An empty or non-JSON error body throws here. Default passes that exception on, and
            // TryDefault logs it.
            return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.Problem"/>
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            } 
            catch (Exception e)
            {
                // Status 0 is logged here because this path covers every non-OK code, not one
                // specific status.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result != null;
        }

        /// <summary>
        /// Every deserialization failure in this response goes through this one log event, so the
        /// logger supplied at construction must not be null.
        /// </summary>
        void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Respond to a contact request
    /// </summary>
    public class StudioUpdateContactRequestApiResponse : Talrara.Generated.Client.ApiResponse, IStudioUpdateContactRequestApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates the response from its raw content
        /// </summary>
        public StudioUpdateContactRequestApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Creates the response from its content stream
        /// </summary>
        public StudioUpdateContactRequestApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response conforms to the schema of the <see cref="Model.StudioTicket"/>
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Model.StudioTicket"/> if the response is Ok
        /// </summary>
        public Model.StudioTicket? Ok()
        {
            switch(StatusCode)
            {
                default: return DefaultOk();
            }
        }

        /// <summary>
        /// Returns null without reading the body when the status is not 200.
        /// </summary>
        Model.StudioTicket? DefaultOk()
        {
            if(!IsOk)
                return null;
            // A JSON null body gives null, and TryOk then returns false without logging.
            return JsonSerializer.Deserialize<Model.StudioTicket>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.StudioTicket"/>
        /// </summary>
        public bool TryOk([NotNullWhen(true)]out Model.StudioTicket? result)
        {
            result = null;
            try
            {
                result = Ok();
            } 
            catch (Exception e)
            {
                // Swallows the exception after logging it, so result stays null and the method
                // returns false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if the status code of response does not conform to any of the other known responses
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Model.Problem"/> if the response is not one of the other known responses
        /// </summary>
        public Model.Problem? Default()
        {
            switch(StatusCode)
            {
                default: return DefaultDefault();
            }
        }

        /// <summary>
        /// Any non-200 status, including other 2xx codes, is parsed as a Problem.
        /// </summary>
        Model.Problem? DefaultDefault()
        {
            if(!IsDefault)
                return null;
            return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.Problem"/>
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            } 
            catch (Exception e)
            {
                // Logged with status 0, because this path covers every non-OK code.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result != null;
        }

        void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Create office terms version
    /// </summary>
    public class StudioUpdateOfficeTermsApiResponse : Talrara.Generated.Client.ApiResponse, IStudioUpdateOfficeTermsApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates the response from its raw content
        /// </summary>
        public StudioUpdateOfficeTermsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Creates the response from its content stream
        /// </summary>
        public StudioUpdateOfficeTermsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response conforms to the schema of the <see cref="Model.StudioOfficeTerms"/>
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Model.StudioOfficeTerms"/> if the response is Ok
        /// </summary>
        public Model.StudioOfficeTerms? Ok()
        {
            switch(StatusCode)
            {
                default: return DefaultOk();
            }
        }

        /// <summary>
        /// Returns null without reading the body when the status is not 200.
        /// </summary>
        Model.StudioOfficeTerms? DefaultOk()
        {
            if(!IsOk)
                return null;
            // A JSON null body gives null, and TryOk then returns false without logging.
            return JsonSerializer.Deserialize<Model.StudioOfficeTerms>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.StudioOfficeTerms"/>
        /// </summary>
        public bool TryOk([NotNullWhen(true)]out Model.StudioOfficeTerms? result)
        {
            result = null;
            try
            {
                result = Ok();
            } 
            catch (Exception e)
            {
                // Swallows the exception after logging it, so result stays null and the method
                // returns false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if the status code of response does not conform to any of the other known responses
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Model.Problem"/> if the response is not one of the other known responses
        /// </summary>
        public Model.Problem? Default()
        {
            switch(StatusCode)
            {
                default: return DefaultDefault();
            }
        }

        /// <summary>
        /// Any non-200 status is parsed as a Problem, because IsDefault is simply !IsOk.
        /// </summary>
        Model.Problem? DefaultDefault()
        {
            if(!IsDefault)
                return null;
            return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.Problem"/>
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            } 
            catch (Exception e)
            {
                // Logged with status 0, because this path covers every non-OK code.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result != null;
        }

        void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Update an organization
    /// </summary>
    public class StudioUpdateOrgApiResponse : Talrara.Generated.Client.ApiResponse, IStudioUpdateOrgApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates the response from its raw content
        /// </summary>
        public StudioUpdateOrgApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Creates the response from its content stream
        /// </summary>
        public StudioUpdateOrgApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response conforms to the schema of the <see cref="Model.StudioOrgDetail"/>
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Model.StudioOrgDetail"/> if the response is Ok
        /// </summary>
        public Model.StudioOrgDetail? Ok()
        {
            switch(StatusCode)
            {
                default: return DefaultOk();
            }
        }

        /// <summary>
        /// Returns null without reading the body when the status is not 200.
        /// </summary>
        Model.StudioOrgDetail? DefaultOk()
        {
            if(!IsOk)
                return null;
            // A JSON null body gives null, and TryOk then returns false without logging.
            return JsonSerializer.Deserialize<Model.StudioOrgDetail>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.StudioOrgDetail"/>
        /// </summary>
        public bool TryOk([NotNullWhen(true)]out Model.StudioOrgDetail? result)
        {
            result = null;
            try
            {
                result = Ok();
            } 
            catch (Exception e)
            {
                // Swallows the exception after logging it, so result stays null and the method
                // returns false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if the status code of response does not conform to any of the other known responses
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Model.Problem"/> if the response is not one of the other known responses
        /// </summary>
        public Model.Problem? Default()
        {
            switch(StatusCode)
            {
                default: return DefaultDefault();
            }
        }

        /// <summary>
        /// Any non-200 status is parsed as a Problem, because IsDefault is simply !IsOk.
        /// </summary>
        Model.Problem? DefaultDefault()
        {
            if(!IsDefault)
                return null;
            return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.Problem"/>
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            } 
            catch (Exception e)
            {
                // Logged with status 0, because this path covers every non-OK code.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result != null;
        }

        void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Update platform policy settings
    /// </summary>
    public class StudioUpdatePlatformSettingsApiResponse : Talrara.Generated.Client.ApiResponse, IStudioUpdatePlatformSettingsApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates the response from its raw content
        /// </summary>
        public StudioUpdatePlatformSettingsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Creates the response from its content stream
        /// </summary>
        public StudioUpdatePlatformSettingsApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response conforms to the schema of the <see cref="Model.PlatformPolicySettings"/>
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Model.PlatformPolicySettings"/> if the response is Ok
        /// </summary>
        public Model.PlatformPolicySettings? Ok()
        {
            switch(StatusCode)
            {
                default: return DefaultOk();
            }
        }

        /// <summary>
        /// Returns null without reading the body when the status is not 200.
        /// </summary>
        Model.PlatformPolicySettings? DefaultOk()
        {
            if(!IsOk)
                return null;
            // A JSON null body gives null, and TryOk then returns false without logging.
            return JsonSerializer.Deserialize<Model.PlatformPolicySettings>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.PlatformPolicySettings"/>
        /// </summary>
        public bool TryOk([NotNullWhen(true)]out Model.PlatformPolicySettings? result)
        {
            result = null;
            try
            {
                result = Ok();
            } 
            catch (Exception e)
            {
                // Swallows the exception after logging it, so result stays null and the method
                // returns false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if the status code of response does not conform to any of the other known responses
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Model.Problem"/> if the response is not one of the other known responses
        /// </summary>
        public Model.Problem? Default()
        {
            switch(StatusCode)
            {
                default: return DefaultDefault();
            }
        }

        /// <summary>
        /// Any non-200 status is parsed as a Problem, because IsDefault is simply !IsOk.
        /// </summary>
        Model.Problem? DefaultDefault()
        {
            if(!IsDefault)
                return null;
            return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.Problem"/>
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            } 
            catch (Exception e)
            {
                // Logged with status 0, because this path covers every non-OK code.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result != null;
        }

        void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Update a staff user
    /// </summary>
    public class StudioUpdateStaffApiResponse : Talrara.Generated.Client.ApiResponse, IStudioUpdateStaffApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates the response from its raw content
        /// </summary>
        public StudioUpdateStaffApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Creates the response from its content stream
        /// </summary>
        public StudioUpdateStaffApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response conforms to the schema of the <see cref="Model.StaffUser"/>
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Model.StaffUser"/> if the response is Ok
        /// </summary>
        public Model.StaffUser? Ok()
        {
            switch(StatusCode)
            {
                default: return DefaultOk();
            }
        }

        /// <summary>
        /// Returns null without reading the body when the status is not 200.
        /// </summary>
        Model.StaffUser? DefaultOk()
        {
            if(!IsOk)
                return null;
            // A JSON null body gives null, and TryOk then returns false without logging.
            return JsonSerializer.Deserialize<Model.StaffUser>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.StaffUser"/>
        /// </summary>
        public bool TryOk([NotNullWhen(true)]out Model.StaffUser? result)
        {
            result = null;
            try
            {
                result = Ok();
            } 
            catch (Exception e)
            {
                // Swallows the exception after logging it, so result stays null and the method
                // returns false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if the status code of response does not conform to any of the other known responses
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Model.Problem"/> if the response is not one of the other known responses
        /// </summary>
        public Model.Problem? Default()
        {
            switch(StatusCode)
            {
                default: return DefaultDefault();
            }
        }

        /// <summary>
        /// Any non-200 status is parsed as a Problem, because IsDefault is simply !IsOk.
        /// </summary>
        Model.Problem? DefaultDefault()
        {
            if(!IsDefault)
                return null;
            return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.Problem"/>
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            } 
            catch (Exception e)
            {
                // Logged with status 0, because this path covers every non-OK code.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result != null;
        }

        void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Update an organization subscription
    /// </summary>
    public class StudioUpdateSubscriptionApiResponse : Talrara.Generated.Client.ApiResponse, IStudioUpdateSubscriptionApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates the response from its raw content
        /// </summary>
        public StudioUpdateSubscriptionApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Creates the response from its content stream
        /// </summary>
        public StudioUpdateSubscriptionApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response conforms to the schema of the <see cref="Model.StudioOrgDetail"/>
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Model.StudioOrgDetail"/> if the response is Ok
        /// </summary>
        public Model.StudioOrgDetail? Ok()
        {
            switch(StatusCode)
            {
                default: return DefaultOk();
            }
        }

        /// <summary>
        /// Returns null without reading the body when the status is not 200. The payload has the
        /// same shape as an organization update reply.
        /// </summary>
        Model.StudioOrgDetail? DefaultOk()
        {
            if(!IsOk)
                return null;
            // A JSON null body gives null, and TryOk then returns false without logging.
            return JsonSerializer.Deserialize<Model.StudioOrgDetail>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.StudioOrgDetail"/>
        /// </summary>
        public bool TryOk([NotNullWhen(true)]out Model.StudioOrgDetail? result)
        {
            result = null;
            try
            {
                result = Ok();
            } 
            catch (Exception e)
            {
                // Swallows the exception after logging it, so result stays null and the method
                // returns false.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if the status code of response does not conform to any of the other known responses
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Model.Problem"/> if the response is not one of the other known responses
        /// </summary>
        public Model.Problem? Default()
        {
            switch(StatusCode)
            {
                default: return DefaultDefault();
            }
        }

        /// <summary>
        /// Any non-200 status is parsed as a Problem, because IsDefault is simply !IsOk.
        /// </summary>
        Model.Problem? DefaultDefault()
        {
            if(!IsDefault)
                return null;
            return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.Problem"/>
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            } 
            catch (Exception e)
            {
                // Logged with status 0, because this path covers every non-OK code.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result != null;
        }

        void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Verify OTP and issue an organization-context session
    /// </summary>
    public class StudioVerifyMfaApiResponse : Talrara.Generated.Client.ApiResponse, IStudioVerifyMfaApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<StudioApi> Logger { get; }

        /// <summary>
        /// Creates the response from its raw content
        /// </summary>
        public StudioVerifyMfaApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Creates the response from its content stream
        /// </summary>
        public StudioVerifyMfaApiResponse(ILogger<StudioApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response conforms to the schema of the <see cref="Model.StaffSession"/>
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the <see cref="Model.StaffSession"/> if the response is Ok
        /// </summary>
        public Model.StaffSession? Ok()
        {
            switch(StatusCode)
            {
                default: return DefaultOk();
            }
        }

        /// <summary>
        /// Returns null without reading the body when the status is not 200, so no session is
        /// produced from a failed verification.
        /// </summary>
        Model.StaffSession? DefaultOk()
        {
            if(!IsOk)
                return null;
            // A JSON null body gives null, and TryOk then returns false without logging.
            return JsonSerializer.Deserialize<Model.StaffSession>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.StaffSession"/>
        /// </summary>
        public bool TryOk([NotNullWhen(true)]out Model.StaffSession? result)
        {
            result = null;
            try
            {
                result = Ok();
            } 
            catch (Exception e)
            {
                // Swallows the exception after logging it, so a malformed session body gives false
                // rather than an exception.
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if the status code of response does not conform to any of the other known responses
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Returns the <see cref="Model.Problem"/> if the response is not one of the other known responses
        /// </summary>
        public Model.Problem? Default()
        {
            switch(StatusCode)
            {
                default: return DefaultDefault();
            }
        }

        /// <summary>
        /// Any non-200 status is parsed as a Problem, because IsDefault is simply !IsOk.
        /// </summary>
        Model.Problem? DefaultDefault()
        {
            if(!IsDefault)
                return null;
            return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the result and returns true if the response conforms to the schema of the <see cref="Model.Problem"/>
        /// </summary>
        public bool TryDefault([NotNullWhen(true)]out Model.Problem? result)
        {
            result = null;
            try
            {
                result = Default();
            } 
            catch (Exception e)
            {
                // Logged with status 0, because this path covers every non-OK code.
                OnDeserializationErrorDefaultImplementation(e, (System.Net.HttpStatusCode)0);
            }
            return result != null;
        }

        void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
}
