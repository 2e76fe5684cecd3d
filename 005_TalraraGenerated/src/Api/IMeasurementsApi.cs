using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface IMeasurementsApi : IApi
{
    /// <summary>
    /// Events for MeasurementsApi
    /// </summary>
    MeasurementsApiEvents Events { get; }

    /// <summary>
    /// Archive a sheet
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IArchiveSheetApiResponse</returns>
    Task<IArchiveSheetApiResponse> ArchiveSheetAsync(string sheetId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Archive a sheet
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IArchiveSheetApiResponse?</returns>
    Task<IArchiveSheetApiResponse?> ArchiveSheetOrDefaultAsync(string sheetId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Archive a sheet line
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="lineId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IArchiveSheetLineApiResponse</returns>
    Task<IArchiveSheetLineApiResponse> ArchiveSheetLineAsync(string sheetId, string lineId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Archive a sheet line
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="lineId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IArchiveSheetLineApiResponse?</returns>
    Task<IArchiveSheetLineApiResponse?> ArchiveSheetLineOrDefaultAsync(string sheetId, string lineId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Approve a submitted sheet
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IEndorseSheetApiResponse</returns>
    Task<IEndorseSheetApiResponse> EndorseSheetAsync(string sheetId, string idempotencyKey, CancellationToken cancellationToken = default);
    /// <summary>
    /// Approve a submitted sheet
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IEndorseSheetApiResponse?</returns>
    Task<IEndorseSheetApiResponse?> EndorseSheetOrDefaultAsync(string sheetId, string idempotencyKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get one sheet
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetSheetApiResponse</returns>
    Task<IGetSheetApiResponse> GetSheetAsync(string sheetId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Get one sheet
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetSheetApiResponse?</returns>
    Task<IGetSheetApiResponse?> GetSheetOrDefaultAsync(string sheetId, CancellationToken cancellationToken = default);

    /// <summary>
    /// List sheets in a project
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="status">Filter by sheet lifecycle status (optional)</param>
    /// <param name="itemCode">Filter by BOQ line code (optional)</param>
    /// <param name="mine">Limit to sheets the caller measured or endorsed (optional, default to false)</param>
    /// <param name="cursor">Opaque page cursor from a previous response&#x27;s &#x60;next_cursor&#x60; (optional)</param>
    /// <param name="limit">Records per page, 1-100 (optional, default to 25)</param>
    /// <param name="archived">Include archived sheets (optional, default to false)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListProjectSheetsApiResponse</returns>
    Task<IListProjectSheetsApiResponse> ListProjectSheetsAsync(string projectId, Option<SheetStatus> status = default, Option<string?> itemCode = default, Option<bool> mine = default, Option<string?> cursor = default, Option<int> limit = default, Option<bool> archived = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List sheets in a project
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="status">Filter by sheet lifecycle status (optional)</param>
    /// <param name="itemCode">Filter by BOQ line code (optional)</param>
    /// <param name="mine">Limit to sheets the caller measured or endorsed (optional, default to false)</param>
    /// <param name="cursor">Opaque page cursor from a previous response&#x27;s &#x60;next_cursor&#x60; (optional)</param>
    /// <param name="limit">Records per page, 1-100 (optional, default to 25)</param>
    /// <param name="archived">Include archived sheets (optional, default to false)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListProjectSheetsApiResponse?</returns>
    Task<IListProjectSheetsApiResponse?> ListProjectSheetsOrDefaultAsync(string projectId, Option<SheetStatus> status = default, Option<string?> itemCode = default, Option<bool> mine = default, Option<string?> cursor = default, Option<int> limit = default, Option<bool> archived = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// List sheets for an item
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="itemCode">BOQ code (BOQ:code&#x3D;…)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListSheetsApiResponse</returns>
    Task<IListSheetsApiResponse> ListSheetsAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);
    /// <summary>
    /// List sheets for an item
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="itemCode">BOQ code (BOQ:code&#x3D;…)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListSheetsApiResponse?</returns>
    Task<IListSheetsApiResponse?> ListSheetsOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);

    /// <summary>
    /// Restore an archived sheet
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRestoreSheetApiResponse</returns>
    Task<IRestoreSheetApiResponse> RestoreSheetAsync(string sheetId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Restore an archived sheet
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRestoreSheetApiResponse?</returns>
    Task<IRestoreSheetApiResponse?> RestoreSheetOrDefaultAsync(string sheetId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Restore an archived sheet line
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="lineId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRestoreSheetLineApiResponse</returns>
    Task<IRestoreSheetLineApiResponse> RestoreSheetLineAsync(string sheetId, string lineId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Restore an archived sheet line
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="lineId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRestoreSheetLineApiResponse?</returns>
    Task<IRestoreSheetLineApiResponse?> RestoreSheetLineOrDefaultAsync(string sheetId, string lineId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Save sheet line cells (the desktop grid writes through this)
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="sheetDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISaveSheetApiResponse</returns>
    Task<ISaveSheetApiResponse> SaveSheetAsync(string sheetId, SheetDraft sheetDraft, CancellationToken cancellationToken = default);
    /// <summary>
    /// Save sheet line cells (the desktop grid writes through this)
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="sheetDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISaveSheetApiResponse?</returns>
    Task<ISaveSheetApiResponse?> SaveSheetOrDefaultAsync(string sheetId, SheetDraft sheetDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Set a sheet line formula
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="formulaRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetSheetFormulaApiResponse</returns>
    Task<ISetSheetFormulaApiResponse> SetSheetFormulaAsync(string sheetId, FormulaRequest formulaRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Set a sheet line formula
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="formulaRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetSheetFormulaApiResponse?</returns>
    Task<ISetSheetFormulaApiResponse?> SetSheetFormulaOrDefaultAsync(string sheetId, FormulaRequest formulaRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Transition a sheet status
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="sheetTransitionRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ITransitionSheetApiResponse</returns>
    Task<ITransitionSheetApiResponse> TransitionSheetAsync(string sheetId, SheetTransitionRequest sheetTransitionRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Transition a sheet status
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="sheetTransitionRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ITransitionSheetApiResponse?</returns>
    Task<ITransitionSheetApiResponse?> TransitionSheetOrDefaultAsync(string sheetId, SheetTransitionRequest sheetTransitionRequest, CancellationToken cancellationToken = default);
}
