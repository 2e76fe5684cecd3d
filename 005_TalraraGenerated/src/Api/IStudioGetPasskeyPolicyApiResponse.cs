using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetPasskeyPolicyApiResponse"/> response of the StudioGetPasskeyPolicy operation.
    /// </summary>
    public interface IStudioGetPasskeyPolicyApiResponse : IApiResponse, IOk<StaffPasskeyPolicy>, IDefault<Problem>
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
