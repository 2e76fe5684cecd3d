/*
 * Lets callers observe three API operations, each with a success event carrying the response and
 * an error event carrying the exception. Code in the same assembly raises them through the
 * internal Execute methods, which wrap the argument in event args and pass this object as sender.
 */
using System;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;


namespace Talrara.Generated.Api
{
    public class SyncApiEvents
    {

        public event EventHandler<ApiResponseEventArgs> OnGetConnection;
        public event EventHandler<ExceptionEventArgs> OnErrorGetConnection;

        /// <summary>
        /// With no handler attached, the null-conditional call does nothing; otherwise handlers run
        /// synchronously, in subscription order.
        /// </summary>
        internal void ExecuteOnGetConnection(SyncApi.GetConnectionApiResponse apiResponse) =>
            OnGetConnection?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        internal void ExecuteOnErrorGetConnection(Exception exception) =>
            OnErrorGetConnection?.Invoke(this, new ExceptionEventArgs(exception));

    
        

        public event EventHandler<ApiResponseEventArgs> OnSyncPull;
        public event EventHandler<ExceptionEventArgs> OnErrorSyncPull;

        internal void ExecuteOnSyncPull(SyncApi.SyncPullApiResponse apiResponse) =>
            OnSyncPull?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        internal void ExecuteOnErrorSyncPull(Exception exception) =>
            OnErrorSyncPull?.Invoke(this, new ExceptionEventArgs(exception));

    
        

        public event EventHandler<ApiResponseEventArgs> OnSyncPush;
        public event EventHandler<ExceptionEventArgs> OnErrorSyncPush;

        internal void ExecuteOnSyncPush(SyncApi.SyncPushApiResponse apiResponse) =>
            OnSyncPush?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// An exception thrown by a handler propagates back to whoever called this method.
        /// </summary>
        internal void ExecuteOnErrorSyncPush(Exception exception) =>
            OnErrorSyncPush?.Invoke(this, new ExceptionEventArgs(exception));

    
    }
}
