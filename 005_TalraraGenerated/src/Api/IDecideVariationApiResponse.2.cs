/*
 * Defines the response contract for DecideVariation, with a WriteOutcomeVariation body on OK and a
 * Problem body on unauthorized, not-found and too-many-requests; unlike DecideCpVariation, it
 * lists no conflict outcome.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for DecideVariationApi.
    /// </summary>
    public interface IDecideVariationApiResponse : IApiResponse, IOk<WriteOutcomeVariation>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsTooManyRequests { get; }
    }
}
