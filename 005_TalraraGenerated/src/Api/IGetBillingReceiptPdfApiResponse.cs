/*
 * Defines the response contract for GetBillingReceiptPdf, with a BillingReceiptPdf body on OK and
 * a Problem body on the default outcome, plus a flag for each of the two.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for GetBillingReceiptPdfApi.
    /// </summary>
    public interface IGetBillingReceiptPdfApiResponse : IApiResponse, IOk<BillingReceiptPdf>, IDefault<Problem>
    {
        bool IsOk { get; }
        bool IsDefault { get; }
    }
}
