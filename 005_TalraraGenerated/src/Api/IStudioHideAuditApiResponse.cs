using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioHideAuditApiResponse"/> response of the StudioHideAudit operation.
    /// </summary>
    public interface IStudioHideAuditApiResponse : IApiResponse, IDefault<Model.Problem?>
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
