using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioSupportOfficeViewApiResponse"/> response of the StudioSupportOfficeView operation.
    /// </summary>
    public interface IStudioSupportOfficeViewApiResponse : IApiResponse, IOk<Talrara.Generated.Model.SupportOfficeView?>, IDefault<Talrara.Generated.Model.Problem?>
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
