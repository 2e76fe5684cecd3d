using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioCreateOrgApiResponse"/> response of the StudioCreateOrg operation.
    /// </summary>
    public interface IStudioCreateOrgApiResponse : IApiResponse, IOk<Model.StudioOrgCreated>, IDefault<Model.Problem>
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
