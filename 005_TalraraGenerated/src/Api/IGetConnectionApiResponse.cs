/*
 * Defines the response contract for GetConnection, with a Connection body on OK and a Problem body
 * on unauthorized and too-many-requests; it lists no not-found outcome.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for GetConnectionApi.
    /// </summary>
    public interface IGetConnectionApiResponse : IApiResponse, IOk<Connection>, IUnauthorized<Problem>, ITooManyRequests<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsTooManyRequests { get; }
    }
}
