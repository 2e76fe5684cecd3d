using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioTransferOrgOwnerApiResponse"/> response of the StudioTransferOrgOwner operation.
    /// </summary>
    public interface IStudioTransferOrgOwnerApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StudioOrgDetail?>, IDefault<Talrara.Generated.Model.Problem?>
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
