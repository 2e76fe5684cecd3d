using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioUpdateAccountApiResponse"/> response of the StudioUpdateAccount operation.
    /// </summary>
    public interface IStudioUpdateAccountApiResponse : IApiResponse, IOk<Model.StudioAccountDetail?>, IDefault<Model.Problem?>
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
