using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioStepUpApiResponse"/> response of the StudioStepUp operation.
    /// </summary>
    public interface IStudioStepUpApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StaffStepUp?>, IDefault<Talrara.Generated.Model.Problem?>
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
