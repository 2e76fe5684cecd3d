using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface ICopyPriceApiResponse : Client.IApiResponse
        , Client.IOk<WriteOutcomePriceRow>
        , Client.IUnauthorized<Problem>
        , Client.INotFound<Problem>
        , Client.IConflict<Problem>
        , Client.ITooManyRequests<Problem>
    {
                /// <summary>
        /// Status code '200' Copied ⇒ the new version.
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code '401' Credential / session problem.
        /// </summary>
        bool IsUnauthorized { get; }
                /// <summary>
        /// Status code '404' Unknown source set or resource.
        /// </summary>
        bool IsNotFound { get; }
                /// <summary>
        /// Status code '409' Optimistic-concurrency conflict (client re-reads + retries).
        /// </summary>
        bool IsConflict { get; }
                /// <summary>
        /// Status code '429' Request-rate tier breached.
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
