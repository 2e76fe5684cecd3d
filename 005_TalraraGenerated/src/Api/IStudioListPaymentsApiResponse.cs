using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListPaymentsApiResponse"/> response of the StudioListPayments operation.
    /// </summary>
    public interface IStudioListPaymentsApiResponse : IApiResponse, IOk<Model.StudioPaymentPage?>, IDefault<Model.Problem?>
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
