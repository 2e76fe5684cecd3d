using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioSetPasskeyPolicyApiResponse"/> response of the StudioSetPasskeyPolicy operation.
    /// </summary>
    public interface IStudioSetPasskeyPolicyApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StaffPasskeyPolicy?>, IDefault<Talrara.Generated.Model.Problem?>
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
