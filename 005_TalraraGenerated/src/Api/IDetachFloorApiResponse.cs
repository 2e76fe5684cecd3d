/*
 * Defines the response contract for DetachFloor, with a WriteOutcomeBuildingFloor body on OK and a
 * Problem body on the unauthorized, not-found, conflict and too-many-requests outcomes, plus one
 * flag per outcome.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for DetachFloorApi.
    /// </summary>
    public interface IDetachFloorApiResponse : IApiResponse, IOk<WriteOutcomeBuildingFloor>, IUnauthorized<Problem>, INotFound<Problem>, IConflict<Problem>, ITooManyRequests<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsConflict { get; }
        bool IsTooManyRequests { get; }
    }
}
