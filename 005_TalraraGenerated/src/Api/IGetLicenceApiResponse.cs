/*
 * Defines the response contract for GetLicence, whose OK body is typed License, with a Problem
 * body on unauthorized and too-many-requests; it lists no not-found outcome.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for GetLicenceApi.
    /// </summary>
    public interface IGetLicenceApiResponse : IApiResponse, IOk<License>, IUnauthorized<Problem>, ITooManyRequests<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsTooManyRequests { get; }
    }
}
