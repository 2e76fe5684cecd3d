using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IRaiseCpVariationApiResponse"/> response of the RaiseCpVariation operation.
    /// </summary>
    public interface IRaiseCpVariationApiResponse : IApiResponse, IOk<Talrara.Generated.Model.WriteOutcomeCpVariation?>, IUnauthorized<Talrara.Generated.Model.Problem?>, INotFound<Talrara.Generated.Model.Problem?>, IConflict<Talrara.Generated.Model.Problem?>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is Unauthorized
        /// </summary>
        bool IsUnauthorized { get; }

        /// <summary>
        /// Returns true if the response is NotFound
        /// </summary>
        bool IsNotFound { get; }

        /// <summary>
        /// Returns true if the response is Conflict
        /// </summary>
        bool IsConflict { get; }
    }
}
