using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface ICommitImportApiResponse : Client.IApiResponse
        , Client.IOk<WriteOutcomeBoqLineList>
        , Client.IUnauthorized<Problem>
        , Client.INotFound<Problem>
        , Client.ITooManyRequests<Problem>
    {
                /// <summary>
        /// Status code '200' Committed ⇒ the affected lines.
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code '401' Credential / session problem.
        /// </summary>
        bool IsUnauthorized { get; }
                /// <summary>
        /// Status code '404' Unknown project/preview.
        /// </summary>
        bool IsNotFound { get; }
                /// <summary>
        /// Status code '429' Request-rate tier breached (commits emit events, so this cap stays).
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
