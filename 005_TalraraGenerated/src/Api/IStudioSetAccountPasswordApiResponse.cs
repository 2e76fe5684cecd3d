using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioSetAccountPasswordApiResponse"/> response of the StudioSetAccountPassword operation.
    /// </summary>
    public interface IStudioSetAccountPasswordApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StudioAccountDetail?>, IDefault<Talrara.Generated.Model.Problem?>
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
