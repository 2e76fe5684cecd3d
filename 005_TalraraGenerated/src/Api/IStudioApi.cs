using System;
using System.Threading;
using System.Threading.Tasks;

namespace Talrara.Generated.Api;

/// <summary>
/// Studio — operator surface.
/// </summary>
/// <remarks>
/// 
/// The operator surface. Authenticated ONLY with a staff-issued tenant-bound bearer JWT — a Mosque key is rejected here, and vice versa (spec TS_02 §2; spec/operator-surface.md §1, §3). Operator actions do NOT use Mosque idempotency keys: instead they require a `reason` free-text field (spec §7) and write an operator-attributed audit row with `actor = staff:<uuid>` (not `api-key` — spec §9).
///
/// In non-Bearer stub mode the guard does NOT emit the spec §10 `401 unauthenticated` (spec §2); a request with no `Authorization` header is still authenticated as that principal with permission to call every operation. Only a malformed `Authorization` header that is present but not a valid staff token, or a staff token that resolves to an inactive (`disabled`/terminated) staff row, fails with `401 unauthenticated`. Receiving a valid bearer does not imply authorization: each operation also enforces the signed-in role, so a precise authenticated response can be `403 permission_denied` when that role cannot perform that operation.
/// </remarks>
public interface IStudioApi : IApi
{
    /// <summary>
    /// Events is the only member here that is not an operation. Every operation on this interface
    /// comes as a pair with identical parameters and the same response interface. One is the plain
    /// Async form and the other is the OrDefaultAsync form, and no shown method takes an event
    /// argument.
    /// </summary>
    StudioApiEvents Events { get; }

