using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListOpsConsoleAuditApiResponse"/> response of the StudioListOpsConsoleAudit operation.
    /// </summary>
    public interface IStudioListOpsConsoleAuditApiResponse : IApiResponse, IOk<Talrara.Generated.Model.OpsConsoleAuditPage?>, IDefault<Talrara.Generated.Model.Problem?>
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
