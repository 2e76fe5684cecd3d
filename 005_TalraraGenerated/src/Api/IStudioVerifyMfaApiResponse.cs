using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioVerifyMfaApiResponse"/> response of the StudioVerifyMfa operation.
    /// </summary>
    public interface IStudioVerifyMfaApiResponse : IApiResponse, IOk<Model.StaffSession?>, IDefault<Model.Problem?>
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
