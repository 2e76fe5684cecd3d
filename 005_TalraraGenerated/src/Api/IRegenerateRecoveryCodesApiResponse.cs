using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IRegenerateRecoveryCodesApiResponse"/> response of the RegenerateRecoveryCodes operation.
    /// </summary>
    public interface IRegenerateRecoveryCodesApiResponse : IApiResponse, IOk<RecoveryCodes?>, IDefault<Problem?>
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
