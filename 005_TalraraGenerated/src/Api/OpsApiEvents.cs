using System;
using Talrara.Generated.Client;


namespace Talrara.Generated.Api;

    /// <summary>
    /// The events raised by <see cref="OpsApi"/>
    /// </summary>
public class OpsApiEvents
{
        /// <summary>
        /// Raised when OpsApi.IngestOpsEventsAsync returns a successful response from the server.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnIngestOpsEvents;

        /// <summary>
        /// Raised when OpsApi.IngestOpsEventsAsync returns an exception from the server.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorIngestOpsEvents;

        /// <summary>
        /// Raised after the response is built and logged, and before the 429 check, so handlers see
        /// every status code, not only successes.
        /// </summary>
        internal void ExecuteOnIngestOpsEvents(OpsApi.IngestOpsEventsApiResponse apiResponse)
            => OnIngestOpsEvents?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Receives the exception before it is rethrown to the caller, including an
        /// ArgumentNullException from validation.
        /// </summary>
        internal void ExecuteOnErrorIngestOpsEvents(Exception exception)
            => OnErrorIngestOpsEvents?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// Raised when OpsApi.OpsHealthAsync returns a successful response from the server.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnOpsHealth;

        /// <summary>
        /// Raised when OpsApi.OpsHealthAsync returns an exception from the server.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorOpsHealth;

        /// <summary>
        /// Raised for every completed response, whatever its status; handlers must check the status
        /// themselves.
        /// </summary>
        internal void ExecuteOnOpsHealth(OpsApi.OpsHealthApiResponse apiResponse)
            => OnOpsHealth?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Raised from the catch block, so a handler that throws replaces the original exception.
        /// </summary>
        internal void ExecuteOnErrorOpsHealth(Exception exception)
            => OnErrorOpsHealth?.Invoke(this, new ExceptionEventArgs(exception));
}
