/*
 * Cost-plus project data, where reads return a ReadOutcome and writes a WriteOutcome. Most calls
 * are keyed by projectId; single lines and statements are keyed by lineId or statementId.
 */
namespace Talrara.App.Data;

public interface ICostPlusDataClient
{
    Task<ReadOutcome<CostPlusContract>> CostPlusContractAsync(string projectId);

    Task<ReadOutcome<IReadOnlyList<CostCategory>>> CostCategoriesAsync(string projectId);

    /// <summary>
    /// Both query and archived are optional, and archived defaults to false.
    /// </summary>
    Task<ReadOutcome<IReadOnlyList<CostLine>>> CostLinesAsync(
        string projectId, CostLineQuery? query = null, bool archived = false);

    Task<WriteOutcome<CostLine>> SaveCostLineAsync(string projectId, CostLineDraft draft);

    /// <summary>
    /// The duplicate check is typed as a read and returns a ReadOutcome rather than a WriteOutcome.
    /// </summary>
    Task<ReadOutcome<CpDuplicateProbe>> CheckCostLineDuplicateAsync(string projectId, CpDuplicateCheck check);

    Task<WriteOutcome<CostLine>> ArchiveCostLineAsync(string lineId, string reason);

    /// <summary>
    /// decision is free text rather than an enum, and comment may be omitted.
    /// </summary>
    Task<WriteOutcome<CostLine>> ReviewCostLineAsync(string lineId, string decision, string? comment = null);

    Task<ReadOutcome<CostFloat>> CostFloatAsync(string projectId);

    Task<WriteOutcome<CostFloat>> RecordFundingAsync(string projectId, OwnerFundingDraft draft);

    Task<ReadOutcome<IReadOnlyList<CostStatementSummary>>> CostStatementsAsync(string projectId);

    Task<ReadOutcome<CostStatement>> CostStatementAsync(string statementId);

    /// <summary>
    /// Only periodTo is required; periodFrom may be left null.
    /// </summary>
    Task<WriteOutcome<CostStatement>> DraftCostStatementAsync(
        string projectId, DateTimeOffset periodTo, DateTimeOffset? periodFrom = null);

    Task<WriteOutcome<CostStatement>> SubmitCostStatementAsync(string statementId);

    Task<WriteOutcome<CostStatement>> ApproveCostStatementAsync(string statementId);

    /// <summary>
    /// Unlike submit and approve, questioning a statement requires a comment string.
    /// </summary>
    Task<WriteOutcome<CostStatement>> QuestionCostStatementAsync(string statementId, string comment);

    Task<ReadOutcome<CostBudget>> CostBudgetAsync(string projectId);

    Task<ReadOutcome<CostPlusDashboard>> CostDashboardAsync(string projectId);

    Task<ReadOutcome<IReadOnlyList<CostExportJob>>> CostExportsAsync(string projectId);

    Task<WriteOutcome<CostExportJob>> RequestCostExportAsync(string projectId, CostExportRequest request);

    /// <summary>
    /// kind defaults to "photo" when callers pass only the bytes, file name and content type.
    /// </summary>
    Task<WriteOutcome<AttachmentDto>> UploadAttachmentAsync(
        string projectId, byte[] data, string fileName, string contentType, string kind = "photo");
}
