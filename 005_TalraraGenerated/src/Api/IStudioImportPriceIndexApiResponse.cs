using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioImportPriceIndexApiResponse"/> response of the StudioImportPriceIndex operation.
    /// </summary>
    public interface IStudioImportPriceIndexApiResponse : IApiResponse, IOk<Talrara.Generated.Model.PriceIndexImportResult?>, IDefault<Talrara.Generated.Model.Problem?>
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
