using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioLoginApiResponse"/> response of the StudioLogin operation.
    /// </summary>
    public interface IStudioLoginApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StaffMfaChallenge>, IDefault<Talrara.Generated.Model.Problem>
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
