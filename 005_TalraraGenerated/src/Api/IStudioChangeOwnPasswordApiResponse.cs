using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioChangeOwnPasswordApiResponse"/> response of the StudioChangeOwnPassword operation.
    /// </summary>
    public interface IStudioChangeOwnPasswordApiResponse : IApiResponse, IDefault<Model.Problem>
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
