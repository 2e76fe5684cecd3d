/*
 * Defines the response contract for DraftCostStatement, with a WriteOutcomeCostStatement body on
 * OK and a Problem body on the unauthorized, not-found, conflict and too-many-requests outcomes,
 * plus one boolean flag per outcome.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for DraftCostStatementApi.
    /// </summary>
    public interface IDraftCostStatementApiResponse : IApiResponse, IOk<WriteOutcomeCostStatement>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsConflict { get; }
        bool IsTooManyRequests { get; }
    }
}
