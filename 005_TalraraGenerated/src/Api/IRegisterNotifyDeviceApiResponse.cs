using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IRegisterNotifyDeviceApiResponse"/> response of the RegisterNotifyDevice operation.
    /// </summary>
    public interface IRegisterNotifyDeviceApiResponse : IApiResponse, IOk<WriteOutcomeNotifyDevice>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is Unauthorized
        /// </summary>
        bool IsUnauthorized { get; }

        /// <summary>
        /// Returns true if the response is NotFound
        /// </summary>
        bool IsNotFound { get; }

        /// <summary>
        /// Returns true if the response is TooManyRequests
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
