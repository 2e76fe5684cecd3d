#nullable enable

using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Logging;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IVariationsApi : IApi
    {
        #region Synchronous Operations
        /// <summary>
        /// Amend variation
        ///  <br/>
        /// Upload converted  variation sheets for one draft, field-routed by document type. Accepts field-usd-file (sheet usage, USD), format-usd-file (sheet formats, USD), field-davinci-file (working sheet, DaVinci) and boq-usd-file (tabular BoQ, USD). Omit any part to leave that sheet unchanged.  <br/>
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IAmendVariationApiResponse</returns>
        Task<IAmendVariationApiResponse?> AmendVariationOrDefaultAsync(string variationId, VariationPatch variationPatch, CancellationToken cancellationToken = default);

        /// <summary>
        /// Raise variation counter-draft
        /// </summary>
        /// <remarks>
        /// Convert an existing variation into a counter for its raising contractor. The cloned draft&#39;s two supplier USD markup values (focus-basic-percent, focus-performance-percent) must be inside the 0.05–0.30 band or the counter is rejected. Types the client as an Idempotency-Key header.  <br/>
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICounterVariationApiResponse</returns>
        Task<ICounterVariationApiResponse?> CounterVariationOrDefaultAsync(string variationId, string idempotencyKey, VariationCounter variationCounter, CancellationToken cancellationToken = default);

        /// <summary>
        /// Decide variation
        /// </summary>
        /// <remarks>
        /// Record a decision on a submitted or countered variation. Accepts or rejects under any project; accept-counter or reject-counter is valid only on a counter of one of the raising contractor&#39;s own variations.  <br/>
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDecideVariationApiResponse</returns>
        Task<IDecideVariationApiResponse?> DecideVariationOrDefaultAsync(string variationId, VariationDecision variationDecision, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get variation draft
        /// </summary>
        /// <remarks>
        /// Fetch the single mutable variation draft for a sheet, without its converted-file body. Returns 404 when no non-withdrawn draft exists.  <br/>
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDraftVariationApiResponse</returns>
        Task<IDraftVariationApiResponse?> DraftVariationOrDefaultAsync(string sheetId, CancellationToken cancellationToken = default);

        /// <summary>
        /// List variations
        ///  <br/>
        /// Return one row per variation on the project, with its latest version reconciled to the generated slug where applicable and each sheet&#39;s currently linked latest variation (absent when unlinked). The variations surface always aggregates the whole project, regardless of any default project setting. The archived query filter (default false) lists archived variations when true. Carries the full converted-file body, so it can be heavy on large projects; prefer the draft-only read for single-variation work. Read by the participant or the contractor ops-admin.  <br/>
        /// </summary>
        /// <param name="archived"> (optional, default to false)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IListVariationsApiResponse</returns>
        Task<IListVariationsApiResponse?> ListVariationsOrDefaultAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// Preview variation
        /// </summary>
        /// <remarks>
        /// Preview a variation without writing anything. Caller is the ADF UI (mirrored in DB); after accepting a preview the caller submits the proposal as a draft.  <br/>
        /// </remarks>
        /// <param name="qty"> (optional)</param>
        /// <param name="newRate"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IPreviewVariationApiResponse</returns>
        Task<IPreviewVariationApiResponse?> PreviewVariationOrDefaultAsync(string projectId, VariationKind kind, string item, Option<string> qty = default, Option<string> newRate = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// Raise variation
        ///  <br/>
        /// Raise one or more drafted variations on a sheet under one series name (latest-version source, version +1). Write-only response, so it carries no INSERT RETURNING. Types the client as an Idempotency-Key header. Optionally starts the approval flow synchronously, so any variation that fails to start counts in rejected.  <br/>
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRaiseVariationApiResponse</returns>
        Task<IRaiseVariationApiResponse?> RaiseVariationOrDefaultAsync(string projectId, string idempotencyKey, VariationRaise variationRaise, CancellationToken cancellationToken = default);

        /// <summary>
        /// Restore variation
        ///  <br/>
        /// Restore a WITHDRAWN variation (soft revert of withdraw), publishing it back. ops-admin-only escalation. NOTE: re-frames its own pending bid link only, not other variations sharing the same raise invitation, which is the known limitation.  <br/>
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRestoreVariationApiResponse</returns>
        Task<IRestoreVariationApiResponse?> RestoreVariationOrDefaultAsync(string variationId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Submit variation draft
        ///  <br/>
        /// Start or update the single mutable variation draft for one sheet; the break-in service resolves the slug from the sheet. Success (200) when a draft already exists, 201 when newly created. Only ADF supports INSERT RETURNING, so the result fields are hard-coded: id, state and project-id.  <br/>
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitVariationApiResponse</returns>
        Task<ISubmitVariationApiResponse?> SubmitVariationOrDefaultAsync(string projectId, VariationDraft variationDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// Withdraw variation
        /// </summary>
        /// <remarks>
        /// Withdraw a variation. A short note records who withdrew and why; a raised variation also terminates its pending contractor bid link, leaving the bid data intact.  <br/>
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IWithdrawVariationApiResponse</returns>
        Task<IWithdrawVariationApiResponse?> WithdrawVariationOrDefaultAsync(string variationId, CancellationToken cancellationToken = default);
        #endregion Synchronous Operations
    }
}
