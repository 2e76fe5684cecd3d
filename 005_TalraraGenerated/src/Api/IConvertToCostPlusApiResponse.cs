using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface IConvertToCostPlusApiResponse : Client.IApiResponse
        , Client.IOk<WriteOutcomeCostPlusContract>
        , Client.IUnauthorized<Problem>
        , Client.INotFound<Problem>
        , Client.IConflict<Problem>
        , Client.ITooManyRequests<Problem>
    {
                /// <summary>
        /// Status code '200' Converted ⇒ the contract (type unchanged).
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code '401' Credential / session problem.
        /// </summary>
        bool IsUnauthorized { get; }
                /// <summary>
        /// Status code '404' Unknown package.
        /// </summary>
        bool IsNotFound { get; }
                /// <summary>
        /// Status code '409' failure-class set: contract-convert-forbidden.
        /// </summary>
        bool IsConflict { get; }
                /// <summary>
        /// Status code '429' Request-rate tier breached.
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
