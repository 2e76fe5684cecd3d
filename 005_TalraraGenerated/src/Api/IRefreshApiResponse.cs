using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IRefreshApiResponse"/> response of the Refresh operation.
    /// </summary>
    public interface IRefreshApiResponse : IApiResponse, IOk<TokenPair?>, IUnauthorized<Problem?>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is Unauthorized
        /// </summary>
        bool IsUnauthorized { get; }
    }
}
