using System;
using System.Dynamic;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents the API events for the CloseoutApi
    /// </summary>
    public class CloseoutApiEvents
    {
        /// <summary>
        /// Occurs when the AgreeFinalAccount API call is successful
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnAgreeFinalAccount;

        /// <summary>
        /// Occurs when the AgreeFinalAccount API call fails
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorAgreeFinalAccount;

        /// <summary>
        /// Raised with this events object as sender, so a handler subscribed to several operations
        /// cannot tell them apart by sender; it must go by which event fired or by the response
        /// type inside the arguments.
        /// </summary>
        internal void ExecuteOnAgreeFinalAccount(CloseoutApi.AgreeFinalAccountApiResponse apiResponse)
        {
            // The null-conditional invoke reads the delegate once, so a handler removed on another
            // thread between the check and the call cannot cause a null reference. With no
            // subscribers the response is dropped silently and nothing is thrown.
            OnAgreeFinalAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Only reports the failure to subscribers; it neither catches nor rethrows, so whether the
        /// caller still sees the exception depends on the code that calls this.
        /// </summary>
        internal void ExecuteOnErrorAgreeFinalAccount(System.Exception exception)
        {
            // If no handler is attached the exception goes nowhere from here. Subscribers run one
            // after another on the calling thread, and an exception thrown by one handler stops
            // the handlers after it and reaches the caller.
            OnErrorAgreeFinalAccount?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs when the CertifyFinalAccount API call is successful
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCertifyFinalAccount;

        /// <summary>
        /// Occurs when the CertifyFinalAccount API call fails
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCertifyFinalAccount;

        /// <summary>
        /// Same pattern as the agree pair: success wraps the typed response, failure wraps the
        /// exception, each under its own event.
        /// </summary>
        internal void ExecuteOnCertifyFinalAccount(CloseoutApi.CertifyFinalAccountApiResponse apiResponse)
        {
            OnCertifyFinalAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCertifyFinalAccount(System.Exception exception)
        {
            OnErrorCertifyFinalAccount?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs when the GetFinalAccount API call is successful
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetFinalAccount;

        /// <summary>
        /// Occurs when the GetFinalAccount API call fails
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetFinalAccount;

        /// <summary>
        /// A fetch that succeeds raises this event just as the state-changing operations do, so a
        /// handler for it fires on every successful read.
        /// </summary>
        internal void ExecuteOnGetFinalAccount(CloseoutApi.GetFinalAccountApiResponse apiResponse)
        {
            OnGetFinalAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetFinalAccount(System.Exception exception)
        {
            OnErrorGetFinalAccount?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs when the ListFinalExports API call is successful
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListFinalExports;

        /// <summary>
        /// Occurs when the ListFinalExports API call fails
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListFinalExports;

        /// <summary>
        /// Listing exports has its own success and error events, separate from the request of a
        /// single export.
        /// </summary>
        internal void ExecuteOnListFinalExports(CloseoutApi.ListFinalExportsApiResponse apiResponse)
        {
            OnListFinalExports?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListFinalExports(System.Exception exception)
        {
            OnErrorListFinalExports?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs when the PrepareFinalAccount API call is successful
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPrepareFinalAccount;

        /// <summary>
        /// Occurs when the PrepareFinalAccount API call fails
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorPrepareFinalAccount;

        internal void ExecuteOnPrepareFinalAccount(CloseoutApi.PrepareFinalAccountApiResponse apiResponse)
        {
            OnPrepareFinalAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorPrepareFinalAccount(System.Exception exception)
        {
            OnErrorPrepareFinalAccount?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs when the ReleaseRetention API call is successful
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReleaseRetention;

        /// <summary>
        /// Occurs when the ReleaseRetention API call fails
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorReleaseRetention;

        /// <summary>
        /// Releasing retention and reversing a release are separate event pairs, so a subscriber
        /// that tracks retention state must listen to both success events to stay consistent.
        /// </summary>
        internal void ExecuteOnReleaseRetention(CloseoutApi.ReleaseRetentionApiResponse apiResponse)
        {
            OnReleaseRetention?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorReleaseRetention(System.Exception exception)
        {
            OnErrorReleaseRetention?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs when the RequestFinalExport API call is successful
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRequestFinalExport;

        /// <summary>
        /// Occurs when the RequestFinalExport API call fails
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRequestFinalExport;

        internal void ExecuteOnRequestFinalExport(CloseoutApi.RequestFinalExportApiResponse apiResponse)
        {
            OnRequestFinalExport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRequestFinalExport(System.Exception exception)
        {
            OnErrorRequestFinalExport?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs when the ReverseRetentionRelease API call is successful
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReverseRetentionRelease;

        /// <summary>
        /// Occurs when the ReverseRetentionRelease API call fails
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorReverseRetentionRelease;

        /// <summary>
        /// A reversal raises only this event, never OnReleaseRetention, so handlers of the release
        /// event are not told that an earlier release was undone.
        /// </summary>
        internal void ExecuteOnReverseRetentionRelease(CloseoutApi.ReverseRetentionReleaseApiResponse apiResponse)
        {
            OnReverseRetentionRelease?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorReverseRetentionRelease(System.Exception exception)
        {
            OnErrorReverseRetentionRelease?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
