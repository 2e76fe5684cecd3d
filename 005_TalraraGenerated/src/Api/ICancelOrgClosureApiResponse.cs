using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface ICancelOrgClosureApiResponse : Client.IApiResponse
        , Client.IOk<OrgClosure>
        , Client.IDefault<Problem>
    {
                /// <summary>
        /// Status code '200' Closure cancelled (or already absent) ⇒ the resulting record (closureDate unset). Idempotent.
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code default 
        /// </summary>
        bool IsDefault { get; }
    }
}
