using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetOrgBillingApiResponse"/> response of the StudioGetOrgBilling operation.
    /// </summary>
    public interface IStudioGetOrgBillingApiResponse : IApiResponse, IOk<StudioOrgBilling>, IDefault<Problem>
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
