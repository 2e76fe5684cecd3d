using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetOfficeTermsApiResponse"/> response of the StudioGetOfficeTerms operation.
    /// </summary>
    public interface IStudioGetOfficeTermsApiResponse : IApiResponse, IOk<StudioOfficeTerms>, IDefault<Problem>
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
