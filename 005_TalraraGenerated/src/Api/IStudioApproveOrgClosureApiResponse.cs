using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioApproveOrgClosureApiResponse"/> response of the StudioApproveOrgClosure operation.
    /// </summary>
    public interface IStudioApproveOrgClosureApiResponse : IApiResponse, IOk<Model.StudioOrgClosure>, IDefault<Model.Problem>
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
