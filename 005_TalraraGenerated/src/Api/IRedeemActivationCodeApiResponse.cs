using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IRedeemActivationCodeApiResponse"/> response of the RedeemActivationCode operation.
    /// </summary>
    public interface IRedeemActivationCodeApiResponse : IApiResponse, IOk<BillingOverview?>, IDefault<Problem>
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
