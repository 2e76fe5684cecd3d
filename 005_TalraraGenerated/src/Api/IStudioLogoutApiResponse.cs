using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioLogoutApiResponse"/> response of the StudioLogout operation.
    /// </summary>
    public interface IStudioLogoutApiResponse : IApiResponse, IDefault<Talrara.Generated.Model.Problem>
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
