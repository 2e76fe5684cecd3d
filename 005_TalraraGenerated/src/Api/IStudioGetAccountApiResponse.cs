using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetAccountApiResponse"/> response of the StudioGetAccount operation.
    /// </summary>
    public interface IStudioGetAccountApiResponse : IApiResponse, IOk<Model.StudioAccountDetail>, IDefault<Model.Problem>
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
