#nullable enable
#pragma warning disable CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625

using System.Net.Http;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents an API client.
    /// </summary>
    public interface IApi
    {
        /// <summary>
        /// The HTTP client used by this API.
        /// </summary>
        HttpClient HttpClient { get; }
    }
}
#pragma warning restore CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625
#nullable enable
