using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetPlatformSettingsApiResponse"/> response of the StudioGetPlatformSettings operation.
    /// </summary>
    public interface IStudioGetPlatformSettingsApiResponse : IApiResponse, IOk<Model.PlatformPolicySettings?>, IDefault<Model.Problem?>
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
