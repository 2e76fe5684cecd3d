using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface IChangePasswordApiResponse : Client.IApiResponse
        , Client.IDefault<Problem>
    {
                /// <summary>
        /// Status code '204' Changed; every authenticated session of the account is revoked, wherever it is used. Historic operations retain the already-recorded actor label.
        /// </summary>
        bool IsNoContent { get; }
                /// <summary>
        /// Status code default 
        /// </summary>
        bool IsDefault { get; }
    }
}
