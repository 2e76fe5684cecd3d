using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface ICommitCostImportApiResponse : Client.IApiResponse
        , Client.IOk<WriteOutcomeCpImportResult>
        , Client.IUnauthorized<Problem>
        , Client.INotFound<Problem>
        , Client.IConflict<Problem>
        , Client.ITooManyRequests<Problem>
    {
                /// <summary>
        /// Status code '200' Committed (outcome returned; the change arrives as an entity delta).
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code '401' Credential / session problem.
        /// </summary>
        bool IsUnauthorized { get; }
                /// <summary>
        /// Status code '404' Unknown project, building or set.
        /// </summary>
        bool IsNotFound { get; }
                /// <summary>
        /// Status code '409' failure-class sets: boq-file-stale / -unmapped-required / -malformed-rows; cost-line-* / boq-modeling-* / idempotency-replay-envelope.
        /// </summary>
        bool IsConflict { get; }
                /// <summary>
        /// Status code '429' Request-rate tier breached.
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
