using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    public sealed partial class ProjectsApi : IProjectsApi
    {
        public partial class UpdateProjectApiResponse : ApiResponse, IUpdateProjectApiResponse
        {
            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="WriteOutcomeProjectDetail"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="WriteOutcomeProjectDetail"/></returns>

            private WriteOutcomeProjectDetail DefaultOk()
            {
                if (!IsOk)
                    return default;

                // Deserialization runs on every call, so each call to Ok() parses RawContent again
                // and returns a new object. A body that is not valid JSON throws JsonException
                // here, and only the Try wrapper catches it.
                return JsonSerializer.Deserialize<WriteOutcomeProjectDetail>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="WriteOutcomeProjectDetail"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="WriteOutcomeProjectDetail"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>

            public bool TryOk([NotNullWhen(true)] out WriteOutcomeProjectDetail? result)
            {
                // Setting result before the try means a deserialization exception still leaves
                // result at default, so the method returns false.
                result = default;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    // The failure is logged and swallowed, so callers get false for three cases: a
                    // different status code, a body that deserializes to null (the JSON literal
                    // null), and malformed JSON.
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
                }
                // The null check is the only signal of success. This matches the NotNullWhen(true)
                // contract on the out parameter.
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is unauthorized.
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="Problem"/> if the response is unauthorized, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            public Problem Unauthorized()
            {
                return DefaultUnauthorized();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="Problem"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            private Problem? DefaultUnauthorized()
            {
                if (!IsUnauthorized)
                    return default;

                // A 401 body must match the Problem shape. An empty body makes the deserializer
                // throw, which TryUnauthorized turns into false.
                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="Problem"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="Problem"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryUnauthorized([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = Unauthorized();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.Unauthorized);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is not found.
            /// </summary>
            public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="Problem"/> if the response is not found, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            public Problem NotFound()
            {
                return DefaultNotFound();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="Problem"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            private Problem? DefaultNotFound()
            {
                if (!IsNotFound)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="Problem"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="Problem"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryNotFound([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = NotFound();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.NotFound);
                }
                return result != null;
            }
            /// <summary>
            /// Returns true if the response is too many requests.
            /// </summary>
            public bool IsTooManyRequests => HttpStatusCode.TooManyRequests == StatusCode;

            /// <summary>
            /// Returns the content of the response as <see cref="Problem"/> if the response is too many requests, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            public Problem TooManyRequests()
            {
                return DefaultTooManyRequests();
            }

            /// <summary>
            /// Default implementation which returns the content of the response as <see cref="Problem"/> if the defined condition is met, otherwise returns default.
            /// </summary>
            /// <returns>The content of the response as <see cref="Problem"/></returns>
            private Problem? DefaultTooManyRequests()
            {
                if (!IsTooManyRequests)
                    return default;

                return JsonSerializer.Deserialize<Problem>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response as <see cref="Problem"/>
            /// </summary>
            /// <param name="result">The content of the response as <see cref="Problem"/></param>
            /// <returns><see langword="true"/> if the response contains content and is deserializable; otherwise, <see langword="false"/>.</returns>
            public bool TryTooManyRequests([NotNullWhen(true)] out Problem? result)
            {
                result = default;
                try
                {
                    result = TooManyRequests();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.TooManyRequests);
                }
                return result != null;
            }
            /// <summary>
            /// The status code passed in names which typed accessor failed. It is logged as the
            /// structured {code} value rather than formatted into the message.
            /// </summary>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            { 
                    Logger.LogError(RestLogEvents.ApiDeserializationFailed, exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }        }
    }
}
