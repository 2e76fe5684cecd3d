using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the GetSettlementFor operation.
    ///
    /// Success (HTTP 200)
    /// Unauthorized: no session cookie. (HTTP 401)
    /// IPC not found in this project. (HTTP 404)
    /// Too many requests: rate limit or queue full. (HTTP 429)
    /// </summary>
    public interface IGetSettlementForApiResponse : IApiResponse,
        IOk<ReadOutcomeIpcDetail>, 
        IUnauthorized<Problem>, 
        INotFound<Problem>, 
        ITooManyRequests<Problem>
    {
        /// <summary>
        /// Here 404 means the IPC is not in the named project. Only 200 yields the IPC detail; the
        /// other cases carry a Problem body.
        /// </summary>
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsTooManyRequests { get; }
    }
}
