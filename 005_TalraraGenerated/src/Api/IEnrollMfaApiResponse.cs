/*
 * Defines the response contract for EnrollMfa, with an MfaEnrollment body on OK and a Problem body
 * on the default outcome, plus a flag for each.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for EnrollMfaApi.
    /// </summary>
    public interface IEnrollMfaApiResponse : IApiResponse, IOk<MfaEnrollment>, IDefault<Problem>
    {
        bool IsOk { get; }
        bool IsDefault { get; }
    }
}
