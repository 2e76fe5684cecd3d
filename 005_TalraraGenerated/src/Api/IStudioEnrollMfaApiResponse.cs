using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioEnrollMfaApiResponse"/> response of the StudioEnrollMfa operation.
    /// </summary>
    public interface IStudioEnrollMfaApiResponse : IApiResponse, IOk<Model.MfaEnrollment>, IDefault<Model.Problem>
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
