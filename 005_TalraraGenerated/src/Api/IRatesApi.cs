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
    public interface IRatesApi : IApi
    {
        /// <summary>
        /// The class containing the events
        /// </summary>
        RatesApiEvents Events { get; }

        /// <summary>
        /// ApplyRateAnalysisOrDefaultAsync
        /// </summary>
        Task<IApplyRateAnalysisApiResponse?> ApplyRateAnalysisOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// ApplyRateAnalysisAsync
        /// </summary>
        Task<IApplyRateAnalysisApiResponse?> ApplyRateAnalysisAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetMakeVsBuyOrDefaultAsync
        /// </summary>
        Task<IGetMakeVsBuyApiResponse?> GetMakeVsBuyOrDefaultAsync(string projectId, string itemCode, string volume, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetMakeVsBuyAsync
        /// </summary>
        Task<IGetMakeVsBuyApiResponse?> GetMakeVsBuyAsync(string projectId, string itemCode, string volume, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetMixOrDefaultAsync
        /// </summary>
        Task<IGetMixApiResponse?> GetMixOrDefaultAsync(string grade, string exposure, string volume, Option<MixMethod> method = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetMixAsync
        /// </summary>
        Task<IGetMixApiResponse?> GetMixAsync(string grade, string exposure, string volume, Option<MixMethod> method = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetMixReferenceOrDefaultAsync
        /// </summary>
        Task<IGetMixReferenceApiResponse?> GetMixReferenceOrDefaultAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// GetMixReferenceAsync
        /// </summary>
        Task<IGetMixReferenceApiResponse?> GetMixReferenceAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// GetRateAnalysisOrDefaultAsync
        /// </summary>
        Task<IGetRateAnalysisApiResponse?> GetRateAnalysisOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetRateAnalysisAsync
        /// </summary>
        Task<IGetRateAnalysisApiResponse?> GetRateAnalysisAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetRateMixLinesOrDefaultAsync
        /// </summary>
        Task<IGetRateMixLinesApiResponse?> GetRateMixLinesOrDefaultAsync(string projectId, string itemCode, string grade, string exposure, Option<string> region = default, Option<MixMethod> method = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetRateMixLinesAsync
        /// </summary>
        Task<IGetRateMixLinesApiResponse?> GetRateMixLinesAsync(string projectId, string itemCode, string grade, string exposure, Option<string> region = default, Option<MixMethod> method = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// SaveRateAnalysisOrDefaultAsync
        /// </summary>
        Task<ISaveRateAnalysisApiResponse?> SaveRateAnalysisOrDefaultAsync(string projectId, string itemCode, RateAnalysisDraft rateAnalysisDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// SaveRateAnalysisAsync
        /// </summary>
        Task<ISaveRateAnalysisApiResponse?> SaveRateAnalysisAsync(string projectId, string itemCode, RateAnalysisDraft rateAnalysisDraft, CancellationToken cancellationToken = default);
    }
}
