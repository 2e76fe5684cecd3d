using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Polly;
using Talrara.Generated.Client;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICloseoutApi : IApi
    {
        /// <summary>
        /// Each call has an Async and an OrDefaultAsync twin with the same parameters.
        /// CertifyFinalAccount, PrepareFinalAccount, ReleaseRetention and ReverseRetentionRelease
        /// take an idempotency key. AgreeFinalAccount and RequestFinalExport do not, so repeating
        /// either of those is not deduplicated by a key. Retention releases and reversals are
        /// appended corrections rather than edits, and a reversal names the release it undoes by
        /// releaseId. Certification can fail with 409 when the account is incomplete, stale, or has
        /// an export in flight.
        /// </summary>
        CloseoutApiEvents Events { get; }

        /// <summary>
        /// Attach the contractor's final-account agreed amount
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IAgreeFinalAccountApiResponse> AgreeFinalAccountAsync(string projectId, Model.FinalAgreeRequest finalAgreeRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Attach the contractor's final-account agreed amount
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IAgreeFinalAccountApiResponse> AgreeFinalAccountOrDefaultAsync(string projectId, Model.FinalAgreeRequest finalAgreeRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// CERTIFY the final account
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ICertifyFinalAccountApiResponse> CertifyFinalAccountAsync(string projectId, string idempotencyKey, CancellationToken cancellationToken = default);
        /// <summary>
        /// CERTIFY the final account
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ICertifyFinalAccountApiResponse> CertifyFinalAccountOrDefaultAsync(string projectId, string idempotencyKey, CancellationToken cancellationToken = default);
        /// <summary>
        /// The project&#39;s final account (the Settle screen model)
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetFinalAccountApiResponse> GetFinalAccountAsync(string projectId, CancellationToken cancellationToken = default);
        /// <summary>
        /// The project&#39;s final account (the Settle screen model)
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetFinalAccountApiResponse> GetFinalAccountOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generation history + signed links for a project
        /// </summary>
        /// <remarks>
        /// The export artifact check verifies storageKey and signed-link redaction together against real bytes (idea 0045 P10).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListFinalExportsApiResponse> ListFinalExportsAsync(string projectId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Generation history + signed links for a project
        /// </summary>
        /// <remarks>
        /// The export artifact check verifies storageKey and signed-link redaction together against real bytes (idea 0045 P10).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListFinalExportsApiResponse> ListFinalExportsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Upsert the project&#39;s draft final account
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IPrepareFinalAccountApiResponse> PrepareFinalAccountAsync(string projectId, string idempotencyKey, Model.FinalAccountDraft finalAccountDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// Upsert the project&#39;s draft final account
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IPrepareFinalAccountApiResponse> PrepareFinalAccountOrDefaultAsync(string projectId, string idempotencyKey, Model.FinalAccountDraft finalAccountDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// Append a retention-release correction
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IReleaseRetentionApiResponse> ReleaseRetentionAsync(string projectId, string idempotencyKey, Model.RetentionReleaseRequest retentionReleaseRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Append a retention-release correction
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IReleaseRetentionApiResponse> ReleaseRetentionOrDefaultAsync(string projectId, string idempotencyKey, Model.RetentionReleaseRequest retentionReleaseRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Request a final-package export job
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRequestFinalExportApiResponse> RequestFinalExportAsync(string projectId, Model.FinalExportRequest finalExportRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Request a final-package export job
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRequestFinalExportApiResponse> RequestFinalExportOrDefaultAsync(string projectId, Model.FinalExportRequest finalExportRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Append a retention release reversal
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IReverseRetentionReleaseApiResponse> ReverseRetentionReleaseAsync(string projectId, string releaseId, string idempotencyKey, Model.RetentionReversalRequest retentionReversalRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Append a retention release reversal
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IReverseRetentionReleaseApiResponse> ReverseRetentionReleaseOrDefaultAsync(string projectId, string releaseId, string idempotencyKey, Model.RetentionReversalRequest retentionReversalRequest, CancellationToken cancellationToken = default);
    }
}
