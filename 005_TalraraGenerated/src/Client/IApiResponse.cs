using System.Net;
using System.Net.Http.Headers;

namespace Talrara.Generated.Client;

/// <summary>
/// Represents a response from an API.
/// </summary>
public interface IApiResponse
{
    /// <summary>
    /// Returns true if the status code is a successful code.
    /// </summary>
    bool IsSuccessStatusCode { get; }

    /// <summary>
    /// The status code returned from the API.
    /// </summary>
    HttpStatusCode StatusCode { get; }

    /// <summary>
    /// The content of the response.
    /// </summary>
    string? RawContent { get; }

    /// <summary>
    /// The response as a stream.
    /// </summary>
    Stream? ContentStream { get; }

    /// <summary>
    /// The time that the content was downloaded.
    /// </summary>
    DateTime DownloadedAt { get; }

    /// <summary>
    /// The response headers.
    /// </summary>
    HttpResponseHeaders Headers { get; }

    /// <summary>
    /// The response content headers.
    /// </summary>
    HttpContentHeaders? ContentHeaders { get; }

    /// <summary>
    /// The path that the request was made to.
    /// </summary>
    string? Path { get; }

    /// <summary>
    /// The reason phrase associated with the response status code.
    /// </summary>
    string? ReasonPhrase { get; }

    /// <summary>
    /// The time that the request was made.
    /// </summary>
    DateTime RequestedAt { get; }

    /// <summary>
    /// The URI of the request that was made.
    /// </summary>
    Uri? RequestUri { get; }
}
