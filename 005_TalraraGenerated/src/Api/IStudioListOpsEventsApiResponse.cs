using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListOpsEventsApiResponse"/> response of the StudioListOpsEvents operation.
    /// </summary>
    public interface IStudioListOpsEventsApiResponse : IApiResponse, IOk<Model.OpsEventPage?>, IDefault<Model.Problem?>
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
