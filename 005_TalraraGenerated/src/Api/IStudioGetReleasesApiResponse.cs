using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetReleasesApiResponse"/> response of the StudioGetReleases operation.
    /// </summary>
    public interface IStudioGetReleasesApiResponse : IApiResponse, IOk<Model.StudioReleases?>, IDefault<Model.Problem?>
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
