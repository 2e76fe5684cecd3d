using System;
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
    public interface IBillingApi : IApi
    {
        BillingApiEvents Events { get; }

        /// <summary>
        /// Assign seat
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IAssignSeatApiResponse> AssignSeatAsync(System.Guid seatId, string idempotencyKey, Model.AssignSeatRequest assignSeatRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Assign seat
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IAssignSeatApiResponse> AssignSeatOrDefaultAsync(System.Guid seatId, string idempotencyKey, Model.AssignSeatRequest assignSeatRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Choose billing plan
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IChooseBillingPlanApiResponse> ChooseBillingPlanAsync(Model.ChoosePlanRequest choosePlanRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Choose billing plan
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IChooseBillingPlanApiResponse> ChooseBillingPlanOrDefaultAsync(Model.ChoosePlanRequest choosePlanRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Create an add-on checkout
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ICreateAddonCheckoutApiResponse> CreateAddonCheckoutAsync(string idempotencyKey, Model.AddonCheckoutRequest addonCheckoutRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Create an add-on checkout
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ICreateAddonCheckoutApiResponse> CreateAddonCheckoutOrDefaultAsync(string idempotencyKey, Model.AddonCheckoutRequest addonCheckoutRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Create a checkout
        /// </summary>
        /// <remarks>
        /// Create a checkout charge. The &#x60;Idempotency-Key&#x60; is mandatory and scoped to the organisation (plus path &lt;c&gt;kind&lt;/c&gt;/&lt;c&gt;planCode&lt;/c&gt;/&lt;c&gt;seatId&lt;/c&gt; when they are on the route): the first request with a key wins and stays cached; a retry returns that same cached response and never moves money again; sending the same key with a different request is rejected &lt;c&gt;409&lt;/c&gt;. A retry after a network timeout draws the SAME charge back rather than creating a new one (idea 0047 fix flow.checkout). The charge defaults to no trial; a trial is granted only per plan code from &lt;c&gt;trialGrants&lt;/c&gt; under a fresh key (missing / wrong plan trial &lt;c&gt;409&lt;/c&gt;; replay &lt;c&gt;200&lt;/c&gt;).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ICreateCheckoutApiResponse> CreateCheckoutAsync(string idempotencyKey, Model.CheckoutRequest checkoutRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Create a checkout
        /// </summary>
        /// <remarks>
        /// Create a checkout charge. The &#x60;Idempotency-Key&#x60; is mandatory and scoped to the organisation (plus path &lt;c&gt;kind&lt;/c&gt;/&lt;c&gt;planCode&lt;/c&gt;/&lt;c&gt;seatId&lt;/c&gt; when they are on the route): the first request with a key wins and stays cached; a retry returns that same cached response and never moves money again; sending the same key with a different request is rejected &lt;c&gt;409&lt;/c&gt;. A retry after a network timeout draws the SAME charge back rather than creating a new one (idea 0047 fix flow.checkout). The charge defaults to no trial; a trial is granted only per plan code from &lt;c&gt;trialGrants&lt;/c&gt; under a fresh key (missing / wrong plan trial &lt;c&gt;409&lt;/c&gt;; replay &lt;c&gt;200&lt;/c&gt;).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ICreateCheckoutApiResponse> CreateCheckoutOrDefaultAsync(string idempotencyKey, Model.CheckoutRequest checkoutRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// The organisation&#39;s subscription overview
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetBillingOverviewApiResponse> GetBillingOverviewAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// The organisation&#39;s subscription overview
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetBillingOverviewApiResponse> GetBillingOverviewOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// The plan catalogue (tiers, limits, prices)
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetBillingPlansApiResponse> GetBillingPlansAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// The plan catalogue (tiers, limits, prices)
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetBillingPlansApiResponse> GetBillingPlansOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Get a receipt&#39;s PDF (if already rendered)
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetBillingReceiptPdfApiResponse> GetBillingReceiptPdfAsync(System.Guid receiptId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Get a receipt&#39;s PDF (if already rendered)
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetBillingReceiptPdfApiResponse> GetBillingReceiptPdfOrDefaultAsync(System.Guid receiptId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Get the corporate quote-request profile
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetCorporateProfileApiResponse> GetCorporateProfileAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Get the corporate quote-request profile
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IGetCorporateProfileApiResponse> GetCorporateProfileOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// List orders
        /// </summary>
        /// <remarks>
        /// Orders are embedded in the workspace aggregate (idea 0047).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListBillingOrdersApiResponse> ListBillingOrdersAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// List orders
        /// </summary>
        /// <remarks>
        /// Orders are embedded in the workspace aggregate (idea 0047).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListBillingOrdersApiResponse> ListBillingOrdersOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// List issued receipts
        /// </summary>
        /// <remarks>
        /// Read-side over the &lt;c&gt;billing_receipt&lt;/c&gt; projection (idea 0047 implemented; the order keeps the receipt number too). Indexed by &lt;c&gt;by_created&lt;/c&gt; + &lt;c&gt;by_status&lt;/c&gt;; a &lt;c&gt;status&lt;/c&gt;-filtered page iterates deterministic per-bucket cursors with early exit, never a &lt;c&gt;Filter&lt;/c&gt; (ordering = workspaceSeq + id).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListBillingReceiptsApiResponse> ListBillingReceiptsAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// List issued receipts
        /// </summary>
        /// <remarks>
        /// Read-side over the &lt;c&gt;billing_receipt&lt;/c&gt; projection (idea 0047 implemented; the order keeps the receipt number too). Indexed by &lt;c&gt;by_created&lt;/c&gt; + &lt;c&gt;by_status&lt;/c&gt;; a &lt;c&gt;status&lt;/c&gt;-filtered page iterates deterministic per-bucket cursors with early exit, never a &lt;c&gt;Filter&lt;/c&gt; (ordering = workspaceSeq + id).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListBillingReceiptsApiResponse> ListBillingReceiptsOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// List seats
        /// </summary>
        /// <remarks>
        /// Seat paging is deterministic by &lt;c&gt;(workspaceSeq, sk)&lt;/c&gt; across the indexed workspace scan (contract idea 0043): each page reads to cursor exhaustion so a seat appears exactly once, on exactly one page, in ascending seat-projection order, every seat &lt;c&gt;workspaceSeq&lt;/c&gt; &lt;c&gt;&amp;lt;&lt;/c&gt; the page &lt;c&gt;workspaceSeqHi&lt;/c&gt;. A seat moving later is never deleted by the index and is picked up on the page its &lt;c&gt;workspaceSeq&lt;/c&gt; falls in. The session is the resumable cursor: bind one &lt;c&gt;sessionId&lt;/c&gt; at page 1 and pass it on every next page.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListSeatsApiResponse> ListSeatsAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// List seats
        /// </summary>
        /// <remarks>
        /// Seat paging is deterministic by &lt;c&gt;(workspaceSeq, sk)&lt;/c&gt; across the indexed workspace scan (contract idea 0043): each page reads to cursor exhaustion so a seat appears exactly once, on exactly one page, in ascending seat-projection order, every seat &lt;c&gt;workspaceSeq&lt;/c&gt; &lt;c&gt;&amp;lt;&lt;/c&gt; the page &lt;c&gt;workspaceSeqHi&lt;/c&gt;. A seat moving later is never deleted by the index and is picked up on the page its &lt;c&gt;workspaceSeq&lt;/c&gt; falls in. The session is the resumable cursor: bind one &lt;c&gt;sessionId&lt;/c&gt; at page 1 and pass it on every next page.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListSeatsApiResponse> ListSeatsOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// List stored workflows
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListWorkflowsApiResponse> ListWorkflowsAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// List stored workflows
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IListWorkflowsApiResponse> ListWorkflowsOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Redeem activation code
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRedeemActivationCodeApiResponse> RedeemActivationCodeAsync(string idempotencyKey, Model.RedeemCodeRequest redeemCodeRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Redeem activation code
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRedeemActivationCodeApiResponse> RedeemActivationCodeOrDefaultAsync(string idempotencyKey, Model.RedeemCodeRequest redeemCodeRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Request a quote
        /// </summary>
        /// <remarks>
        /// Quote requests are workspace deltas (idea 0047: view-driven read-model writes; no cross-partition transaction).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRequestBillingQuoteApiResponse> RequestBillingQuoteAsync(Model.QuoteRequestDraft quoteRequestDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// Request a quote
        /// </summary>
        /// <remarks>
        /// Quote requests are workspace deltas (idea 0047: view-driven read-model writes; no cross-partition transaction).
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRequestBillingQuoteApiResponse> RequestBillingQuoteOrDefaultAsync(Model.QuoteRequestDraft quoteRequestDraft, CancellationToken cancellationToken = default);
        /// <summary>
        /// Render a receipt&#39;s PDF (async job)
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRequestBillingReceiptPdfApiResponse> RequestBillingReceiptPdfAsync(System.Guid receiptId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Render a receipt&#39;s PDF (async job)
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IRequestBillingReceiptPdfApiResponse> RequestBillingReceiptPdfOrDefaultAsync(System.Guid receiptId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Resend invite
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IResendSeatInviteApiResponse> ResendSeatInviteAsync(System.Guid seatId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Resend invite
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IResendSeatInviteApiResponse> ResendSeatInviteOrDefaultAsync(System.Guid seatId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Save the corporate quote-request profile
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ISaveCorporateProfileApiResponse> SaveCorporateProfileAsync(Model.CorporateProfile corporateProfile, CancellationToken cancellationToken = default);
        /// <summary>
        /// Save the corporate quote-request profile
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ISaveCorporateProfileApiResponse> SaveCorporateProfileOrDefaultAsync(Model.CorporateProfile corporateProfile, CancellationToken cancellationToken = default);
        /// <summary>
        /// Save a workflow
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ISaveWorkflowApiResponse> SaveWorkflowAsync(Model.WorkflowKind kind, Model.WorkflowConfig workflowConfig, CancellationToken cancellationToken = default);
        /// <summary>
        /// Save a workflow
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ISaveWorkflowApiResponse> SaveWorkflowOrDefaultAsync(Model.WorkflowKind kind, Model.WorkflowConfig workflowConfig, CancellationToken cancellationToken = default);
        /// <summary>
        /// Set a member&#39;s billing-admin flag
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ISetBillingAdminApiResponse> SetBillingAdminAsync(System.Guid userId, Model.BillingAdminRequest billingAdminRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Set a member&#39;s billing-admin flag
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<ISetBillingAdminApiResponse> SetBillingAdminOrDefaultAsync(System.Guid userId, Model.BillingAdminRequest billingAdminRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unassign seat
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IUnassignSeatApiResponse> UnassignSeatAsync(System.Guid seatId, string idempotencyKey, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unassign seat
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        Task<IUnassignSeatApiResponse> UnassignSeatOrDefaultAsync(System.Guid seatId, string idempotencyKey, CancellationToken cancellationToken = default);
    }
}
