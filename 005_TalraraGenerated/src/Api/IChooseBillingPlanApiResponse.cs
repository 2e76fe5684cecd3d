using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface IChooseBillingPlanApiResponse : Client.IApiResponse
        , Client.IOk<BillingOverview>
        , Client.IDefault<Problem>
    {
                /// <summary>
        /// Status code '200' The refreshed overview (post-action read over the subscription; not a replay).
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code default 
        /// </summary>
        bool IsDefault { get; }
    }
}
