using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IReachFeeMilestoneApiResponse"/> response of the ReachFeeMilestone operation.
    /// </summary>
    public interface IReachFeeMilestoneApiResponse : IApiResponse, IOk<WriteOutcomeCostPlusContract?>, IUnauthorized<Problem?>, INotFound<Problem?>, IConflict<Problem?>, ITooManyRequests<Problem?>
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
