/*
 * Publishes a success event and an error event for each of seven WBS operations. Code inside the
 * assembly reports an outcome by calling the matching internal Execute method. That method wraps
 * the typed response, or the exception, in event args and raises the event with this object as
 * sender. No state is kept between calls, and each event fires only when its Execute method runs.
 */
using System;
using Talrara.Generated.Client;
namespace Talrara.Generated.Api {
    public class WbsApiEvents {
        public event EventHandler<ApiResponseEventArgs> OnAddWbsNode;
        public event EventHandler<ExceptionEventArgs> OnErrorAddWbsNode;
        /// <summary>
        /// The null-conditional invoke makes raising with no subscribers a no-op rather than a null
        /// reference error. A fresh args object is built on every call.
        /// </summary>
        internal void ExecuteOnAddWbsNode(WbsApi.AddWbsNodeApiResponse apiResponse) => OnAddWbsNode?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        /// <summary>
        /// Failures go to a separate event, so a handler attached only to OnAddWbsNode never sees
        /// them.
        /// </summary>
        internal void ExecuteOnErrorAddWbsNode(Exception exception) => OnErrorAddWbsNode?.Invoke(this, new ExceptionEventArgs(exception));
        public event EventHandler<ApiResponseEventArgs> OnArchiveWbsNode;
        public event EventHandler<ExceptionEventArgs> OnErrorArchiveWbsNode;
        internal void ExecuteOnArchiveWbsNode(WbsApi.ArchiveWbsNodeApiResponse apiResponse) => OnArchiveWbsNode?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorArchiveWbsNode(Exception exception) => OnErrorArchiveWbsNode?.Invoke(this, new ExceptionEventArgs(exception));
        public event EventHandler<ApiResponseEventArgs> OnClearSampleNodes;
        public event EventHandler<ExceptionEventArgs> OnErrorClearSampleNodes;
        internal void ExecuteOnClearSampleNodes(WbsApi.ClearSampleNodesApiResponse apiResponse) => OnClearSampleNodes?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorClearSampleNodes(Exception exception) => OnErrorClearSampleNodes?.Invoke(this, new ExceptionEventArgs(exception));
        public event EventHandler<ApiResponseEventArgs> OnGetWbs;
        public event EventHandler<ExceptionEventArgs> OnErrorGetWbs;
        /// <summary>
        /// The read operation follows the same success and error pairing as the write operations.
        /// </summary>
        internal void ExecuteOnGetWbs(WbsApi.GetWbsApiResponse apiResponse) => OnGetWbs?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorGetWbs(Exception exception) => OnErrorGetWbs?.Invoke(this, new ExceptionEventArgs(exception));
        public event EventHandler<ApiResponseEventArgs> OnRestoreWbsNode;
        public event EventHandler<ExceptionEventArgs> OnErrorRestoreWbsNode;
        internal void ExecuteOnRestoreWbsNode(WbsApi.RestoreWbsNodeApiResponse apiResponse) => OnRestoreWbsNode?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorRestoreWbsNode(Exception exception) => OnErrorRestoreWbsNode?.Invoke(this, new ExceptionEventArgs(exception));
        public event EventHandler<ApiResponseEventArgs> OnSetWbsNodeArea;
        public event EventHandler<ExceptionEventArgs> OnErrorSetWbsNodeArea;
        internal void ExecuteOnSetWbsNodeArea(WbsApi.SetWbsNodeAreaApiResponse apiResponse) => OnSetWbsNodeArea?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        internal void ExecuteOnErrorSetWbsNodeArea(Exception exception) => OnErrorSetWbsNodeArea?.Invoke(this, new ExceptionEventArgs(exception));
        public event EventHandler<ApiResponseEventArgs> OnUpdateWbsNode;
        public event EventHandler<ExceptionEventArgs> OnErrorUpdateWbsNode;
        internal void ExecuteOnUpdateWbsNode(WbsApi.UpdateWbsNodeApiResponse apiResponse) => OnUpdateWbsNode?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        /// <summary>
        /// Handlers run synchronously on the thread that calls an Execute method. An exception
        /// thrown by a handler propagates back to that caller, and any later subscribers on that
        /// event are skipped.
        /// </summary>
        internal void ExecuteOnErrorUpdateWbsNode(Exception exception) => OnErrorUpdateWbsNode?.Invoke(this, new ExceptionEventArgs(exception));
    }
}
