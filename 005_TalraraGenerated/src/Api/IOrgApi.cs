using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface IOrgApi : IApi
{
    /// <summary>
    /// Events for OrgApi
    /// </summary>
    OrgApiEvents Events { get; }

    /// <summary>
    /// Grant an organization site-access offer
    /// </summary>
    /// <param name="grantId"></param>
    /// <param name="supportGrantOffer"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IApproveOrgSupportAccessApiResponse</returns>
    Task<IApproveOrgSupportAccessApiResponse> ApproveOrgSupportAccessAsync(Guid grantId, SupportGrantOffer supportGrantOffer, CancellationToken cancellationToken = default);
    /// <summary>
    /// Grant an organization site-access offer
    /// </summary>
    /// <param name="grantId"></param>
    /// <param name="supportGrantOffer"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IApproveOrgSupportAccessApiResponse?</returns>
    Task<IApproveOrgSupportAccessApiResponse?> ApproveOrgSupportAccessOrDefaultAsync(Guid grantId, SupportGrantOffer supportGrantOffer, CancellationToken cancellationToken = default);

    /// <summary>
    /// Cancel an org closure request (owner, grace period)
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ICancelOrgClosureApiResponse</returns>
    Task<ICancelOrgClosureApiResponse> CancelOrgClosureAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Cancel an org closure request (owner, grace period)
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ICancelOrgClosureApiResponse?</returns>
    Task<ICancelOrgClosureApiResponse?> CancelOrgClosureOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Deny an organization site-access offer
    /// </summary>
    /// <param name="grantId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IDenyOrgSupportAccessApiResponse</returns>
    Task<IDenyOrgSupportAccessApiResponse> DenyOrgSupportAccessAsync(Guid grantId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Deny an organization site-access offer
    /// </summary>
    /// <param name="grantId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IDenyOrgSupportAccessApiResponse?</returns>
    Task<IDenyOrgSupportAccessApiResponse?> DenyOrgSupportAccessOrDefaultAsync(Guid grantId, CancellationToken cancellationToken = default);

    /// <summary>
    /// List the organization roster (owner only)
    /// </summary>
    /// <param name="archived">Include removed members and archived projects  - the set an owner restores from (optional, default to false)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetOrgApiResponse</returns>
    Task<IGetOrgApiResponse> GetOrgAsync(Option<bool> archived = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// List the organization roster (owner only)
    /// </summary>
    /// <param name="archived">Include removed members and archived projects  - the set an owner restores from (optional, default to false)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetOrgApiResponse?</returns>
    Task<IGetOrgApiResponse?> GetOrgOrDefaultAsync(Option<bool> archived = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Stream the organization audit trail (owner only)
    /// </summary>
    /// <remarks>
    /// Seek on the audit seq, back in time and off the synced hot set - append-only either way. format&#x3D;jsonl streams one audit_row per line - the export an audit needs as a file; format&#x3D;json keeps the cursor envelope for SPA pagers.
    /// </remarks>
    /// <param name="person">Only actions this person performed (optional)</param>
    /// <param name="action">Stable dotted lowercase action name, prefix wildcard &#x60;app.*&#x60; (optional)</param>
    /// <param name="since">RFC3339 (optional)</param>
    /// <param name="until">RFC3339 (optional)</param>
    /// <param name="limit">Page size, 1..500 (optional, default to 100)</param>
    /// <param name="after">Opaque resume cursor; ignored when format&#x3D;jsonl (optional)</param>
    /// <param name="format">Output encoding (optional, default to json)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetOrgAuditApiResponse</returns>
    Task<IGetOrgAuditApiResponse> GetOrgAuditAsync(Option<Guid> person = default, Option<string?> action = default, Option<DateTimeOffset> since = default, Option<DateTimeOffset> until = default, Option<int> limit = default, Option<string?> after = default, Option<string?> format = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Stream the organization audit trail (owner only)
    /// </summary>
    /// <remarks>
    /// Seek on the audit seq, back in time and off the synced hot set - append-only either way. format&#x3D;jsonl streams one audit_row per line - the export an audit needs as a file; format&#x3D;json keeps the cursor envelope for SPA pagers.
    /// </remarks>
    /// <param name="person">Only actions this person performed (optional)</param>
    /// <param name="action">Stable dotted lowercase action name, prefix wildcard &#x60;app.*&#x60; (optional)</param>
    /// <param name="since">RFC3339 (optional)</param>
    /// <param name="until">RFC3339 (optional)</param>
    /// <param name="limit">Page size, 1..500 (optional, default to 100)</param>
    /// <param name="after">Opaque resume cursor; ignored when format&#x3D;jsonl (optional)</param>
    /// <param name="format">Output encoding (optional, default to json)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetOrgAuditApiResponse?</returns>
    Task<IGetOrgAuditApiResponse?> GetOrgAuditOrDefaultAsync(Option<Guid> person = default, Option<string?> action = default, Option<DateTimeOffset> since = default, Option<DateTimeOffset> until = default, Option<int> limit = default, Option<string?> after = default, Option<string?> format = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Closure request state and grace end (owner only)
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetOrgClosureApiResponse</returns>
    Task<IGetOrgClosureApiResponse> GetOrgClosureAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Closure request state and grace end (owner only)
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetOrgClosureApiResponse?</returns>
    Task<IGetOrgClosureApiResponse?> GetOrgClosureOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Read organization settings and approval workflows
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetSettingsApiResponse</returns>
    Task<IGetSettingsApiResponse> GetSettingsAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Read organization settings and approval workflows
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetSettingsApiResponse?</returns>
    Task<IGetSettingsApiResponse?> GetSettingsOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Offer site access to an organization (provider side)
    /// </summary>
    /// <param name="supportGrantOffer"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGrantOrgSupportAccessApiResponse</returns>
    Task<IGrantOrgSupportAccessApiResponse> GrantOrgSupportAccessAsync(SupportGrantOffer supportGrantOffer, CancellationToken cancellationToken = default);
    /// <summary>
    /// Offer site access to an organization (provider side)
    /// </summary>
    /// <param name="supportGrantOffer"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGrantOrgSupportAccessApiResponse?</returns>
    Task<IGrantOrgSupportAccessApiResponse?> GrantOrgSupportAccessOrDefaultAsync(SupportGrantOffer supportGrantOffer, CancellationToken cancellationToken = default);

    /// <summary>
    /// Invite someone to your organization
    /// </summary>
    /// <remarks>
    /// A pending seat  - live access begins on acceptance, on a server verdict the wire repeats. Re-inviting re-issues a single-use link and revokes any outstanding one; the raw link is returned once, its hash is all that is kept.
    /// </remarks>
    /// <param name="idempotencyKey"></param>
    /// <param name="inviteDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IInvitePersonApiResponse</returns>
    Task<IInvitePersonApiResponse> InvitePersonAsync(string idempotencyKey, InviteDraft inviteDraft, CancellationToken cancellationToken = default);
    /// <summary>
    /// Invite someone to your organization
    /// </summary>
    /// <remarks>
    /// A pending seat  - live access begins on acceptance, on a server verdict the wire repeats. Re-inviting re-issues a single-use link and revokes any outstanding one; the raw link is returned once, its hash is all that is kept.
    /// </remarks>
    /// <param name="idempotencyKey"></param>
    /// <param name="inviteDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IInvitePersonApiResponse?</returns>
    Task<IInvitePersonApiResponse?> InvitePersonOrDefaultAsync(string idempotencyKey, InviteDraft inviteDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Organization LifecycleReauth of self (member)
    /// </summary>
    /// <remarks>
    /// Draft default-deny: any signed project link blocks exit (solo team, no other member, and no foreign signer) with a named set. Quits through commit only when all current-user draft links link to projects the quitter alone is active on; acceptance revokes prior membership tokens.
    /// </remarks>
    /// <param name="lifecycleReauth"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ILeaveOrgApiResponse</returns>
    Task<ILeaveOrgApiResponse> LeaveOrgAsync(LifecycleReauth lifecycleReauth, CancellationToken cancellationToken = default);
    /// <summary>
    /// Organization LifecycleReauth of self (member)
    /// </summary>
    /// <remarks>
    /// Draft default-deny: any signed project link blocks exit (solo team, no other member, and no foreign signer) with a named set. Quits through commit only when all current-user draft links link to projects the quitter alone is active on; acceptance revokes prior membership tokens.
    /// </remarks>
    /// <param name="lifecycleReauth"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ILeaveOrgApiResponse?</returns>
    Task<ILeaveOrgApiResponse?> LeaveOrgOrDefaultAsync(LifecycleReauth lifecycleReauth, CancellationToken cancellationToken = default);

    /// <summary>
    /// List organization export packages (owner only)
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListOrgExportsApiResponse</returns>
    Task<IListOrgExportsApiResponse> ListOrgExportsAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// List organization export packages (owner only)
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListOrgExportsApiResponse?</returns>
    Task<IListOrgExportsApiResponse?> ListOrgExportsOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// List organization support access (owner only)
    /// </summary>
    /// <remarks>
    /// Recent support grants; secret_ref is never returned (vault-only; the desktop renders it as masked).
    /// </remarks>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListOrgSupportAccessApiResponse</returns>
    Task<IListOrgSupportAccessApiResponse> ListOrgSupportAccessAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// List organization support access (owner only)
    /// </summary>
    /// <remarks>
    /// Recent support grants; secret_ref is never returned (vault-only; the desktop renders it as masked).
    /// </remarks>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListOrgSupportAccessApiResponse?</returns>
    Task<IListOrgSupportAccessApiResponse?> ListOrgSupportAccessOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Remove a member from the organization (owner only)
    /// </summary>
    /// <param name="personId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRemoveMemberApiResponse</returns>
    Task<IRemoveMemberApiResponse> RemoveMemberAsync(string personId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Remove a member from the organization (owner only)
    /// </summary>
    /// <param name="personId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRemoveMemberApiResponse?</returns>
    Task<IRemoveMemberApiResponse?> RemoveMemberOrDefaultAsync(string personId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Request an organization closure (owner, LifecycleReauth, always graced)
    /// </summary>
    /// <param name="orgClosureDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRequestOrgClosureApiResponse</returns>
    Task<IRequestOrgClosureApiResponse> RequestOrgClosureAsync(OrgClosureDraft orgClosureDraft, CancellationToken cancellationToken = default);
    /// <summary>
    /// Request an organization closure (owner, LifecycleReauth, always graced)
    /// </summary>
    /// <param name="orgClosureDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRequestOrgClosureApiResponse?</returns>
    Task<IRequestOrgClosureApiResponse?> RequestOrgClosureOrDefaultAsync(OrgClosureDraft orgClosureDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Request the organization export package (owner, LifecycleReauth)
    /// </summary>
    /// <remarks>
    /// Idempotent while a package is already building|ready (existing package returned); a fresh 201 after authored content changed or error.
    /// </remarks>
    /// <param name="lifecycleReauth">LifecycleReauth when present triggers a fresh build; advisory when download is present. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRequestOrgExportApiResponse</returns>
    Task<IRequestOrgExportApiResponse> RequestOrgExportAsync(Option<LifecycleReauth?> lifecycleReauth = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Request the organization export package (owner, LifecycleReauth)
    /// </summary>
    /// <remarks>
    /// Idempotent while a package is already building|ready (existing package returned); a fresh 201 after authored content changed or error.
    /// </remarks>
    /// <param name="lifecycleReauth">LifecycleReauth when present triggers a fresh build; advisory when download is present. (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRequestOrgExportApiResponse?</returns>
    Task<IRequestOrgExportApiResponse?> RequestOrgExportOrDefaultAsync(Option<LifecycleReauth?> lifecycleReauth = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Restore an ex-member (owner only)
    /// </summary>
    /// <param name="personId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRestoreMemberApiResponse</returns>
    Task<IRestoreMemberApiResponse> RestoreMemberAsync(string personId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Restore an ex-member (owner only)
    /// </summary>
    /// <param name="personId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRestoreMemberApiResponse?</returns>
    Task<IRestoreMemberApiResponse?> RestoreMemberOrDefaultAsync(string personId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Revoke an organization support access grant
    /// </summary>
    /// <remarks>
    /// Immediate and final; either side may revoke; forfeits the retained clinical reflection.
    /// </remarks>
    /// <param name="grantId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRevokeOrgSupportAccessApiResponse</returns>
    Task<IRevokeOrgSupportAccessApiResponse> RevokeOrgSupportAccessAsync(Guid grantId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Revoke an organization support access grant
    /// </summary>
    /// <remarks>
    /// Immediate and final; either side may revoke; forfeits the retained clinical reflection.
    /// </remarks>
    /// <param name="grantId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRevokeOrgSupportAccessApiResponse?</returns>
    Task<IRevokeOrgSupportAccessApiResponse?> RevokeOrgSupportAccessOrDefaultAsync(Guid grantId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Set organization settings
    /// </summary>
    /// <param name="settingsDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISaveSettingsApiResponse</returns>
    Task<ISaveSettingsApiResponse> SaveSettingsAsync(SettingsDraft settingsDraft, CancellationToken cancellationToken = default);
    /// <summary>
    /// Set organization settings
    /// </summary>
    /// <param name="settingsDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISaveSettingsApiResponse?</returns>
    Task<ISaveSettingsApiResponse?> SaveSettingsOrDefaultAsync(SettingsDraft settingsDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Set an approval workflow
    /// </summary>
    /// <param name="kind"></param>
    /// <param name="workflowConfig"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetApprovalChainApiResponse</returns>
    Task<ISetApprovalChainApiResponse> SetApprovalChainAsync(WorkflowKind kind, WorkflowConfig workflowConfig, CancellationToken cancellationToken = default);
    /// <summary>
    /// Set an approval workflow
    /// </summary>
    /// <param name="kind"></param>
    /// <param name="workflowConfig"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetApprovalChainApiResponse?</returns>
    Task<ISetApprovalChainApiResponse?> SetApprovalChainOrDefaultAsync(WorkflowKind kind, WorkflowConfig workflowConfig, CancellationToken cancellationToken = default);

    /// <summary>
    /// Change a person&#x27;s organization role (owner only)
    /// </summary>
    /// <param name="personId"></param>
    /// <param name="roleChangeRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetPersonRoleApiResponse</returns>
    Task<ISetPersonRoleApiResponse> SetPersonRoleAsync(string personId, RoleChangeRequest roleChangeRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Change a person&#x27;s organization role (owner only)
    /// </summary>
    /// <param name="personId"></param>
    /// <param name="roleChangeRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetPersonRoleApiResponse?</returns>
    Task<ISetPersonRoleApiResponse?> SetPersonRoleOrDefaultAsync(string personId, RoleChangeRequest roleChangeRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Transfer organization ownership to an existing member
    /// </summary>
    /// <remarks>
    /// Single-row change; atomically promotes a member to owner and demotes the current owner to technical. The calling viewer (now a technical member) is the subject; the FGA successor-owner and caller-becomes-member tuple edits are follow-on. For a foreign successor the ticket additionally verifies cross-store authoredness (successor signed forms exist in the book store).
    /// </remarks>
    /// <param name="ownershipTransferRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ITransferOrgOwnershipApiResponse</returns>
    Task<ITransferOrgOwnershipApiResponse> TransferOrgOwnershipAsync(OwnershipTransferRequest ownershipTransferRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Transfer organization ownership to an existing member
    /// </summary>
    /// <remarks>
    /// Single-row change; atomically promotes a member to owner and demotes the current owner to technical. The calling viewer (now a technical member) is the subject; the FGA successor-owner and caller-becomes-member tuple edits are follow-on. For a foreign successor the ticket additionally verifies cross-store authoredness (successor signed forms exist in the book store).
    /// </remarks>
    /// <param name="ownershipTransferRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ITransferOrgOwnershipApiResponse?</returns>
    Task<ITransferOrgOwnershipApiResponse?> TransferOrgOwnershipOrDefaultAsync(OwnershipTransferRequest ownershipTransferRequest, CancellationToken cancellationToken = default);
}
