#nullable enable
#pragma warning disable CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625

using System.Net.Http;
using System.Text.Json;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api {
    /// <summary>
    /// Interface for IArchiveBoqLineApiResponse
    /// </summary>
    public interface IArchiveBoqLineApiResponse : IApiResponse, IOk<Talrara.Generated.Model.WriteOutcomeBoqLine>, IUnauthorized<Talrara.Generated.Model.Problem>, INotFound<Talrara.Generated.Model.Problem>, ITooManyRequests<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// Returns true if the response is 200 OK.
        /// </summary>
        bool IsOk { get; }
        /// <summary>
        /// Returns true if the response is 401 Unauthorized.
        /// </summary>
        bool IsUnauthorized { get; }
        /// <summary>
        /// Returns true if the response is 404 NotFound.
        /// </summary>
        bool IsNotFound { get; }
        /// <summary>
        /// Returns true if the response is 429 TooManyRequests.
        /// </summary>
        bool IsTooManyRequests { get; }
    }

}
#pragma warning restore CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625
#nullable enable
