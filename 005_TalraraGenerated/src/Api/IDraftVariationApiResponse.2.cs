/*
 * Defines the response contract for DraftVariation, with a ReadOutcomeVariationDraft body on OK
 * and a Problem body on the unauthorized, not-found and too-many-requests outcomes, plus one flag
 * per outcome.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for DraftVariationApi.
    /// </summary>
    public interface IDraftVariationApiResponse : IApiResponse, IOk<ReadOutcomeVariationDraft>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsTooManyRequests { get; }
    }
}
