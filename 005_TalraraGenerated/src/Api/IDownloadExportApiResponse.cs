/*
 * Defines the response contract for DownloadExport; only the default outcome has a typed Problem
 * body, while the Found outcome is exposed through its flag alone.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for DownloadExportApi.
    /// </summary>
    public interface IDownloadExportApiResponse : IApiResponse, IDefault<Problem>
    {
        bool IsFound { get; }
        bool IsDefault { get; }
    }
}
