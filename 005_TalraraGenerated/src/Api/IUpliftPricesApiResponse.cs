using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Handles responding to the 200, 401, 429 outcomes of the UpliftPrices operation.
/// </summary>
public interface IUpliftPricesApiResponse : IApiResponse,
    IOk<WriteOutcomePriceRowList>,
    IUnauthorized<Problem>,
    ITooManyRequests<Problem>
{
    /// <summary>
    /// True if the response was the 200 response.
    /// </summary>
    bool IsOk { get; }

    /// <summary>
    /// True if the response was the 401 response.
    /// </summary>
    bool IsUnauthorized { get; }

    /// <summary>
    /// True if the response was the 429 response.
    /// </summary>
    bool IsTooManyRequests { get; }
}
