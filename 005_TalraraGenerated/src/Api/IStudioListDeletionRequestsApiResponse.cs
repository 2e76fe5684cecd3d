using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListDeletionRequestsApiResponse"/> response of the StudioListDeletionRequests operation.
    /// </summary>
    public interface IStudioListDeletionRequestsApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StudioDeletionRequestList?>, IDefault<Talrara.Generated.Model.Problem?>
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
