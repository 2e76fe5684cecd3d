#nullable enable

#pragma warning disable CS0618 // Type or member is obsolete

using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Mime;
using System.Text.Json;
using System.Text.Json.Serialization;
using Polly;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Contains events scaffolding for the ExportApi
    /// </summary>
    public class ExportApiEvents
    {
        /// <summary>
        /// Triggered when the API response is received for the DownloadExport operation.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnDownloadExport;
        /// <summary>
        /// Triggered when <see cref="ExportApi.DownloadExport"/> encounters an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorDownloadExport;

        internal void ExecuteOnDownloadExport(ExportApi.DownloadExportApiResponse apiResponse)
        {
            // With no subscribers the null-conditional call does nothing; an exception thrown by a
            // handler propagates to the code that raised the event.
            OnDownloadExport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDownloadExport(Exception exception)
        {
            // The exception is wrapped rather than rethrown; whether the operation still fails is
            // up to the caller of this method.
            OnErrorDownloadExport?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when the API response is received for the ListExportJobs operation.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnListExportJobs;
        /// <summary>
        /// Triggered when <see cref="ExportApi.ListExportJobs"/> encounters an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorListExportJobs;

        internal void ExecuteOnListExportJobs(ExportApi.ListExportJobsApiResponse apiResponse)
        {
            // Handlers run synchronously on the calling thread, in the order they were subscribed.
            OnListExportJobs?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListExportJobs(Exception exception)
        {
            // With no subscribers the error is not reported anywhere by this method.
            OnErrorListExportJobs?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when the API response is received for the OnExportEvent operation.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnOnExportEvent;
        /// <summary>
        /// Triggered when <see cref="ExportApi.OnExportEvent"/> encounters an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorOnExportEvent;

        internal void ExecuteOnOnExportEvent(ExportApi.OnExportEventApiResponse apiResponse)
        {
            // The event is named OnOnExportEvent because it reports the OnExportEvent operation;
            // the doubled prefix is deliberate.
            OnOnExportEvent?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorOnExportEvent(Exception exception)
        {
            OnErrorOnExportEvent?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when the API response is received for the RequestExport operation.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnRequestExport;
        /// <summary>
        /// Triggered when <see cref="ExportApi.RequestExport"/> encounters an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorRequestExport;

        internal void ExecuteOnRequestExport(ExportApi.RequestExportApiResponse apiResponse)
        {
            // The response object is passed to handlers as-is, so any handler can read the same
            // reply the caller receives.
            OnRequestExport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRequestExport(Exception exception)
        {
            OnErrorRequestExport?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when the API response is received for the RetryExport operation.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnRetryExport;
        /// <summary>
        /// Triggered when <see cref="ExportApi.RetryExport"/> encounters an error.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorRetryExport;

        internal void ExecuteOnRetryExport(ExportApi.RetryExportApiResponse apiResponse)
        {
            // Handlers run synchronously, so a slow handler delays the caller that raised the
            // event.
            OnRetryExport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRetryExport(Exception exception)
        {
            // With no subscribers the null-conditional call does nothing, and the error is not
            // reported here.
            OnErrorRetryExport?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
