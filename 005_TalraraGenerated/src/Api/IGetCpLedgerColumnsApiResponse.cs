/*
 * Defines the response contract for GetCpLedgerColumns, with a CpLedgerColumns body on OK and a
 * Problem body on unauthorized, the only two outcomes it lists.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for GetCpLedgerColumnsApi.
    /// </summary>
    public interface IGetCpLedgerColumnsApiResponse : IApiResponse, IOk<CpLedgerColumns>, IUnauthorized<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
    }
}
