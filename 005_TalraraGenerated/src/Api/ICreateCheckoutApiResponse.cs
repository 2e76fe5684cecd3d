using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="ICreateCheckoutApiResponse"/> response of the CreateCheckout operation.
    /// </summary>
    public interface ICreateCheckoutApiResponse : IApiResponse, IOk<BillingOrder?>, IDefault<Problem?>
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
