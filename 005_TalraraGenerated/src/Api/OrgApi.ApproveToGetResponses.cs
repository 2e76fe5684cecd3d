using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Polly;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class OrgApi : IOrgApi, IApi
    {
        /// <summary>
        /// Transfer account ownership
        /// </summary>
        /// <remarks>
        /// Transfer account ownership to another individual user. The transfer will take place immediately. The previous account owner will become an admin of the account.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async Task<ITransferOrgOwnershipApiResponse> TransferOrgOwnershipAsync(OwnershipTransferRequest ownershipTransferRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                // Validation runs inside the try block, so a validation failure also reaches the
                // error hooks before it is rethrown.
                ValidateTransferOrgOwnership(ownershipTransferRequest);

                using HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage();

                // Only host, port, scheme and path are copied from the base address. Any query or
                // fragment on the base address is dropped from the request URI.
                uriBuilderLocalVar.Host = this.HttpClient.BaseAddress.Host;
                uriBuilderLocalVar.Port = this.HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = this.HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = this.HttpClient.BaseAddress.AbsolutePath == "/" ? "/org/transfer-ownership" : this.HttpClient.BaseAddress.AbsolutePath.TrimEnd('/') + "/org/transfer-ownership";

                // A FileParameter body is streamed as it is. Any other request object is
                // serialized to JSON with the client's shared serializer options, so naming and
                // converter rules match the response parsing.
                httpRequestMessageLocalVar.Content = (ownershipTransferRequest as object) is FileParameter fileParameter
                    ? new StreamContent(fileParameter.Content)
                    : new StringContent(JsonSerializer.Serialize(ownershipTransferRequest, this._jsonSerializerOptions));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Every token placed on the request is collected, so that a 429 response can mark
                // each one as rate limited.
                BearerToken tokenBase = null;

                // authentication (bearerAuth) required
                tokenBase = await this.BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBase);
                tokenBase.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                {
                    // The "application/json" choice is applied as the body's content type. This
                    // replaces the default text/plain that StringContent sets, and it is skipped
                    // when there is no content or no type is selected.
                    string acceptLocalVar = ClientUtils.SelectHeaderContentType([
                        "application/json"
                    ]);
                    if (acceptLocalVar is not null && httpRequestMessageLocalVar.Content is not null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(acceptLocalVar);
                }

                // The request advertises both plain JSON and problem+json, because error answers
                // arrive as Problem documents.
                foreach (MediaTypeWithQualityHeaderValue mediaTypeWithQualityHeaderValue in ClientUtils.SelectHeaderAcceptArray([
                    "application/json",
                    "application/problem+json"
                ]))
                {
                    httpRequestMessageLocalVar.Headers.Accept.Add(mediaTypeWithQualityHeaderValue);
                }

                httpRequestMessageLocalVar.Method = new HttpMethod("POST");

                // The timestamp is taken just before sending, so the response records the time the
                // request went out and not the time it was built.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false);

                HttpStatusCode statusCodeLocalVar = httpResponseMessageLocalVar.StatusCode;

                // The whole body is buffered as a string before the response object is built.
                // Every typed accessor later deserializes from this single copy, so it can be read
                // more than once.
                string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                OrgApi.TransferOrgOwnershipApiResponse apiResponseLocalVar = new OrgApi.TransferOrgOwnershipApiResponse(this.Logger, httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/org/transfer-ownership", requestedAtLocalVar, this._jsonSerializerOptions);

                // The partial hook runs before the registered event handlers, so any state it sets
                // is visible to them.
                AfterTransferOrgOwnershipDefaultImplementation(apiResponseLocalVar, ownershipTransferRequest);

                Events.ExecuteOnTransferOrgOwnership(apiResponseLocalVar);


                // A 429 from this endpoint puts every token used on the request into its
                // rate-limit state, so the next call through the provider waits or picks another
                // token; the list holds only the one bearer token here.
                if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                {
                    // The count is read once before the loop; tokens added to the list while the
                    // loop runs would be skipped.
                    int rateLimitCountLocalVar = tokenBaseLocalVars.Count;
                    for (int pointerLocalVar = 0; pointerLocalVar < rateLimitCountLocalVar; pointerLocalVar++)
                    {
                        tokenBaseLocalVars[pointerLocalVar].BeginRateLimit();
                    }
                }

                return apiResponseLocalVar;
            }
            catch (Exception e)
            {
                // The hook gets both the path template and the built path, but the built path
                // stays empty when validation or anything before the path assignment throws. The
                // exception is always rethrown after the hooks run, so the caller still sees the
                // original failure.
                OnErrorTransferOrgOwnershipDefaultImplementation(e, "/org/transfer-ownership", uriBuilderLocalVar.Path, ownershipTransferRequest);
                Events.ExecuteOnErrorTransferOrgOwnership(e);
                throw;
            }
        }

        /// <summary>
        /// A successful response.
        /// </summary>
        public class ApproveOrgSupportAccessApiResponse : Talrara.Generated.Client.ApiResponse, IApproveOrgSupportAccessApiResponse, IApiResponse, IOk<Model.SupportGrant>, IDefault<Model.Problem>
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<OrgApi> Logger { get; }
            /// <summary>
            /// The ApproveOrgSupportAccessApiResponse class constructor.
            /// </summary>
            public ApproveOrgSupportAccessApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            public ApproveOrgSupportAccessApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the content of the Ok response.
            /// </summary>
            public Model.SupportGrant Ok()
            {
                // Ok returns null for any status other than 200, even though its declared return
                // type is non-nullable. Callers that cannot be sure of the status should use TryOk
                // instead.
                int statusCodeLocalVar = (int)StatusCode;

                Model.SupportGrant? rawContentLocalVar = null;

                if (statusCodeLocalVar == 200)
                {
                    rawContentLocalVar = DefaultOk();
                }

                return rawContentLocalVar;
            }

            private Model.SupportGrant? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                // Deserialize can return null when the body is the JSON literal null, and it
                // throws JsonException when the body is malformed.
                return JsonSerializer.Deserialize<Model.SupportGrant>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the Ok response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryOk([NotNullWhen(true)] out Model.SupportGrant? result)
            {
                result = null;

                try
                {
                    // Any exception from deserialization is logged and swallowed. The method then
                    // reports false with a null result, just as it does for a non-200 status.
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                // True only when the status is 200 and the body parsed to a non-null object.
                return result != null;
            }
            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Gets the content of the default response.
            /// </summary>
            public Model.Problem Default()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.Problem? rawContentLocalVar = null;

                // This check repeats IsDefault; both test only for "not 200", so 201 or 204 would
                // also be parsed as a Problem.
                if (statusCodeLocalVar != 200)
                {
                    rawContentLocalVar = DefaultDefault();
                }

                return rawContentLocalVar;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the default response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    // The log entry records status 0 here, not the actual status code, because the
                    // default branch spans many codes.
                    OnDeserializationErrorDefaultImplementation(e, 0);
                }

                return result != null;
            }



            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                // Deserialization failures from every accessor share one log event ID; only the
                // status argument tells them apart.
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A successful response.
        /// </summary>
        public class CancelOrgClosureApiResponse : Talrara.Generated.Client.ApiResponse, ICancelOrgClosureApiResponse, IApiResponse, IOk<Model.OrgClosure>, IDefault<Model.Problem>
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<OrgApi> Logger { get; }
            /// <summary>
            /// The CancelOrgClosureApiResponse class constructor.
            /// </summary>
            public CancelOrgClosureApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            public CancelOrgClosureApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the content of the Ok response.
            /// </summary>
            public Model.OrgClosure Ok()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.OrgClosure? rawContentLocalVar = null;

                if (statusCodeLocalVar == 200)
                {
                    rawContentLocalVar = DefaultOk();
                }

                return rawContentLocalVar;
            }

            private Model.OrgClosure? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.OrgClosure>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the Ok response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryOk([NotNullWhen(true)] out Model.OrgClosure? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Gets the content of the default response.
            /// </summary>
            public Model.Problem Default()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.Problem? rawContentLocalVar = null;

                if (statusCodeLocalVar != 200)
                {
                    rawContentLocalVar = DefaultDefault();
                }

                return rawContentLocalVar;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the default response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, 0);
                }

                return result != null;
            }



            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A successful response.
        /// </summary>
        public class DenyOrgSupportAccessApiResponse : Talrara.Generated.Client.ApiResponse, IDenyOrgSupportAccessApiResponse, IApiResponse, IOk<Model.SupportGrant>, IDefault<Model.Problem>
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<OrgApi> Logger { get; }
            /// <summary>
            /// The DenyOrgSupportAccessApiResponse class constructor.
            /// </summary>
            public DenyOrgSupportAccessApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            public DenyOrgSupportAccessApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the content of the Ok response.
            /// </summary>
            public Model.SupportGrant Ok()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.SupportGrant? rawContentLocalVar = null;

                if (statusCodeLocalVar == 200)
                {
                    rawContentLocalVar = DefaultOk();
                }

                return rawContentLocalVar;
            }

            private Model.SupportGrant? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.SupportGrant>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the Ok response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryOk([NotNullWhen(true)] out Model.SupportGrant? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Gets the content of the default response.
            /// </summary>
            public Model.Problem Default()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.Problem? rawContentLocalVar = null;

                if (statusCodeLocalVar != 200)
                {
                    rawContentLocalVar = DefaultDefault();
                }

                return rawContentLocalVar;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the default response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, 0);
                }

                return result != null;
            }



            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A successful response.
        /// </summary>
        public class GetOrgApiResponse : Talrara.Generated.Client.ApiResponse, IGetOrgApiResponse, IApiResponse, IOk<Model.ReadOutcomeOrg>, IUnauthorized<Model.Problem>, ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<OrgApi> Logger { get; }
            /// <summary>
            /// The GetOrgApiResponse class constructor.
            /// </summary>
            public GetOrgApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            public GetOrgApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the content of the Ok response.
            /// </summary>
            public Model.ReadOutcomeOrg Ok()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.ReadOutcomeOrg? rawContentLocalVar = null;

                if (statusCodeLocalVar == 200)
                {
                    rawContentLocalVar = DefaultOk();
                }

                return rawContentLocalVar;
            }

            private Model.ReadOutcomeOrg? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.ReadOutcomeOrg>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the Ok response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeOrg? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Gets the content of the Unauthorized response.
            /// </summary>
            public Model.Problem Unauthorized()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.Problem? rawContentLocalVar = null;

                // Only 401 is parsed as a Problem here. For any other status this returns null
                // without reading the body.
                if (statusCodeLocalVar == 401)
                {
                    rawContentLocalVar = DefaultUnauthorized();
                }

                return rawContentLocalVar;
            }

            private Model.Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the Unauthorized response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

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
            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsTooManyRequests => System.Net.HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Gets the content of the TooManyRequests response.
            /// </summary>
            public Model.Problem TooManyRequests()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.Problem? rawContentLocalVar = null;

                // Only 429 is parsed here. This response type has no catch-all branch, so for
                // statuses other than 200, 401 and 429 every accessor returns null.
                if (statusCodeLocalVar == 429)
                {
                    rawContentLocalVar = DefaultTooManyRequests();
                }

                return rawContentLocalVar;
            }

            private Model.Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the TooManyRequests response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    // The real status is logged here, because this accessor handles exactly one
                    // code.
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.TooManyRequests);
                }

                return result != null;
            }



            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A successful response.
        /// </summary>
        public class GetOrgAuditApiResponse : Talrara.Generated.Client.ApiResponse, IGetOrgAuditApiResponse, IApiResponse, IOk<Model.OrgAuditPage>, IDefault<Model.Problem>
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<OrgApi> Logger { get; }
            /// <summary>
            /// The GetOrgAuditApiResponse class constructor.
            /// </summary>
            public GetOrgAuditApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            public GetOrgAuditApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the content of the Ok response.
            /// </summary>
            public Model.OrgAuditPage Ok()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.OrgAuditPage? rawContentLocalVar = null;

                if (statusCodeLocalVar == 200)
                {
                    rawContentLocalVar = DefaultOk();
                }

                return rawContentLocalVar;
            }

            private Model.OrgAuditPage? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.OrgAuditPage>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the Ok response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryOk([NotNullWhen(true)] out Model.OrgAuditPage? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Gets the content of the default response.
            /// </summary>
            public Model.Problem Default()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.Problem? rawContentLocalVar = null;

                if (statusCodeLocalVar != 200)
                {
                    rawContentLocalVar = DefaultDefault();
                }

                return rawContentLocalVar;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the default response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, 0);
                }

                return result != null;
            }



            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A successful response.
        /// </summary>
        public class GetOrgClosureApiResponse : Talrara.Generated.Client.ApiResponse, IGetOrgClosureApiResponse, IApiResponse, IOk<Model.OrgClosureStatus>, IDefault<Model.Problem>
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<OrgApi> Logger { get; }
            /// <summary>
            /// The GetOrgClosureApiResponse class constructor.
            /// </summary>
            public GetOrgClosureApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            public GetOrgClosureApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the content of the Ok response.
            /// </summary>
            public Model.OrgClosureStatus Ok()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.OrgClosureStatus? rawContentLocalVar = null;

                if (statusCodeLocalVar == 200)
                {
                    rawContentLocalVar = DefaultOk();
                }

                return rawContentLocalVar;
            }

            private Model.OrgClosureStatus? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.OrgClosureStatus>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the Ok response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryOk([NotNullWhen(true)] out Model.OrgClosureStatus? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsDefault => !IsOk;

            /// <summary>
            /// Gets the content of the default response.
            /// </summary>
            public Model.Problem Default()
            {
                int statusCodeLocalVar = (int)StatusCode;

                Model.Problem? rawContentLocalVar = null;

                if (statusCodeLocalVar != 200)
                {
                    rawContentLocalVar = DefaultDefault();
                }

                return rawContentLocalVar;
            }

            private Model.Problem? DefaultDefault()
            {
                if (!IsDefault)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the default response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryDefault([NotNullWhen(true)] out Model.Problem? result)
            {
                result = null;

                try
                {
                    result = Default();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, 0);
                }

                return result != null;
            }



            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(Talrara.Generated.Logging.RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// A successful response.
        /// </summary>
        public partial class GetSettingsApiResponse : Talrara.Generated.Client.ApiResponse, IGetSettingsApiResponse, IApiResponse, IOk<Model.ReadOutcomeSettings>, IUnauthorized<Model.Problem>, ITooManyRequests<Model.Problem>
        {
            /// <summary>
            /// Logger
            /// </summary>
            public ILogger<OrgApi> Logger { get; }
            /// <summary>
            /// The GetSettingsApiResponse class constructor.
            /// </summary>
            public GetSettingsApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Construct the response using an HttpResponseMessage
            /// </summary>
            public GetSettingsApiResponse(ILogger<OrgApi> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Gets the content of the Ok response.
            /// </summary>
            public Model.ReadOutcomeSettings Ok()
            {
                // GetSettingsApiResponse is partial. Its Unauthorized and TooManyRequests
                // accessors would follow the same pattern as the ones in GetOrgApiResponse,
                // matching only 401 or 429.
                int statusCodeLocalVar = (int)StatusCode;

                Model.ReadOutcomeSettings? rawContentLocalVar = null;

                if (statusCodeLocalVar == 200)
                {
                    rawContentLocalVar = DefaultOk();
                }

                return rawContentLocalVar;
            }

            private Model.ReadOutcomeSettings? DefaultOk()
            {
                if (!IsOk)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.ReadOutcomeSettings>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to get the content of the Ok response.
            /// </summary>
            /// <returns>Returns true if the response can be converted to the expected type.</returns>
            public bool TryOk([NotNullWhen(true)] out Model.ReadOutcomeSettings? result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }
            /// <summary>
            /// Returns true if the status code indicates the deserialization was successful.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;
        }

    }
}
