using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Mime;
using System.Text.Json;

using Talrara.Generated.Client;
using Talrara.Generated.Model;

using Microsoft.Extensions.Logging;

using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A <see cref="ApiResponse"/> wrapper for HTTP responses from <see cref="ICostPlusApi.ListCostExportsApi"/>.
    /// </summary>
    public sealed partial class CostPlusApi 
    {
        /// <summary>
        /// A <see cref="ApiResponse"/> wrapper for HTTP responses from <see cref="ICostPlusApi.ListCostExportsApi"/>.
        /// </summary>
        public class ListCostExportsApiResponse : ApiResponse, IListCostExportsApiResponse, IOk<ReadOutcomeCostExportJobList>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<CostPlusApi> Logger { get; }
            /// <summary>
            /// The <see cref="ApiResponse"/> class for HTTP 200 - Returns paginated list of export jobs.
            /// </summary>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListCostExportsApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                // The logger is kept only so that failed body reads from the Try methods can be
                // logged.
                Logger = logger;
            }

            /// <summary>
            /// The <see cref="ApiResponse"/> class for HTTP 200 - Returns paginated list of export jobs.
            /// </summary>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="contentStream"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public ListCostExportsApiResponse(ILogger<CostPlusApi> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, Stream contentStream, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, contentStream, path, requestedAt, jsonSerializerOptions)
            {
                // This overload passes the body as a stream to the base class; the Default methods
                // still parse RawContent.
                Logger = logger;
            }

            /// <summary>
            /// True when the HTTP status code is OK.
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// This endpoint returns export jobs within the underlying organization.
            /// </summary>
            /// <returns>Returns paginated list of export jobs.</returns>
            [return: MaybeNull]
            public ReadOutcomeCostExportJobList Ok()
            {
                // If there is a default response implementation then use it.
    #pragma warning disable S2583
    #pragma warning disable S2589
                if(0 == 0)
                    return DefaultOk();
    #pragma warning restore S2589
    #pragma warning restore S2583

                // This line is unreachable because the branch above always returns.
                return default(ReadOutcomeCostExportJobList);
            }
            
            /// <summary>
            /// Returns null for any status other than 200 instead of throwing.
            /// </summary>
            private ReadOutcomeCostExportJobList DefaultOk()
            {
                if (!IsOk)
                    return null;
                
                // The null-forgiving operator only silences the compiler; a body of the JSON
                // literal null still comes back null.
                return JsonSerializer.Deserialize<ReadOutcomeCostExportJobList>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// This endpoint returns export jobs within the underlying organization.
            /// </summary>
            /// <param name="result">Returns paginated list of export jobs.</param>
            public bool TryOk([NotNullWhen(true)] out ReadOutcomeCostExportJobList? result)
            {
                // Setting result to null first means a caught exception leaves it null and the
                // method returns false.
                result = null;

                // Any exception from Ok is caught here, so TryOk never throws.
                try
                {
                    result = Ok();
                }
                catch(Exception e)
                {
                    // The failure is logged under the 200 code rather than rethrown.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);                    
                }

                // False covers a non-200 status, a failed read, and a JSON null body alike.
                return result is not null;
            }
            /// <summary>
            /// True when the HTTP status code is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <returns>Required authentication inputs is missing or invalid. Header: Authorization=apiKey</returns>
            public Problem? Unauthorized()
            {
                // If there is a default response implementation then use it.
    #pragma warning disable S2583
    #pragma warning disable S2589
                if(0 == 0)
                    return DefaultUnauthorized();
    #pragma warning restore S2589
    #pragma warning restore S2583

                // This line is unreachable because the branch above always returns.
                return default(Problem);
            }
            
            /// <summary>
            /// Returns null unless the status is 401.
            /// </summary>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return null;
                
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <param name="result">Required authentication inputs is missing or invalid. Header: Authorization=apiKey</param>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                // Setting result to null first means a read failure yields false.
                result = null;

                try
                {
                    result = Unauthorized();
                }
                catch(Exception e)
                {
                    // The read error is logged under the 401 code and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);                    
                }

                return result is not null;
            }
            /// <summary>
            /// True when the HTTP status code is NotFound.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <returns>Not found. Header: Authorization=apiKey</returns>
            public Problem? NotFound()
            {
                // If there is a default response implementation then use it.
    #pragma warning disable S2583
    #pragma warning disable S2589
                if(0 == 0)
                    return DefaultNotFound();
    #pragma warning restore S2589
    #pragma warning restore S2583

                // This line is unreachable because the branch above always returns.
                return default(Problem);
            }
            
            /// <summary>
            /// Returns null unless the status is 404.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;
                
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <param name="result">Not found. Header: Authorization=apiKey</param>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                // Setting result to null first means a read failure yields false.
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    // The read error is logged under the 404 code and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);                    
                }

                return result is not null;
            }
            /// <summary>
            /// True when the HTTP status code is TooManyRequests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            ///<inheritdoc cref="ITooManyRequests{TResult}"/>
            [return: MaybeNull]
            public Problem? TooManyRequests()
            {
                // If there is a default response implementation then use it.
    #pragma warning disable S2583
    #pragma warning disable S2589
                if(0 == 0)
                    return DefaultTooManyRequests();
    #pragma warning restore S2589
    #pragma warning restore S2583

                // This line is unreachable because the branch above always returns.
                return default(Problem);
            }
            
            /// <summary>
            /// Returns null unless the status is 429.
            /// </summary>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return null;
                
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            ///<inheritdoc cref="ITooManyRequests{TResult}"/>
            /// <param name="result">None.</param>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                // Setting result to null first means a read failure yields false.
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // The read error is logged under the 429 code and swallowed.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);                    
                }

                return result is not null;
            }

            #nullable enable
            /// <summary>
            /// Every Try method in this class shares this logger; the status code goes into the
            /// structured {code} field.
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
    }
}