    /// <summary>
    /// Add an organisation member
    /// </summary>
    Task<IStudioAddOrgMemberApiResponse> StudioAddOrgMemberAsync(Guid orgId, global::Talrara.Generated.Model.StudioAddMemberRequest studioAddMemberRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally add an organisation member
    /// </summary>
    Task<IStudioAddOrgMemberApiResponse> StudioAddOrgMemberOrDefaultAsync(Guid orgId, global::Talrara.Generated.Model.StudioAddMemberRequest studioAddMemberRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Add an organisation note
    /// </summary>
    Task<IStudioAddOrgNoteApiResponse> StudioAddOrgNoteAsync(Guid orgId, global::Talrara.Generated.Model.StudioNoteDraft studioNoteDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally add an organisation note
    /// </summary>
    Task<IStudioAddOrgNoteApiResponse> StudioAddOrgNoteOrDefaultAsync(Guid orgId, global::Talrara.Generated.Model.StudioNoteDraft studioNoteDraft, CancellationToken cancellationToken = default);
    /// <summary>
    /// Anonymise account
    /// </summary>
    Task<IStudioAnonymiseAccountApiResponse> StudioAnonymiseAccountAsync(Guid userId, global::Talrara.Generated.Model.StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally anonymise account
    /// </summary>
    Task<IStudioAnonymiseAccountApiResponse> StudioAnonymiseAccountOrDefaultAsync(Guid userId, global::Talrara.Generated.Model.StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Approve removal of an organisation
    /// </summary>
    Task<IStudioApproveOrgClosureApiResponse> StudioApproveOrgClosureAsync(Guid closureId, global::Talrara.Generated.Model.StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally approve removal of an organisation
    /// </summary>
    Task<IStudioApproveOrgClosureApiResponse> StudioApproveOrgClosureOrDefaultAsync(Guid closureId, global::Talrara.Generated.Model.StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Cancel removal of an organisation
    /// </summary>
    Task<IStudioCancelOrgClosureApiResponse> StudioCancelOrgClosureAsync(Guid closureId, global::Talrara.Generated.Model.StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally cancel removal of an organisation
    /// </summary>
    Task<IStudioCancelOrgClosureApiResponse> StudioCancelOrgClosureOrDefaultAsync(Guid closureId, global::Talrara.Generated.Model.StudioReasonRequest studioReasonRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Change own password
    /// </summary>
    Task<IStudioChangeOwnPasswordApiResponse> StudioChangeOwnPasswordAsync(global::Talrara.Generated.Model.StaffPasswordChangeRequest staffPasswordChangeRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally change own password
    /// </summary>
    Task<IStudioChangeOwnPasswordApiResponse> StudioChangeOwnPasswordOrDefaultAsync(global::Talrara.Generated.Model.StaffPasswordChangeRequest staffPasswordChangeRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Add an organisation
    /// </summary>
    Task<IStudioCreateOrgApiResponse> StudioCreateOrgAsync(global::Talrara.Generated.Model.StudioCreateOrgRequest studioCreateOrgRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally add an organisation
    /// </summary>
    Task<IStudioCreateOrgApiResponse> StudioCreateOrgOrDefaultAsync(global::Talrara.Generated.Model.StudioCreateOrgRequest studioCreateOrgRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Add a staff account
    /// </summary>
    Task<IStudioCreateStaffApiResponse> StudioCreateStaffAsync(global::Talrara.Generated.Model.CreateStaffRequest createStaffRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally add a staff account
    /// </summary>
    Task<IStudioCreateStaffApiResponse> StudioCreateStaffOrDefaultAsync(global::Talrara.Generated.Model.CreateStaffRequest createStaffRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Record an account MFA setup attempt
    /// </summary>
    Task<IStudioEnrollMfaApiResponse> StudioEnrollMfaAsync(global::Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally record an account MFA setup attempt
    /// </summary>
    Task<IStudioEnrollMfaApiResponse> StudioEnrollMfaOrDefaultAsync(global::Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// View account
    /// </summary>
    /// <remarks>
    /// 
    /// `404 not_found` when the account does not exist. `orgShares` counts the *other* organisations the account is a member of — membership isn't surfaced across the boundary (spec/operator-surface.md §6).
    /// </remarks>
    Task<IStudioGetAccountApiResponse> StudioGetAccountAsync(Guid userId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view account
    /// </summary>
    /// <remarks>
    /// 
    /// `404 not_found` when the account does not exist. `orgShares` counts the *other* organisations the account is a member of — membership isn't surfaced across the boundary (spec/operator-surface.md §6).
    /// </remarks>
    Task<IStudioGetAccountApiResponse> StudioGetAccountOrDefaultAsync(Guid userId, CancellationToken cancellationToken = default);
    /// <summary>
    /// View an enquiry
    /// </summary>
    Task<IStudioGetContactRequestApiResponse> StudioGetContactRequestAsync(Guid requestId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view an enquiry
    /// </summary>
    Task<IStudioGetContactRequestApiResponse> StudioGetContactRequestOrDefaultAsync(Guid requestId, CancellationToken cancellationToken = default);
    /// <summary>
    /// View operator dashboard
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only operator dashboard snapshot per **spec/operator-surface.md §12**. `organisationCount` / `accountCount` / `projectCount` are the same reconciled figures as `GET /v1/studio/platform` (byte-identical); the `*New7d` fields are 7-day creation windows; `orgsHandedOver7d` counts repossession hand-overs completed in the last 7 days (spec §12 — orphaned handed-over accounts are counted among `accountCount`, not just when `GET /v1/studio/accounts` runs); `activationsRedeemed7d` / `activationsRedeemed30d` count LICENSE activation codes redeemed in the last 7 / 30 days; `mauPerOrg` is a whole-integer approximate month-to-date average over non-deleted organisations (no per-org current-month usage materialisation, no fake precision). The `unresolvedEnquiryCount` block includes customer enquiries, operational bug tickets/reports, and repossession enquiries; the repossession split is repurposed to count non-prospect `repossess-enquiry` rows still `new` or `in-progress`; this block also exposes `openTicketsByPriority` / `oldestOpenTicketHours` over the open-ticket subset for triage prioritisation. The `refundQueue` block is a capped sample plus `total` for payment refund requests. `auditRecent` is the most recent operator-attributed actions (shape mirrors `AmalAuditEntry` but with the actor's staff-scoped id under `actorId`), capped at 8 rows.
    /// 
    /// The previously unspec'd response fields are now named: `activationsRedeemed7d` / `activationsRedeemed30d` (recent LICENSE activation activity, distinct from the all-time `activationsRedeemed` kept for byte-identical parity) and the review sub-object is grouped under `reviews` (`queue` / `signalCount` / `verdictCount` / `note`). The dashboard `auditRecent` sample was already capped at 8 by the schema.
    /// </remarks>
    Task<IStudioGetDashboardApiResponse> StudioGetDashboardAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view operator dashboard
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only operator dashboard snapshot per **spec/operator-surface.md §12**. `organisationCount` / `accountCount` / `projectCount` are the same reconciled figures as `GET /v1/studio/platform` (byte-identical); the `*New7d` fields are 7-day creation windows; `orgsHandedOver7d` counts repossession hand-overs completed in the last 7 days (spec §12 — orphaned handed-over accounts are counted among `accountCount`, not just when `GET /v1/studio/accounts` runs); `activationsRedeemed7d` / `activationsRedeemed30d` count LICENSE activation codes redeemed in the last 7 / 30 days; `mauPerOrg` is a whole-integer approximate month-to-date average over non-deleted organisations (no per-org current-month usage materialisation, no fake precision). The `unresolvedEnquiryCount` block includes customer enquiries, operational bug tickets/reports, and repossession enquiries; the repossession split is repurposed to count non-prospect `repossess-enquiry` rows still `new` or `in-progress`; this block also exposes `openTicketsByPriority` / `oldestOpenTicketHours` over the open-ticket subset for triage prioritisation. The `refundQueue` block is a capped sample plus `total` for payment refund requests. `auditRecent` is the most recent operator-attributed actions (shape mirrors `AmalAuditEntry` but with the actor's staff-scoped id under `actorId`), capped at 8 rows.
    /// 
    /// The previously unspec'd response fields are now named: `activationsRedeemed7d` / `activationsRedeemed30d` (recent LICENSE activation activity, distinct from the all-time `activationsRedeemed` kept for byte-identical parity) and the review sub-object is grouped under `reviews` (`queue` / `signalCount` / `verdictCount` / `note`). The dashboard `auditRecent` sample was already capped at 8 by the schema.
    /// </remarks>
    Task<IStudioGetDashboardApiResponse> StudioGetDashboardOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// View operator metrics
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only global operator metrics. Account activity is a monthly peak average; LICENSE activation metrics report activated codes.
    /// </remarks>
    Task<IStudioGetMetricsApiResponse> StudioGetMetricsAsync(Talrara.Generated.Client.Option<int> months = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view operator metrics
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only global operator metrics. Account activity is a monthly peak average; LICENSE activation metrics report activated codes.
    /// </remarks>
    Task<IStudioGetMetricsApiResponse> StudioGetMetricsOrDefaultAsync(Talrara.Generated.Client.Option<int> months = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// View office contract settings
    /// </summary>
    Task<IStudioGetOfficeTermsApiResponse> StudioGetOfficeTermsAsync(Guid orgId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view office contract settings
    /// </summary>
    Task<IStudioGetOfficeTermsApiResponse> StudioGetOfficeTermsOrDefaultAsync(Guid orgId, CancellationToken cancellationToken = default);
    /// <summary>
    /// View organisation
    /// </summary>
    Task<IStudioGetOrgApiResponse> StudioGetOrgAsync(Guid orgId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view organisation
    /// </summary>
    Task<IStudioGetOrgApiResponse> StudioGetOrgOrDefaultAsync(Guid orgId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Retrieve organisation billing
    /// </summary>
    Task<IStudioGetOrgBillingApiResponse> StudioGetOrgBillingAsync(Guid orgId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally retrieve organisation billing
    /// </summary>
    Task<IStudioGetOrgBillingApiResponse> StudioGetOrgBillingOrDefaultAsync(Guid orgId, CancellationToken cancellationToken = default);
    /// <summary>
    /// View passkey policy
    /// </summary>
    Task<IStudioGetPasskeyPolicyApiResponse> StudioGetPasskeyPolicyAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view passkey policy
    /// </summary>
    Task<IStudioGetPasskeyPolicyApiResponse> StudioGetPasskeyPolicyOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// View payment
    /// </summary>
    Task<IStudioGetPaymentApiResponse> StudioGetPaymentAsync(Guid paymentId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view payment
    /// </summary>
    Task<IStudioGetPaymentApiResponse> StudioGetPaymentOrDefaultAsync(Guid paymentId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Retrieve platform
    /// </summary>
    Task<IStudioGetPlatformApiResponse> StudioGetPlatformAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally retrieve platform
    /// </summary>
    Task<IStudioGetPlatformApiResponse> StudioGetPlatformOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// This reads the same settings that StudioUpdatePlatformSettingsAsync writes with a
    /// PlatformPolicyUpdate, which that method's summary calls account security settings. It takes
    /// no parameters beyond cancellation, so there is nothing to filter or page, and no reason
    /// field is sent because it is a read.
    /// </summary>
    Task<IStudioGetPlatformSettingsApiResponse> StudioGetPlatformSettingsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// This is the OrDefault partner of the settings read. It has the same signature and returns
    /// IStudioGetPlatformSettingsApiResponse, so callers can switch between the two without
    /// changing how they handle the result.
    /// </summary>
    Task<IStudioGetPlatformSettingsApiResponse> StudioGetPlatformSettingsOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// List releases
    /// </summary>
    Task<IStudioGetReleasesApiResponse> StudioGetReleasesAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list releases
    /// </summary>
    Task<IStudioGetReleasesApiResponse> StudioGetReleasesOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// View security signals
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only security audit over the trailing window (default 14 days, max 90). Bad logins by IP, and listing/ordering/license-export bursts by account, indicate probing or enumeration. `topIps` is capped; summarise rather than paging as for an enumerable list.&lt;br&gt;**Spec deviation:** unlike the other operator reads (`POST /v1/studio/staff/me`, `GET /v1/studio/platform`), a valid staff bearer is REQUIRED here — the spec §10 `401 unauthenticated` IS emitted — because this read returns account-identifying signal and is not on the non-Bearer-stub-mode switch list. A `Bearer anything` stub-mode assertion yields `401`, not the §10 mock-mode envelope.
    /// </remarks>
    Task<IStudioGetSecurityApiResponse> StudioGetSecurityAsync(Talrara.Generated.Client.Option<string> window = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view security signals
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only security audit over the trailing window (default 14 days, max 90). Bad logins by IP, and listing/ordering/license-export bursts by account, indicate probing or enumeration. `topIps` is capped; summarise rather than paging as for an enumerable list.&lt;br&gt;**Spec deviation:** unlike the other operator reads (`POST /v1/studio/staff/me`, `GET /v1/studio/platform`), a valid staff bearer is REQUIRED here — the spec §10 `401 unauthenticated` IS emitted — because this read returns account-identifying signal and is not on the non-Bearer-stub-mode switch list. A `Bearer anything` stub-mode assertion yields `401`, not the §10 mock-mode envelope.
    /// </remarks>
    Task<IStudioGetSecurityApiResponse> StudioGetSecurityOrDefaultAsync(Talrara.Generated.Client.Option<string> window = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// View today
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only feed of what needs attention today — open repossessions, unredeemed codes, renewal-risk organisations. Derived live per spec §16: no fixed counts.
    /// </remarks>
    Task<IStudioGetTodayApiResponse> StudioGetTodayAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view today
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only feed of what needs attention today — open repossessions, unredeemed codes, renewal-risk organisations. Derived live per spec §16: no fixed counts.
    /// </remarks>
    Task<IStudioGetTodayApiResponse> StudioGetTodayOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Update an enquiry
    /// </summary>
    Task<IStudioHandleContactRequestApiResponse> StudioHandleContactRequestAsync(Guid requestId, Talrara.Generated.Client.Option<global::Talrara.Generated.Model.StudioContactHandled?> studioContactHandled = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update an enquiry
    /// </summary>
    Task<IStudioHandleContactRequestApiResponse> StudioHandleContactRequestOrDefaultAsync(Guid requestId, Talrara.Generated.Client.Option<global::Talrara.Generated.Model.StudioContactHandled?> studioContactHandled = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Handle a deletion request
    /// </summary>
    Task<IStudioHandleDeletionRequestApiResponse> StudioHandleDeletionRequestAsync(Guid requestId, global::Talrara.Generated.Model.StudioDeletionHandled studioDeletionHandled, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally handle a deletion request
    /// </summary>
    Task<IStudioHandleDeletionRequestApiResponse> StudioHandleDeletionRequestOrDefaultAsync(Guid requestId, global::Talrara.Generated.Model.StudioDeletionHandled studioDeletionHandled, CancellationToken cancellationToken = default);
    /// <summary>
    /// This health check takes no identifiers, body or filters, only a cancellation token. Like the
    /// other reads on this interface, it carries no reason field and no idempotency key.
    /// </summary>
    Task<IStudioHealthApiResponse> StudioHealthAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// This is the OrDefault partner of the health check. It has the same signature and returns
    /// IStudioHealthApiResponse, so code written against one form also compiles against the other.
    /// </summary>
    Task<IStudioHealthApiResponse> StudioHealthOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Update audit visibility
    /// </summary>
    Task<IStudioHideAuditApiResponse> StudioHideAuditAsync(Guid auditId, global::Talrara.Generated.Model.AuditHideRequest auditHideRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update audit visibility
    /// </summary>
    Task<IStudioHideAuditApiResponse> StudioHideAuditOrDefaultAsync(Guid auditId, global::Talrara.Generated.Model.AuditHideRequest auditHideRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Import price index rows
    /// </summary>
    Task<IStudioImportPriceIndexApiResponse> StudioImportPriceIndexAsync(string idempotencyKey, global::Talrara.Generated.Model.PriceIndexImport priceIndexImport, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally import price index rows
    /// </summary>
    Task<IStudioImportPriceIndexApiResponse> StudioImportPriceIndexOrDefaultAsync(string idempotencyKey, global::Talrara.Generated.Model.PriceIndexImport priceIndexImport, CancellationToken cancellationToken = default);
    /// <summary>
    /// Issue activation code
    /// </summary>
    Task<IStudioIssueActivationCodeApiResponse> StudioIssueActivationCodeAsync(string idempotencyKey, global::Talrara.Generated.Model.IssueCodeRequest issueCodeRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally issue activation code
    /// </summary>
    Task<IStudioIssueActivationCodeApiResponse> StudioIssueActivationCodeOrDefaultAsync(string idempotencyKey, global::Talrara.Generated.Model.IssueCodeRequest issueCodeRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// List accounts
    /// </summary>
    /// <remarks>
    /// 
    /// Paginated account directory (spec/operator-surface.md §6). No name/address columns. `orgCount` includes a repossession host-org (it is a real member); `isDeleted` is computed across the real-member orgs.
    /// </remarks>
    Task<IStudioListAccountsApiResponse> StudioListAccountsAsync(Talrara.Generated.Client.Option<string> q = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list accounts
    /// </summary>
    /// <remarks>
    /// 
    /// Paginated account directory (spec/operator-surface.md §6). No name/address columns. `orgCount` includes a repossession host-org (it is a real member); `isDeleted` is computed across the real-member orgs.
    /// </remarks>
    Task<IStudioListAccountsApiResponse> StudioListAccountsOrDefaultAsync(Talrara.Generated.Client.Option<string> q = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List activation codes
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only ledger of LICENSE activation codes across organisations, numeric tail visible, full value never (spec §6). Newest-first (`?limit` default 20, max 100), each code carrying the organisation's display name (`orgName`, see X-Organisations-Display-Names).
    /// </remarks>
    Task<IStudioListActivationCodesApiResponse> StudioListActivationCodesAsync(Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<int> limit = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list activation codes
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only ledger of LICENSE activation codes across organisations, numeric tail visible, full value never (spec §6). Newest-first (`?limit` default 20, max 100), each code carrying the organisation's display name (`orgName`, see X-Organisations-Display-Names).
    /// </remarks>
    Task<IStudioListActivationCodesApiResponse> StudioListActivationCodesOrDefaultAsync(Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<int> limit = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Read operator audit trail
    /// </summary>
    /// <remarks>
    /// 
    /// Spec §15 audit visibility. Filters: `staffId`, `action`, `targetKind`, `targetId`, `orgId`, `since`, `until` (since &gt; until is `validation_error`), `format` (`json` | `csv`). Bare CSV bytes when `?format=csv` (`text/csv`), JSON envelope otherwise. Paginated by `limit` (default 50, max 200) and `after` (the previous page's last id). Response headers `X-Audit-Export-Event-Id` (the just-minted meta-audit row) and `X-Audit-Trail-Complete` are set on BOTH formats. Every successful CSV read appends a `studio.audit.exported` row that is exported intact but excluded from the page cursor; its own response headers let the caller verify export was recorded.
    /// </remarks>
    Task<IStudioListAuditApiResponse> StudioListAuditAsync(Talrara.Generated.Client.Option<System.Guid> staffId = default, Talrara.Generated.Client.Option<string> action = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<string> format = default, Talrara.Generated.Client.Option<string> targetKind = default, Talrara.Generated.Client.Option<System.Guid> targetId = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally read operator audit trail
    /// </summary>
    /// <remarks>
    /// 
    /// Spec §15 audit visibility. Filters: `staffId`, `action`, `targetKind`, `targetId`, `orgId`, `since`, `until` (since &gt; until is `validation_error`), `format` (`json` | `csv`). Bare CSV bytes when `?format=csv` (`text/csv`), JSON envelope otherwise. Paginated by `limit` (default 50, max 200) and `after` (the previous page's last id). Response headers `X-Audit-Export-Event-Id` (the just-minted meta-audit row) and `X-Audit-Trail-Complete` are set on BOTH formats. Every successful CSV read appends a `studio.audit.exported` row that is exported intact but excluded from the page cursor; its own response headers let the caller verify export was recorded.
    /// </remarks>
    Task<IStudioListAuditApiResponse> StudioListAuditOrDefaultAsync(Talrara.Generated.Client.Option<System.Guid> staffId = default, Talrara.Generated.Client.Option<string> action = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<string> format = default, Talrara.Generated.Client.Option<string> targetKind = default, Talrara.Generated.Client.Option<System.Guid> targetId = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List customer enquiries
    /// </summary>
    /// <remarks>
    /// 
    /// Spec/operator-surface.md §14. Customer enquiries aggregate apex tickets and repossession enquiries in one submitted-time list. `kind` selects `enquiry` (SUPPORT/RENEWAL/UPGRADE) or `bug` (operational BUG tickets) from each source's own closed contract vocabulary (`*EnquiryKind` / `*TicketKind`) — no down-conversion; `status` is `new` | `open` | `answered` | `waiting-on-customer` | `resolved` | `closed` (repossession items collapse their `new`, `in-progress` → `open`, `completed` → `closed`; `waiting-on-customer` has no repossession source and matches none); `priority` (enquiries don't carry one); `assignee` — enquiries report `unassigned`, tickets report their operator-inbox assignee (keyset `unassigned` | `mine` | `<staff uuid>`). Customer ticket replies are mirrored into `items[].transcript`; `queue` is ONLY a denormalised `kind`/`status` alias; `assignedStaffId` (present on tickets only) is the operator-inbox owner; `missionCode` is the customer-claimed adoption code (permanently unique) and `foundingTierAtSubmission` the founding-tier code inferred from that mission at submission time when founding; `message` is 400 chars on operational bug tickets and 4000 on every other enquiry. Unknown `query` filters rejected.
    /// </remarks>
    Task<IStudioListContactRequestsApiResponse> StudioListContactRequestsAsync(Talrara.Generated.Client.Option<string?> ticketStatus = default, Talrara.Generated.Client.Option<string?> priority = default, Talrara.Generated.Client.Option<string?> assignee = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<string?> kind = default, Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list customer enquiries
    /// </summary>
    /// <remarks>
    /// 
    /// Spec/operator-surface.md §14. Customer enquiries aggregate apex tickets and repossession enquiries in one submitted-time list. `kind` selects `enquiry` (SUPPORT/RENEWAL/UPGRADE) or `bug` (operational BUG tickets) from each source's own closed contract vocabulary (`*EnquiryKind` / `*TicketKind`) — no down-conversion; `status` is `new` | `open` | `answered` | `waiting-on-customer` | `resolved` | `closed` (repossession items collapse their `new`, `in-progress` → `open`, `completed` → `closed`; `waiting-on-customer` has no repossession source and matches none); `priority` (enquiries don't carry one); `assignee` — enquiries report `unassigned`, tickets report their operator-inbox assignee (keyset `unassigned` | `mine` | `<staff uuid>`). Customer ticket replies are mirrored into `items[].transcript`; `queue` is ONLY a denormalised `kind`/`status` alias; `assignedStaffId` (present on tickets only) is the operator-inbox owner; `missionCode` is the customer-claimed adoption code (permanently unique) and `foundingTierAtSubmission` the founding-tier code inferred from that mission at submission time when founding; `message` is 400 chars on operational bug tickets and 4000 on every other enquiry. Unknown `query` filters rejected.
    /// </remarks>
    Task<IStudioListContactRequestsApiResponse> StudioListContactRequestsOrDefaultAsync(Talrara.Generated.Client.Option<string?> ticketStatus = default, Talrara.Generated.Client.Option<string?> priority = default, Talrara.Generated.Client.Option<string?> assignee = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<string?> kind = default, Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List deletion requests
    /// </summary>
    Task<IStudioListDeletionRequestsApiResponse> StudioListDeletionRequestsAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list deletion requests
    /// </summary>
    Task<IStudioListDeletionRequestsApiResponse> StudioListDeletionRequestsOrDefaultAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Read the operator console's own audit trail
    /// </summary>
    /// <remarks>
    /// 
    /// Every authenticated operator hit on a `/v1/studio/*` endpoint mints one row (read and mutation alike), whether it read or mutated — so `GET /v1/studio/audit` stays a filtered view of this trail: the "what did the operator surface do" record (spec/operator-surface.md §15 audit visibility). `path` carries the bounded route shape plus at most a fixed caller-named allow-list of non-secret query keys, never a raw path or a secret-bearing query value; per-view reads like `support.office.viewed` still add their own scoped `studio.support.*` row with target-grant attribution. The export/list observability reads themselves (feeds/exports and their filtered views over any operator table — spec §17) are excluded so a CSV export of this very trail stays strictly more inclusive (no unbounded row inflation and no recursion on its own pagination cursor). `method` / `status` / `since` / `until` filter; `after` paginates newest-first.
    /// </remarks>
    Task<IStudioListOpsConsoleAuditApiResponse> StudioListOpsConsoleAuditAsync(Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<long> before = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally read the operator console's own audit trail
    /// </summary>
    /// <remarks>
    /// 
    /// Every authenticated operator hit on a `/v1/studio/*` endpoint mints one row (read and mutation alike), whether it read or mutated — so `GET /v1/studio/audit` stays a filtered view of this trail: the "what did the operator surface do" record (spec/operator-surface.md §15 audit visibility). `path` carries the bounded route shape plus at most a fixed caller-named allow-list of non-secret query keys, never a raw path or a secret-bearing query value; per-view reads like `support.office.viewed` still add their own scoped `studio.support.*` row with target-grant attribution. The export/list observability reads themselves (feeds/exports and their filtered views over any operator table — spec §17) are excluded so a CSV export of this very trail stays strictly more inclusive (no unbounded row inflation and no recursion on its own pagination cursor). `method` / `status` / `since` / `until` filter; `after` paginates newest-first.
    /// </remarks>
    Task<IStudioListOpsConsoleAuditApiResponse> StudioListOpsConsoleAuditOrDefaultAsync(Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<long> before = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Read operational events reported by hosts
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only feed of the operational events on the consent-minimal stream hosts report (spec/operator-surface.md). Newest first; `kind` / `level` / `source` (locale-relevant population bookkeeping, host-layer database-locale state, or contract-adjacent future-locale observations; apex staff-session/fallback/repair events remain rejected by ingest) / `orgId` / `since` / `until` (since &gt; until → 400 `validation_error`)
    /// filter; `format` selects JSON or CSV.
    /// </remarks>
    Task<IStudioListOpsEventsApiResponse> StudioListOpsEventsAsync(Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventKind> kind = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventLevel> level = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventSource> source = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally read operational events reported by hosts
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only feed of the operational events on the consent-minimal stream hosts report (spec/operator-surface.md). Newest first; `kind` / `level` / `source` (locale-relevant population bookkeeping, host-layer database-locale state, or contract-adjacent future-locale observations; apex staff-session/fallback/repair events remain rejected by ingest) / `orgId` / `since` / `until` (since &gt; until → 400 `validation_error`)
    /// filter; `format` selects JSON or CSV.
    /// </remarks>
    Task<IStudioListOpsEventsApiResponse> StudioListOpsEventsOrDefaultAsync(Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventKind> kind = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventLevel> level = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.OpsEventSource> source = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List provider orders
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only print-order ledger (spec/operator-surface.md §13 gatewayOrders). `**name** is the organisation's display name** (from a non-removed `Active` or `Dunning` lifecycle row; otherwise `null`); `**place**` is the project's `displayName` (see X-Projects-Display-Names). Max expected log-in page 200 rows (100+ real configured projects — operational watch-line, not a hard ceiling). Oldest order per project is date-only and undated until Budget-tier backfill (winters removed).
    /// </remarks>
    Task<IStudioListOrdersApiResponse> StudioListOrdersAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<string?> provider = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list provider orders
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only print-order ledger (spec/operator-surface.md §13 gatewayOrders). `**name** is the organisation's display name** (from a non-removed `Active` or `Dunning` lifecycle row; otherwise `null`); `**place**` is the project's `displayName` (see X-Projects-Display-Names). Max expected log-in page 200 rows (100+ real configured projects — operational watch-line, not a hard ceiling). Oldest order per project is date-only and undated until Budget-tier backfill (winters removed).
    /// </remarks>
    Task<IStudioListOrdersApiResponse> StudioListOrdersOrDefaultAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<string?> provider = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List organisation closures
    /// </summary>
    Task<IStudioListOrgClosuresApiResponse> StudioListOrgClosuresAsync(Talrara.Generated.Client.Option<string?> status = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list organisation closures
    /// </summary>
    Task<IStudioListOrgClosuresApiResponse> StudioListOrgClosuresOrDefaultAsync(Talrara.Generated.Client.Option<string?> status = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List organisation notes
    /// </summary>
    Task<IStudioListOrgNotesApiResponse> StudioListOrgNotesAsync(Guid orgId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list organisation notes
    /// </summary>
    Task<IStudioListOrgNotesApiResponse> StudioListOrgNotesOrDefaultAsync(Guid orgId, CancellationToken cancellationToken = default);
    /// <summary>
    /// List organisations
    /// </summary>
    /// <remarks>
    /// 
    /// Paginated organisation ledger, newest first (spec/operator-surface.md §6), server-side `?limit` (default 20, max 100) and `?after` (the previous page's last id — a uuid the caller already saw; an empty page echoes it back so paging terminates; an unknown id yields 400 `invalid_cursor`, never a restart from page 1).&lt;br&gt;The repossession host-org is included (it is a real organisation with data); `isDeleted` is `true` only when ALL real-member organisations are deleted, so a repossession host never flips an account to deleted.
    /// </remarks>
    Task<IStudioListOrgsApiResponse> StudioListOrgsAsync(Talrara.Generated.Client.Option<string> q = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.SubscriptionStatus> status = default, Talrara.Generated.Client.Option<string?> subscription = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list organisations
    /// </summary>
    /// <remarks>
    /// 
    /// Paginated organisation ledger, newest first (spec/operator-surface.md §6), server-side `?limit` (default 20, max 100) and `?after` (the previous page's last id — a uuid the caller already saw; an empty page echoes it back so paging terminates; an unknown id yields 400 `invalid_cursor`, never a restart from page 1).&lt;br&gt;The repossession host-org is included (it is a real organisation with data); `isDeleted` is `true` only when ALL real-member organisations are deleted, so a repossession host never flips an account to deleted.
    /// </remarks>
    Task<IStudioListOrgsApiResponse> StudioListOrgsOrDefaultAsync(Talrara.Generated.Client.Option<string> q = default, Talrara.Generated.Client.Option<Talrara.Generated.Model.SubscriptionStatus> status = default, Talrara.Generated.Client.Option<string?> subscription = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List passkey registrations
    /// </summary>
    Task<IStudioListPasskeysApiResponse> StudioListPasskeysAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list passkey registrations
    /// </summary>
    Task<IStudioListPasskeysApiResponse> StudioListPasskeysOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Read the payment-pipeline audit log
    /// </summary>
    /// <remarks>
    /// 
    /// Global payment-pipeline audit (spec/operator-surface.md §23). JSONL; paginated by `?limit` (default 20, max 100) + `?after` (page token).
    /// </remarks>
    Task<IStudioListPaymentEventsApiResponse> StudioListPaymentEventsAsync(Talrara.Generated.Client.Option<string?> outcome = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally read the payment-pipeline audit log
    /// </summary>
    /// <remarks>
    /// 
    /// Global payment-pipeline audit (spec/operator-surface.md §23). JSONL; paginated by `?limit` (default 20, max 100) + `?after` (page token).
    /// </remarks>
    Task<IStudioListPaymentEventsApiResponse> StudioListPaymentEventsOrDefaultAsync(Talrara.Generated.Client.Option<string?> outcome = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List payments
    /// </summary>
    /// <remarks>
    /// 
    /// Global read-only payment ledger (spec/operator-surface.md). `orgId` resolves from any non-removed lifecycle row; `orgName` is `null` when none exists. Paginated by `?limit` (default 20, max 100) + `?after` (the previous page's last id); `format=csv` returns bare CSV bytes (`text/csv`) with the same headers as the JSON envelope.
    /// </remarks>
    Task<IStudioListPaymentsApiResponse> StudioListPaymentsAsync(Talrara.Generated.Client.Option<string?> method = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, Talrara.Generated.Client.Option<string> format = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list payments
    /// </summary>
    /// <remarks>
    /// 
    /// Global read-only payment ledger (spec/operator-surface.md). `orgId` resolves from any non-removed lifecycle row; `orgName` is `null` when none exists. Paginated by `?limit` (default 20, max 100) + `?after` (the previous page's last id); `format=csv` returns bare CSV bytes (`text/csv`) with the same headers as the JSON envelope.
    /// </remarks>
    Task<IStudioListPaymentsApiResponse> StudioListPaymentsOrDefaultAsync(Talrara.Generated.Client.Option<string?> method = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, Talrara.Generated.Client.Option<System.DateTimeOffset> since = default, Talrara.Generated.Client.Option<System.DateTimeOffset> until = default, Talrara.Generated.Client.Option<int> limit = default, Talrara.Generated.Client.Option<string> after = default, Talrara.Generated.Client.Option<string> format = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List renewals
    /// </summary>
    /// <remarks>
    /// 
    /// `?within=30` (default) returns organisations whose renewal is still to be set, due within the next N days (spec/operator-surface.md §21). Each row carries `orgName` — the organisation's display name (spec §17, see X-Organisations-Display-Names).
    /// </remarks>
    Task<IStudioListRenewalsApiResponse> StudioListRenewalsAsync(Talrara.Generated.Client.Option<int> within = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list renewals
    /// </summary>
    /// <remarks>
    /// 
    /// `?within=30` (default) returns organisations whose renewal is still to be set, due within the next N days (spec/operator-surface.md §21). Each row carries `orgName` — the organisation's display name (spec §17, see X-Organisations-Display-Names).
    /// </remarks>
    Task<IStudioListRenewalsApiResponse> StudioListRenewalsOrDefaultAsync(Talrara.Generated.Client.Option<int> within = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List staff accounts
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only staff list for the operator's own account-admin view (spec/operator-surface.md). Unfiltered and unpaginated, newest first by `createdAt` then `id` descending.
    /// 
    /// Only a `ceo` caller may enumerate the staff table (otherwise 403 `permission_denied`); a workspace worker's own identity comes from the body-less `/v1/studio/me` instead.
    /// </remarks>
    Task<IStudioListStaffApiResponse> StudioListStaffAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list staff accounts
    /// </summary>
    /// <remarks>
    /// 
    /// Read-only staff list for the operator's own account-admin view (spec/operator-surface.md). Unfiltered and unpaginated, newest first by `createdAt` then `id` descending.
    /// 
    /// Only a `ceo` caller may enumerate the staff table (otherwise 403 `permission_denied`); a workspace worker's own identity comes from the body-less `/v1/studio/me` instead.
    /// </remarks>
    Task<IStudioListStaffApiResponse> StudioListStaffOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// List staff workspace sessions
    /// </summary>
    Task<IStudioListStaffSessionsApiResponse> StudioListStaffSessionsAsync(Guid staffId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list staff workspace sessions
    /// </summary>
    Task<IStudioListStaffSessionsApiResponse> StudioListStaffSessionsOrDefaultAsync(Guid staffId, CancellationToken cancellationToken = default);
    /// <summary>
    /// List break-glass grants
    /// </summary>
    Task<IStudioListSupportGrantsApiResponse> StudioListSupportGrantsAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally list break-glass grants
    /// </summary>
    Task<IStudioListSupportGrantsApiResponse> StudioListSupportGrantsOrDefaultAsync(Talrara.Generated.Client.Option<string?> status = default, Talrara.Generated.Client.Option<System.Guid> orgId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Sign in as a staff member
    /// </summary>
    Task<IStudioLoginApiResponse> StudioLoginAsync(global::Talrara.Generated.Model.StaffLoginRequest staffLoginRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally sign in as a staff member
    /// </summary>
    Task<IStudioLoginApiResponse> StudioLoginOrDefaultAsync(global::Talrara.Generated.Model.StaffLoginRequest staffLoginRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// End my studio session
    /// </summary>
    Task<IStudioLogoutApiResponse> StudioLogoutAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally end my studio session
    /// </summary>
    Task<IStudioLogoutApiResponse> StudioLogoutOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Current sign-in
    /// </summary>
    Task<IStudioMeApiResponse> StudioMeAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally current sign-in
    /// </summary>
    Task<IStudioMeApiResponse> StudioMeOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Record or revoke a payment offset
    /// </summary>
    Task<IStudioOffsetPaymentApiResponse> StudioOffsetPaymentAsync(Guid paymentId, string idempotencyKey, global::Talrara.Generated.Model.StudioPaymentOffsetRequest studioPaymentOffsetRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally record or revoke a payment offset
    /// </summary>
    Task<IStudioOffsetPaymentApiResponse> StudioOffsetPaymentOrDefaultAsync(Guid paymentId, string idempotencyKey, global::Talrara.Generated.Model.StudioPaymentOffsetRequest studioPaymentOffsetRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Sign in with a passkey
    /// </summary>
    Task<IStudioPasskeyLoginApiResponse> StudioPasskeyLoginAsync(global::Talrara.Generated.Model.StaffPasskeyLoginRequest staffPasskeyLoginRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally sign in with a passkey
    /// </summary>
    Task<IStudioPasskeyLoginApiResponse> StudioPasskeyLoginOrDefaultAsync(global::Talrara.Generated.Model.StaffPasskeyLoginRequest staffPasskeyLoginRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Start passkey sign-in
    /// </summary>
    Task<IStudioPasskeyLoginBeginApiResponse> StudioPasskeyLoginBeginAsync(global::Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally start passkey sign-in
    /// </summary>
    Task<IStudioPasskeyLoginBeginApiResponse> StudioPasskeyLoginBeginOrDefaultAsync(global::Talrara.Generated.Model.StaffMfaTokenRequest staffMfaTokenRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Register a passkey
    /// </summary>
    Task<IStudioPasskeyRegisterApiResponse> StudioPasskeyRegisterAsync(global::Talrara.Generated.Model.StaffPasskeyRegisterRequest staffPasskeyRegisterRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally register a passkey
    /// </summary>
    Task<IStudioPasskeyRegisterApiResponse> StudioPasskeyRegisterOrDefaultAsync(global::Talrara.Generated.Model.StaffPasskeyRegisterRequest staffPasskeyRegisterRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Start passkey registration
    /// </summary>
    Task<IStudioPasskeyRegisterBeginApiResponse> StudioPasskeyRegisterBeginAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally start passkey registration
    /// </summary>
    Task<IStudioPasskeyRegisterBeginApiResponse> StudioPasskeyRegisterBeginOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Complete operator step-up with a passkey
    /// </summary>
    Task<IStudioPasskeyStepUpApiResponse> StudioPasskeyStepUpAsync(global::Talrara.Generated.Model.StaffPasskeyAnswer staffPasskeyAnswer, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally complete operator step-up with a passkey
    /// </summary>
    Task<IStudioPasskeyStepUpApiResponse> StudioPasskeyStepUpOrDefaultAsync(global::Talrara.Generated.Model.StaffPasskeyAnswer staffPasskeyAnswer, CancellationToken cancellationToken = default);
    /// <summary>
    /// Start operator step-up with a passkey
    /// </summary>
    Task<IStudioPasskeyStepUpBeginApiResponse> StudioPasskeyStepUpBeginAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally start operator step-up with a passkey
    /// </summary>
    Task<IStudioPasskeyStepUpBeginApiResponse> StudioPasskeyStepUpBeginOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Record a payment
    /// </summary>
    Task<IStudioRecordPaymentApiResponse> StudioRecordPaymentAsync(Guid orgId, string idempotencyKey, global::Talrara.Generated.Model.StudioPaymentRequest studioPaymentRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally record a payment
    /// </summary>
    Task<IStudioRecordPaymentApiResponse> StudioRecordPaymentOrDefaultAsync(Guid orgId, string idempotencyKey, global::Talrara.Generated.Model.StudioPaymentRequest studioPaymentRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Rename a staff passkey label
    /// </summary>
    Task<IStudioRenamePasskeyApiResponse> StudioRenamePasskeyAsync(Guid passkeyId, global::Talrara.Generated.Model.StaffPasskeyRenameRequest staffPasskeyRenameRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally rename a staff passkey label
    /// </summary>
    Task<IStudioRenamePasskeyApiResponse> StudioRenamePasskeyOrDefaultAsync(Guid passkeyId, global::Talrara.Generated.Model.StaffPasskeyRenameRequest staffPasskeyRenameRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Record a renewal
    /// </summary>
    Task<IStudioRenewApiResponse> StudioRenewAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally record a renewal
    /// </summary>
    Task<IStudioRenewApiResponse> StudioRenewOrDefaultAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Send enquiry reply
    /// </summary>
    Task<IStudioReplyContactRequestApiResponse> StudioReplyContactRequestAsync(Guid requestId, global::Talrara.Generated.Model.StudioTicketReply studioTicketReply, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally send enquiry reply
    /// </summary>
    Task<IStudioReplyContactRequestApiResponse> StudioReplyContactRequestOrDefaultAsync(Guid requestId, global::Talrara.Generated.Model.StudioTicketReply studioTicketReply, CancellationToken cancellationToken = default);
    /// <summary>
    /// Request a break-glass grant
    /// </summary>
    Task<IStudioRequestSupportGrantApiResponse> StudioRequestSupportGrantAsync(global::Talrara.Generated.Model.SupportGrantRequest supportGrantRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally request a break-glass grant
    /// </summary>
    Task<IStudioRequestSupportGrantApiResponse> StudioRequestSupportGrantOrDefaultAsync(global::Talrara.Generated.Model.SupportGrantRequest supportGrantRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Reset staff MFA
    /// </summary>
    Task<IStudioResetStaffMfaApiResponse> StudioResetStaffMfaAsync(Guid staffId, global::Talrara.Generated.Model.StudioReason studioReason, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally reset staff MFA
    /// </summary>
    Task<IStudioResetStaffMfaApiResponse> StudioResetStaffMfaOrDefaultAsync(Guid staffId, global::Talrara.Generated.Model.StudioReason studioReason, CancellationToken cancellationToken = default);
    /// <summary>
    /// Revoke activation code
    /// </summary>
    Task<IStudioRevokeActivationCodeApiResponse> StudioRevokeActivationCodeAsync(Guid codeId, global::Talrara.Generated.Model.ReasonRequest reasonRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally revoke activation code
    /// </summary>
    Task<IStudioRevokeActivationCodeApiResponse> StudioRevokeActivationCodeOrDefaultAsync(Guid codeId, global::Talrara.Generated.Model.ReasonRequest reasonRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Revoke a passkey registration
    /// </summary>
    Task<IStudioRevokePasskeyApiResponse> StudioRevokePasskeyAsync(Guid passkeyId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally revoke a passkey registration
    /// </summary>
    Task<IStudioRevokePasskeyApiResponse> StudioRevokePasskeyOrDefaultAsync(Guid passkeyId, CancellationToken cancellationToken = default);
    /// <summary>
    /// End staff workspace session
    /// </summary>
    Task<IStudioRevokeStaffSessionApiResponse> StudioRevokeStaffSessionAsync(Guid staffId, Guid sessionId, Talrara.Generated.Client.Option<global::Talrara.Generated.Model.StudioReason?> studioReason = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally end staff workspace session
    /// </summary>
    Task<IStudioRevokeStaffSessionApiResponse> StudioRevokeStaffSessionOrDefaultAsync(Guid staffId, Guid sessionId, Talrara.Generated.Client.Option<global::Talrara.Generated.Model.StudioReason?> studioReason = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Revoke a break-glass grant
    /// </summary>
    Task<IStudioRevokeSupportGrantApiResponse> StudioRevokeSupportGrantAsync(Guid grantId, Talrara.Generated.Client.Option<global::Talrara.Generated.Model.SupportGrantRevoke?> supportGrantRevoke = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally revoke a break-glass grant
    /// </summary>
    Task<IStudioRevokeSupportGrantApiResponse> StudioRevokeSupportGrantOrDefaultAsync(Guid grantId, Talrara.Generated.Client.Option<global::Talrara.Generated.Model.SupportGrantRevoke?> supportGrantRevoke = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Send password setup link
    /// </summary>
    Task<IStudioSendCredentialLinkApiResponse> StudioSendCredentialLinkAsync(Guid userId, global::Talrara.Generated.Model.CredentialLinkRequest credentialLinkRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally send password setup link
    /// </summary>
    Task<IStudioSendCredentialLinkApiResponse> StudioSendCredentialLinkOrDefaultAsync(Guid userId, global::Talrara.Generated.Model.CredentialLinkRequest credentialLinkRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Stage a staff sign-in link
    /// </summary>
    Task<IStudioSendStaffLinkApiResponse> StudioSendStaffLinkAsync(Guid staffId, global::Talrara.Generated.Model.StaffLinkRequest staffLinkRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally stage a staff sign-in link
    /// </summary>
    Task<IStudioSendStaffLinkApiResponse> StudioSendStaffLinkOrDefaultAsync(Guid staffId, global::Talrara.Generated.Model.StaffLinkRequest staffLinkRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Set account password
    /// </summary>
    Task<IStudioSetAccountPasswordApiResponse> StudioSetAccountPasswordAsync(Guid userId, global::Talrara.Generated.Model.StudioAccountPasswordRequest studioAccountPasswordRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally set account password
    /// </summary>
    Task<IStudioSetAccountPasswordApiResponse> StudioSetAccountPasswordOrDefaultAsync(Guid userId, global::Talrara.Generated.Model.StudioAccountPasswordRequest studioAccountPasswordRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Enable or pause print provider
    /// </summary>
    Task<IStudioSetGatewayApiResponse> StudioSetGatewayAsync(global::Talrara.Generated.Model.GatewayToggleRequest gatewayToggleRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally enable or pause print provider
    /// </summary>
    Task<IStudioSetGatewayApiResponse> StudioSetGatewayOrDefaultAsync(global::Talrara.Generated.Model.GatewayToggleRequest gatewayToggleRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Update passkey policy
    /// </summary>
    Task<IStudioSetPasskeyPolicyApiResponse> StudioSetPasskeyPolicyAsync(global::Talrara.Generated.Model.StaffPasskeyPolicyRequest staffPasskeyPolicyRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update passkey policy
    /// </summary>
    Task<IStudioSetPasskeyPolicyApiResponse> StudioSetPasskeyPolicyOrDefaultAsync(global::Talrara.Generated.Model.StaffPasskeyPolicyRequest staffPasskeyPolicyRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Change staff password
    /// </summary>
    Task<IStudioSetPasswordApiResponse> StudioSetPasswordAsync(global::Talrara.Generated.Model.ResetPasswordRequest resetPasswordRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally change staff password
    /// </summary>
    Task<IStudioSetPasswordApiResponse> StudioSetPasswordOrDefaultAsync(global::Talrara.Generated.Model.ResetPasswordRequest resetPasswordRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Open a support workspace view
    /// </summary>
    Task<IStudioStaffWorkspaceApiResponse> StudioStaffWorkspaceAsync(Guid staffId, global::Talrara.Generated.Model.StaffWorkspaceRequest staffWorkspaceRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally open a support workspace view
    /// </summary>
    Task<IStudioStaffWorkspaceApiResponse> StudioStaffWorkspaceOrDefaultAsync(Guid staffId, global::Talrara.Generated.Model.StaffWorkspaceRequest staffWorkspaceRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Submit a passkey assertion for operator step-up
    /// </summary>
    Task<IStudioStepUpApiResponse> StudioStepUpAsync(global::Talrara.Generated.Model.StaffStepUpRequest staffStepUpRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally submit a passkey assertion for operator step-up
    /// </summary>
    Task<IStudioStepUpApiResponse> StudioStepUpOrDefaultAsync(global::Talrara.Generated.Model.StaffStepUpRequest staffStepUpRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// View support workspace
    /// </summary>
    Task<IStudioSupportOfficeViewApiResponse> StudioSupportOfficeViewAsync(Guid grantId, string view, Talrara.Generated.Client.Option<System.Guid> projectId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally view support workspace
    /// </summary>
    Task<IStudioSupportOfficeViewApiResponse> StudioSupportOfficeViewOrDefaultAsync(Guid grantId, string view, Talrara.Generated.Client.Option<System.Guid> projectId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Transfer organisation ownership
    /// </summary>
    Task<IStudioTransferOrgOwnerApiResponse> StudioTransferOrgOwnerAsync(Guid orgId, global::Talrara.Generated.Model.StudioOwnerTransferRequest studioOwnerTransferRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally transfer organisation ownership
    /// </summary>
    Task<IStudioTransferOrgOwnerApiResponse> StudioTransferOrgOwnerOrDefaultAsync(Guid orgId, global::Talrara.Generated.Model.StudioOwnerTransferRequest studioOwnerTransferRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Update account
    /// </summary>
    Task<IStudioUpdateAccountApiResponse> StudioUpdateAccountAsync(Guid userId, global::Talrara.Generated.Model.StudioAccountPatch studioAccountPatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update account
    /// </summary>
    Task<IStudioUpdateAccountApiResponse> StudioUpdateAccountOrDefaultAsync(Guid userId, global::Talrara.Generated.Model.StudioAccountPatch studioAccountPatch, CancellationToken cancellationToken = default);
    /// <summary>
    /// Update an enquiry
    /// </summary>
    Task<IStudioUpdateContactRequestApiResponse> StudioUpdateContactRequestAsync(Guid requestId, global::Talrara.Generated.Model.StudioTicketPatch studioTicketPatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update an enquiry
    /// </summary>
    Task<IStudioUpdateContactRequestApiResponse> StudioUpdateContactRequestOrDefaultAsync(Guid requestId, global::Talrara.Generated.Model.StudioTicketPatch studioTicketPatch, CancellationToken cancellationToken = default);
    /// <summary>
    /// Update office contract settings
    /// </summary>
    Task<IStudioUpdateOfficeTermsApiResponse> StudioUpdateOfficeTermsAsync(Guid orgId, global::Talrara.Generated.Model.StudioOfficeTermsUpdate studioOfficeTermsUpdate, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update office contract settings
    /// </summary>
    Task<IStudioUpdateOfficeTermsApiResponse> StudioUpdateOfficeTermsOrDefaultAsync(Guid orgId, global::Talrara.Generated.Model.StudioOfficeTermsUpdate studioOfficeTermsUpdate, CancellationToken cancellationToken = default);
    /// <summary>
    /// Update organisation
    /// </summary>
    Task<IStudioUpdateOrgApiResponse> StudioUpdateOrgAsync(Guid orgId, global::Talrara.Generated.Model.StudioOrgPatch studioOrgPatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update organisation
    /// </summary>
    Task<IStudioUpdateOrgApiResponse> StudioUpdateOrgOrDefaultAsync(Guid orgId, global::Talrara.Generated.Model.StudioOrgPatch studioOrgPatch, CancellationToken cancellationToken = default);
    /// <summary>
    /// Update account security settings
    /// </summary>
    Task<IStudioUpdatePlatformSettingsApiResponse> StudioUpdatePlatformSettingsAsync(global::Talrara.Generated.Model.PlatformPolicyUpdate platformPolicyUpdate, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update account security settings
    /// </summary>
    Task<IStudioUpdatePlatformSettingsApiResponse> StudioUpdatePlatformSettingsOrDefaultAsync(global::Talrara.Generated.Model.PlatformPolicyUpdate platformPolicyUpdate, CancellationToken cancellationToken = default);
    /// <summary>
    /// Update staff workspace
    /// </summary>
    Task<IStudioUpdateStaffApiResponse> StudioUpdateStaffAsync(Guid staffId, global::Talrara.Generated.Model.StaffPatch staffPatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update staff workspace
    /// </summary>
    Task<IStudioUpdateStaffApiResponse> StudioUpdateStaffOrDefaultAsync(Guid staffId, global::Talrara.Generated.Model.StaffPatch staffPatch, CancellationToken cancellationToken = default);
    /// <summary>
    /// Update subscription
    /// </summary>
    Task<IStudioUpdateSubscriptionApiResponse> StudioUpdateSubscriptionAsync(Guid orgId, global::Talrara.Generated.Model.StudioSubscriptionPatch studioSubscriptionPatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally update subscription
    /// </summary>
    Task<IStudioUpdateSubscriptionApiResponse> StudioUpdateSubscriptionOrDefaultAsync(Guid orgId, global::Talrara.Generated.Model.StudioSubscriptionPatch studioSubscriptionPatch, CancellationToken cancellationToken = default);
    /// <summary>
    /// Finish staff MFA enrolment
    /// </summary>
    Task<IStudioVerifyMfaApiResponse> StudioVerifyMfaAsync(global::Talrara.Generated.Model.StaffMfaVerifyRequest staffMfaVerifyRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Optionally finish staff MFA enrolment
    /// </summary>
    Task<IStudioVerifyMfaApiResponse> StudioVerifyMfaOrDefaultAsync(global::Talrara.Generated.Model.StaffMfaVerifyRequest staffMfaVerifyRequest, CancellationToken cancellationToken = default);
}
