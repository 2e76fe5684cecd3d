/*
 * Defines the response contract for GetCostStatement, with a ReadOutcomeCostStatement body on OK
 * and a Problem body on the unauthorized, not-found and too-many-requests outcomes, plus one flag
 * per outcome.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for GetCostStatementApi.
    /// </summary>
    public interface IGetCostStatementApiResponse : IApiResponse, IOk<ReadOutcomeCostStatement>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsTooManyRequests { get; }
    }
}
