#nullable enable

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Polly;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class OrgApi : IOrgApi, IApi
    {
        /// <summary>
        /// Represents a response of type <see cref="IListOrgExportsApiResponse"/>.
        /// </summary>
        public class ListOrgExportsApiResponse : Talrara.Generated.Client.ApiResponse, IListOrgExportsApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.OrgExportList>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for internal API events.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

            /// <summary>
            /// The <see cref="ListOrgExportsApiResponse"/> class.
            /// </summary>
            public ListOrgExportsApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }
            /// <summary>
            /// The <see cref="ListOrgExportsApiResponse"/> class.
            /// </summary>
            public ListOrgExportsApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }

            #region Ok

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.OK"/>.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.OrgExportList? Ok()
            {
                // The switch has only a default arm, so every status code goes to DefaultOk, which
                // does its own status check; a case added here for a specific code would take
                // precedence over that check.
                switch(StatusCode)
                {
                    default:
                        return DefaultOk();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.OK"/>.
            /// </summary>
            private Talrara.Generated.Model.OrgExportList? DefaultOk()
            {
                // The status check must come before parsing, so a body sent with any other status
                // code is never read as an OrgExportList; for those codes the result is null and
                // nothing is logged.
                if (!IsOk)
                    return null;

                // A JSON body of the literal null also yields null here, which TryOk then reports
                // as false without logging. An empty or malformed body throws from the serializer
                // rather than returning null.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.OrgExportList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.OrgExportList? result)
            {
                // The out value starts as null so that a caught exception leaves the caller with
                // null and a false return.
                result = null;

                // Every exception from parsing is caught, not only JSON errors. The failure is
                // logged and turned into a false return, so callers of TryOk never see it thrown;
                // callers of Ok still do.
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The logged status is the one this method expects, OK, which is the only
                    // status that reaches the parser here.
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False covers three cases with no way to tell them apart from the return value
                // alone: another status code, a body that parsed to null, or a parse that threw
                // and was logged.
                return result != null;
            }
            #endregion Ok

            #region Default

            /// <summary>
            /// Returns true when there is no implemented default value.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? Default()
            {
                // IsDefault is the negation of IsOk, so every status other than 200, including 2xx
                // codes the service might add, is parsed as a Problem here.
                switch(StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is not otherwise handled.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                // Guards against reading a 200 body as a Problem; a 200 always gives null from
                // this path.
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Same contract as TryOk: any exception while parsing the Problem is logged and
                // reported as false.
                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // No single status identifies the default branch, so the log entry carries the
                    // enum's default value instead of the actual code; read StatusCode on the
                    // response for the real value.
                    this.OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            #endregion Default

            #region OnDeserializationError
            /// <summary>
            /// Called when there is an deserialization (JSON) error
            /// </summary>
            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                // Uses the shared ApiDeserializationFailed event id, so all response types in this
                // client log parse failures under one event and can be filtered together.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

            #endregion OnDeserializationError
        }

        /// <summary>
        /// Represents a response of type <see cref="IListOrgSupportAccessApiResponse"/>.
        /// </summary>
        public class ListOrgSupportAccessApiResponse : Talrara.Generated.Client.ApiResponse, IListOrgSupportAccessApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.SupportGrantList>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for internal API events.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

            /// <summary>
            /// The <see cref="ListOrgSupportAccessApiResponse"/> class.
            /// </summary>
            public ListOrgSupportAccessApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }
            /// <summary>
            /// The <see cref="ListOrgSupportAccessApiResponse"/> class.
            /// </summary>
            public ListOrgSupportAccessApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }

            #region Ok

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.OK"/>.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.SupportGrantList? Ok()
            {
                // Only a default arm exists, so this always defers to DefaultOk and its status
                // check.
                switch(StatusCode)
                {
                    default:
                        return DefaultOk();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.OK"/>.
            /// </summary>
            private Talrara.Generated.Model.SupportGrantList? DefaultOk()
            {
                // A SupportGrantList is read only when the status is exactly 200; every other code
                // returns null without touching the body.
                if (!IsOk)
                    return null;

                // A literal null body returns null, and TryOk then reports false without any log
                // entry.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.SupportGrantList>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.SupportGrantList? result)
            {
                result = null;

                // Catches every exception from parsing so that TryOk can return false instead of
                // throwing.
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                // False means another status, a null result or a logged parse failure.
                return result != null;
            }
            #endregion Ok

            #region Default

            /// <summary>
            /// Returns true when there is no implemented default value.
            /// </summary>
            public bool IsDefault => !IsOk;
            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Everything except 200 is treated as the error branch and parsed as a Problem.
                switch(StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is not otherwise handled.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                // Keeps a 200 body from being read as a Problem.
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // The log entry carries the enum's default value because the default branch
                    // spans many status codes.
                    this.OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            #endregion Default

            #region OnDeserializationError
            /// <summary>
            /// Called when there is an deserialization (JSON) error
            /// </summary>
            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

            #endregion OnDeserializationError
        }

        /// <summary>
        /// Represents a response of type <see cref="IGrantOrgSupportAccessApiResponse"/>.
        /// </summary>
        public class GrantOrgSupportAccessApiResponse : Talrara.Generated.Client.ApiResponse, IGrantOrgSupportAccessApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.ICreated<Talrara.Generated.Model.SupportGrant>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for internal API events.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

            /// <summary>
            /// The <see cref="GrantOrgSupportAccessApiResponse"/> class.
            /// </summary>
            public GrantOrgSupportAccessApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }
            /// <summary>
            /// The <see cref="GrantOrgSupportAccessApiResponse"/> class.
            /// </summary>
            public GrantOrgSupportAccessApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }
 

            #region Created

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.Created"/>.
            /// </summary>
            public bool IsCreated => HttpStatusCode.Created == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.SupportGrant? Created()
            {
                // Only a default arm exists, so this always defers to DefaultCreated.
                switch(StatusCode)
                {
                    default:
                        return DefaultCreated();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.Created"/>.
            /// </summary>
            private Talrara.Generated.Model.SupportGrant? DefaultCreated()
            {
                // Success here is 201 Created, not 200; a 200 from the service would fall into the
                // default branch and be parsed as a Problem.
                if (!IsCreated)
                    return null;

                // A literal null body returns null; malformed or empty content throws, which only
                // TryCreated catches.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.SupportGrant>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryCreated([NotNullWhen(true)] out Talrara.Generated.Model.SupportGrant? result)
            {
                result = null;

                // Any exception from parsing is logged with the Created status and turned into a
                // false return.
                try
                {
                    result = Created();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Created);
                }

                // False means a status other than 201, a null result, or a logged parse failure.
                return result != null;
            }
            #endregion Created

            #region Default

            /// <summary>
            /// Returns true when there is no implemented default value.
            /// </summary>
            public bool IsDefault => !IsCreated;
            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? Default()
            {
                switch(StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is not otherwise handled.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                // A 201 body is never read as a Problem.
                if (!IsDefault)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Logged with the enum's default value, since the default branch has no single
                    // status code.
                    this.OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            #endregion Default

            #region OnDeserializationError
            /// <summary>
            /// Called when there is an deserialization (JSON) error
            /// </summary>
            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

            #endregion OnDeserializationError
        }

        /// <summary>
        /// Represents a response of type <see cref="IGetSettingsApiResponse"/>.
        /// </summary>
        public partial class GetSettingsApiResponse : Talrara.Generated.Client.ApiResponse, IGetSettingsApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.ReadOutcomeSettings>, Talrara.Generated.Client.IUnauthorized<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.ITooManyRequests<Talrara.Generated.Model.Problem>
        {
            #region Unauthorized

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                // Only a default arm exists, so this always defers to DefaultUnauthorized.
                switch(StatusCode)
                {
                    default:
                        return DefaultUnauthorized();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.Unauthorized"/>.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // Only a 401 body is parsed; every other code returns null without reading the
                // content.
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Parse failures on a 401 body are logged with Unauthorized and reported as false.
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion Unauthorized

            #region TooManyRequests

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.TooManyRequests"/>.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                // Only a default arm exists, so this always defers to DefaultTooManyRequests.
                switch(StatusCode)
                {
                    default:
                        return DefaultTooManyRequests();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.TooManyRequests"/>.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // Only a 429 body is parsed as a Problem; other codes return null.
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Parse failures on a 429 body are logged with TooManyRequests and reported as
                // false.
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion TooManyRequests

            #region OnDeserializationError
            /// <summary>
            /// Called when there is an deserialization (JSON) error
            /// </summary>
            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

            #endregion OnDeserializationError
        }

        /// <summary>
        /// Represents a response of type <see cref="IInvitePersonApiResponse"/>.
        /// </summary>
        public class InvitePersonApiResponse : Talrara.Generated.Client.ApiResponse, IInvitePersonApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.WriteOutcomeSeatAssignment>, Talrara.Generated.Client.IUnauthorized<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.INotFound<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.IConflict<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.ITooManyRequests<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for internal API events.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

            /// <summary>
            /// The <see cref="InvitePersonApiResponse"/> class.
            /// </summary>
            public InvitePersonApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }
            /// <summary>
            /// The <see cref="InvitePersonApiResponse"/> class.
            /// </summary>
            public InvitePersonApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }

            #region Ok

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.OK"/>.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomeSeatAssignment? Ok()
            {
                // Only a default arm exists, so this always defers to DefaultOk.
                switch(StatusCode)
                {
                    default:
                        return DefaultOk();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.OK"/>.
            /// </summary>
            private Talrara.Generated.Model.WriteOutcomeSeatAssignment? DefaultOk()
            {
                // A WriteOutcomeSeatAssignment is read only from a 200. This response type has no
                // default branch, so statuses other than 200, 401, 404, 409 and 429 have no typed
                // accessor; every Try method reports false for them.
                if (!IsOk)
                    return null;

                // A literal null body returns null, which TryOk reports as false without logging.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomeSeatAssignment>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomeSeatAssignment? result)
            {
                result = null;

                // Any parse exception is logged with the OK status and turned into a false return.
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            #endregion Ok

            #region Unauthorized

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.Unauthorized"/>.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                switch(StatusCode)
                {
                    default:
                        return DefaultUnauthorized();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.Unauthorized"/>.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // 401, 404, 409 and 429 all carry a Problem body, so each accessor checks its own
                // code before parsing; only one of them can return a value for a given response.
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Parse failures on a 401 body are logged with Unauthorized and reported as false.
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion Unauthorized

            #region NotFound

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.NotFound"/>.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                switch(StatusCode)
                {
                    default:
                        return DefaultNotFound();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.NotFound"/>.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                // Only a 404 body is parsed; other codes return null.
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Parse failures on a 404 body are logged with NotFound and reported as false.
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion NotFound

            #region Conflict

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.Conflict"/>.
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? Conflict()
            {
                switch(StatusCode)
                {
                    default:
                        return DefaultConflict();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.Conflict"/>.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultConflict()
            {
                // Only a 409 body is parsed; other codes return null.
                if (!IsConflict)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryConflict([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Parse failures on a 409 body are logged with Conflict and reported as false.
                try
                {
                    result = Conflict();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);
                }

                return result != null;
            }
            #endregion Conflict

            #region TooManyRequests

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.TooManyRequests"/>.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                switch(StatusCode)
                {
                    default:
                        return DefaultTooManyRequests();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.TooManyRequests"/>.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // Only a 429 body is parsed; other codes return null.
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Parse failures on a 429 body are logged with TooManyRequests and reported as
                // false.
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion TooManyRequests

            #region OnDeserializationError
            /// <summary>
            /// Called when there is an deserialization (JSON) error
            /// </summary>
            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                // Same event id as every other response type, so parse failures from this call are
                // grouped with the rest.
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

            #endregion OnDeserializationError
        }

        /// <summary>
        /// Represents a response of type <see cref="IRequestOrgClosureApiResponse"/>.
        /// </summary>
        public partial class RequestOrgClosureApiResponse : Talrara.Generated.Client.ApiResponse, IRequestOrgClosureApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.OrgClosure>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for internal API events.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

            /// <summary>
            /// The <see cref="RequestOrgClosureApiResponse"/> class.
            /// </summary>
            public RequestOrgClosureApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // This type declares only the string-content constructor here; its Ok and Default
                // accessors are declared elsewhere on the partial class.
                this.Logger = logger;
            }
        }

        /// <summary>
        /// Represents a response of type <see cref="ILeaveOrgApiResponse"/>.
        /// </summary>
        public class LeaveOrgApiResponse : Talrara.Generated.Client.ApiResponse, ILeaveOrgApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for internal API events.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

            /// <summary>
            /// The <see cref="LeaveOrgApiResponse"/> class.
            /// </summary>
            public LeaveOrgApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }
            /// <summary>
            /// The <see cref="LeaveOrgApiResponse"/> class.
            /// </summary>
            public LeaveOrgApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }
 

            #region NoContent

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.NoContent"/>.
            /// </summary>
            public bool IsNoContent => HttpStatusCode.NoContent == StatusCode;
            #endregion NoContent

            #region Default

            /// <summary>
            /// Returns true when there is no implemented default value.
            /// </summary>
            public bool IsDefault => !IsNoContent;
            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? Default()
            {
                // Only a default arm exists, so this always defers to DefaultDefault.
                switch(StatusCode)
                {
                    default:
                        return DefaultDefault();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is not otherwise handled.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultDefault()
            {
                // IsDefault is the negation of IsNoContent, so every status except 204, including
                // 200, is parsed as a Problem. A 204 returns null without reading the body, which
                // is expected to be empty.
                if (!IsDefault)
                    return null;

                // A 204 never reaches this line, so its empty body is never handed to the
                // serializer.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryDefault([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Any parse exception is logged and reported as false, so callers of TryDefault
                // never see it thrown.
                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // Logged with the enum's default value, since the default branch spans every
                    // non-204 code.
                    this.OnDeserializationErrorDefaultImplementation(e, default);
                }

                return result != null;
            }

            #endregion Default

            #region OnDeserializationError
            /// <summary>
            /// Called when there is an deserialization (JSON) error
            /// </summary>
            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

            #endregion OnDeserializationError
        }

        /// <summary>
        /// Represents a response of type <see cref="IRemoveMemberApiResponse"/>.
        /// </summary>
        public class RemoveMemberApiResponse : Talrara.Generated.Client.ApiResponse, IRemoveMemberApiResponse, Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.WriteOutcomePerson>, Talrara.Generated.Client.IUnauthorized<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.INotFound<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.ITooManyRequests<Talrara.Generated.Model.Problem>
        {
            /// <summary>
            /// The logger for internal API events.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<OrgApi> Logger { get; }

            /// <summary>
            /// The <see cref="RemoveMemberApiResponse"/> class.
            /// </summary>
            public RemoveMemberApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }
            /// <summary>
            /// The <see cref="RemoveMemberApiResponse"/> class.
            /// </summary>
            public RemoveMemberApiResponse(Microsoft.Extensions.Logging.ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, System.IO.Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                this.Logger = logger;
            }

            #region Ok

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.OK"/>.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.WriteOutcomePerson? Ok()
            {
                // Only a default arm exists, so this always defers to DefaultOk.
                switch(StatusCode)
                {
                    default:
                        return DefaultOk();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.OK"/>.
            /// </summary>
            private Talrara.Generated.Model.WriteOutcomePerson? DefaultOk()
            {
                // A WriteOutcomePerson is read only from a 200. There is no default branch, so
                // statuses other than 200, 401, 404 and 429 make every Try method here return
                // false.
                if (!IsOk)
                    return null;

                // A literal null body returns null, which TryOk reports as false without logging.
                return JsonSerializer.Deserialize<Talrara.Generated.Model.WriteOutcomePerson>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryOk([NotNullWhen(true)] out Talrara.Generated.Model.WriteOutcomePerson? result)
            {
                result = null;

                // Any parse exception is logged with the OK status and turned into a false return.
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }

                return result != null;
            }
            #endregion Ok

            #region Unauthorized

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.Unauthorized"/>.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? Unauthorized()
            {
                switch(StatusCode)
                {
                    default:
                        return DefaultUnauthorized();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.Unauthorized"/>.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultUnauthorized()
            {
                // Only a 401 body is parsed as a Problem; other codes return null.
                if (!IsUnauthorized)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Parse failures on a 401 body are logged with Unauthorized and reported as false.
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }

                return result != null;
            }
            #endregion Unauthorized

            #region NotFound

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.NotFound"/>.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? NotFound()
            {
                switch(StatusCode)
                {
                    default:
                        return DefaultNotFound();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.NotFound"/>.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultNotFound()
            {
                // Only a 404 body is parsed; other codes return null.
                if (!IsNotFound)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryNotFound([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Parse failures on a 404 body are logged with NotFound and reported as false.
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }

                return result != null;
            }
            #endregion NotFound

            #region TooManyRequests

            /// <summary>
            /// Returns true when the status code is <see cref="HttpStatusCode.TooManyRequests"/>.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns a value parsed from the response content or null.
            /// </summary>
            public Talrara.Generated.Model.Problem? TooManyRequests()
            {
                switch(StatusCode)
                {
                    default:
                        return DefaultTooManyRequests();
                }
            }

            /// <summary>
            /// Parses the response content when the status code is <see cref="HttpStatusCode.TooManyRequests"/>.
            /// </summary>
            private Talrara.Generated.Model.Problem? DefaultTooManyRequests()
            {
                // Only a 429 body is parsed; other codes return null.
                if (!IsTooManyRequests)
                    return null;

                return JsonSerializer.Deserialize<Talrara.Generated.Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns a value parsed from the response content; defaults to null.
            /// </summary>
            /// <param name="result"></param>
            /// <returns>True if successful</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Talrara.Generated.Model.Problem? result)
            {
                result = null;

                // Parse failures on a 429 body are logged with TooManyRequests and reported as
                // false.
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    this.OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }
            #endregion TooManyRequests

            #region OnDeserializationError
            /// <summary>
            /// Called when there is an deserialization (JSON) error
            /// </summary>
            void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }

            #endregion OnDeserializationError
        }
    }

}
