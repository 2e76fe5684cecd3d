using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Handles responding to the 200 and error outcomes of the UnassignSeat operation.
/// </summary>
public interface IUnassignSeatApiResponse : IApiResponse,
    IOk<Seat>,
    IDefault<Problem>
{
    /// <summary>
    /// True if the response was the 200 response.
    /// </summary>
    bool IsOk { get; }

    /// <summary>
    /// True if the response was an unhandled error response.
    /// </summary>
    bool IsDefault { get; }
}
