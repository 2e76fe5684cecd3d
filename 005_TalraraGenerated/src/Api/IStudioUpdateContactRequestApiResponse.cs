using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioUpdateContactRequestApiResponse"/> response of the StudioUpdateContactRequest operation.
    /// </summary>
    public interface IStudioUpdateContactRequestApiResponse : IApiResponse, IOk<Model.StudioTicket?>, IDefault<Model.Problem?>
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
