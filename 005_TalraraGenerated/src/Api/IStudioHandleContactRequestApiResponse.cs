using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioHandleContactRequestApiResponse"/> response of the StudioHandleContactRequest operation.
    /// </summary>
    public interface IStudioHandleContactRequestApiResponse : IApiResponse, IOk<Model.StudioContactRequest?>, IDefault<Model.Problem?>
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
