/*
 * Defines the response contract for EndorseSheet, with a WriteOutcomeSheet body on OK and a
 * Problem body on the unauthorized, not-found, conflict and too-many-requests outcomes, plus one
 * boolean flag per outcome.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for EndorseSheetApi.
    /// </summary>
    public interface IEndorseSheetApiResponse : IApiResponse, IOk<WriteOutcomeSheet>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsConflict { get; }
        bool IsTooManyRequests { get; }
    }
}
