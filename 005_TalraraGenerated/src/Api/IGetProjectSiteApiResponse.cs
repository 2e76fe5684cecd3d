using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the GetProjectSite operation.
    ///
    /// Success (HTTP 200)
    /// Unauthorized: no session cookie. (HTTP 401)
    /// Not found. (HTTP 404)
    /// Too many requests: rate limit or queue full. (HTTP 429)
    /// </summary>
    public interface IGetProjectSiteApiResponse : IApiResponse,
        IOk<ReadOutcomeProjectSite>, 
        IUnauthorized<Problem>, 
        INotFound<Problem>, 
        ITooManyRequests<Problem>
    {
        /// <summary>
        /// Each flag matches one member of the union above; 401, 404 and 429 each carry a Problem
        /// body, and only 200 yields the site outcome.
        /// </summary>
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsTooManyRequests { get; }
    }
}
