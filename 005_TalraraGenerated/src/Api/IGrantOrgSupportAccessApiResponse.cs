using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the GrantOrgSupportAccess operation.
    ///
    /// Grant created (HTTP 201)
    /// Error envelope. (HTTP default)
    /// </summary>
    public interface IGrantOrgSupportAccessApiResponse : IApiResponse,
        ICreated<SupportGrant>, 
        IDefault<Problem>
    {
        /// <summary>
        /// Success is 201 rather than 200, so callers test IsCreated, not IsOk; any other status
        /// falls into the default case.
        /// </summary>
        bool IsCreated { get; }
        bool IsDefault { get; }
    }
}
