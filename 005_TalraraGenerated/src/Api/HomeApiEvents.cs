#pragma warning disable CS0618

using System;
using Talrara.Generated.Client;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Provides events for <see cref="HomeApi"/>
    /// </summary>
    public class HomeApiEvents
    {
        /// <summary>
        /// Occurs after the Get Activity HTTP request has been successfully completed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetActivity;

        /// <summary>
        /// Occurs when the Get Activity HTTP request fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetActivity;

        /// <summary>
        /// Invoke the <see cref="OnGetActivity"/> event.
        /// </summary>
        /// <param name="apiResponse">Event parameter.</param>
        internal void ExecuteOnGetActivity(HomeApi.GetActivityApiResponse apiResponse)
        {
            // The null-conditional call reads the delegate once, so a handler removed on another
            // thread between the check and the call cannot cause a null reference; with no
            // subscribers nothing is raised and the response is dropped here.
            OnGetActivity?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke the <see cref="OnErrorGetActivity"/> event.
        /// </summary>
        /// <param name="exception">Event parameter.</param>
        internal void ExecuteOnErrorGetActivity(Exception exception)
        {
            // Handlers run synchronously on the thread that raised the failure, so an exception
            // thrown by a handler propagates back into the request path instead of being
            // swallowed.
            OnErrorGetActivity?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after the Get Inbox HTTP request has been successfully completed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetInbox;

        /// <summary>
        /// Occurs when the Get Inbox HTTP request fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetInbox;

        /// <summary>
        /// Invoke the <see cref="OnGetInbox"/> event.
        /// </summary>
        /// <param name="apiResponse">Event parameter.</param>
        internal void ExecuteOnGetInbox(HomeApi.GetInboxApiResponse apiResponse)
        {
            // Every success event shares ApiResponseEventArgs, so a handler attached to more than
            // one event must check the response type itself rather than rely on the event
            // signature.
            OnGetInbox?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke the <see cref="OnErrorGetInbox"/> event.
        /// </summary>
        /// <param name="exception">Event parameter.</param>
        internal void ExecuteOnErrorGetInbox(Exception exception)
        {
            // Only the exception reaches subscribers; the request that failed is not passed along,
            // so a handler shared between operations can tell them apart only by which event it
            // was attached to.
            OnErrorGetInbox?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after the Get My Work HTTP request has been successfully completed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetMyWork;

        /// <summary>
        /// Occurs when the Get My Work HTTP request fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetMyWork;

        /// <summary>
        /// Invoke the <see cref="OnGetMyWork"/> event.
        /// </summary>
        /// <param name="apiResponse">Event parameter.</param>
        internal void ExecuteOnGetMyWork(HomeApi.GetMyWorkApiResponse apiResponse)
        {
            // A new event-args object is built for each invocation, so every handler registered at
            // that moment sees the same instance for this response.
            OnGetMyWork?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke the <see cref="OnErrorGetMyWork"/> event.
        /// </summary>
        /// <param name="exception">Event parameter.</param>
        internal void ExecuteOnErrorGetMyWork(Exception exception)
        {
            OnErrorGetMyWork?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after the Get Portfolio HTTP request has been successfully completed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetPortfolio;

        /// <summary>
        /// Occurs when the Get Portfolio HTTP request fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetPortfolio;

        /// <summary>
        /// Invoke the <see cref="OnGetPortfolio"/> event.
        /// </summary>
        /// <param name="apiResponse">Event parameter.</param>
        internal void ExecuteOnGetPortfolio(HomeApi.GetPortfolioApiResponse apiResponse)
        {
            OnGetPortfolio?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke the <see cref="OnErrorGetPortfolio"/> event.
        /// </summary>
        /// <param name="exception">Event parameter.</param>
        internal void ExecuteOnErrorGetPortfolio(Exception exception)
        {
            OnErrorGetPortfolio?.Invoke(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Occurs after the Search All HTTP request has been successfully completed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSearchAll;

        /// <summary>
        /// Occurs when the Search All HTTP request fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorSearchAll;

        /// <summary>
        /// Invoke the <see cref="OnSearchAll"/> event.
        /// </summary>
        /// <param name="apiResponse">Event parameter.</param>
        internal void ExecuteOnSearchAll(HomeApi.SearchAllApiResponse apiResponse)
        {
            // Handlers are called in the order they were added; if one throws, the ones after it
            // in the invocation list are not called for this response.
            OnSearchAll?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Invoke the <see cref="OnErrorSearchAll"/> event.
        /// </summary>
        /// <param name="exception">Event parameter.</param>
        internal void ExecuteOnErrorSearchAll(Exception exception)
        {
            OnErrorSearchAll?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
