using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListPasskeysApiResponse"/> response of the StudioListPasskeys operation.
    /// </summary>
    public interface IStudioListPasskeysApiResponse : IApiResponse, IOk<Model.StaffPasskeyList?>, IDefault<Model.Problem?>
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
