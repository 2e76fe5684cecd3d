using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioPasskeyLoginBeginApiResponse"/> response of the StudioPasskeyLoginBegin operation.
    /// </summary>
    public interface IStudioPasskeyLoginBeginApiResponse : IApiResponse, IOk<StaffPasskeyChallenge?>, IDefault<Problem?>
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
