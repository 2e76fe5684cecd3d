using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioUpdateOrgApiResponse"/> response of the StudioUpdateOrg operation.
    /// </summary>
    public interface IStudioUpdateOrgApiResponse : IApiResponse, IOk<Model.StudioOrgDetail?>, IDefault<Model.Problem?>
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
