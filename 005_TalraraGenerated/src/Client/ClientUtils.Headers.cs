#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Text.Json;

namespace Talrara.Generated.Client
{
    public static partial class ClientUtils
    {
        /// <summary>
        /// The serializer options the client was configured with. HostConfiguration sets it.
        /// </summary>
        public static JsonSerializerOptions JsonSerializerOptions { get; internal set; } = new JsonSerializerOptions();

        /// <summary>
        /// The headers that belong on the content rather than on the request.
        /// </summary>
        public static readonly string[] ContentHeaders = new string[]
        {
            "Allow",
            "Content-Disposition",
            "Content-Encoding",
            "Content-Language",
            "Content-Length",
            "Content-Location",
            "Content-MD5",
            "Content-Range",
            "Content-Type",
            "Expires",
            "Last-Modified"
        };

        /// <summary>
        /// Returns true if the header is a content header.
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public static bool IsContentHeader(string header)
        {
            return ContentHeaders.Contains(header, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Select the Content-Type header's value from the given content-type array:
        /// if JSON type exists in the given array, use it;
        /// otherwise use the first one defined in 'consumes'
        /// </summary>
        /// <param name="contentTypes">The Content-Type array to select from.</param>
        /// <returns>The Content-Type header to use.</returns>
        public static string? SelectHeaderContentType(string[] contentTypes)
        {
            if (contentTypes.Length == 0)
                return null;

            foreach (var contentType in contentTypes)
            {
                if (IsJsonMime(contentType))
                    return contentType;
            }

            return contentTypes[0]; // use the first content type specified in 'consumes'
        }

        /// <summary>
        /// The Accept header values for the given accepts array, one per media type, so error
        /// bodies such as application/problem+json are accepted beside the success type.
        /// </summary>
        /// <param name="accepts">The accepts array to select from.</param>
        /// <returns>The Accept header values to use.</returns>
        public static List<MediaTypeWithQualityHeaderValue> SelectHeaderAcceptArray(params string[] accepts)
        {
            return accepts.Select(accept => new MediaTypeWithQualityHeaderValue(accept)).ToList();
        }

        /// <summary>
        /// Returns true when the value is null; used by the converters' not-nullable checks.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNull<T>(this T? value)
        {
            return value is null;
        }

        /// <summary>
        /// Check if the given MIME is a JSON MIME.
        /// JSON MIME examples:
        ///    application/json
        ///    application/json; charset=UTF8
        ///    APPLICATION/JSON
        ///    application/vnd.company+json
        /// </summary>
        /// <param name="mime">MIME</param>
        /// <returns>Returns True if MIME type is json.</returns>
        public static bool IsJsonMime(string mime)
        {
            if (string.IsNullOrWhiteSpace(mime)) return false;

            return System.Text.RegularExpressions.Generated.JsonMimeTypeRegex.Instance.IsMatch(mime) || mime.Equals("application/json-patch+json");
        }
    }
}
