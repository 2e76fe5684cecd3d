using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioRevokeStaffSessionApiResponse"/> response of the StudioRevokeStaffSession operation.
    /// </summary>
    public interface IStudioRevokeStaffSessionApiResponse : IApiResponse, IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// Returns true if the response is NoContent
        /// </summary>
        bool IsNoContent { get; }

        /// <summary>
        /// Returns true if the response is Default
        /// </summary>
        bool IsDefault { get; }
    }
}
