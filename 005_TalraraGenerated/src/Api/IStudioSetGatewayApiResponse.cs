using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioSetGatewayApiResponse"/> response of the StudioSetGateway operation.
    /// </summary>
    public interface IStudioSetGatewayApiResponse : IApiResponse, IOk<Talrara.Generated.Model.PlatformSettings?>, IDefault<Talrara.Generated.Model.Problem?>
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
