using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioIssueActivationCodeApiResponse"/> response of the StudioIssueActivationCode operation.
    /// </summary>
    public interface IStudioIssueActivationCodeApiResponse : IApiResponse, IOk<Talrara.Generated.Model.IssuedActivationCode?>, IDefault<Talrara.Generated.Model.Problem?>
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
