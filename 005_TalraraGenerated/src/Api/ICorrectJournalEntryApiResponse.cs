using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface ICorrectJournalEntryApiResponse : Client.IApiResponse
        , Client.IOk<WriteOutcomeJournalEntry>
        , Client.IUnauthorized<Problem>
        , Client.INotFound<Problem>
        , Client.IConflict<Problem>
        , Client.ITooManyRequests<Problem>
    {
                /// <summary>
        /// Status code '200' Corrected (replay returns the same Result semantics as 7c).
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code '401' Credential / session problem.
        /// </summary>
        bool IsUnauthorized { get; }
                /// <summary>
        /// Status code '404' Unknown journal entry.
        /// </summary>
        bool IsNotFound { get; }
                /// <summary>
        /// Status code '409' Correction against a posted, superseded or unresolved entry.
        /// </summary>
        bool IsConflict { get; }
                /// <summary>
        /// Status code '429' Request-rate tier breached.
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
