using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface ICertifyFinalAccountApiResponse : Client.IApiResponse
        , Client.IOk<WriteOutcomeFinalAccount>
        , Client.IUnauthorized<Problem>
        , Client.INotFound<Problem>
        , Client.IConflict<Problem>
        , Client.ITooManyRequests<Problem>
    {
                /// <summary>
        /// Status code '200' Certified ⇒ the resulting FinalAccount.
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code '401' Credential / session problem.
        /// </summary>
        bool IsUnauthorized { get; }
                /// <summary>
        /// Status code '404' Unknown account.
        /// </summary>
        bool IsNotFound { get; }
                /// <summary>
        /// Status code '409' failure-class sets: final-account-incomplete / -stale / -export-in-flight.
        /// </summary>
        bool IsConflict { get; }
                /// <summary>
        /// Status code '429' Request-rate tier breached.
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
