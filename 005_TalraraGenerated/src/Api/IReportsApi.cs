#nullable enable

using Microsoft.Extensions.Logging;

using Talrara.Generated.Api;
using Talrara.Generated.Model;
using System;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IReportsApi : IApi
    {
        /// <summary>
        /// Point contention report for one project and day
        /// </summary>
        /// <remarks>
        /// Calculation of three point types Lowest P1 Cost workflow.cpTarget per project - null means every non cancelled non terminated todays daily log a working site headcount 1 Highest P1 Severity conflicts most severe first - None null means anomalies are eligible Largest P1 Spend Impact cost lines submitted approved paid cpSpendById no loaded cost lines returns an empty report cp
        /// </remarks>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetReportApiResponse> GetReportAsync(string projectId, DateOnly day, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Point contention report for one project and day
        /// </summary>
        /// <remarks>
        /// Calculation of three point types Lowest P1 Cost workflow.cpTarget per project - null means every non cancelled non terminated todays daily log a working site headcount 1 Highest P1 Severity conflicts most severe first - None null means anomalies are eligible Largest P1 Spend Impact cost lines submitted approved paid cpSpendById no loaded cost lines returns an empty report cp
        /// </remarks>
        /// <returns></returns>
        System.Threading.Tasks.Task<IGetReportApiResponse> GetReportOrDefaultAsync(string projectId, DateOnly day, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the events fo the ReportsApi
        /// </summary>
        ReportsApiEvents Events { get; }
    }

}
