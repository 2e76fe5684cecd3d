using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioUpdateSubscriptionApiResponse"/> response of the StudioUpdateSubscription operation.
    /// </summary>
    public interface IStudioUpdateSubscriptionApiResponse : IApiResponse, IOk<Model.StudioOrgDetail?>, IDefault<Model.Problem?>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is Default
        /// </summary>
        bool IsDefault { get; }
    }
}
