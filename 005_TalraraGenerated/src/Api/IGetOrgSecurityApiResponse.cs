using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the GetOrgSecurity operation.
    ///
    /// Success (HTTP 200)
    /// Error envelope. (HTTP default)
    /// </summary>
    public interface IGetOrgSecurityApiResponse : IApiResponse,
        IOk<OrgSecurity>, 
        IDefault<Problem>
    {
        /// <summary>
        /// The default case covers every status other than 200, so IsDefault stands for any failure
        /// with a Problem body.
        /// </summary>
        bool IsOk { get; }
        bool IsDefault { get; }
    }
}
