using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioPasskeyRegisterBeginApiResponse"/> response of the StudioPasskeyRegisterBegin operation.
    /// </summary>
    public interface IStudioPasskeyRegisterBeginApiResponse : IApiResponse, IOk<StaffPasskeyChallenge?>, IDefault<Problem?>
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
