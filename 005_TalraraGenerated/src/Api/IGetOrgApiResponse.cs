using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the GetOrg operation.
    ///
    /// Success (HTTP 200)
    /// Unauthorized: no session cookie. (HTTP 401)
    /// Too many requests: rate limit or queue full. (HTTP 429)
    /// </summary>
    public interface IGetOrgApiResponse : IApiResponse,
        IOk<ReadOutcomeOrg>, 
        IUnauthorized<Problem>, 
        ITooManyRequests<Problem>
    {
        /// <summary>
        /// Each flag pairs with the IOk, IUnauthorized and ITooManyRequests members above; a 404 is
        /// not among them, so it has no named case here.
        /// </summary>
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsTooManyRequests { get; }
    }
}
