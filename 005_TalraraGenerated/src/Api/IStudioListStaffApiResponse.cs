using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListStaffApiResponse"/> response of the StudioListStaff operation.
    /// </summary>
    public interface IStudioListStaffApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StaffUserList>, IDefault<Talrara.Generated.Model.Problem>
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
