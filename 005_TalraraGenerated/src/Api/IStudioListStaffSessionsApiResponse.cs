using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListStaffSessionsApiResponse"/> response of the StudioListStaffSessions operation.
    /// </summary>
    public interface IStudioListStaffSessionsApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StaffSessionList>, IDefault<Talrara.Generated.Model.Problem>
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
