using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioStaffWorkspaceApiResponse"/> response of the StudioStaffWorkspace operation.
    /// </summary>
    public interface IStudioStaffWorkspaceApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StudioOrgCreated?>, IDefault<Talrara.Generated.Model.Problem?>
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
