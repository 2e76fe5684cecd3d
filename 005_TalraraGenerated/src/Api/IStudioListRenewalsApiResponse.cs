using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListRenewalsApiResponse"/> response of the StudioListRenewals operation.
    /// </summary>
    public interface IStudioListRenewalsApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StudioRenewalList>, IDefault<Talrara.Generated.Model.Problem>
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
