/*
 * Publishes the outcome of each project operation as a pair of .NET events, one for a response and
 * one for a failure. Each success method wraps the operation's typed response, nested in
 * ProjectsApi, in an ApiResponseEventArgs before raising. Each error method wraps the exception in
 * an ExceptionEventArgs. The Execute methods are internal, so outside code can attach and detach
 * handlers but only code in this assembly can raise them. The instance holds nothing but handler
 * lists, and no state is shared between operations.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;

using Talrara.Generated.Client;

namespace Talrara.Generated.Api
{
    #region Events

    /// <summary>
    /// Every event here is raised with this instance as sender. A handler attached to several
    /// events can therefore tell them apart only by which event it was attached to, or by the
    /// contents of the argument.
    /// </summary>
    public class ProjectsApiEvents
    {
        /// <summary>
        /// ArchiveProject success event. Handlers attached with += run in the order they were
        /// attached. Removing the last handler sets the backing delegate back to null, which the
        /// Execute method treats as having no subscribers.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnArchiveProject;
        /// <summary>
        /// Error counterpart for ArchiveProject, kept as a separate delegate, so subscribing to the
        /// success event does not deliver failures.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorArchiveProject;
        /// <summary>
        /// Executes the OnArchiveProject event
        /// </summary>
        internal void ExecuteOnArchiveProject(ProjectsApi.ArchiveProjectApiResponse apiResponse)
        {
            // The null-conditional reads the delegate once into a temporary, so a handler removed
            // on another thread between the check and the call cannot cause a
            // NullReferenceException. With no handler attached, the argument expression is skipped
            // and no ApiResponseEventArgs is allocated.
            OnArchiveProject?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorArchiveProject event
        /// </summary>
        internal void ExecuteOnErrorArchiveProject(Exception exception)
        {
            // Handlers run synchronously on the caller's thread. If one throws, the exception
            // propagates to whoever called this method, and any handlers after it in the list do
            // not run.
            OnErrorArchiveProject?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// CreateProject pair. Every success event shares the ApiResponseEventArgs type, so the
        /// event signature does not carry CreateProjectApiResponse, and a handler that needs the
        /// concrete type must get it from the argument.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreateProject;
        public event EventHandler<ExceptionEventArgs> OnErrorCreateProject;
        /// <summary>
        /// Executes the OnCreateProject event
        /// </summary>
        internal void ExecuteOnCreateProject(ProjectsApi.CreateProjectApiResponse apiResponse)
        {
            OnCreateProject?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorCreateProject event
        /// </summary>
        internal void ExecuteOnErrorCreateProject(Exception exception)
        {
            OnErrorCreateProject?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// DetachFloor pair. Subscription is additive, so attaching the same handler twice makes it
        /// run twice per raise. A single -= removes only one of those copies.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDetachFloor;
        public event EventHandler<ExceptionEventArgs> OnErrorDetachFloor;
        /// <summary>
        /// Executes the OnDetachFloor event
        /// </summary>
        internal void ExecuteOnDetachFloor(ProjectsApi.DetachFloorApiResponse apiResponse)
        {
            OnDetachFloor?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorDetachFloor event
        /// </summary>
        internal void ExecuteOnErrorDetachFloor(Exception exception)
        {
            OnErrorDetachFloor?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// GetAttention pair. The add and remove accessors generated for these field-like events
        /// update the delegate atomically, so handlers may be attached from other threads while
        /// requests are in flight.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetAttention;
        public event EventHandler<ExceptionEventArgs> OnErrorGetAttention;
        /// <summary>
        /// Executes the OnGetAttention event
        /// </summary>
        internal void ExecuteOnGetAttention(ProjectsApi.GetAttentionApiResponse apiResponse)
        {
            OnGetAttention?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorGetAttention event
        /// </summary>
        internal void ExecuteOnErrorGetAttention(Exception exception)
        {
            OnErrorGetAttention?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// GetDashboard pair. Because the raise methods below are internal, a subscriber cannot
        /// fire these events itself to simulate a response.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetDashboard;
        public event EventHandler<ExceptionEventArgs> OnErrorGetDashboard;
        /// <summary>
        /// Executes the OnGetDashboard event
        /// </summary>
        internal void ExecuteOnGetDashboard(ProjectsApi.GetDashboardApiResponse apiResponse)
        {
            OnGetDashboard?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorGetDashboard event
        /// </summary>
        internal void ExecuteOnErrorGetDashboard(Exception exception)
        {
            OnErrorGetDashboard?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// GetProject pair. An attached handler keeps its target object reachable for as long as
        /// this instance lives, so a subscriber with a shorter lifetime should detach when
        /// finished.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetProject;
        public event EventHandler<ExceptionEventArgs> OnErrorGetProject;
        /// <summary>
        /// Executes the OnGetProject event
        /// </summary>
        internal void ExecuteOnGetProject(ProjectsApi.GetProjectApiResponse apiResponse)
        {
            OnGetProject?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorGetProject event
        /// </summary>
        internal void ExecuteOnErrorGetProject(Exception exception)
        {
            OnErrorGetProject?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// GetProjectApprovalChain pair. The success method accepts only this operation's nested
        /// response type, so passing a response from another operation fails at compile time.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetProjectApprovalChain;
        public event EventHandler<ExceptionEventArgs> OnErrorGetProjectApprovalChain;
        /// <summary>
        /// Executes the OnGetProjectApprovalChain event
        /// </summary>
        internal void ExecuteOnGetProjectApprovalChain(ProjectsApi.GetProjectApprovalChainApiResponse apiResponse)
        {
            OnGetProjectApprovalChain?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorGetProjectApprovalChain event
        /// </summary>
        internal void ExecuteOnErrorGetProjectApprovalChain(Exception exception)
        {
            OnErrorGetProjectApprovalChain?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// GetProjectMembers pair. Nothing records past raises, so a handler attached after a
        /// response or failure was raised does not receive it later.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetProjectMembers;
        public event EventHandler<ExceptionEventArgs> OnErrorGetProjectMembers;
        /// <summary>
        /// Executes the OnGetProjectMembers event
        /// </summary>
        internal void ExecuteOnGetProjectMembers(ProjectsApi.GetProjectMembersApiResponse apiResponse)
        {
            // All handlers in one raise receive the same args instance, while each separate raise
            // builds a new one.
            OnGetProjectMembers?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorGetProjectMembers event
        /// </summary>
        internal void ExecuteOnErrorGetProjectMembers(Exception exception)
        {
            OnErrorGetProjectMembers?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// GetProjectSite pair. The raise methods return void and ignore anything handlers produce,
        /// so a handler cannot pass a value back to the code that raised the event.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetProjectSite;
        public event EventHandler<ExceptionEventArgs> OnErrorGetProjectSite;
        /// <summary>
        /// Executes the OnGetProjectSite event
        /// </summary>
        internal void ExecuteOnGetProjectSite(ProjectsApi.GetProjectSiteApiResponse apiResponse)
        {
            OnGetProjectSite?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorGetProjectSite event
        /// </summary>
        internal void ExecuteOnErrorGetProjectSite(Exception exception)
        {
            OnErrorGetProjectSite?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// GetProjectTerms pair. Success and error are raised through different methods, and
        /// nothing in this class ties the two together for a given call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetProjectTerms;
        public event EventHandler<ExceptionEventArgs> OnErrorGetProjectTerms;
        /// <summary>
        /// Executes the OnGetProjectTerms event
        /// </summary>
        internal void ExecuteOnGetProjectTerms(ProjectsApi.GetProjectTermsApiResponse apiResponse)
        {
            OnGetProjectTerms?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorGetProjectTerms event
        /// </summary>
        internal void ExecuteOnErrorGetProjectTerms(Exception exception)
        {
            OnErrorGetProjectTerms?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ListFloors pair. The sender is this events object rather than a ProjectsApi instance, so
        /// handlers reach the response only through the event argument.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListFloors;
        public event EventHandler<ExceptionEventArgs> OnErrorListFloors;
        /// <summary>
        /// Executes the OnListFloors event
        /// </summary>
        internal void ExecuteOnListFloors(ProjectsApi.ListFloorsApiResponse apiResponse)
        {
            OnListFloors?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorListFloors event
        /// </summary>
        internal void ExecuteOnErrorListFloors(Exception exception)
        {
            OnErrorListFloors?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ListProjectDeductions pair. Handlers run inside the call to the Execute method, so a
        /// slow handler delays the code that raised the event until it returns.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListProjectDeductions;
        public event EventHandler<ExceptionEventArgs> OnErrorListProjectDeductions;
        /// <summary>
        /// Executes the OnListProjectDeductions event
        /// </summary>
        internal void ExecuteOnListProjectDeductions(ProjectsApi.ListProjectDeductionsApiResponse apiResponse)
        {
            OnListProjectDeductions?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorListProjectDeductions event
        /// </summary>
        internal void ExecuteOnErrorListProjectDeductions(Exception exception)
        {
            OnErrorListProjectDeductions?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ListProjects pair. Every operation follows the same shape of On and OnError events plus
        /// two internal Execute methods. Adding an operation means adding all four members, with
        /// the matching response type nested in ProjectsApi.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListProjects;
        public event EventHandler<ExceptionEventArgs> OnErrorListProjects;
        /// <summary>
        /// Executes the OnListProjects event
        /// </summary>
        internal void ExecuteOnListProjects(ProjectsApi.ListProjectsApiResponse apiResponse)
        {
            OnListProjects?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorListProjects event
        /// </summary>
        internal void ExecuteOnErrorListProjects(Exception exception)
        {
            // The exception object is handed to ExceptionEventArgs as received. Nothing here
            // filters, logs or rethrows it, and when no handler is attached it is simply dropped.
            OnErrorListProjects?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ListUnitTypes pair. Handlers see the response object itself inside the argument rather
        /// than a copy made here, so they share it with the code that raised the event.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListUnitTypes;
        public event EventHandler<ExceptionEventArgs> OnErrorListUnitTypes;
        /// <summary>
        /// Executes the OnListUnitTypes event
        /// </summary>
        internal void ExecuteOnListUnitTypes(ProjectsApi.ListUnitTypesApiResponse apiResponse)
        {
            OnListUnitTypes?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorListUnitTypes event
        /// </summary>
        internal void ExecuteOnErrorListUnitTypes(Exception exception)
        {
            OnErrorListUnitTypes?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// PutProjectSite pair. Only a handler attached before the Execute method reads the
        /// delegate is invoked; one attached during the raise waits for the next call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPutProjectSite;
        public event EventHandler<ExceptionEventArgs> OnErrorPutProjectSite;
        /// <summary>
        /// Executes the OnPutProjectSite event
        /// </summary>
        internal void ExecuteOnPutProjectSite(ProjectsApi.PutProjectSiteApiResponse apiResponse)
        {
            OnPutProjectSite?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorPutProjectSite event
        /// </summary>
        internal void ExecuteOnErrorPutProjectSite(Exception exception)
        {
            OnErrorPutProjectSite?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// PutProjectTerms pair. Detaching a handler that was never attached leaves the delegate
        /// unchanged and raises no error.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPutProjectTerms;
        public event EventHandler<ExceptionEventArgs> OnErrorPutProjectTerms;
        /// <summary>
        /// Executes the OnPutProjectTerms event
        /// </summary>
        internal void ExecuteOnPutProjectTerms(ProjectsApi.PutProjectTermsApiResponse apiResponse)
        {
            OnPutProjectTerms?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorPutProjectTerms event
        /// </summary>
        internal void ExecuteOnErrorPutProjectTerms(Exception exception)
        {
            OnErrorPutProjectTerms?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ReplaceProjectDeductions pair, following the same success and error shape as the pairs
        /// above.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReplaceProjectDeductions;
        public event EventHandler<ExceptionEventArgs> OnErrorReplaceProjectDeductions;
        /// <summary>
        /// Executes the OnReplaceProjectDeductions event
        /// </summary>
        internal void ExecuteOnReplaceProjectDeductions(ProjectsApi.ReplaceProjectDeductionsApiResponse apiResponse)
        {
            OnReplaceProjectDeductions?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorReplaceProjectDeductions event
        /// </summary>
        internal void ExecuteOnErrorReplaceProjectDeductions(Exception exception)
        {
            OnErrorReplaceProjectDeductions?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ReplaceUnitTypes pair. A handler that throws stops any later handlers for that raise, so
        /// independent subscribers should catch their own exceptions.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReplaceUnitTypes;
        public event EventHandler<ExceptionEventArgs> OnErrorReplaceUnitTypes;
        /// <summary>
        /// Executes the OnReplaceUnitTypes event
        /// </summary>
        internal void ExecuteOnReplaceUnitTypes(ProjectsApi.ReplaceUnitTypesApiResponse apiResponse)
        {
            OnReplaceUnitTypes?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorReplaceUnitTypes event
        /// </summary>
        internal void ExecuteOnErrorReplaceUnitTypes(Exception exception)
        {
            OnErrorReplaceUnitTypes?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// RestoreProject pair. Either event may fire with no subscribers at all, in which case the
        /// raise is a no-op.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRestoreProject;
        public event EventHandler<ExceptionEventArgs> OnErrorRestoreProject;
        /// <summary>
        /// Executes the OnRestoreProject event
        /// </summary>
        internal void ExecuteOnRestoreProject(ProjectsApi.RestoreProjectApiResponse apiResponse)
        {
            OnRestoreProject?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorRestoreProject event
        /// </summary>
        internal void ExecuteOnErrorRestoreProject(Exception exception)
        {
            OnErrorRestoreProject?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// SetProjectApprovalChain pair. The success method is raised with this operation's own
        /// response type wrapped in the shared argument type.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSetProjectApprovalChain;
        public event EventHandler<ExceptionEventArgs> OnErrorSetProjectApprovalChain;
        /// <summary>
        /// Executes the OnSetProjectApprovalChain event
        /// </summary>
        internal void ExecuteOnSetProjectApprovalChain(ProjectsApi.SetProjectApprovalChainApiResponse apiResponse)
        {
            OnSetProjectApprovalChain?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorSetProjectApprovalChain event
        /// </summary>
        internal void ExecuteOnErrorSetProjectApprovalChain(Exception exception)
        {
            OnErrorSetProjectApprovalChain?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// SetProjectMembers pair, raised through the two internal methods below.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSetProjectMembers;
        public event EventHandler<ExceptionEventArgs> OnErrorSetProjectMembers;
        /// <summary>
        /// Executes the OnSetProjectMembers event
        /// </summary>
        internal void ExecuteOnSetProjectMembers(ProjectsApi.SetProjectMembersApiResponse apiResponse)
        {
            OnSetProjectMembers?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorSetProjectMembers event
        /// </summary>
        internal void ExecuteOnErrorSetProjectMembers(Exception exception)
        {
            OnErrorSetProjectMembers?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// UpdateProject pair, the last operation here.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnUpdateProject;
        public event EventHandler<ExceptionEventArgs> OnErrorUpdateProject;
        /// <summary>
        /// Executes the OnUpdateProject event
        /// </summary>
        internal void ExecuteOnUpdateProject(ProjectsApi.UpdateProjectApiResponse apiResponse)
        {
            OnUpdateProject?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Executes the OnErrorUpdateProject event
        /// </summary>
        internal void ExecuteOnErrorUpdateProject(Exception exception)
        {
            // As with every error method here, the exception is only reported to subscribers.
            // Whether the caller still sees the failure is decided by the code that calls this
            // method.
            OnErrorUpdateProject?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }

    #endregion Events
}
