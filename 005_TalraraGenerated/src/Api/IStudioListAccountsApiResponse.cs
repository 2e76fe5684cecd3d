using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListAccountsApiResponse"/> response of the StudioListAccounts operation.
    /// </summary>
    public interface IStudioListAccountsApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StudioAccountPage?>, IDefault<Talrara.Generated.Model.Problem?>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is Default
        /// </summary>
        bool IsDefault { get; }
    }
}
