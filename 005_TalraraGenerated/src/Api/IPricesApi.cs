#nullable enable

using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// This class is registered as transient.
    /// </summary>
    public interface IPricesApi : IApi
    {
        /// <summary>
        /// The class containing the events
        /// </summary>
        PricesApiEvents Events { get; }

        /// <summary>
        /// ApplyPriceSeedOrDefaultAsync
        /// </summary>
        Task<IApplyPriceSeedApiResponse?> ApplyPriceSeedOrDefaultAsync(PriceSeedRequest priceSeedRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// ApplyPriceSeedAsync
        /// </summary>
        Task<IApplyPriceSeedApiResponse> ApplyPriceSeedAsync(PriceSeedRequest priceSeedRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// ArchivePriceOrDefaultAsync
        /// </summary>
        Task<IArchivePriceApiResponse?> ArchivePriceOrDefaultAsync(string priceId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ArchivePriceAsync
        /// </summary>
        Task<IArchivePriceApiResponse> ArchivePriceAsync(string priceId, CancellationToken cancellationToken = default);

        /// <summary>
        /// CopyPriceOrDefaultAsync
        /// </summary>
        Task<ICopyPriceApiResponse?> CopyPriceOrDefaultAsync(string priceId, string idempotencyKey, PriceCopyDraft priceCopyDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// CopyPriceAsync
        /// </summary>
        Task<ICopyPriceApiResponse> CopyPriceAsync(string priceId, string idempotencyKey, PriceCopyDraft priceCopyDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// CreatePriceOrDefaultAsync
        /// </summary>
        Task<ICreatePriceApiResponse?> CreatePriceOrDefaultAsync(string idempotencyKey, PriceDraft priceDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// CreatePriceAsync
        /// </summary>
        Task<ICreatePriceApiResponse> CreatePriceAsync(string idempotencyKey, PriceDraft priceDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetPriceHistoryOrDefaultAsync
        /// </summary>
        Task<IGetPriceHistoryApiResponse?> GetPriceHistoryOrDefaultAsync(string priceId, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetPriceHistoryAsync
        /// </summary>
        Task<IGetPriceHistoryApiResponse> GetPriceHistoryAsync(string priceId, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetPriceSeedOrDefaultAsync
        /// </summary>
        Task<IGetPriceSeedApiResponse?> GetPriceSeedOrDefaultAsync(string region, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetPriceSeedAsync
        /// </summary>
        Task<IGetPriceSeedApiResponse> GetPriceSeedAsync(string region, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListPricesOrDefaultAsync
        /// </summary>
        Task<IListPricesApiResponse?> ListPricesOrDefaultAsync(string projectId, Option<bool> staleOnly = default, Option<string?> origin = default, Option<string?> region = default, Option<bool> archived = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListPricesAsync
        /// </summary>
        Task<IListPricesApiResponse> ListPricesAsync(string projectId, Option<bool> staleOnly = default, Option<string?> origin = default, Option<string?> region = default, Option<bool> archived = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// RestorePriceOrDefaultAsync
        /// </summary>
        Task<IRestorePriceApiResponse?> RestorePriceOrDefaultAsync(string priceId, CancellationToken cancellationToken = default);

        /// <summary>
        /// RestorePriceAsync
        /// </summary>
        Task<IRestorePriceApiResponse> RestorePriceAsync(string priceId, CancellationToken cancellationToken = default);

        /// <summary>
        /// SuggestPricesOrDefaultAsync
        /// </summary>
        Task<ISuggestPricesApiResponse?> SuggestPricesOrDefaultAsync(string q, Option<string?> region = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// SuggestPricesAsync
        /// </summary>
        Task<ISuggestPricesApiResponse> SuggestPricesAsync(string q, Option<string?> region = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// UpliftPricesOrDefaultAsync
        /// </summary>
        Task<IUpliftPricesApiResponse?> UpliftPricesOrDefaultAsync(UpliftRequest upliftRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// UpliftPricesAsync
        /// </summary>
        Task<IUpliftPricesApiResponse> UpliftPricesAsync(UpliftRequest upliftRequest, CancellationToken cancellationToken = default);
    }
}
