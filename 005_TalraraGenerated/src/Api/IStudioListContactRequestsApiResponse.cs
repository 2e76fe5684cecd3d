using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListContactRequestsApiResponse"/> response of the StudioListContactRequests operation.
    /// </summary>
    public interface IStudioListContactRequestsApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StudioContactRequestList?>, IDefault<Talrara.Generated.Model.Problem?>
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
