#nullable enable

using System;

namespace Talrara.Generated.Client
{
    public partial class ApiResponse
    {
        /// <summary>
        /// Returns true if the status code is a successful code.
        /// </summary>
        public bool IsSuccessStatusCode => _httpResponseMessage.IsSuccessStatusCode;

        /// <summary>
        /// The DateTime when the request was retrieved.
        /// </summary>
        public DateTime DownloadedAt { get; } = DateTime.UtcNow;

        /// <summary>
        /// The Uri used when making the request.
        /// </summary>
        public Uri? RequestUri => _httpRequestMessage.RequestUri;

        /// <summary>
        /// The media type of the response content, when it has one.
        /// </summary>
        public string? ContentType => _httpResponseMessage.Content?.Headers.ContentType?.MediaType;
    }
}
