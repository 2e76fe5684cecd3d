/*
 * Wraps an HTTP request/response pair along with the request path, the time the request was made
 * and the JSON options used to deserialize. The response body is held either as already-read text
 * or as an open stream. Status code, reason phrase and trailing headers are read straight from the
 * wrapped response message on each access. The two header views are built on first access and then
 * reused. ApiResponseOptions packs the same values into a new options object every time it is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

#nullable enable

namespace Talrara.Generated.Client
{
    public partial class ApiResponse : IApiResponse
    {
        public JsonSerializerOptions SerializerOptions => _jsonSerializerOptions;

        /// <summary>
        /// Text-body constructor: ContentStream stays null here. Null serializer options fall back
        /// to a fresh default JsonSerializerOptions, so SerializerOptions is never null.
        /// </summary>
        public ApiResponse(
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            string? rawContent,
            string path,
            DateTime requestedAt,
            JsonSerializerOptions? jsonSerializerOptions
        )
        {
            _httpRequestMessage = httpRequestMessage;
            _httpResponseMessage = httpResponseMessage;
            RawContent = rawContent;
            Path = path;
            RequestedAt = requestedAt;
            _jsonSerializerOptions = jsonSerializerOptions ?? new JsonSerializerOptions();
        }

        /// <summary>
        /// Stream-body constructor: RawContent is set to null, so a caller tells the two kinds of
        /// response apart by which of RawContent and ContentStream is non-null.
        /// </summary>
        public ApiResponse(
            System.Net.Http.HttpRequestMessage httpRequestMessage,
            System.Net.Http.HttpResponseMessage httpResponseMessage,
            System.IO.Stream? contentStream,
            string path,
            DateTime requestedAt,
            JsonSerializerOptions? jsonSerializerOptions
        )
        {
            _httpRequestMessage = httpRequestMessage;
            _httpResponseMessage = httpResponseMessage;
            RawContent = null;
            ContentStream = contentStream;
            Path = path;
            RequestedAt = requestedAt;
            _jsonSerializerOptions = jsonSerializerOptions ?? new JsonSerializerOptions();
        }
        protected readonly JsonSerializerOptions _jsonSerializerOptions;

        #region Properties

        /// <summary>
        /// Builds a new object on every get. It carries RawContent but not ContentStream, so for a
        /// stream-built response the body is absent from it.
        /// </summary>
        public ApiResponseOptions ApiResponseOptions
        {
            get
            {
                return new ApiResponseOptions
                {
                    HttpRequestMessage = _httpRequestMessage,
                    HttpResponseMessage = _httpResponseMessage,
                    RawContent = RawContent,
                    Path = Path,
                    RequestedAt = RequestedAt,
                    SerializerOptions = _jsonSerializerOptions,
                    StatusCode = StatusCode
                };
            }
        }

        public string? RawContent { get; private set; }

        public System.IO.Stream? ContentStream { get; }

        public string Path { get; private set; }

        public System.Net.HttpStatusCode StatusCode => _httpResponseMessage.StatusCode;

        private System.Net.Http.Headers.HttpResponseHeaders? _headers;

        public System.Net.Http.Headers.HttpResponseHeaders Headers => _headers ??= _httpResponseMessage.Headers;

        public System.Net.Http.Headers.HttpResponseHeaders? TrailingHeaders => _httpResponseMessage.TrailingHeaders;

        private ReadOnlyDictionary<string, IEnumerable<string>>? _readonlyHeaders;

        public ReadOnlyDictionary<string, IEnumerable<string>> ReadOnlyHeaders
        {
            get
            {
                // Copied once from the response headers on first read, so headers added to the
                // message later do not show up here. Headers, by contrast, keeps a reference to
                // the live collection.
                if (_readonlyHeaders == null)
                {
                    var dictionary = _httpResponseMessage.Headers.ToDictionary(header => header.Key, header => header.Value);
                    _readonlyHeaders = new ReadOnlyDictionary<string, IEnumerable<string>>(dictionary);
                }

                return _readonlyHeaders;
            }
        }

        public System.Net.Http.Headers.HttpContentHeaders? ContentHeaders => _httpResponseMessage.Content.Headers;

        public string? ReasonPhrase => _httpResponseMessage.ReasonPhrase;

        public System.Net.Http.HttpResponseMessage ResponseMessage => _httpResponseMessage;

        private readonly System.Net.Http.HttpResponseMessage _httpResponseMessage;

        public System.Net.Http.HttpRequestMessage RequestMessage => _httpRequestMessage;

        private readonly System.Net.Http.HttpRequestMessage _httpRequestMessage;

        public DateTime RequestedAt { get; private set;}

        #endregion Properties
    }
}
