using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioSendCredentialLinkApiResponse"/> response of the StudioSendCredentialLink operation.
    /// </summary>
    public interface IStudioSendCredentialLinkApiResponse : IApiResponse, IOk<Talrara.Generated.Model.CredentialLinkResult>, IDefault<Talrara.Generated.Model.Problem>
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
