using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetMetricsApiResponse"/> response of the StudioGetMetrics operation.
    /// </summary>
    public interface IStudioGetMetricsApiResponse : IApiResponse, IOk<StudioMetrics>, IDefault<Problem>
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
