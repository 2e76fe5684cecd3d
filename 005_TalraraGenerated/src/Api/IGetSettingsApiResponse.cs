using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the GetSettings operation.
    ///
    /// Success (HTTP 200)
    /// Unauthorized: no session cookie. (HTTP 401)
    /// Too many requests: rate limit or queue full. (HTTP 429)
    /// </summary>
    public interface IGetSettingsApiResponse : IApiResponse,
        IOk<ReadOutcomeSettings>, 
        IUnauthorized<Problem>, 
        ITooManyRequests<Problem>
    {
        /// <summary>
        /// Each flag matches one member of the union above; no 404 case is declared, so that status
        /// has no named flag.
        /// </summary>
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsTooManyRequests { get; }
    }
}
