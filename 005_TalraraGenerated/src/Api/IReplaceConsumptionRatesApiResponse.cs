using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IReplaceConsumptionRatesApiResponse"/> response of the ReplaceConsumptionRates operation.
    /// </summary>
    public interface IReplaceConsumptionRatesApiResponse : IApiResponse, IOk<WriteOutcomeConsumptionRates?>, IUnauthorized<Problem?>, INotFound<Problem?>, IConflict<Problem?>, ITooManyRequests<Problem?>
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

        /// <summary>
        /// Returns true if the response is TooManyRequests
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
