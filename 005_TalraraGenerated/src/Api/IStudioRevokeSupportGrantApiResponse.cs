using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioRevokeSupportGrantApiResponse"/> response of the StudioRevokeSupportGrant operation.
    /// </summary>
    public interface IStudioRevokeSupportGrantApiResponse : IApiResponse, IOk<Talrara.Generated.Model.SupportGrant>, IDefault<Talrara.Generated.Model.Problem>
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
