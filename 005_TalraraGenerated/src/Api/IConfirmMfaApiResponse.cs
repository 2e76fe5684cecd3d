using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// A Response interface exposing the typed results
    /// </summary>
    public interface IConfirmMfaApiResponse : Client.IApiResponse
        , Client.IOk<RecoveryCodes>
        , Client.IDefault<Problem>
    {
                /// <summary>
        /// Status code '200' MFA is now required at login. The recovery codes are shown once.
        /// </summary>
        bool IsOk { get; }
                /// <summary>
        /// Status code default 
        /// </summary>
        bool IsDefault { get; }
    }
}
