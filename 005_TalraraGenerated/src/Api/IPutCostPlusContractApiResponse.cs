using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IPutCostPlusContractApiResponse"/> response of the PutCostPlusContract operation.
    /// </summary>
    public interface IPutCostPlusContractApiResponse : IApiResponse, IOk<Talrara.Generated.Model.WriteOutcomeCostPlusContract?>, IUnauthorized<Talrara.Generated.Model.Problem?>, INotFound<Talrara.Generated.Model.Problem?>, IConflict<Talrara.Generated.Model.Problem?>, ITooManyRequests<Talrara.Generated.Model.Problem?>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is Unauthorized
        /// </summary>
        bool IsUnauthorized { get; }

        /// <summary>
        /// Returns true if the response is NotFound
        /// </summary>
        bool IsNotFound { get; }

        /// <summary>
        /// Returns true if the response is Conflict
        /// </summary>
        bool IsConflict { get; }

        /// <summary>
        /// Returns true if the response is TooManyRequests
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
