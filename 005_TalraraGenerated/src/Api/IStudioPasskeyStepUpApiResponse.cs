using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioPasskeyStepUpApiResponse"/> response of the StudioPasskeyStepUp operation.
    /// </summary>
    public interface IStudioPasskeyStepUpApiResponse : IApiResponse, IOk<StaffStepUp?>, IDefault<Problem?>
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
