using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioOffsetPaymentApiResponse"/> response of the StudioOffsetPayment operation.
    /// </summary>
    public interface IStudioOffsetPaymentApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StudioPayment>, IDefault<Talrara.Generated.Model.Problem>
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
