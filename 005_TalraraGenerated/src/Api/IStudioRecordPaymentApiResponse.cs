using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioRecordPaymentApiResponse"/> response of the StudioRecordPayment operation.
    /// </summary>
    public interface IStudioRecordPaymentApiResponse : IApiResponse, IOk<StudioPaymentRecorded?>, IDefault<Problem?>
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
