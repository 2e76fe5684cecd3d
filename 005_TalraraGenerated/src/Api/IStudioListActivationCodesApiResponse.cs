using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioListActivationCodesApiResponse"/> response of the StudioListActivationCodes operation.
    /// </summary>
    public interface IStudioListActivationCodesApiResponse : IApiResponse, IOk<Talrara.Generated.Model.ActivationCodeList?>, IDefault<Talrara.Generated.Model.Problem?>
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
