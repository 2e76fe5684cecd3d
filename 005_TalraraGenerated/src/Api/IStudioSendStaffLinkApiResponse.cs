using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioSendStaffLinkApiResponse"/> response of the StudioSendStaffLink operation.
    /// </summary>
    public interface IStudioSendStaffLinkApiResponse : IApiResponse, IOk<Talrara.Generated.Model.CredentialLinkResult>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }
    }
}
