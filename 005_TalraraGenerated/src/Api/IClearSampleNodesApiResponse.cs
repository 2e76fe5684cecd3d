using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface IClearSampleNodesApiResponse : Client.IApiResponse
        , Client.IOk<WriteOutcomeWbsNode>
        , Client.IUnauthorized<Problem>
        , Client.INotFound<Problem>
        , Client.ITooManyRequests<Problem>
    {
                /// <summary>
        /// Status code '200' Cleaned (or already empty) ⇒ removed count.
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code '401' Credential / session problem.
        /// </summary>
        bool IsUnauthorized { get; }
                /// <summary>
        /// Status code '404' Unknown building.
        /// </summary>
        bool IsNotFound { get; }
                /// <summary>
        /// Status code '429' Request-rate tier breached.
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
