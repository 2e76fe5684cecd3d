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
    public interface ICostPlusApi : IApi
    {
        /// <summary>
        /// The class containing the events
        /// </summary>
        CostPlusApiEvents Events { get; }

        /// <summary>
        /// ReplaceCostCategoriesAsync
        /// </summary>
        Task<IReplaceCostCategoriesApiResponse> ReplaceCostCategoriesAsync(string projectId, string idempotencyKey, CostCategoriesEdit costCategoriesEdit, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplyCostStatementOrDefaultAsync
        /// </summary>
        Task<IReplyCostStatementApiResponse> ReplyCostStatementOrDefaultAsync(string statementId, string idempotencyKey, CostStatementQuestion costStatementQuestion, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplyCostStatementAsync
        /// </summary>
        Task<IReplyCostStatementApiResponse> ReplyCostStatementAsync(string statementId, string idempotencyKey, CostStatementQuestion costStatementQuestion, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// RequestCostExportOrDefaultAsync
        /// </summary>
        Task<IRequestCostExportApiResponse> RequestCostExportOrDefaultAsync(string projectId, CostExportRequest costExportRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// RequestCostExportAsync
        /// </summary>
        Task<IRequestCostExportApiResponse> RequestCostExportAsync(string projectId, CostExportRequest costExportRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ResolveCpAnomalyOrDefaultAsync
        /// </summary>
        Task<IResolveCpAnomalyApiResponse> ResolveCpAnomalyOrDefaultAsync(string anomalyId, string idempotencyKey, CpAnomalyResolve cpAnomalyResolve, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ResolveCpAnomalyAsync
        /// </summary>
        Task<IResolveCpAnomalyApiResponse> ResolveCpAnomalyAsync(string anomalyId, string idempotencyKey, CpAnomalyResolve cpAnomalyResolve, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ResubmitCostStatementOrDefaultAsync
        /// </summary>
        Task<IResubmitCostStatementApiResponse> ResubmitCostStatementOrDefaultAsync(string statementId, string idempotencyKey, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ResubmitCostStatementAsync
        /// </summary>
        global::System.Threading.Tasks.Task<IResubmitCostStatementApiResponse> ResubmitCostStatementAsync(string statementId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ReviewCostLineOrDefaultAsync
        /// </summary>
        global::System.Threading.Tasks.Task<IReviewCostLineApiResponse> ReviewCostLineOrDefaultAsync(string lineId, string idempotencyKey, CostReviewRequest costReviewRequest, global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ReviewCostLineAsync
        /// </summary>
        global::System.Threading.Tasks.Task<IReviewCostLineApiResponse> ReviewCostLineAsync(string lineId, string idempotencyKey, CostReviewRequest costReviewRequest, global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// SaveCostLineOrDefaultAsync
        /// </summary>
        global::System.Threading.Tasks.Task<ISaveCostLineApiResponse> SaveCostLineOrDefaultAsync(string projectId, string idempotencyKey, CostLineDraft costLineDraft, global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// SaveCostLineAsync
        /// </summary>
        global::System.Threading.Tasks.Task<ISaveCostLineApiResponse> SaveCostLineAsync(string projectId, string idempotencyKey, CostLineDraft costLineDraft, global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// SignCpFinalAccountOrDefaultAsync
        /// </summary>
        global::System.Threading.Tasks.Task<ISignCpFinalAccountApiResponse> SignCpFinalAccountOrDefaultAsync(string finalId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// SignCpFinalAccountAsync
        /// </summary>
        global::System.Threading.Tasks.Task<ISignCpFinalAccountApiResponse> SignCpFinalAccountAsync(string finalId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// SubmitCostStatementOrDefaultAsync
        /// </summary>
        global::System.Threading.Tasks.Task<ISubmitCostStatementApiResponse> SubmitCostStatementOrDefaultAsync(string statementId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// SubmitCostStatementAsync
        /// </summary>
        global::System.Threading.Tasks.Task<ISubmitCostStatementApiResponse> SubmitCostStatementAsync(string statementId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// UpdateCostLineOrDefaultAsync
        /// </summary>
        Task<IUpdateCostLineApiResponse?> UpdateCostLineOrDefaultAsync(string lineId, string idempotencyKey, CostLinePatch costLinePatch, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// UpdateCostLineAsync
        /// </summary>
        Task<IUpdateCostLineApiResponse> UpdateCostLineAsync(string lineId, string idempotencyKey, CostLinePatch costLinePatch, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// CheckCostLineDuplicateAsync
        /// </summary>
        System.Threading.Tasks.Task<ICheckCostLineDuplicateApiResponse?> CheckCostLineDuplicateAsync(string projectId, Talrara.Generated.Model.CpDuplicateCheck cpDuplicateCheck, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// CommitCostImportOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<ICommitCostImportApiResponse?> CommitCostImportOrDefaultAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CpImportCommit cpImportCommit, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// CommitCostImportAsync
        /// </summary>
        System.Threading.Tasks.Task<ICommitCostImportApiResponse?> CommitCostImportAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CpImportCommit cpImportCommit, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ConvertToCostPlusOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IConvertToCostPlusApiResponse?> ConvertToCostPlusOrDefaultAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CostPlusConversion costPlusConversion, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ConvertToCostPlusAsync
        /// </summary>
        System.Threading.Tasks.Task<IConvertToCostPlusApiResponse?> ConvertToCostPlusAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CostPlusConversion costPlusConversion, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// CreatePieceworkOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<ICreatePieceworkApiResponse?> CreatePieceworkOrDefaultAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.PieceworkDraft pieceworkDraft, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// CreatePieceworkAsync
        /// </summary>
        System.Threading.Tasks.Task<ICreatePieceworkApiResponse?> CreatePieceworkAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.PieceworkDraft pieceworkDraft, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// DecideCpVariationOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IDecideCpVariationApiResponse?> DecideCpVariationOrDefaultAsync(string variationId, string idempotencyKey, Talrara.Generated.Model.CpVariationDecision cpVariationDecision, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// DecideCpVariationAsync
        /// </summary>
        System.Threading.Tasks.Task<IDecideCpVariationApiResponse> DecideCpVariationAsync(string variationId, string idempotencyKey, Talrara.Generated.Model.CpVariationDecision cpVariationDecision, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// DraftCostStatementOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IDraftCostStatementApiResponse?> DraftCostStatementOrDefaultAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CostStatementDraftRequest costStatementDraftRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// DraftCostStatementAsync
        /// </summary>
        System.Threading.Tasks.Task<IDraftCostStatementApiResponse> DraftCostStatementAsync(string projectId, string idempotencyKey, Talrara.Generated.Model.CostStatementDraftRequest costStatementDraftRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetConsumptionRatesOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetConsumptionRatesApiResponse?> GetConsumptionRatesOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetConsumptionRatesAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetConsumptionRatesApiResponse> GetConsumptionRatesAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetCostBudgetOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostBudgetApiResponse?> GetCostBudgetOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetCostBudgetAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostBudgetApiResponse> GetCostBudgetAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetCostFloatOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostFloatApiResponse?> GetCostFloatOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetCostFloatAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostFloatApiResponse> GetCostFloatAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetCostLineOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostLineApiResponse?> GetCostLineOrDefaultAsync(string lineId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetCostLineAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostLineApiResponse> GetCostLineAsync(string lineId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostLineThreadOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostLineThreadApiResponse> GetCostLineThreadOrDefaultAsync(string lineId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostLineThreadAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostLineThreadApiResponse> GetCostLineThreadAsync(string lineId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostPlusContractOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostPlusContractApiResponse> GetCostPlusContractOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostPlusContractAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostPlusContractApiResponse> GetCostPlusContractAsync(string projectId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostPlusDashboardOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostPlusDashboardApiResponse> GetCostPlusDashboardOrDefaultAsync(string projectId, Option<System.DateOnly> planTo = default(Option<System.DateOnly>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostPlusDashboardAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostPlusDashboardApiResponse> GetCostPlusDashboardAsync(string projectId, Option<System.DateOnly> planTo = default(Option<System.DateOnly>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostReceiptOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostReceiptApiResponse> GetCostReceiptOrDefaultAsync(string lineId, string receiptId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostReceiptAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostReceiptApiResponse> GetCostReceiptAsync(string lineId, string receiptId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostStatementOrDefaultAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostStatementApiResponse> GetCostStatementOrDefaultAsync(string statementId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCostStatementAsync
        /// </summary>
        System.Threading.Tasks.Task<IGetCostStatementApiResponse> GetCostStatementAsync(string statementId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// GetCpFinalAccountOrDefaultAsync
        /// </summary>
        Task<IGetCpFinalAccountApiResponse?> GetCpFinalAccountOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetCpFinalAccountAsync
        /// </summary>
        Task<IGetCpFinalAccountApiResponse> GetCpFinalAccountAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetCpLedgerColumnsOrDefaultAsync
        /// </summary>
        Task<IGetCpLedgerColumnsApiResponse?> GetCpLedgerColumnsOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetCpLedgerColumnsAsync
        /// </summary>
        Task<IGetCpLedgerColumnsApiResponse> GetCpLedgerColumnsAsync(System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetMaterialReconciliationOrDefaultAsync
        /// </summary>
        Task<IGetMaterialReconciliationApiResponse?> GetMaterialReconciliationOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetMaterialReconciliationAsync
        /// </summary>
        Task<IGetMaterialReconciliationApiResponse> GetMaterialReconciliationAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// InviteProjectClientOrDefaultAsync
        /// </summary>
        Task<IInviteProjectClientApiResponse?> InviteProjectClientOrDefaultAsync(string projectId, string idempotencyKey, ProjectClientInvite projectClientInvite, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// InviteProjectClientAsync
        /// </summary>
        Task<IInviteProjectClientApiResponse> InviteProjectClientAsync(string projectId, string idempotencyKey, ProjectClientInvite projectClientInvite, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCostCategoriesOrDefaultAsync
        /// </summary>
        Task<IListCostCategoriesApiResponse?> ListCostCategoriesOrDefaultAsync(string projectId, Option<bool> archived = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCostCategoriesAsync
        /// </summary>
        Task<IListCostCategoriesApiResponse> ListCostCategoriesAsync(string projectId, Option<bool> archived = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCostExportsOrDefaultAsync
        /// </summary>
        Task<IListCostExportsApiResponse?> ListCostExportsOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCostExportsAsync
        /// </summary>
        System.Threading.Tasks.Task<IListCostExportsApiResponse> ListCostExportsAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCostLinesOrDefaultAsync
        /// </summary>
        Task<IListCostLinesApiResponse?> ListCostLinesOrDefaultAsync(string projectId, Option<CpLineStatus> status = default, Option<DateOnly> from = default, Option<DateOnly> to = default, Option<string?> categoryId = default, Option<bool> archived = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCostLinesAsync
        /// </summary>
        System.Threading.Tasks.Task<IListCostLinesApiResponse> ListCostLinesAsync(string projectId, Option<CpLineStatus> status = default, Option<DateOnly> from = default, Option<DateOnly> to = default, Option<string?> categoryId = default, Option<bool> archived = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCostStatementsOrDefaultAsync
        /// </summary>
        Task<IListCostStatementsApiResponse?> ListCostStatementsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCostStatementsAsync
        /// </summary>
        System.Threading.Tasks.Task<IListCostStatementsApiResponse> ListCostStatementsAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCpAnomaliesOrDefaultAsync
        /// </summary>
        Task<IListCpAnomaliesApiResponse?> ListCpAnomaliesOrDefaultAsync(string projectId, Option<bool> open = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCpAnomaliesAsync
        /// </summary>
        System.Threading.Tasks.Task<IListCpAnomaliesApiResponse> ListCpAnomaliesAsync(string projectId, Option<bool> open = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCpVariationsOrDefaultAsync
        /// </summary>
        Task<IListCpVariationsApiResponse?> ListCpVariationsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListCpVariationsAsync
        /// </summary>
        System.Threading.Tasks.Task<IListCpVariationsApiResponse> ListCpVariationsAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListPieceworkOrDefaultAsync
        /// </summary>
        Task<IListPieceworkApiResponse?> ListPieceworkOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListPieceworkAsync
        /// </summary>
        Task<IListPieceworkApiResponse> ListPieceworkAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListProjectClientsOrDefaultAsync
        /// </summary>
        Task<IListProjectClientsApiResponse?> ListProjectClientsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListProjectClientsAsync
        /// </summary>
        Task<IListProjectClientsApiResponse> ListProjectClientsAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// PayPieceworkOrDefaultAsync
        /// </summary>
        Task<IPayPieceworkApiResponse?> PayPieceworkOrDefaultAsync(string agreementId, string idempotencyKey, PieceworkPayRequest pieceworkPayRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// PayPieceworkAsync
        /// </summary>
        Task<IPayPieceworkApiResponse> PayPieceworkAsync(string agreementId, string idempotencyKey, PieceworkPayRequest pieceworkPayRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// PrepareCpFinalAccountOrDefaultAsync
        /// </summary>
        Task<IPrepareCpFinalAccountApiResponse?> PrepareCpFinalAccountOrDefaultAsync(string projectId, string idempotencyKey, CpFinalPrepare cpFinalPrepare, CancellationToken cancellationToken = default);

        /// <summary>
        /// PrepareCpFinalAccountAsync
        /// </summary>
        Task<IPrepareCpFinalAccountApiResponse> PrepareCpFinalAccountAsync(string projectId, string idempotencyKey, CpFinalPrepare cpFinalPrepare, CancellationToken cancellationToken = default);

        /// <summary>
        /// PreviewCostImportOrDefaultAsync
        /// </summary>
        Task<IPreviewCostImportApiResponse?> PreviewCostImportOrDefaultAsync(string projectId, FileParameter file, Option<string?> fileName = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// PreviewCostImportAsync
        /// </summary>
        Task<IPreviewCostImportApiResponse> PreviewCostImportAsync(string projectId, FileParameter file, Option<string> fileName = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// PutCostPlusContractOrDefaultAsync
        /// </summary>
        Task<IPutCostPlusContractApiResponse?> PutCostPlusContractOrDefaultAsync(string projectId, string idempotencyKey, CostPlusContractDraft? costPlusContractDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// PutCostPlusContractAsync
        /// </summary>
        Task<IPutCostPlusContractApiResponse> PutCostPlusContractAsync(string projectId, string idempotencyKey, CostPlusContractDraft? costPlusContractDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// QuestionCostStatementOrDefaultAsync
        /// </summary>
        Task<IQuestionCostStatementApiResponse?> QuestionCostStatementOrDefaultAsync(string statementId, string idempotencyKey, CostStatementQuestion? costStatementQuestion, CancellationToken cancellationToken = default);

        /// <summary>
        /// QuestionCostStatementAsync
        /// </summary>
        Task<IQuestionCostStatementApiResponse> QuestionCostStatementAsync(string statementId, string idempotencyKey, CostStatementQuestion? costStatementQuestion, CancellationToken cancellationToken = default);

        /// <summary>
        /// RaiseCpVariationOrDefaultAsync
        /// </summary>
        Task<IRaiseCpVariationApiResponse?> RaiseCpVariationOrDefaultAsync(string projectId, string idempotencyKey, CpVariationDraft? cpVariationDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// RaiseCpVariationAsync
        /// </summary>
        Task<IRaiseCpVariationApiResponse> RaiseCpVariationAsync(string projectId, string idempotencyKey, CpVariationDraft? cpVariationDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// ReachFeeMilestoneOrDefaultAsync
        /// </summary>
        Task<IReachFeeMilestoneApiResponse?> ReachFeeMilestoneOrDefaultAsync(string projectId, string milestoneId, string idempotencyKey, CancellationToken cancellationToken = default);

        /// <summary>
        /// ReachFeeMilestoneAsync
        /// </summary>
        Task<IReachFeeMilestoneApiResponse?> ReachFeeMilestoneAsync(string? projectId, string? milestoneId, string? idempotencyKey, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// RecordOwnerFundingOrDefaultAsync
        /// </summary>
        Task<IRecordOwnerFundingApiResponse?> RecordOwnerFundingOrDefaultAsync(string? projectId, string? idempotencyKey, OwnerFundingDraft? ownerFundingDraft, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// RecordOwnerFundingAsync
        /// </summary>
        Task<IRecordOwnerFundingApiResponse?> RecordOwnerFundingAsync(string? projectId, string? idempotencyKey, OwnerFundingDraft? ownerFundingDraft, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplaceConsumptionRatesOrDefaultAsync
        /// </summary>
        Task<IReplaceConsumptionRatesApiResponse?> ReplaceConsumptionRatesOrDefaultAsync(string? projectId, string? idempotencyKey, ConsumptionRatesEdit? consumptionRatesEdit, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplaceConsumptionRatesAsync
        /// </summary>
        Task<IReplaceConsumptionRatesApiResponse?> ReplaceConsumptionRatesAsync(string? projectId, string? idempotencyKey, ConsumptionRatesEdit? consumptionRatesEdit, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplaceCostBudgetOrDefaultAsync
        /// </summary>
        Task<IReplaceCostBudgetApiResponse?> ReplaceCostBudgetOrDefaultAsync(string? projectId, string? idempotencyKey, CostBudgetEdit? costBudgetEdit, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplaceCostBudgetAsync
        /// </summary>
        Task<IReplaceCostBudgetApiResponse?> ReplaceCostBudgetAsync(string? projectId, string? idempotencyKey, CostBudgetEdit? costBudgetEdit, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplaceCostCategoriesOrDefaultAsync
        /// </summary>
        Task<IReplaceCostCategoriesApiResponse?> ReplaceCostCategoriesOrDefaultAsync(string? projectId, string? idempotencyKey, CostCategoriesEdit? costCategoriesEdit, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ApproveCostStatementOrDefaultAsync
        /// </summary>
        Task<IApproveCostStatementApiResponse?> ApproveCostStatementOrDefaultAsync(string statementId, string idempotencyKey, CancellationToken cancellationToken = default);

        /// <summary>
        /// ApproveCostStatementAsync
        /// </summary>
        Task<IApproveCostStatementApiResponse> ApproveCostStatementAsync(string statementId, string idempotencyKey, CancellationToken cancellationToken = default);

        /// <summary>
        /// ArchiveCostLineOrDefaultAsync
        /// </summary>
        Task<IArchiveCostLineApiResponse?> ArchiveCostLineOrDefaultAsync(string lineId, string idempotencyKey, Talrara.Generated.Model.CostLineArchive costLineArchive, CancellationToken cancellationToken = default);

        /// <summary>
        /// ArchiveCostLineAsync
        /// </summary>
        Task<IArchiveCostLineApiResponse> ArchiveCostLineAsync(string lineId, string idempotencyKey, Talrara.Generated.Model.CostLineArchive costLineArchive, CancellationToken cancellationToken = default);

        /// <summary>
        /// ArchiveProjectClientOrDefaultAsync
        /// </summary>
        Task<IArchiveProjectClientApiResponse?> ArchiveProjectClientOrDefaultAsync(string projectId, string userId, string idempotencyKey, CancellationToken cancellationToken = default);

        /// <summary>
        /// ArchiveProjectClientAsync
        /// </summary>
        Task<IArchiveProjectClientApiResponse> ArchiveProjectClientAsync(string projectId, string userId, string idempotencyKey, CancellationToken cancellationToken = default);

        /// <summary>
        /// AttachCostReceiptOrDefaultAsync
        /// </summary>
        Task<IAttachCostReceiptApiResponse?> AttachCostReceiptOrDefaultAsync(string lineId, string idempotencyKey, Talrara.Generated.Model.CostReceiptDraft costReceiptDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// AttachCostReceiptAsync
        /// </summary>
        Task<IAttachCostReceiptApiResponse> AttachCostReceiptAsync(string lineId, string idempotencyKey, Talrara.Generated.Model.CostReceiptDraft costReceiptDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// CheckCostLineDuplicateOrDefaultAsync
        /// </summary>
        Task<ICheckCostLineDuplicateApiResponse?> CheckCostLineDuplicateOrDefaultAsync(string projectId, Talrara.Generated.Model.CpDuplicateCheck cpDuplicateCheck, CancellationToken cancellationToken = default);
    }
}
