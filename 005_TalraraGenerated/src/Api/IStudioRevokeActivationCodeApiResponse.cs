using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioRevokeActivationCodeApiResponse"/> response of the StudioRevokeActivationCode operation.
    /// </summary>
    public interface IStudioRevokeActivationCodeApiResponse : IApiResponse, IOk<Talrara.Generated.Model.ActivationCode>, IDefault<Talrara.Generated.Model.Problem>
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
