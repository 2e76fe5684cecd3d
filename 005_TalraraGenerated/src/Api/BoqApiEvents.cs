using Talrara.Generated.Model;

using Talrara.Generated.Client;
using System.Net.Http;
using System;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Events for <see cref="BoqApi"/>
    /// </summary>
    public class BoqApiEvents
    {
        /// <summary>
        /// Raised after POST /api/boq/lines is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnAddBoqLine;

        /// <summary>
        /// Raised when POST /api/boq/lines fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorAddBoqLine;

        /// <summary>
        /// Triggers OBoqApievents for AddBoqLineApiResponse
        /// </summary>
        internal void ExecuteOnAddBoqLine(BoqApi.AddBoqLineApiResponse apiResponse)
        {
            // The null-conditional call skips the raise when no handler is attached. Because the
            // delegate is read once, a handler removed on another thread at the same moment still
            // cannot cause a null dereference. Handlers run on the caller's thread, so a handler
            // that throws propagates into the caller.
            OnAddBoqLine?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for AddBoqLineApiResponse
        /// </summary>
        internal void ExecuteOnErrorAddBoqLine(Exception exception)
        {
            // Handlers receive the exception wrapped in ExceptionEventArgs. Nothing is raised when
            // no handler is subscribed, and this method does not log the failure itself.
            OnErrorAddBoqLine?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after POST /api/boq/lines/{id}/archive is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnArchiveBoqLine;

        /// <summary>
        /// Raised when POST /api/boq/lines/{id}/archive fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorArchiveBoqLine;

        /// <summary>
        /// Triggers OBoqApievents for ArchiveBoqLineApiResponse
        /// </summary>
        internal void ExecuteOnArchiveBoqLine(BoqApi.ArchiveBoqLineApiResponse apiResponse)
        {
            // This raises the event for the archive call with the typed response boxed in
            // ApiResponseEventArgs. Handlers need to cast it back to read the typed result.
            OnArchiveBoqLine?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for ArchiveBoqLineApiResponse
        /// </summary>
        internal void ExecuteOnErrorArchiveBoqLine(Exception exception)
        {
            // Error handlers run in subscription order. An exception thrown by one handler stops
            // the rest from running.
            OnErrorArchiveBoqLine?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after POST /api/boq/instances/{instanceId}/overrides/{boqLineId}/archive is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnArchiveInstanceOverride;

        /// <summary>
        /// Raised when POST /api/boq/instances/{instanceId}/overrides/{boqLineId}/archive fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorArchiveInstanceOverride;

        /// <summary>
        /// Triggers OBoqApievents for ArchiveInstanceOverrideApiResponse
        /// </summary>
        internal void ExecuteOnArchiveInstanceOverride(BoqApi.ArchiveInstanceOverrideApiResponse apiResponse)
        {
            // The sender is always this events object, not the API instance, so handlers that
            // serve several APIs need their own way to tell the sources apart.
            OnArchiveInstanceOverride?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for ArchiveInstanceOverrideApiResponse
        /// </summary>
        internal void ExecuteOnErrorArchiveInstanceOverride(Exception exception)
        {
            // The exception is forwarded exactly as given, so a null exception would reach
            // handlers as null.
            OnErrorArchiveInstanceOverride?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after POST /api/boq/catalogs/{id}/assignments is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnAssignBoqLines;

        /// <summary>
        /// Raised when POST /api/boq/catalogs/{id}/assignments fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorAssignBoqLines;

        /// <summary>
        /// Triggers OBoqApievents for AssignBoqLinesApiResponse
        /// </summary>
        internal void ExecuteOnAssignBoqLines(BoqApi.AssignBoqLinesApiResponse apiResponse)
        {
            // A single assignment call triggers one notification here, however many lines the
            // request assigns.
            OnAssignBoqLines?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for AssignBoqLinesApiResponse
        /// </summary>
        internal void ExecuteOnErrorAssignBoqLines(Exception exception)
        {
            // This fires only for the assign operation. Subscribers to other error events are not
            // notified.
            OnErrorAssignBoqLines?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after POST /api/boq/imports/{sessionId}/commit is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCommitImport;

        /// <summary>
        /// Raised when POST /api/boq/imports/{sessionId}/commit fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCommitImport;

        /// <summary>
        /// Triggers OBoqApievents for CommitImportApiResponse
        /// </summary>
        internal void ExecuteOnCommitImport(BoqApi.CommitImportApiResponse apiResponse)
        {
            // The commit notification is raised synchronously. Slow handlers delay whatever code
            // invoked this method.
            OnCommitImport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for CommitImportApiResponse
        /// </summary>
        internal void ExecuteOnErrorCommitImport(Exception exception)
        {
            // A failed commit is reported through this event alone. Nothing else in this class
            // records it.
            OnErrorCommitImport?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after GET /api/boq/totals is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetBoqTotals;

        /// <summary>
        /// Raised when GET /api/boq/totals fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetBoqTotals;

        /// <summary>
        /// Triggers OBoqApievents for GetBoqTotalsApiResponse
        /// </summary>
        internal void ExecuteOnGetBoqTotals(BoqApi.GetBoqTotalsApiResponse apiResponse)
        {
            // The totals read is also exposed as an event pair, following the same pattern as the
            // mutating calls.
            OnGetBoqTotals?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for GetBoqTotalsApiResponse
        /// </summary>
        internal void ExecuteOnErrorGetBoqTotals(Exception exception)
        {
            // Subscribers to OnGetBoqTotals are not notified of failures and need to subscribe
            // here separately to see them.
            OnErrorGetBoqTotals?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after GET /api/boq/lines is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListBoq;

        /// <summary>
        /// Raised when GET /api/boq/lines fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListBoq;

        /// <summary>
        /// Triggers OBoqApievents for ListBoqApiResponse
        /// </summary>
        internal void ExecuteOnListBoq(BoqApi.ListBoqApiResponse apiResponse)
        {
            // The list response is passed along without its body being read here. Handlers read
            // the content themselves.
            OnListBoq?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for ListBoqApiResponse
        /// </summary>
        internal void ExecuteOnErrorListBoq(Exception exception)
        {
            // This reports only failures of the list operation. No handler attached means the
            // exception goes unseen by this class.
            OnErrorListBoq?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after POST /api/boq/imports/{sessionId}/preview is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPreviewImport;

        /// <summary>
        /// Raised when POST /api/boq/imports/{sessionId}/preview fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorPreviewImport;

        /// <summary>
        /// Triggers OBoqApievents for PreviewImportApiResponse
        /// </summary>
        internal void ExecuteOnPreviewImport(BoqApi.PreviewImportApiResponse apiResponse)
        {
            // Preview and commit are separate event pairs, so a subscriber that wants both import
            // steps must attach to each one.
            OnPreviewImport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for PreviewImportApiResponse
        /// </summary>
        internal void ExecuteOnErrorPreviewImport(Exception exception)
        {
            // This fires only for preview failures. Commit failures go through
            // OnErrorCommitImport.
            OnErrorPreviewImport?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after POST /api/boq/lines/{id}/restore is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRestoreBoqLine;

        /// <summary>
        /// Raised when POST /api/boq/lines/{id}/restore fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRestoreBoqLine;

        /// <summary>
        /// Triggers OBoqApievents for RestoreBoqLineApiResponse
        /// </summary>
        internal void ExecuteOnRestoreBoqLine(BoqApi.RestoreBoqLineApiResponse apiResponse)
        {
            // Restore is raised separately from archive, even though both act on a single BOQ
            // line.
            OnRestoreBoqLine?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for RestoreBoqLineApiResponse
        /// </summary>
        internal void ExecuteOnErrorRestoreBoqLine(Exception exception)
        {
            // Restore failures are not reported through the archive error event.
            OnErrorRestoreBoqLine?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after POST /api/boq/instances/{instanceId}/overrides is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSetInstanceOverride;

        /// <summary>
        /// Raised when POST /api/boq/instances/{instanceId}/overrides fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorSetInstanceOverride;

        /// <summary>
        /// Triggers OBoqApievents for SetInstanceOverrideApiResponse
        /// </summary>
        internal void ExecuteOnSetInstanceOverride(BoqApi.SetInstanceOverrideApiResponse apiResponse)
        {
            // Handlers receive the same response object the caller gets, so anything a handler
            // does to it is visible to the caller.
            OnSetInstanceOverride?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for SetInstanceOverrideApiResponse
        /// </summary>
        internal void ExecuteOnErrorSetInstanceOverride(Exception exception)
        {
            // This reports failures of setting an override. Archiving an override has its own
            // error event.
            OnErrorSetInstanceOverride?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised after PUT /api/boq/lines/{id} is called.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnUpdateBoqLine;

        /// <summary>
        /// Raised when PUT /api/boq/lines/{id} fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorUpdateBoqLine;

        /// <summary>
        /// Triggers OBoqApievents for UpdateBoqLineApiResponse
        /// </summary>
        internal void ExecuteOnUpdateBoqLine(BoqApi.UpdateBoqLineApiResponse apiResponse)
        {
            // This is raised once for each update call, with that call's response.
            OnUpdateBoqLine?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Triggers ErrorBoqApievents for UpdateBoqLineApiResponse
        /// </summary>
        internal void ExecuteOnErrorUpdateBoqLine(Exception exception)
        {
            // This reports update failures. With no subscriber, the exception is simply dropped by
            // this class.
            OnErrorUpdateBoqLine?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
