/*
 * Raises events for ReportsApi: GetReportAsync reports each received response here, and each
 * failure just before rethrowing it.
 */
#pragma warning disable CS0612
#pragma warning disable CS1591
#nullable enable
namespace Talrara.Generated.Api
{
    public class ReportsApiEvents
    {
        public event System.EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnGetReport;

        /// <summary>
        /// Handlers run inside GetReportAsync's try block, so one that throws raises
        /// OnErrorGetReport and fails the call.
        /// </summary>
        internal void ExecuteOnGetReport(Api.ReportsApi.GetReportApiResponse apiResponse) => OnGetReport?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));

        public event System.EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorGetReport;

        internal void ExecuteOnErrorGetReport(System.Exception exception) => OnErrorGetReport?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
    }
}
#nullable restore
