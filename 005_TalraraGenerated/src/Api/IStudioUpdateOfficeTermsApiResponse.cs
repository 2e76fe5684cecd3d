using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioUpdateOfficeTermsApiResponse"/> response of the StudioUpdateOfficeTerms operation.
    /// </summary>
    public interface IStudioUpdateOfficeTermsApiResponse : IApiResponse, IOk<Model.StudioOfficeTerms?>, IDefault<Model.Problem?>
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
