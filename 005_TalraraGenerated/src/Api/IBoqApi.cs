using System.Collections.Generic;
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
    public interface IBoqApi : IApi
    {
        BoqApiEvents Events { get; }

        /// <summary>
        /// Add a standalone BOQ line
        /// </summary>
        /// <remarks>
        /// One arm &lt;c&gt;CostEvent:BoqAdded&lt;/c&gt; (project `boq`) creates a standalone `BOQ_ITEM` (source &lt;c&gt;manual&lt;/c&gt;; prior `billedQuantity` zero; serial via the bounded scan-free next-serial computation; quantity and `budgetedCost` zero while line pricing remains unpublished). The item IS the BoqLine key: the item code is unique per project. Append-first: &lt;c&gt;Result&lt;/c&gt; carries the &lt;c&gt;boqLineProjectionSeq&lt;/c&gt; of the new line; clients confirm via change-feed delta sync (upserts only). A duplicate item code yields &lt;c&gt;409&lt;/c&gt; &lt;c&gt;boq-item-exists&lt;/c&gt;; &lt;c&gt;status&lt;/c&gt; 201 replays 7a. The service derives &lt;c&gt;subjectId&lt;/c&gt;/&lt;c&gt;minuteOfCreated&lt;/c&gt;/&lt;c&gt;buildingId&lt;/c&gt; from the auth scope, the route and the project &lt;c&gt;ResolvedProject&lt;/c&gt;.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IAddBoqLineApiResponse> AddBoqLineAsync(string projectId, string idempotencyKey, Model.BoqLineDraft boqLineDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// Add a standalone BOQ line
        /// </summary>
        /// <remarks>
        /// One arm &lt;c&gt;CostEvent:BoqAdded&lt;/c&gt; (project `boq`) creates a standalone `BOQ_ITEM` (source &lt;c&gt;manual&lt;/c&gt;; prior `billedQuantity` zero; serial via the bounded scan-free next-serial computation; quantity and `budgetedCost` zero while line pricing remains unpublished). The item IS the BoqLine key: the item code is unique per project. Append-first: &lt;c&gt;Result&lt;/c&gt; carries the &lt;c&gt;boqLineProjectionSeq&lt;/c&gt; of the new line; clients confirm via change-feed delta sync (upserts only). A duplicate item code yields &lt;c&gt;409&lt;/c&gt; &lt;c&gt;boq-item-exists&lt;/c&gt;; &lt;c&gt;status&lt;/c&gt; 201 replays 7a. The service derives &lt;c&gt;subjectId&lt;/c&gt;/&lt;c&gt;minuteOfCreated&lt;/c&gt;/&lt;c&gt;buildingId&lt;/c&gt; from the auth scope, the route and the project &lt;c&gt;ResolvedProject&lt;/c&gt;.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IAddBoqLineApiResponse> AddBoqLineOrDefaultAsync(string projectId, string idempotencyKey, Model.BoqLineDraft boqLineDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// Archive a BOQ line
        /// </summary>
        /// <remarks>
        /// One arm &lt;c&gt;CostEvent:BoqLineArchived&lt;/c&gt;. The item code (BoqLine key) is unique per project across live and soft-archived lines, so archive/restore are plain item-keyed commands and need no separate line-id route.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IArchiveBoqLineApiResponse> ArchiveBoqLineAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);
        /// <summary>
        /// Archive a BOQ line
        /// </summary>
        /// <remarks>
        /// One arm &lt;c&gt;CostEvent:BoqLineArchived&lt;/c&gt;. The item code (BoqLine key) is unique per project across live and soft-archived lines, so archive/restore are plain item-keyed commands and need no separate line-id route.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IArchiveBoqLineApiResponse> ArchiveBoqLineOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);
        /// <summary>
        /// Archive (clear) a per-floor override
        /// </summary>
        /// <remarks>
        /// Amendment 0046-11: one arm &lt;c&gt;CostEvent:InstanceOverrideSet&lt;/c&gt; with an empty body (archive); row": "join.override_archive". &lt;c&gt;422&lt;/c&gt; &lt;c&gt;instance-override-target-invalid&lt;/c&gt; for a floor that is not an &lt;c&gt;InstanceSlot&lt;/c&gt; of the line or is itself an &lt;c&gt;InstanceGroup&lt;/c&gt; (archiving one member of a contiguous-index group invites a structured-movement partition split; resolve the group first).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IArchiveInstanceOverrideApiResponse> ArchiveInstanceOverrideAsync(string projectId, string itemCode, string floorId, string idempotencyKey, CancellationToken cancellationToken = default);
        /// <summary>
        /// Archive (clear) a per-floor override
        /// </summary>
        /// <remarks>
        /// Amendment 0046-11: one arm &lt;c&gt;CostEvent:InstanceOverrideSet&lt;/c&gt; with an empty body (archive); row": "join.override_archive". &lt;c&gt;422&lt;/c&gt; &lt;c&gt;instance-override-target-invalid&lt;/c&gt; for a floor that is not an &lt;c&gt;InstanceSlot&lt;/c&gt; of the line or is itself an &lt;c&gt;InstanceGroup&lt;/c&gt; (archiving one member of a contiguous-index group invites a structured-movement partition split; resolve the group first).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IArchiveInstanceOverrideApiResponse> ArchiveInstanceOverrideOrDefaultAsync(string projectId, string itemCode, string floorId, string idempotencyKey, CancellationToken cancellationToken = default);
        /// <summary>
        /// Assign BOQ lines to the feed scope
        /// </summary>
        /// <remarks>
        /// One arm &lt;c&gt;CostEvent:BoqLineAssigned&lt;/c&gt; per item code (project `boq`). Duplicate path or body codes are one effect. The webServices feed builds the real per-project BIM link on the feed side, so assignment needs no Graph edge and carries no link id.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IAssignBoqLinesApiResponse> AssignBoqLinesAsync(string projectId, string idempotencyKey, Model.BoqAssignRequest boqAssignRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Assign BOQ lines to the feed scope
        /// </summary>
        /// <remarks>
        /// One arm &lt;c&gt;CostEvent:BoqLineAssigned&lt;/c&gt; per item code (project `boq`). Duplicate path or body codes are one effect. The webServices feed builds the real per-project BIM link on the feed side, so assignment needs no Graph edge and carries no link id.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IAssignBoqLinesApiResponse> AssignBoqLinesOrDefaultAsync(string projectId, string idempotencyKey, Model.BoqAssignRequest boqAssignRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Commit a confirmed import preview
        /// </summary>
        /// <remarks>
        /// Idea 0040 / §5.2: one arm &lt;c&gt;CostEvent:BoqImportCommitted&lt;/c&gt; with a pre-derived deterministic event id; the preview carries the committed lines.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ICommitImportApiResponse> CommitImportAsync(string projectId, Model.ImportPreview importPreview, CancellationToken cancellationToken = default);
        /// <summary>
        /// Commit a confirmed import preview
        /// </summary>
        /// <remarks>
        /// Idea 0040 / §5.2: one arm &lt;c&gt;CostEvent:BoqImportCommitted&lt;/c&gt; with a pre-derived deterministic event id; the preview carries the committed lines.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ICommitImportApiResponse> CommitImportOrDefaultAsync(string projectId, Model.ImportPreview importPreview, CancellationToken cancellationToken = default);
        /// <summary>
        /// Aggregate live totals for a BOQ filter
        /// </summary>
        /// <remarks>
        /// Live totals via the existing &lt;c&gt;SUM&lt;/c&gt; over the page-1 set (consistency exposed) for a saved BOQ filter. &lt;c&gt;q&lt;/c&gt; is the free-text substring search over item code and description (ADR 0047 step 6) and &lt;c&gt;filter&lt;/c&gt; a filter-tree result id (ADR 0046 P.4) - each alone is the full saved-BOQ filter, and &lt;c&gt;q&lt;/c&gt; composes onto a &lt;c&gt;filter&lt;/c&gt; under the single &lt;c&gt;AND&lt;/c&gt;. Delegates to the same BOQ path: the Composer's search/filter controls yield the same totals as 7a (product.md 8.1.2C / 38.3).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetBoqTotalsApiResponse> GetBoqTotalsAsync(string projectId, Client.Option<string?> q = default, Client.Option<List<Model.BoqFilter>?> filter = default, Client.Option<string?> node = default, CancellationToken cancellationToken = default);
        /// <summary>
        /// Aggregate live totals for a BOQ filter
        /// </summary>
        /// <remarks>
        /// Live totals via the existing &lt;c&gt;SUM&lt;/c&gt; over the page-1 set (consistency exposed) for a saved BOQ filter. &lt;c&gt;q&lt;/c&gt; is the free-text substring search over item code and description (ADR 0047 step 6) and &lt;c&gt;filter&lt;/c&gt; a filter-tree result id (ADR 0046 P.4) - each alone is the full saved-BOQ filter, and &lt;c&gt;q&lt;/c&gt; composes onto a &lt;c&gt;filter&lt;/c&gt; under the single &lt;c&gt;AND&lt;/c&gt;. Delegates to the same BOQ path: the Composer's search/filter controls yield the same totals as 7a (product.md 8.1.2C / 38.3).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetBoqTotalsApiResponse> GetBoqTotalsOrDefaultAsync(string projectId, Client.Option<string?> q = default, Client.Option<List<Model.BoqFilter>?> filter = default, Client.Option<string?> node = default, CancellationToken cancellationToken = default);
        /// <summary>
        /// List BOQ lines joined with live progress, effective budget and over-billed
        /// </summary>
        /// <remarks>
        /// Joined BOQ listing with the exact_rollup composition join (boq_join):
        /// budgetedCost = default × Σ effective overrides (zero overrides ⇒ the exact
        /// BOQ §8 product); billedQuantity/overBilled from the rollup UPDATEd on the
        /// materialized list items, and a row whose join was unavailable but whose list
        /// item has the constraint informed is never silently omitted - its progress
        /// and overBilled are null. Archived rows come from the by_project_archived
        /// index; the first projection the service gets to serve this domain. q is the
        /// ADR 0047 step 6 free-text search over item code and description; filter the
        /// ADR 0046 P.4 filter-tree result id (both just narrow the listed rows and
        /// compose under the single AND, without changing the shape); node the ADR 0047
        /// step 6 PRODUCT-side composition node id behind "add a BOQ line for this node"
        /// (product owns node assignment through its join/deferred lists and resolves it
        /// to its item set before calling feed-7a's BoqLineQuery - the billing side only
        /// receives the resolved filter result id here).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListBoqApiResponse> ListBoqAsync(string projectId, Client.Option<bool> archived = default, Client.Option<string?> q = default, Client.Option<List<Model.BoqFilter>?> filter = default, Client.Option<string?> node = default, CancellationToken cancellationToken = default);
        /// <summary>
        /// List BOQ lines joined with live progress, effective budget and over-billed
        /// </summary>
        /// <remarks>
        /// Joined BOQ listing with the exact_rollup composition join (boq_join):
        /// budgetedCost = default × Σ effective overrides (zero overrides ⇒ the exact
        /// BOQ §8 product); billedQuantity/overBilled from the rollup UPDATEd on the
        /// materialized list items, and a row whose join was unavailable but whose list
        /// item has the constraint informed is never silently omitted - its progress
        /// and overBilled are null. Archived rows come from the by_project_archived
        /// index; the first projection the service gets to serve this domain. q is the
        /// ADR 0047 step 6 free-text search over item code and description; filter the
        /// ADR 0046 P.4 filter-tree result id (both just narrow the listed rows and
        /// compose under the single AND, without changing the shape); node the ADR 0047
        /// step 6 PRODUCT-side composition node id behind "add a BOQ line for this node"
        /// (product owns node assignment through its join/deferred lists and resolves it
        /// to its item set before calling feed-7a's BoqLineQuery - the billing side only
        /// receives the resolved filter result id here).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListBoqApiResponse> ListBoqOrDefaultAsync(string projectId, Client.Option<bool> archived = default, Client.Option<string?> q = default, Client.Option<List<Model.BoqFilter>?> filter = default, Client.Option<string?> node = default, CancellationToken cancellationToken = default);
        /// <summary>
        /// Preview an import file (Excel/CSV)
        /// </summary>
        /// <remarks>
        /// Idea 0040 / §5.2: multipart file + mapping ⇒ preview of create/update/remove lines + &lt;c&gt;fileChecksum&lt;/c&gt;; &lt;c&gt;Versioned&lt;/c&gt;. 429/409/413 error contracts.
        /// </remarks>
        /// <param name="file">The import file passed as a file path or stream. </param>
        /// <param name="fileName">Optional. </param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IPreviewImportApiResponse> PreviewImportAsync(string projectId, Client.FileParameter file, Client.Option<string?> fileName = default, CancellationToken cancellationToken = default);
        /// <summary>
        /// Preview an import file (Excel/CSV)
        /// </summary>
        /// <remarks>
        /// Idea 0040 / §5.2: multipart file + mapping ⇒ preview of create/update/remove lines + &lt;c&gt;fileChecksum&lt;/c&gt;; &lt;c&gt;Versioned&lt;/c&gt;. 429/409/413 error contracts.
        /// </remarks>
        /// <param name="file">The import file passed as a file path or stream. </param>
        /// <param name="fileName">Optional. </param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IPreviewImportApiResponse> PreviewImportOrDefaultAsync(string projectId, Client.FileParameter file, Client.Option<string?> fileName = default, CancellationToken cancellationToken = default);
        /// <summary>
        /// Restore an archived BOQ line
        /// </summary>
        /// <remarks>
        /// Clears archived; if any CostPlus formula references the item code, the formula becomes restore-blocked.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRestoreBoqLineApiResponse> RestoreBoqLineAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);
        /// <summary>
        /// Restore an archived BOQ line
        /// </summary>
        /// <remarks>
        /// Clears archived; if any CostPlus formula references the item code, the formula becomes restore-blocked.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRestoreBoqLineApiResponse> RestoreBoqLineOrDefaultAsync(string projectId, string itemCode, CancellationToken cancellationToken = default);
        /// <summary>
        /// Set a per-instance price override for a floor
        /// </summary>
        /// <remarks>
        /// Amendment 0046-11: one arm &lt;c&gt;CostEvent:InstanceOverrideSet&lt;/c&gt;, keyed (project itemId floorId); 7a fixture fixtures.row_final_account.contract_merge (override marker counted from the register). An archived prior row is upserted in place (live-again); the *new* PipelineRow is what caps the 100-override register (the service arm counts marker presence). 409 instance-override-cap for 100 existing (archived count); 409 instance-override-duplicate for a live prior; 422 / status=rejected instance-override-target-invalid for a floor that is not one of the line's materialized InstanceSlots (idea 0046 now materializes one InstanceSlot per non-first in-scope floor node from the resolved PositionRule) or is itself an InstanceGroup; 409 instance-override-incomplete for a manager draft whose four required fields (atIndex, at, effect, reason) are not all present - no persistence number, never persisted partially. The optional at/effect/reason escape is for the domain-manager arm only. Required/optional field enforcement lives in the billing feed codecs, not message.json, until the 1900-plumbing envelope rule set (amendment 5 says only DOUBLE_BREAK is enough: ARRAY, RANGE, CONDITIONAL_REQUIRED, ENUM_STRING); the assignedSpaces rule-set value seam is the separate 1000-plumbing chain. Body without floorId.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ISetInstanceOverrideApiResponse> SetInstanceOverrideAsync(string projectId, string itemCode, string floorId, string idempotencyKey, Model.InstanceOverrideDraft instanceOverrideDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// Set a per-instance price override for a floor
        /// </summary>
        /// <remarks>
        /// Amendment 0046-11: one arm &lt;c&gt;CostEvent:InstanceOverrideSet&lt;/c&gt;, keyed (project itemId floorId); 7a fixture fixtures.row_final_account.contract_merge (override marker counted from the register). An archived prior row is upserted in place (live-again); the *new* PipelineRow is what caps the 100-override register (the service arm counts marker presence). 409 instance-override-cap for 100 existing (archived count); 409 instance-override-duplicate for a live prior; 422 / status=rejected instance-override-target-invalid for a floor that is not one of the line's materialized InstanceSlots (idea 0046 now materializes one InstanceSlot per non-first in-scope floor node from the resolved PositionRule) or is itself an InstanceGroup; 409 instance-override-incomplete for a manager draft whose four required fields (atIndex, at, effect, reason) are not all present - no persistence number, never persisted partially. The optional at/effect/reason escape is for the domain-manager arm only. Required/optional field enforcement lives in the billing feed codecs, not message.json, until the 1900-plumbing envelope rule set (amendment 5 says only DOUBLE_BREAK is enough: ARRAY, RANGE, CONDITIONAL_REQUIRED, ENUM_STRING); the assignedSpaces rule-set value seam is the separate 1000-plumbing chain. Body without floorId.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ISetInstanceOverrideApiResponse> SetInstanceOverrideOrDefaultAsync(string projectId, string itemCode, string floorId, string idempotencyKey, Model.InstanceOverrideDraft instanceOverrideDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update a standalone BOQ line
        /// </summary>
        /// <remarks>
        /// One arm &lt;c&gt;CostEvent:BoqLineUpdated&lt;/c&gt;. Keyed by the item code path segment; absent fields keep their current value, an explicit empty description clears. Service-derived: buildingId from the project, subjectId and minuteOfCreated from the auth scope minuteStamp. Append-first with a &lt;c&gt;boqLineProjectionSeq&lt;/c&gt;; 404 &lt;c&gt;boq-item-not-found&lt;/c&gt; for an unknown item code.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IUpdateBoqLineApiResponse> UpdateBoqLineAsync(string projectId, string itemCode, Model.BoqLinePatch boqLinePatch, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update a standalone BOQ line
        /// </summary>
        /// <remarks>
        /// One arm &lt;c&gt;CostEvent:BoqLineUpdated&lt;/c&gt;. Keyed by the item code path segment; absent fields keep their current value, an explicit empty description clears. Service-derived: buildingId from the project, subjectId and minuteOfCreated from the auth scope minuteStamp. Append-first with a &lt;c&gt;boqLineProjectionSeq&lt;/c&gt;; 404 &lt;c&gt;boq-item-not-found&lt;/c&gt; for an unknown item code.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IUpdateBoqLineApiResponse> UpdateBoqLineOrDefaultAsync(string projectId, string itemCode, Model.BoqLinePatch boqLinePatch, CancellationToken cancellationToken = default);
    }
}
