using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioCancelOrgClosureApiResponse"/> response of the StudioCancelOrgClosure operation.
    /// </summary>
    public interface IStudioCancelOrgClosureApiResponse : IApiResponse, IOk<Model.StudioOrgClosure>, IDefault<Model.Problem>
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
