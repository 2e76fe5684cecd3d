using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioUpdatePlatformSettingsApiResponse"/> response of the StudioUpdatePlatformSettings operation.
    /// </summary>
    public interface IStudioUpdatePlatformSettingsApiResponse : IApiResponse, IOk<Model.PlatformPolicySettings?>, IDefault<Model.Problem?>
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
