/*
 * Raises notifications for the organisation operations of OrgApi. For each of 21 operations it
 * exposes two events: one raised with a response and one raised with an exception. Each internal
 * Execute method wraps its argument in ApiResponseEventArgs or ExceptionEventArgs and invokes the
 * matching event, with this object as sender. The pairs share no state and need no call order.
 * Success and error events are separate delegates, so a subscriber must attach to both to hear
 * every outcome. Handlers run synchronously inside the Execute call that raises them.
 */
using Talrara.Generated.Api;
using Talrara.Generated.Client;
using System;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Holds 42 public events, each backed by its own delegate field. Because the Execute methods
    /// are internal, code outside the assembly can only add or remove handlers, never raise the
    /// events. As with any multicast delegate, attaching the same handler twice makes it run twice
    /// per raise, and removing it once leaves one copy attached.
    /// </summary>
    public class OrgApiEvents
    {
        #region ApproveOrgSupportAccess Event

        /// <summary>
        /// Notify after ApproveOrgSupportAccess.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnApproveOrgSupportAccess;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorApproveOrgSupportAccess;

        /// <summary>
        /// Raises OnApproveOrgSupportAccess with a new ApiResponseEventArgs around the given
        /// response. The event signature carries only ApiResponseEventArgs, so the OrgApi-specific
        /// response type does not appear in what handlers are declared to receive.
        /// </summary>
        internal void ExecuteOnApproveOrgSupportAccess(OrgApi.ApproveOrgSupportAccessApiResponse apiResponse)
        {
            // The null-conditional call reads the delegate once, so a handler removed on another
            // thread between the check and the call cannot cause a NullReferenceException. With no
            // subscribers, the whole call is skipped and the arguments object is never
            // constructed.
            OnApproveOrgSupportAccess?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Raises the error counterpart of the event above. The exception is handed to handlers as
        /// received and is not rethrown here, so when nobody subscribes, the failure goes no
        /// further than this method.
        /// </summary>
        internal void ExecuteOnErrorApproveOrgSupportAccess(Exception exception)
        {
            // If a handler throws, that exception leaves this method, and any handlers later in
            // the invocation list do not run for this raise.
            OnErrorApproveOrgSupportAccess?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region CancelOrgClosure Event

        /// <summary>
        /// Notify after CancelOrgClosure.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCancelOrgClosure;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCancelOrgClosure;

        /// <summary>
        /// Handlers run in the order they were attached. With two handlers, the second receives the
        /// same ApiResponseEventArgs instance as the first, so any change the first makes to it is
        /// visible to the second.
        /// </summary>
        internal void ExecuteOnCancelOrgClosure(OrgApi.CancelOrgClosureApiResponse apiResponse)
        {
            OnCancelOrgClosure?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The sender is this OrgApiEvents instance, not the source of the exception. A handler
        /// shared by several error events can tell the operations apart only by which event it was
        /// attached to.
        /// </summary>
        internal void ExecuteOnErrorCancelOrgClosure(Exception exception)
        {
            OnErrorCancelOrgClosure?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region DenyOrgSupportAccess Event

        /// <summary>
        /// Notify after DenyOrgSupportAccess.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDenyOrgSupportAccess;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDenyOrgSupportAccess;

        /// <summary>
        /// Nothing here checks the response for null before the event arguments are constructed and
        /// the event is raised.
        /// </summary>
        internal void ExecuteOnDenyOrgSupportAccess(OrgApi.DenyOrgSupportAccessApiResponse apiResponse)
        {
            OnDenyOrgSupportAccess?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Failures of DenyOrgSupportAccess reach only OnErrorDenyOrgSupportAccess. Subscribers of
        /// OnDenyOrgSupportAccess are not told about them.
        /// </summary>
        internal void ExecuteOnErrorDenyOrgSupportAccess(Exception exception)
        {
            OnErrorDenyOrgSupportAccess?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region GetOrg Event

        /// <summary>
        /// Notify after GetOrg.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetOrg;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetOrg;

        internal void ExecuteOnGetOrg(OrgApi.GetOrgApiResponse apiResponse)
        {
            // Every raise builds a fresh ApiResponseEventArgs, so two GetOrg notifications never
            // share one arguments object.
            OnGetOrg?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Raising this twice with the same exception produces two distinct ExceptionEventArgs
        /// objects, one per call.
        /// </summary>
        internal void ExecuteOnErrorGetOrg(Exception exception)
        {
            OnErrorGetOrg?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region GetOrgAudit Event

        /// <summary>
        /// Notify after GetOrgAudit.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetOrgAudit;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetOrgAudit;

        /// <summary>
        /// Handlers run on the thread of whatever calls this method, so a handler that blocks
        /// delays that caller until the handler returns.
        /// </summary>
        internal void ExecuteOnGetOrgAudit(OrgApi.GetOrgAuditApiResponse apiResponse)
        {
            OnGetOrgAudit?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetOrgAudit(Exception exception)
        {
            OnErrorGetOrgAudit?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region GetOrgClosure Event

        /// <summary>
        /// Notify after GetOrgClosure.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetOrgClosure;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetOrgClosure;

        /// <summary>
        /// Independent of the CancelOrgClosure and RequestOrgClosure events: raising one closure
        /// event never raises the others.
        /// </summary>
        internal void ExecuteOnGetOrgClosure(OrgApi.GetOrgClosureApiResponse apiResponse)
        {
            OnGetOrgClosure?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetOrgClosure(Exception exception)
        {
            OnErrorGetOrgClosure?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region GetSettings Event

        /// <summary>
        /// Notify after GetSettings.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetSettings;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetSettings;

        /// <summary>
        /// Separate from OnSaveSettings further down. A handler that wants notifications for both
        /// reading and saving settings must attach to each event.
        /// </summary>
        internal void ExecuteOnGetSettings(OrgApi.GetSettingsApiResponse apiResponse)
        {
            OnGetSettings?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetSettings(Exception exception)
        {
            OnErrorGetSettings?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region GrantOrgSupportAccess Event

        /// <summary>
        /// Notify after GrantOrgSupportAccess.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGrantOrgSupportAccess;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGrantOrgSupportAccess;

        internal void ExecuteOnGrantOrgSupportAccess(OrgApi.GrantOrgSupportAccessApiResponse apiResponse)
        {
            OnGrantOrgSupportAccess?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Like every error raiser in this class, this one accepts any Exception type. A handler
        /// that reacts only to a particular type has to test the exception it receives.
        /// </summary>
        internal void ExecuteOnErrorGrantOrgSupportAccess(Exception exception)
        {
            OnErrorGrantOrgSupportAccess?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region InvitePerson Event

        /// <summary>
        /// Notify after InvitePerson.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnInvitePerson;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorInvitePerson;

        /// <summary>
        /// Adding or removing handlers while this runs does not change the current raise, because
        /// the delegate read before the call is immutable. The change takes effect from the next
        /// raise.
        /// </summary>
        internal void ExecuteOnInvitePerson(OrgApi.InvitePersonApiResponse apiResponse)
        {
            OnInvitePerson?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorInvitePerson(Exception exception)
        {
            OnErrorInvitePerson?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region LeaveOrg Event

        /// <summary>
        /// Notify after LeaveOrg.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnLeaveOrg;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorLeaveOrg;

        /// <summary>
        /// The delegate holds each subscriber by strong reference. An object that attaches a
        /// handler therefore stays reachable as long as this OrgApiEvents instance does, unless the
        /// handler is detached.
        /// </summary>
        internal void ExecuteOnLeaveOrg(OrgApi.LeaveOrgApiResponse apiResponse)
        {
            OnLeaveOrg?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorLeaveOrg(Exception exception)
        {
            OnErrorLeaveOrg?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region ListOrgExports Event

        /// <summary>
        /// Notify after ListOrgExports.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListOrgExports;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListOrgExports;

        /// <summary>
        /// Separate from OnRequestOrgExport further down. Listing exports and requesting one notify
        /// different subscribers.
        /// </summary>
        internal void ExecuteOnListOrgExports(OrgApi.ListOrgExportsApiResponse apiResponse)
        {
            OnListOrgExports?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListOrgExports(Exception exception)
        {
            OnErrorListOrgExports?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region ListOrgSupportAccess Event

        /// <summary>
        /// Notify after ListOrgSupportAccess.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListOrgSupportAccess;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListOrgSupportAccess;

        /// <summary>
        /// One of five support-access event pairs, together with Approve, Deny, Grant and Revoke.
        /// Each pair has its own delegates, and none forwards to another.
        /// </summary>
        internal void ExecuteOnListOrgSupportAccess(OrgApi.ListOrgSupportAccessApiResponse apiResponse)
        {
            OnListOrgSupportAccess?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListOrgSupportAccess(Exception exception)
        {
            OnErrorListOrgSupportAccess?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region RemoveMember Event

        /// <summary>
        /// Notify after RemoveMember.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRemoveMember;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRemoveMember;

        internal void ExecuteOnRemoveMember(OrgApi.RemoveMemberApiResponse apiResponse)
        {
            // EventHandler returns void, so nothing a handler does can hand a value back through
            // this call.
            OnRemoveMember?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRemoveMember(Exception exception)
        {
            // Raising this does not also raise OnRemoveMember. Code that relies on one of the pair
            // firing per call must ensure that only one is raised for each outcome.
            OnErrorRemoveMember?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region RequestOrgClosure Event

        /// <summary>
        /// Notify after RequestOrgClosure.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRequestOrgClosure;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRequestOrgClosure;

        internal void ExecuteOnRequestOrgClosure(OrgApi.RequestOrgClosureApiResponse apiResponse)
        {
            // As in every raiser here, the arguments object is created only when at least one
            // handler is attached.
            OnRequestOrgClosure?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRequestOrgClosure(Exception exception)
        {
            OnErrorRequestOrgClosure?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region RequestOrgExport Event

        /// <summary>
        /// Notify after RequestOrgExport.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRequestOrgExport;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRequestOrgExport;

        internal void ExecuteOnRequestOrgExport(OrgApi.RequestOrgExportApiResponse apiResponse)
        {
            OnRequestOrgExport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRequestOrgExport(Exception exception)
        {
            // Handlers receive the exception through ExceptionEventArgs rather than as a thrown
            // exception, so a try/catch around the original call will not see it through this
            // path.
            OnErrorRequestOrgExport?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region RestoreMember Event

        /// <summary>
        /// Notify after RestoreMember.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRestoreMember;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRestoreMember;

        internal void ExecuteOnRestoreMember(OrgApi.RestoreMemberApiResponse apiResponse)
        {
            // Separate from OnRemoveMember above. Subscribers interested in both removing and
            // restoring members must attach to both events.
            OnRestoreMember?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRestoreMember(Exception exception)
        {
            OnErrorRestoreMember?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region RevokeOrgSupportAccess Event

        /// <summary>
        /// Notify after RevokeOrgSupportAccess.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRevokeOrgSupportAccess;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRevokeOrgSupportAccess;

        internal void ExecuteOnRevokeOrgSupportAccess(OrgApi.RevokeOrgSupportAccessApiResponse apiResponse)
        {
            OnRevokeOrgSupportAccess?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRevokeOrgSupportAccess(Exception exception)
        {
            // Sender is this instance, consistent with every other event in the class. The
            // exception object itself is passed through without being wrapped a second time.
            OnErrorRevokeOrgSupportAccess?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region SaveSettings Event

        /// <summary>
        /// Notify after SaveSettings.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSaveSettings;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorSaveSettings;

        internal void ExecuteOnSaveSettings(OrgApi.SaveSettingsApiResponse apiResponse)
        {
            // With no handler attached, the call does nothing and returns immediately.
            OnSaveSettings?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSaveSettings(Exception exception)
        {
            OnErrorSaveSettings?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region SetApprovalChain Event

        /// <summary>
        /// Notify after SetApprovalChain.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSetApprovalChain;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorSetApprovalChain;

        internal void ExecuteOnSetApprovalChain(OrgApi.SetApprovalChainApiResponse apiResponse)
        {
            // The response is passed by reference inside the new arguments object. A handler that
            // holds on to the arguments keeps that response reachable.
            OnSetApprovalChain?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSetApprovalChain(Exception exception)
        {
            OnErrorSetApprovalChain?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region SetPersonRole Event

        /// <summary>
        /// Notify after SetPersonRole.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSetPersonRole;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorSetPersonRole;

        internal void ExecuteOnSetPersonRole(OrgApi.SetPersonRoleApiResponse apiResponse)
        {
            // Raised synchronously. Work a handler does here completes before control returns to
            // the code that called this method.
            OnSetPersonRole?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSetPersonRole(Exception exception)
        {
            OnErrorSetPersonRole?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
        #region TransferOrgOwnership Event

        /// <summary>
        /// Notify after TransferOrgOwnership.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnTransferOrgOwnership;

        /// <summary>
        /// Notify after an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorTransferOrgOwnership;

        internal void ExecuteOnTransferOrgOwnership(OrgApi.TransferOrgOwnershipApiResponse apiResponse)
        {
            // The last operation in the class. Every operation follows the same pattern of one
            // response event and one error event.
            OnTransferOrgOwnership?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorTransferOrgOwnership(Exception exception)
        {
            // An exception thrown by a handler here propagates to the caller of this method, as it
            // does for every raiser in the class.
            OnErrorTransferOrgOwnership?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion
    }
}
