using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Provisional generated IPC/settlement routes. These contracts are hand-authored until the billing OpenAPI modules absorb the surface; transport primitives remain OpenAPI-shaped.
    /// </summary>
    public interface IIpcApi : IApi
    {
        /// <summary>
        /// The class containing the events
        /// </summary>
        IpcApiEvents Events { get; }

/// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Archive the single certified advance row projected by the server. A non-certified advance must be recorded wrong through the financial history transport instead.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="advanceId">Archived advance identifier</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IArchiveAdvancePaymentApiResponse</returns>
        Task<IArchiveAdvancePaymentApiResponse> ArchiveAdvancePaymentAsync(string projectId, string advanceId, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Archive the single certified advance row projected by the server. A non-certified advance must be recorded wrong through the financial history transport instead.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="advanceId">Archived advance identifier</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IArchiveAdvancePaymentApiResponse</returns>
        Task<IArchiveAdvancePaymentApiResponse> ArchiveAdvancePaymentOrDefaultAsync(string projectId, string advanceId, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Client certification does not preserve deferred measurement ordinals as confirmed quantity by itself; it records only the certification shell and does not authorize billing. Project roots may return certification_terms_required when the tenant seat signature artifact is incomplete.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICertifyIpcApiResponse</returns>
        Task<ICertifyIpcApiResponse> CertifyIpcAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Client certification does not preserve deferred measurement ordinals as confirmed quantity by itself; it records only the certification shell and does not authorize billing. Project roots may return certification_terms_required when the tenant seat signature artifact is incomplete.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICertifyIpcApiResponse</returns>
        Task<ICertifyIpcApiResponse> CertifyIpcOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  A design draft prepares evidence-backed measurement lines. Submitting it starts a client-certification request; it is not a sent application for payment. Requery current money outcomes after certification/export; OpenAPI-generated clients reject any submit/server money-bearing read.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key echoed from the returned detail</param>
        /// <param name="ipcCreateDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateIpcApiResponse</returns>
        Task<ICreateIpcApiResponse> CreateIpcAsync(string projectId, string idempotencyKey, IpcCreateDraft ipcCreateDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  A design draft prepares evidence-backed measurement lines. Submitting it starts a client-certification request; it is not a sent application for payment. Requery current money outcomes after certification/export; OpenAPI-generated clients reject any submit/server money-bearing read.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key echoed from the returned detail</param>
        /// <param name="ipcCreateDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateIpcApiResponse</returns>
        Task<ICreateIpcApiResponse> CreateIpcOrDefaultAsync(string projectId, string idempotencyKey, IpcCreateDraft ipcCreateDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Submit settlement-line prepared quantities and evidence links for client certification. The server preserves measurement positions, seals supersession relationships, and recomputes settlement; asserted totals are never stored as truth. Requery current money outcomes after certification/export; OpenAPI-generated clients reject submit/server money-bearing reads.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key echoed from the returned detail</param>
        /// <param name="settlementDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateSettlementIpcApiResponse</returns>
        Task<ICreateSettlementIpcApiResponse> CreateSettlementIpcAsync(string projectId, int ipcNo, string idempotencyKey, SettlementDraft settlementDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Submit settlement-line prepared quantities and evidence links for client certification. The server preserves measurement positions, seals supersession relationships, and recomputes settlement; asserted totals are never stored as truth. Requery current money outcomes after certification/export; OpenAPI-generated clients reject submit/server money-bearing reads.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key echoed from the returned detail</param>
        /// <param name="settlementDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateSettlementIpcApiResponse</returns>
        Task<ICreateSettlementIpcApiResponse> CreateSettlementIpcOrDefaultAsync(string projectId, int ipcNo, string idempotencyKey, SettlementDraft settlementDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// The engine refuses unless mode is draft and no line has been certified or returned.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDiscardIpcApiResponse</returns>
        Task<IDiscardIpcApiResponse> DiscardIpcAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// The engine refuses unless mode is draft and no line has been certified or returned.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDiscardIpcApiResponse</returns>
        Task<IDiscardIpcApiResponse> DiscardIpcOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetCertificationTermsApiResponse</returns>
        Task<IGetCertificationTermsApiResponse> GetCertificationTermsAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="ipcNo"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetCertificationTermsApiResponse</returns>
        Task<IGetCertificationTermsApiResponse> GetCertificationTermsOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);
/// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Read one IPC financial document. Asserted totals are preserved transport facts; settlement truth is projected only from recomputed settlement lines. Requery this route after certification or settlement submission.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetIpcApiResponse</returns>
        Task<IGetIpcApiResponse> GetIpcAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Read one IPC financial document. Asserted totals are preserved transport facts; settlement truth is projected only from recomputed settlement lines. Requery this route after certification or settlement submission.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetIpcApiResponse</returns>
        Task<IGetIpcApiResponse> GetIpcOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Certification readiness is a current server judgment and must be re-read; it can become stale when evidence, confirmed quantity, tenant seat signature artifact, or project signature authority changes after certification. Deferred readiness ignores loop 37 intent rows until a loop 38 certification reader exists.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetIpcReadinessApiResponse</returns>
        Task<IGetIpcReadinessApiResponse> GetIpcReadinessAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Certification readiness is a current server judgment and must be re-read; it can become stale when evidence, confirmed quantity, tenant seat signature artifact, or project signature authority changes after certification. Deferred readiness ignores loop 37 intent rows until a loop 38 certification reader exists.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetIpcReadinessApiResponse</returns>
        Task<IGetIpcReadinessApiResponse> GetIpcReadinessOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Read one confirmed settlement ledger-line item. Align requery and selection state to the last consumed Mutation-Id.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="itemCode">Contract pay-item code</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetSettlementForApiResponse</returns>
        Task<IGetSettlementForApiResponse> GetSettlementForAsync(string projectId, int ipcNo, string itemCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Read one confirmed settlement ledger-line item. Align requery and selection state to the last consumed Mutation-Id.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="itemCode">Contract pay-item code</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetSettlementForApiResponse</returns>
        Task<IGetSettlementForApiResponse> GetSettlementForOrDefaultAsync(string projectId, int ipcNo, string itemCode, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Client-internal issue records client sign-off on submitted contractor quantities; it is not contractor payment application or authority signature. Plain certification of empty return reasons does not preserve deferred measurement ordinals as confirmed quantity.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IIssueIpcApiResponse</returns>
        Task<IIssueIpcApiResponse> IssueIpcAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Client-internal issue records client sign-off on submitted contractor quantities; it is not contractor payment application or authority signature. Plain certification of empty return reasons does not preserve deferred measurement ordinals as confirmed quantity.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IIssueIpcApiResponse</returns>
        Task<IIssueIpcApiResponse> IssueIpcOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);
/// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  List advance payments alongside certificates for cash-position orientation. Ordering is date-desc then id-desc with a stable total order; filtering belongs to the balance report. Archived tolerance is not time savings.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListAdvancePaymentsApiResponse</returns>
        Task<IListAdvancePaymentsApiResponse> ListAdvancePaymentsAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  List advance payments alongside certificates for cash-position orientation. Ordering is date-desc then id-desc with a stable total order; filtering belongs to the balance report. Archived tolerance is not time savings.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListAdvancePaymentsApiResponse</returns>
        Task<IListAdvancePaymentsApiResponse> ListAdvancePaymentsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);
/// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  List certificate-of-payment rows ordered by IPC number. The archived filter selects the project archive; it is not time savings.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="archived">List the project archive instead of current certificates (optional, default to false)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListIpcsApiResponse</returns>
        Task<IListIpcsApiResponse> ListIpcsAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  List certificate-of-payment rows ordered by IPC number. The archived filter selects the project archive; it is not time savings.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="archived">List the project archive instead of current certificates (optional, default to false)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListIpcsApiResponse</returns>
        Task<IListIpcsApiResponse> ListIpcsOrDefaultAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Read recorded client payment facts awaiting verification, payment, or rejection. Current client voucher does not mean deferred measurement has become confirmed bill quantity. Requery current IPC, settlement, and readiness after certification/export.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListPaymentsApiResponse</returns>
        Task<IListPaymentsApiResponse> ListPaymentsAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Read recorded client payment facts awaiting verification, payment, or rejection. Current client voucher does not mean deferred measurement has become confirmed bill quantity. Requery current IPC, settlement, and readiness after certification/export.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListPaymentsApiResponse</returns>
        Task<IListPaymentsApiResponse> ListPaymentsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);
/// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Record a structured advance payment. Advance is not an IPC, carries no settlement adjacency, originates no claim, and nets only when the amortisation interlock is explicitly satisfied. Requery current balance after a draft; advance money reads are not submit responses for OpenAPI-generated clients.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key</param>
        /// <param name="advancePaymentDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRecordAdvancePaymentApiResponse</returns>
        Task<IRecordAdvancePaymentApiResponse> RecordAdvancePaymentAsync(string projectId, string idempotencyKey, AdvancePaymentDraft advancePaymentDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Record a structured advance payment. Advance is not an IPC, carries no settlement adjacency, originates no claim, and nets only when the amortisation interlock is explicitly satisfied. Requery current balance after a draft; advance money reads are not submit responses for OpenAPI-generated clients.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key</param>
        /// <param name="advancePaymentDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRecordAdvancePaymentApiResponse</returns>
        Task<IRecordAdvancePaymentApiResponse> RecordAdvancePaymentOrDefaultAsync(string projectId, string idempotencyKey, AdvancePaymentDraft advancePaymentDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Record a structured client payment capture fact without mutating authority verification, voucher, or receipt truth. Requery current IPC, settlement, cash position, and readiness after a draft; money reads are not submit responses for OpenAPI-generated clients.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key</param>
        /// <param name="paymentDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRecordPaymentApiResponse</returns>
        Task<IRecordPaymentApiResponse> RecordPaymentAsync(string projectId, int ipcNo, string idempotencyKey, PaymentDraft paymentDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Record a structured client payment capture fact without mutating authority verification, voucher, or receipt truth. Requery current IPC, settlement, cash position, and readiness after a draft; money reads are not submit responses for OpenAPI-generated clients.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key</param>
        /// <param name="paymentDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRecordPaymentApiResponse</returns>
        Task<IRecordPaymentApiResponse> RecordPaymentOrDefaultAsync(string projectId, int ipcNo, string idempotencyKey, PaymentDraft paymentDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Optional line selection with all listed lines, including line 0. Omitting selected lines continues a return-only document to certification. An empty strict-supersed reason list includes no returned lines; reason codes belong to the addressed lines and the server enforces a bounded serialized code size.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="ipcReturnRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IReturnIpcLinesApiResponse</returns>
        Task<IReturnIpcLinesApiResponse> ReturnIpcLinesAsync(string projectId, int ipcNo, IpcReturnRequest ipcReturnRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Optional line selection with all listed lines, including line 0. Omitting selected lines continues a return-only document to certification. An empty strict-supersed reason list includes no returned lines; reason codes belong to the addressed lines and the server enforces a bounded serialized code size.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="ipcReturnRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IReturnIpcLinesApiResponse</returns>
        Task<IReturnIpcLinesApiResponse> ReturnIpcLinesOrDefaultAsync(string projectId, int ipcNo, IpcReturnRequest ipcReturnRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Reverse one selected paid certificate. The certificate record remains; financial effect stops counting once the reversal is recorded. Requery current IPC, settlement, cash, and readiness after submit.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="paymentId">Record id of the payment to reverse</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key echoed from the returned detail</param>
        /// <param name="paymentReversal"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IReversePaymentApiResponse</returns>
        Task<IReversePaymentApiResponse> ReversePaymentAsync(string projectId, int ipcNo, string paymentId, string idempotencyKey, PaymentReversal paymentReversal, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Reverse one selected paid certificate. The certificate record remains; financial effect stops counting once the reversal is recorded. Requery current IPC, settlement, cash, and readiness after submit.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Certificate number</param>
        /// <param name="paymentId">Record id of the payment to reverse</param>
        /// <param name="idempotencyKey">Client-supplied idempotency key echoed from the returned detail</param>
        /// <param name="paymentReversal"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IReversePaymentApiResponse</returns>
        Task<IReversePaymentApiResponse> ReversePaymentOrDefaultAsync(string projectId, int ipcNo, string paymentId, string idempotencyKey, PaymentReversal paymentReversal, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Client certification does not preserve deferred measurement ordinals as confirmed quantity by itself; it records only the certification shell and does not authorize billing.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitIpcApiResponse</returns>
        Task<ISubmitIpcApiResponse> SubmitIpcAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        ///  Client certification does not preserve deferred measurement ordinals as confirmed quantity by itself; it records only the certification shell and does not authorize billing.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project identifier</param>
        /// <param name="ipcNo">Stable IPC series number</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitIpcApiResponse</returns>
        Task<ISubmitIpcApiResponse> SubmitIpcOrDefaultAsync(string projectId, int ipcNo, CancellationToken cancellationToken = default);
    }
}
