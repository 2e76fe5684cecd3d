using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioCreateStaffApiResponse"/> response of the StudioCreateStaff operation.
    /// </summary>
    public interface IStudioCreateStaffApiResponse : IApiResponse, IOk<Model.StaffCreated>, IDefault<Model.Problem>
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
