/*
 * Defines the response contract for GetMfaStatus, with an MfaStatus body on OK and a Problem body
 * on the default outcome, plus a flag for each.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for GetMfaStatusApi.
    /// </summary>
    public interface IGetMfaStatusApiResponse : IApiResponse, IOk<MfaStatus>, IDefault<Problem>
    {
        bool IsOk { get; }
        bool IsDefault { get; }
    }
}
