using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListSupportGrantsApiResponse"/> response of the StudioListSupportGrants operation.
    /// </summary>
    public interface IStudioListSupportGrantsApiResponse : IApiResponse, IOk<Talrara.Generated.Model.SupportGrantList>, IDefault<Talrara.Generated.Model.Problem>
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
