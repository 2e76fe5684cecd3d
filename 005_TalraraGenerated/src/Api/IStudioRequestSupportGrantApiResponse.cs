using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioRequestSupportGrantApiResponse"/> response of the StudioRequestSupportGrant operation.
    /// </summary>
    public interface IStudioRequestSupportGrantApiResponse : IApiResponse, ICreated<Talrara.Generated.Model.SupportGrant>, IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// Returns true if the response is Created
        /// </summary>
        bool IsCreated { get; }

        /// <summary>
        /// Returns true if the response is Default
        /// </summary>
        bool IsDefault { get; }
    }
}
