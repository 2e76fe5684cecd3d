using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints.
/// </summary>
public partial interface IVariationsApi : IApi
{
    /// <summary>
    /// Event holder for the operations in this interface.
    /// </summary>
    public VariationsApiEvents Events { get; }

    /// <summary>
    /// Replace the withdrawn change order’s lines. Only a withdrawn change order can be amended before it is re-submitted.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="variationPatch"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IAmendVariationApiResponse&gt;</returns>
    Task<IAmendVariationApiResponse> AmendVariationAsync(string variationId, VariationPatch variationPatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Replace the withdrawn change order’s lines. Only a withdrawn change order can be amended before it is re-submitted.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="variationPatch"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeVariation)</returns>
    Task<IAmendVariationApiResponse> AmendVariationOrDefaultAsync(string variationId, VariationPatch variationPatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Answer with a counter-proposal. A counter is a change order in `countered` whose lines carry new values (`newRate` for a rate, `qty` for a quantity or a new line's amount); its parent closes with the counter's id, and the owner's decision settles both.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="variationCounter"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;ICounterVariationApiResponse&gt;</returns>
    Task<ICounterVariationApiResponse> CounterVariationAsync(string variationId, string idempotencyKey, VariationCounter variationCounter, CancellationToken cancellationToken = default);

    /// <summary>
    /// Answer with a counter-proposal. A counter is a change order in `countered` whose lines carry new values (`newRate` for a rate, `qty` for a quantity or a new line's amount); its parent closes with the counter's id, and the owner's decision settles both.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="variationCounter"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeVariation)</returns>
    Task<ICounterVariationApiResponse> CounterVariationOrDefaultAsync(string variationId, string idempotencyKey, VariationCounter variationCounter, CancellationToken cancellationToken = default);

    /// <summary>
    /// Owner decides a submitted change order. Approving applies every change line atomically (a change that would put the contract at a loss is refused); rejecting leaves the contract untouched.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="variationDecision"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IDecideVariationApiResponse&gt;</returns>
    Task<IDecideVariationApiResponse> DecideVariationAsync(string variationId, VariationDecision variationDecision, CancellationToken cancellationToken = default);

    /// <summary>
    /// Owner decides a submitted change order. Approving applies every change line atomically (a change that would put the contract at a loss is refused); rejecting leaves the contract untouched.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="variationDecision"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeVariation)</returns>
    Task<IDecideVariationApiResponse> DecideVariationOrDefaultAsync(string variationId, VariationDecision variationDecision, CancellationToken cancellationToken = default);

    /// <summary>
    /// Seed a draft change order from the sheet's transient untagged lines. Each line already sitting in an open change order of that sheet is left out, so a re-tap does not double up.
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IDraftVariationApiResponse&gt;</returns>
    Task<IDraftVariationApiResponse> DraftVariationAsync(string sheetId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Seed a draft change order from the sheet's transient untagged lines. Each line already sitting in an open change order of that sheet is left out, so a re-tap does not double up.
    /// </summary>
    /// <param name="sheetId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeVariation)</returns>
    Task<IDraftVariationApiResponse> DraftVariationOrDefaultAsync(string sheetId, CancellationToken cancellationToken = default);

    /// <summary>
    /// List change orders in a project, with their lines and deltas to the original contract.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="archived">Also return change orders that have been archived.</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IListVariationsApiResponse&gt;</returns>
    Task<IListVariationsApiResponse> ListVariationsAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// List change orders in a project, with their lines and deltas to the original contract.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="archived">Also return change orders that have been archived.</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (IEnumerable&lt;WriteOutcomeVariation&gt;)</returns>
    Task<IListVariationsApiResponse> ListVariationsOrDefaultAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Put a change to the owner directly, before any change order — the live price-impact card. `decreaseQuantity` quotes the credit once things are installed, with `creditsInstalled` on; `modifyQuantity` keeps the (quantity, increase)/(quantity, decrease) pair apart.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="kind"></param>
    /// <param name="item"></param>
    /// <param name="qty">Zero or positive; ignored for add_line. (optional)</param>
    /// <param name="newRate">Zero or positive; required for change_rate, else ignored. (optional)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IPreviewVariationApiResponse&gt;</returns>
    Task<IPreviewVariationApiResponse> PreviewVariationAsync(string projectId, VariationKind kind, string item, Option<string> qty = default, Option<string> newRate = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Put a change to the owner directly, before any change order — the live price-impact card. `decreaseQuantity` quotes the credit once things are installed, with `creditsInstalled` on; `modifyQuantity` keeps the (quantity, increase)/(quantity, decrease) pair apart.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="kind"></param>
    /// <param name="item"></param>
    /// <param name="qty">Zero or positive; ignored for add_line. (optional)</param>
    /// <param name="newRate">Zero or positive; required for change_rate, else ignored. (optional)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (PreviewDecision)</returns>
    Task<IPreviewVariationApiResponse> PreviewVariationOrDefaultAsync(string projectId, VariationKind kind, string item, Option<string> qty = default, Option<string> newRate = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Raise a change to the owner outside a sheet — the change-order screen's own changes. Lines with a `sheet`/`line` pair post that tagged line on apply; add_line lines write a transient line. Open (draft or submitted) on the server, so the decision endpoint works on it.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="variationRaise"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IRaiseVariationApiResponse&gt;</returns>
    Task<IRaiseVariationApiResponse> RaiseVariationAsync(string projectId, string idempotencyKey, VariationRaise variationRaise, CancellationToken cancellationToken = default);

    /// <summary>
    /// Raise a change to the owner outside a sheet — the change-order screen's own changes. Lines with a `sheet`/`line` pair post that tagged line on apply; add_line lines write a transient line. Open (draft or submitted) on the server, so the decision endpoint works on it.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="variationRaise"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeVariation)</returns>
    Task<IRaiseVariationApiResponse> RaiseVariationOrDefaultAsync(string projectId, string idempotencyKey, VariationRaise variationRaise, CancellationToken cancellationToken = default);

    /// <summary>
    /// Restore a change order from the bin — back to the list, faithful to its status. Per-change: the surviving lines come back with it in one step; the tags already removed stay, and every effect removed on archive does not return (PC18) — that is the anti-gaming rule. Changes in force stay in force; the list's Erased chip removes an effective one properly. The restore is audited, like the archive.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IRestoreVariationApiResponse&gt;</returns>
    Task<IRestoreVariationApiResponse> RestoreVariationAsync(string variationId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Restore a change order from the bin — back to the list, faithful to its status. Per-change: the surviving lines come back with it in one step; the tags already removed stay, and every effect removed on archive does not return (PC18) — that is the anti-gaming rule. Changes in force stay in force; the list's Erased chip removes an effective one properly. The restore is audited, like the archive.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeVariation)</returns>
    Task<IRestoreVariationApiResponse> RestoreVariationOrDefaultAsync(string variationId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Submit a directed or counter change order for the owner’s decision.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="variationDraft"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;ISubmitVariationApiResponse&gt;</returns>
    Task<ISubmitVariationApiResponse> SubmitVariationAsync(string projectId, VariationDraft variationDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Submit a directed or counter change order for the owner’s decision.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="variationDraft"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeVariation)</returns>
    Task<ISubmitVariationApiResponse> SubmitVariationOrDefaultAsync(string projectId, VariationDraft variationDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Withdraws a change order that has not yet been approved. Allowed while it is `draft` or `submitted`; once the owner has decided it, the decision stands.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IWithdrawVariationApiResponse&gt;</returns>
    Task<IWithdrawVariationApiResponse> WithdrawVariationAsync(string variationId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Withdraws a change order that has not yet been approved. Allowed while it is `draft` or `submitted`; once the owner has decided it, the decision stands.
    /// </summary>
    /// <param name="variationId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeVariation)</returns>
    Task<IWithdrawVariationApiResponse> WithdrawVariationOrDefaultAsync(string variationId, CancellationToken cancellationToken = default);
}
