using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the GetOrgAudit operation.
    ///
    /// Success (HTTP 200)
    /// Error envelope. (HTTP default)
    /// </summary>
    public interface IGetOrgAuditApiResponse : IApiResponse,
        IOk<OrgAuditPage>, 
        IDefault<Problem>
    {
        /// <summary>
        /// The default case covers every status other than 200, so IsDefault stands for any failure
        /// and carries a Problem body.
        /// </summary>
        bool IsOk { get; }
        bool IsDefault { get; }
    }
}
