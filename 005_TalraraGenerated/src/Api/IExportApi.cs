namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Microsoft.Extensions.DependencyInjection;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IExportApi : IApi
    {
        /// <summary>
        /// The class containing the events
        /// </summary>
        ExportApiEvents Events { get; }


        /// <summary>
        /// Download a generated file (XLSX/CSV/PDF). Headers: Content-Type + Content-Disposition.
        /// </summary>
        /// <remarks>
        /// The ตรม math sheet ships SERVER-rendered (exports module); same auth +  404 'file not found' semantics as the file-download endpoints.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IDownloadExportApiResponse> DownloadExportAsync(string jobId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Download a generated file (XLSX/CSV/PDF). Headers: Content-Type + Content-Disposition.
        /// </summary>
        /// <remarks>
        /// The ตรม math sheet ships SERVER-rendered (exports module); same auth +  404 'file not found' semantics as the file-download endpoints.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IDownloadExportApiResponse> DownloadExportOrDefaultAsync(string jobId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));


        /// <summary>
        /// List recent export jobs (newest first). signedUrl present only while SUCCESS; 8 spec arms.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IListExportJobsApiResponse> ListExportJobsAsync(string projectId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// List recent export jobs (newest first). signedUrl present only while SUCCESS; 8 spec arms.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IListExportJobsApiResponse> ListExportJobsOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));


        /// <summary>
        /// Push: export-* events for this user (and project, if filtered).
        /// </summary>
        /// <remarks>
        /// When the user has any delivery disabled and no Active connection, switches to SSE and returns text/event-stream.
        /// </remarks>
        /// <param name="projectId">Only this project's events (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IOnExportEventApiResponse> OnExportEventAsync(Option<string?> projectId = default, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Push: export-* events for this user (and project, if filtered).
        /// </summary>
        /// <remarks>
        /// When the user has any delivery disabled and no Active connection, switches to SSE and returns text/event-stream.
        /// </remarks>
        /// <param name="projectId">Only this project's events (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IOnExportEventApiResponse> OnExportEventOrDefaultAsync(Option<string?> projectId = default, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));


        /// <summary>
        /// Request an export (async). Returns the job (QUEUED). 402/403/409/429 per budget/quota/rate.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IRequestExportApiResponse> RequestExportAsync(ExportSpec exportSpec, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Request an export (async). Returns the job (QUEUED). 402/403/409/429 per budget/quota/rate.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IRequestExportApiResponse> RequestExportOrDefaultAsync(ExportSpec exportSpec, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));


        /// <summary>
        /// Retry a FAILED job (original requester only).
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IRetryExportApiResponse> RetryExportAsync(string jobId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Retry a FAILED job (original requester only).
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        System.Threading.Tasks.Task<Api.IRetryExportApiResponse> RetryExportOrDefaultAsync(string jobId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

    }
}
