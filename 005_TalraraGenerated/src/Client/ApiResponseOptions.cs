#nullable enable

using System;
using System.Text.Json;

namespace Talrara.Generated.Client
{
    /// <summary>
    /// The values an <see cref="ApiResponse"/> was built from.
    /// </summary>
    public class ApiResponseOptions
    {
        /// <summary>
        /// The request that was sent.
        /// </summary>
        public System.Net.Http.HttpRequestMessage HttpRequestMessage { get; set; } = default!;

        /// <summary>
        /// The response that was received.
        /// </summary>
        public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; set; } = default!;

        /// <summary>
        /// The raw content of the response.
        /// </summary>
        public string? RawContent { get; set; }

        /// <summary>
        /// The path the request was made to.
        /// </summary>
        public string Path { get; set; } = string.Empty;

        /// <summary>
        /// The time the request was made.
        /// </summary>
        public DateTime RequestedAt { get; set; }

        /// <summary>
        /// The serializer options used to read the response.
        /// </summary>
        public JsonSerializerOptions SerializerOptions { get; set; } = default!;

        /// <summary>
        /// The status code of the response.
        /// </summary>
        public System.Net.HttpStatusCode StatusCode { get; set; }
    }
}
