using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioReplyContactRequestApiResponse"/> response of the StudioReplyContactRequest operation.
    /// </summary>
    public interface IStudioReplyContactRequestApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StudioTicket>, IDefault<Talrara.Generated.Model.Problem>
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
