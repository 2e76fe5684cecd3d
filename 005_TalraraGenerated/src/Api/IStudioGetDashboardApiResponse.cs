using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetDashboardApiResponse"/> response of the StudioGetDashboard operation.
    /// </summary>
    public interface IStudioGetDashboardApiResponse : IApiResponse, IOk<StudioDashboard>, IDefault<Problem>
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
