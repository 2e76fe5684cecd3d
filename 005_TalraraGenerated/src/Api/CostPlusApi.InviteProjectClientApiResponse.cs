/*
 * Wraps one HTTP response and reads its body as a Problem, but only when the status code matches
 * the accessor: NotFound (404), Conflict (409) or TooManyRequests (429). Each status has a chain:
 * the Try method calls the public accessor, which calls a private Default method that checks the
 * status flag and then deserializes RawContent with the shared _jsonSerializerOptions. The Try
 * methods never throw; they log deserialization failures through Logger and report success as a
 * bool.
 */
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
    /// A <see cref="ApiResponse"/> wrapper for HTTP responses from <see cref="ICostPlusApi.InviteProjectClientApi"/>.
    /// </summary>
    public sealed partial class CostPlusApi 
    {
        /// <summary>
        /// A <see cref="ApiResponse"/> wrapper for HTTP responses from <see cref="ICostPlusApi.InviteProjectClientApi"/>.
        /// </summary>
        public partial class InviteProjectClientApiResponse : ApiResponse, IInviteProjectClientApiResponse, IOk<WriteOutcomeProjectClientInvited>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
        {
            /// <summary>
            /// Returns null when the status is not 404, so callers can probe any response without
            /// first checking IsNotFound.
            /// </summary>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return null;
                
                // Deserialize returns null for a body of literal JSON null, despite the
                // null-forgiving operator, so the Try method then reports false.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            /// <param name="result">Not found. Header: Authorization=apiKey</param>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                // Assigned first so the out parameter has a value even when the call below throws.
                result = null;

                try
                {
                    result = NotFound();
                }
                catch(Exception e)
                {
                    // Malformed JSON is logged with the 404 code instead of being rethrown, and
                    // result stays null.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);                    
                }

                // True only when the status was 404 and the body produced a non-null Problem.
                return result is not null;
            }
            /// <summary>
            /// True when the HTTP status code is Conflict.
            /// </summary>
            public bool IsConflict => HttpStatusCode.Conflict == StatusCode;

            ///<inheritdoc cref="IConflict{TResult}"/>
            [return: MaybeNull]
            public Problem? Conflict()
            {
                // If there is a default response implementation then use it.
    #pragma warning disable S2583
    #pragma warning disable S2589
                if(0 == 0)
                    return DefaultConflict();
    #pragma warning restore S2589
    #pragma warning restore S2583

                return default(Problem);
            }
            
            /// <summary>
            /// Same status-gated read as for 404: a 404 response passed to Conflict() yields null
            /// without parsing the body.
            /// </summary>
            private Problem? DefaultConflict()
            {
                if (!IsConflict)
                    return null;
                
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions)!;
            }

            ///<inheritdoc cref="IConflict{TResult}"/>
            /// <param name="result">A conflicting resource already exists.</param>
            public bool TryConflict([NotNullWhen(true)] out Problem? result)
            {
                result = null;

                try
                {
                    // For a 409 response with a valid Problem body, the chain runs Conflict, then
                    // DefaultConflict, then IsConflict is true and the body is deserialized, so
                    // TryConflict returns true.
                    result = Conflict();
                }
                catch(Exception e)
                {
                    // Logged under the 409 code; the caller sees only a false return.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Conflict);                    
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

                return default(Problem);
            }
            
            /// <summary>
            /// Gated on status 429, so any other status returns null and the body is never read.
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
                result = null;

                try
                {
                    result = TooManyRequests();
                }
                catch(Exception e)
                {
                    // Parse errors for a 429 body end here and are logged; they do not reach the
                    // caller.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);                    
                }

                return result is not null;
            }

            #nullable enable
            /// <summary>
            /// Shared by every Try method; it logs at error level under the
            /// ApiDeserializationFailed event, with the status code filling the {code} placeholder.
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
