using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioPasskeyStepUpBeginApiResponse"/> response of the StudioPasskeyStepUpBegin operation.
    /// </summary>
    public interface IStudioPasskeyStepUpBeginApiResponse : IApiResponse, IOk<StaffPasskeyChallenge?>, IDefault<Problem?>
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
