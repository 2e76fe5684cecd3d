using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioRenamePasskeyApiResponse"/> response of the StudioRenamePasskey operation.
    /// </summary>
    public interface IStudioRenamePasskeyApiResponse : IApiResponse, IOk<StaffPasskey?>, IDefault<Problem?>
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
