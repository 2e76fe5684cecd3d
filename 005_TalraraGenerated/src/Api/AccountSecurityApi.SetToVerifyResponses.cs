using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed partial class AccountSecurityApi : IAccountSecurityApi, IApi
{
    /// <summary>
    /// The <see cref="IResetPasswordApiResponse"/>
    /// </summary>
    public partial class ResetPasswordApiResponse : Talrara.Generated.Client.ApiResponse, IResetPasswordApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.RedeemCredentialResult>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// Deserializes the response if the response is Default
        /// </summary>
        public Talrara.Generated.Model.Problem? Default()
        {
            // Gives the same result as DefaultDefault. Callers that need to tell a bad body from a
            // missing one should use TryDefault, which catches parse failures.
            return DefaultDefault();
        }

        private Talrara.Generated.Model.Problem? DefaultDefault()
        {
            // This check comes first, so a status that does not belong to the Default branch
            // returns null without reading the body.
            if (!IsDefault)
                return null;

            // Each call parses RawContent again, because nothing is cached here. A body of the
            // JSON literal null also gives null, and malformed JSON throws a JsonException to the
            // caller.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is Default and the deserialized response is not null
        /// </summary>
        public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // Set before the try so the out value is null if Default throws partway.
            result = null;

            // Any exception from parsing is caught and logged instead of rethrown. A false result
            // can mean a wrong status, a null body or a parse failure, and the caller cannot tell
            // which.
            try
            {
                result = Default();
            }
            catch (Exception exception)
            {
                // Passes default(HttpStatusCode), which is 0, so the log shows 0 here and not the
                // response's actual status code.
                OnDeserializationErrorDefaultImplementation(exception, default(System.Net.HttpStatusCode));
            }

            // True only when the status matched and the body parsed to a non-null Problem. This
            // matches the NotNullWhen(true) contract on the out parameter.
            return result != null;
        }

        /// <summary>
        /// Logged under the ApiDeserializationFailed event id so failed reads can be filtered apart
        /// from transport errors.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// The <see cref="ISetOrgSecurityApiResponse"/>
    /// </summary>
    public class SetOrgSecurityApiResponse : Talrara.Generated.Client.ApiResponse, ISetOrgSecurityApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.OrgSecurity>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<AccountSecurityApi> Logger { get; }

        /// <summary>
        /// The <see cref="SetOrgSecurityApiResponse"/>
        /// </summary>
        public SetOrgSecurityApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is kept only for reporting parse failures caught by TryOk and TryDefault.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SetOrgSecurityApiResponse"/>
        /// </summary>
        public SetOrgSecurityApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // This overload takes the body as a stream instead of a string. Ok and Default still
            // read RawContent, so the base class decides what that holds in this case.
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200 Ok
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is 200 Ok
        /// </summary>
        public Talrara.Generated.Model.OrgSecurity? Ok()
        {
            // Returns null for any status but 200 instead of throwing, so a null from here does
            // not by itself mean the server sent an empty body.
            return DefaultOk();
        }

        private Talrara.Generated.Model.OrgSecurity? DefaultOk()
        {
            // Only an exact 200 counts. Other success codes, such as 201 or 204, fall to the
            // Default branch and are parsed as a Problem.
            if (!IsOk)
                return null;

            // Throws a JsonException when the 200 body does not match OrgSecurity, and returns
            // null for a literal null body.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.OrgSecurity>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is 200 Ok and the deserialized response is not null
        /// </summary>
        public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.OrgSecurity? result)
        {
            // Cleared first so a parse exception leaves the out value null.
            result = null;

            try
            {
                // An exception thrown here is logged with status 200 and not rethrown.
                result = Ok();
            }
            catch (Exception exception)
            {
                // The status is passed as OK because this branch is reached only after IsOk held.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }

            // False covers three cases: a non-200 status, a null body, or a parse failure that has
            // already been logged.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is the default response type
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Deserializes the response if the response is Default
        /// </summary>
        public Talrara.Generated.Model.Problem? Default()
        {
            // Returns null when the status is 200. Otherwise it tries to read the body as a
            // Problem, whatever the status code is.
            return DefaultDefault();
        }

        private Talrara.Generated.Model.Problem? DefaultDefault()
        {
            // IsDefault is the exact negation of IsOk, so exactly one of Ok and Default can ever
            // return a value for a given response.
            if (!IsDefault)
                return null;

            // An error body that is not Problem-shaped, such as an HTML gateway page, throws here.
            // TryDefault turns that throw into a logged false.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is Default and the deserialized response is not null
        /// </summary>
        public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // Cleared first so the out value stays null if parsing throws.
            result = null;

            try
            {
                result = Default();
            }
            catch (Exception exception)
            {
                // Logs status 0 because default(HttpStatusCode) is passed, not the response's
                // StatusCode.
                OnDeserializationErrorDefaultImplementation(exception, default(System.Net.HttpStatusCode));
            }

            // True only for a non-200 response whose body parsed to a non-null Problem.
            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Shared by both Try methods. The {code} placeholder receives the status value that
            // the caller passed in.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// The <see cref="ISignupApiResponse"/>
    /// </summary>
    public class SignupApiResponse : Talrara.Generated.Client.ApiResponse, ISignupApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IAccepted<Talrara.Generated.Model.AcceptedResult>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<AccountSecurityApi> Logger { get; }

        /// <summary>
        /// The <see cref="SignupApiResponse"/>
        /// </summary>
        public SignupApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // The logger is used only when TryAccepted or TryDefault catch a parse failure.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SignupApiResponse"/>
        /// </summary>
        public SignupApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            // Takes the body as a stream. Accepted and Default still read RawContent.
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 202 Accepted
        /// </summary>
        public bool IsAccepted => System.Net.HttpStatusCode.Accepted == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is 202 Accepted
        /// </summary>
        public Talrara.Generated.Model.AcceptedResult? Accepted()
        {
            // Returns null unless the status is exactly 202.
            return DefaultAccepted();
        }

        private Talrara.Generated.Model.AcceptedResult? DefaultAccepted()
        {
            // Only 202 counts as accepted. A 200 or 201 reply is treated as a Default Problem
            // response.
            if (!IsAccepted)
                return null;

            // A body that does not fit AcceptedResult throws a JsonException, and a literal null
            // body gives null.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.AcceptedResult>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is 202 Accepted and the deserialized response is not null
        /// </summary>
        public bool TryAccepted([NotNullWhen(true)] out Talrara.Generated.Model.AcceptedResult? result)
        {
            result = null;

            try
            {
                // A failure here is logged with status 202 and swallowed, so the method reports it
                // only as false.
                result = Accepted();
            }
            catch (Exception exception)
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Accepted);
            }

            // False means the status was not 202, the body was null, or parsing failed and was
            // logged.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is the default response type
        /// </summary>
        public bool IsDefault => !IsAccepted;

        /// <summary>
        /// Deserializes the response if the response is Default
        /// </summary>
        public Talrara.Generated.Model.Problem? Default()
        {
            return DefaultDefault();
        }

        private Talrara.Generated.Model.Problem? DefaultDefault()
        {
            // Once the status is 202, this never attempts to read the body as a Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is Default and the deserialized response is not null
        /// </summary>
        public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            // Cleared first so a throw leaves the out value null.
            result = null;

            try
            {
                result = Default();
            }
            catch (Exception exception)
            {
                // Logs status 0 because default(HttpStatusCode) is passed, not the response's
                // StatusCode.
                OnDeserializationErrorDefaultImplementation(exception, default(System.Net.HttpStatusCode));
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            // Uses the same event id as the other response types, so log filters see them all
            // alike.
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// The <see cref="ISubmitAccountDeletionRequestApiResponse"/>
    /// </summary>
    public class SubmitAccountDeletionRequestApiResponse : Talrara.Generated.Client.ApiResponse, ISubmitAccountDeletionRequestApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IAccepted<Talrara.Generated.Model.AcceptedResult>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<AccountSecurityApi> Logger { get; }

        /// <summary>
        /// The <see cref="SubmitAccountDeletionRequestApiResponse"/>
        /// </summary>
        public SubmitAccountDeletionRequestApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Kept only for logging parse failures caught in the Try methods.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SubmitAccountDeletionRequestApiResponse"/>
        /// </summary>
        public SubmitAccountDeletionRequestApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 202 Accepted
        /// </summary>
        public bool IsAccepted => System.Net.HttpStatusCode.Accepted == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is 202 Accepted
        /// </summary>
        public Talrara.Generated.Model.AcceptedResult? Accepted()
        {
            // Returns null for any status other than 202 instead of throwing.
            return DefaultAccepted();
        }

        private Talrara.Generated.Model.AcceptedResult? DefaultAccepted()
        {
            // Any status except 202, including 200, goes to Default instead.
            if (!IsAccepted)
                return null;

            // Parsed again on every call. A mismatched body throws.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.AcceptedResult>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is 202 Accepted and the deserialized response is not null
        /// </summary>
        public bool TryAccepted([NotNullWhen(true)] out Talrara.Generated.Model.AcceptedResult? result)
        {
            result = null;

            try
            {
                // An exception thrown here is logged with status 202 and not rethrown.
                result = Accepted();
            }
            catch (Exception exception)
            {
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Accepted);
            }

            // False does not tell a wrong status apart from a parse failure that was logged.
            return result != null;
        }

        /// <summary>
        /// Returns true if the response is the default response type
        /// </summary>
        public bool IsDefault => !IsAccepted;

        /// <summary>
        /// Deserializes the response if the response is Default
        /// </summary>
        public Talrara.Generated.Model.Problem? Default()
        {
            return DefaultDefault();
        }

        private Talrara.Generated.Model.Problem? DefaultDefault()
        {
            // Exactly one of Accepted and Default can return a value for a given response.
            if (!IsDefault)
                return null;

            // A non-Problem error body throws here, and TryDefault turns it into a logged false.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is Default and the deserialized response is not null
        /// </summary>
        public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                result = Default();
            }
            catch (Exception exception)
            {
                // Logs status 0 and not the real StatusCode.
                OnDeserializationErrorDefaultImplementation(exception, default(System.Net.HttpStatusCode));
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// The <see cref="ISubmitContactRequestApiResponse"/>
    /// </summary>
    public class SubmitContactRequestApiResponse : Talrara.Generated.Client.ApiResponse, ISubmitContactRequestApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IAccepted<Talrara.Generated.Model.AcceptedResult>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<AccountSecurityApi> Logger { get; }

        /// <summary>
        /// The <see cref="SubmitContactRequestApiResponse"/>
        /// </summary>
        public SubmitContactRequestApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Kept only for logging parse failures caught in the Try methods.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="SubmitContactRequestApiResponse"/>
        /// </summary>
        public SubmitContactRequestApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 202 Accepted
        /// </summary>
        public bool IsAccepted => System.Net.HttpStatusCode.Accepted == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is 202 Accepted
        /// </summary>
        public Talrara.Generated.Model.AcceptedResult? Accepted()
        {
            return DefaultAccepted();
        }

        private Talrara.Generated.Model.AcceptedResult? DefaultAccepted()
        {
            // Only an exact 202 is treated as accepted.
            if (!IsAccepted)
                return null;

            // Each call parses RawContent again. A literal null body returns null.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.AcceptedResult>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is 202 Accepted and the deserialized response is not null
        /// </summary>
        public bool TryAccepted([NotNullWhen(true)] out Talrara.Generated.Model.AcceptedResult? result)
        {
            result = null;

            try
            {
                result = Accepted();
            }
            catch (Exception exception)
            {
                // Swallows the parse exception after logging it with status 202.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.Accepted);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is the default response type
        /// </summary>
        public bool IsDefault => !IsAccepted;

        /// <summary>
        /// Deserializes the response if the response is Default
        /// </summary>
        public Talrara.Generated.Model.Problem? Default()
        {
            return DefaultDefault();
        }

        private Talrara.Generated.Model.Problem? DefaultDefault()
        {
            // Any status other than 202 is read as a Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is Default and the deserialized response is not null
        /// </summary>
        public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                result = Default();
            }
            catch (Exception exception)
            {
                // Logs status 0 because default(HttpStatusCode) is passed.
                OnDeserializationErrorDefaultImplementation(exception, default(System.Net.HttpStatusCode));
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// The <see cref="IVerifyEmailApiResponse"/>
    /// </summary>
    public class VerifyEmailApiResponse : Talrara.Generated.Client.ApiResponse, IVerifyEmailApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.RedeemCredentialResult>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<AccountSecurityApi> Logger { get; }

        /// <summary>
        /// The <see cref="VerifyEmailApiResponse"/>
        /// </summary>
        public VerifyEmailApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            // Kept only for logging parse failures caught in the Try methods.
            Logger = logger;
        }

        /// <summary>
        /// The <see cref="VerifyEmailApiResponse"/>
        /// </summary>
        public VerifyEmailApiResponse(ILogger<AccountSecurityApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if the response is 200 Ok
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Deserializes the response if the response is 200 Ok
        /// </summary>
        public Talrara.Generated.Model.RedeemCredentialResult? Ok()
        {
            return DefaultOk();
        }

        private Talrara.Generated.Model.RedeemCredentialResult? DefaultOk()
        {
            // A status other than exactly 200, even another 2xx code, makes this return null.
            if (!IsOk)
                return null;

            // A body that does not match RedeemCredentialResult throws a JsonException.
            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.RedeemCredentialResult>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is 200 Ok and the deserialized response is not null
        /// </summary>
        public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.RedeemCredentialResult? result)
        {
            result = null;

            try
            {
                result = Ok();
            }
            catch (Exception exception)
            {
                // Logged with status 200, and the exception is not rethrown.
                OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Returns true if the response is the default response type
        /// </summary>
        public bool IsDefault => !IsOk;

        /// <summary>
        /// Deserializes the response if the response is Default
        /// </summary>
        public Talrara.Generated.Model.Problem? Default()
        {
            return DefaultDefault();
        }

        private Talrara.Generated.Model.Problem? DefaultDefault()
        {
            // Every non-200 status, including 2xx codes, is read as a Problem.
            if (!IsDefault)
                return null;

            return System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Returns true if the response is Default and the deserialized response is not null
        /// </summary>
        public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
        {
            result = null;

            try
            {
                result = Default();
            }
            catch (Exception exception)
            {
                // Logs status 0 because default(HttpStatusCode) is passed.
                OnDeserializationErrorDefaultImplementation(exception, default(System.Net.HttpStatusCode));
            }

            return result != null;
        }

        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
}
