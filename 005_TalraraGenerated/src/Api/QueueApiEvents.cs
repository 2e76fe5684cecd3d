using System;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Each queue operation has one success event and one error event; a call raises at most one of
    /// the pair through the matching internal Execute method, so subscribers outside this assembly
    /// can listen but never raise.
    /// </summary>
    public class QueueApiEvents
    {
        /// <summary>
        /// Event for successful execution of (QueueApi.DiscardQueued)
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDiscardQueued;

        /// <summary>
        /// Error event for failed executions of (QueueApi.DiscardQueued)
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDiscardQueued;

        /// <summary>
        /// Invoked for successful execution of (QueueApi.DiscardQueued) and fires event (QueueApiEvents.OnDiscardQueued)
        /// </summary>
        /// <param name="apiResponse">Instance of QueueApi.DiscardQueuedApiResponse</param>
        internal void ExecuteOnDiscardQueued(QueueApi.DiscardQueuedApiResponse apiResponse)
        {
            // The null-conditional invoke reads the delegate once, so a handler removed on another
            // thread between the check and the call cannot cause a NullReferenceException; with no
            // subscribers nothing happens and the response args are not built.
            OnDiscardQueued?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoked for failed executions of (QueueApi.DiscardQueued) and fires event (QueueApiEvents.OnErrorDiscardQueued)
        /// </summary>
        /// <param name="exception">An instance of Error see <see cref="Error"/> or <see cref="HttpRequestException"/></param>
        internal void ExecuteOnErrorDiscardQueued(Exception exception)
        {
            // The exception is passed through as given, so a handler that rethrows it propagates
            // out of this call back to the caller that reported the failure.
            OnErrorDiscardQueued?.Invoke(this, new ExceptionEventArgs(exception));
        }


        /// <summary>
        /// Event for successful execution of (QueueApi.ListQueue)
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListQueue;

        /// <summary>
        /// Error event for failed executions of (QueueApi.ListQueue)
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListQueue;

        /// <summary>
        /// Invoked for successful execution of (QueueApi.ListQueue) and fires event (QueueApiEvents.OnListQueue)
        /// </summary>
        /// <param name="apiResponse">Instance of QueueApi.ListQueueApiResponse</param>
        internal void ExecuteOnListQueue(QueueApi.ListQueueApiResponse apiResponse)
        {
            // Handlers run synchronously in subscription order on the calling thread; if one
            // throws, later handlers are skipped and the exception reaches the caller.
            OnListQueue?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoked for failed executions of (QueueApi.ListQueue) and fires event (QueueApiEvents.OnErrorListQueue)
        /// </summary>
        /// <param name="exception">An instance of Error see <see cref="Error"/> or <see cref="HttpRequestException"/></param>
        internal void ExecuteOnErrorListQueue(Exception exception)
        {
            // Only the exception is forwarded, so handlers needing request details must get them
            // from the exception itself.
            OnErrorListQueue?.Invoke(this, new ExceptionEventArgs(exception));
        }


        /// <summary>
        /// Event for successful execution of (QueueApi.ResolveConflict)
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnResolveConflict;

        /// <summary>
        /// Error event for failed executions of (QueueApi.ResolveConflict)
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorResolveConflict;

        /// <summary>
        /// Invoked for successful execution of (QueueApi.ResolveConflict) and fires event (QueueApiEvents.OnResolveConflict)
        /// </summary>
        /// <param name="apiResponse">Instance of QueueApi.ResolveConflictApiResponse</param>
        internal void ExecuteOnResolveConflict(QueueApi.ResolveConflictApiResponse apiResponse)
        {
            // The response is wrapped without inspection, so handlers must check the status
            // themselves before reading the conflict result.
            OnResolveConflict?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoked for failed executions of (QueueApi.ResolveConflict) and fires event (QueueApiEvents.OnErrorResolveConflict)
        /// </summary>
        /// <param name="exception">An instance of Error see <see cref="Error"/> or <see cref="HttpRequestException"/></param>
        internal void ExecuteOnErrorResolveConflict(Exception exception)
        {
            // Event args are created only when at least one handler is attached.
            OnErrorResolveConflict?.Invoke(this, new ExceptionEventArgs(exception));
        }


        /// <summary>
        /// Event for successful execution of (QueueApi.RetryQueued)
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRetryQueued;

        /// <summary>
        /// Error event for failed executions of (QueueApi.RetryQueued)
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRetryQueued;

        /// <summary>
        /// Invoked for successful execution of (QueueApi.RetryQueued) and fires event (QueueApiEvents.OnRetryQueued)
        /// </summary>
        /// <param name="apiResponse">Instance of QueueApi.RetryQueuedApiResponse</param>
        internal void ExecuteOnRetryQueued(QueueApi.RetryQueuedApiResponse apiResponse)
        {
            // The same response instance is shared by every handler, so a handler that changes it
            // affects later handlers.
            OnRetryQueued?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoked for failed executions of (QueueApi.RetryQueued) and fires event (QueueApiEvents.OnErrorRetryQueued)
        /// </summary>
        /// <param name="exception">An instance of Error see <see cref="Error"/> or <see cref="HttpRequestException"/></param>
        internal void ExecuteOnErrorRetryQueued(Exception exception)
        {
            // A failed retry surfaces here, separately from the success event, so one subscriber
            // sees at most one of the two per call.
            OnErrorRetryQueued?.Invoke(this, new ExceptionEventArgs(exception));
        }

    }
}
