using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetContactRequestApiResponse"/> response of the StudioGetContactRequest operation.
    /// </summary>
    public interface IStudioGetContactRequestApiResponse : IApiResponse, IOk<StudioTicket>, IDefault<Problem>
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
