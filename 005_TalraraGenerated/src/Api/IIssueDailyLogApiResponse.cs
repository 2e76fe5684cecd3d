using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the IssueDailyLog operation.
    ///
    /// Success (HTTP 200)
    /// Unauthorized: no session cookie. (HTTP 401)
    /// Not found. (HTTP 404)
    /// Conflict: a precondition changed underneath you; reload and retry. (HTTP 409)
    /// Too many requests: rate limit or queue full. (HTTP 429)
    /// </summary>
    public interface IIssueDailyLogApiResponse : IApiResponse,
        IOk<WriteOutcomeDailyLog>, 
        IUnauthorized<Problem>, 
        INotFound<Problem>, 
        IConflict<Problem>, 
        ITooManyRequests<Problem>
    {
        /// <summary>
        /// A 409 means a precondition changed underneath the caller, who should reload and retry.
        /// Only 200 yields the daily log outcome; the other cases carry a Problem body.
        /// </summary>
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsConflict { get; }
        bool IsTooManyRequests { get; }
    }
}
