using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListAuditApiResponse"/> response of the StudioListAudit operation.
    /// </summary>
    public interface IStudioListAuditApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StaffAuditPage?>, IDefault<Talrara.Generated.Model.Problem?>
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
