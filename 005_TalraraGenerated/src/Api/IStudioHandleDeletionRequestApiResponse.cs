using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioHandleDeletionRequestApiResponse"/> response of the StudioHandleDeletionRequest operation.
    /// </summary>
    public interface IStudioHandleDeletionRequestApiResponse : IApiResponse, IOk<Model.StudioDeletionRequest?>, IDefault<Model.Problem?>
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
