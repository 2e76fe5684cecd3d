using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetTodayApiResponse"/> response of the StudioGetToday operation.
    /// </summary>
    public interface IStudioGetTodayApiResponse : IApiResponse, IOk<Model.StudioToday?>, IDefault<Model.Problem?>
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
