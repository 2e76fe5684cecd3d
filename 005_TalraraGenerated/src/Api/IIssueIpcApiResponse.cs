using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the IssueIpc operation.
    ///
    /// IPC issued (HTTP 200)
    /// Unauthorized: no session cookie. (HTTP 401)
    /// Not found. (HTTP 404)
    /// Too many requests: rate limit or queue full. (HTTP 429)
    /// </summary>
    public interface IIssueIpcApiResponse : IApiResponse,
        IOk<WriteOutcomeIpcDetail>, 
        IUnauthorized<Problem>, 
        INotFound<Problem>, 
        ITooManyRequests<Problem>
    {
        /// <summary>
        /// No 409 case is declared for issuing, unlike the other write operations here. Only 200
        /// yields the issued IPC detail.
        /// </summary>
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsTooManyRequests { get; }
    }
}
