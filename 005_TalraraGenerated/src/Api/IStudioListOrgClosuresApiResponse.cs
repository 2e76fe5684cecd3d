using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListOrgClosuresApiResponse"/> response of the StudioListOrgClosures operation.
    /// </summary>
    public interface IStudioListOrgClosuresApiResponse : IApiResponse, IOk<Model.StudioOrgClosureList?>, IDefault<Model.Problem?>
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
