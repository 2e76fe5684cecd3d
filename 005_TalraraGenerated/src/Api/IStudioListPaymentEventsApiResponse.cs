using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListPaymentEventsApiResponse"/> response of the StudioListPaymentEvents operation.
    /// </summary>
    public interface IStudioListPaymentEventsApiResponse : IApiResponse, IOk<Model.StudioPaymentEventPage?>, IDefault<Model.Problem?>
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
