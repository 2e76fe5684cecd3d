using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetSecurityApiResponse"/> response of the StudioGetSecurity operation.
    /// </summary>
    public interface IStudioGetSecurityApiResponse : IApiResponse, IOk<Model.StudioSecurity?>, IDefault<Model.Problem?>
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
