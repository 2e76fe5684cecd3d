using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface ICheckCostLineDuplicateApiResponse : Client.IApiResponse
        , Client.IOk<ReadOutcomeCpDuplicateProbe>
        , Client.IUnauthorized<Problem>
        , Client.INotFound<Problem>
        , Client.ITooManyRequests<Problem>
    {
                /// <summary>
        /// Status code '200' Probe result (advisory only - the commit payload is unchanged whatever meaning).
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code '401' Credential / session problem.
        /// </summary>
        bool IsUnauthorized { get; }
                /// <summary>
        /// Status code '404' Unknown target.
        /// </summary>
        bool IsNotFound { get; }
                /// <summary>
        /// Status code '429' Request-rate tier breached.
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
