/*
 * Defines the response contract for GetLinkInfo, with a LinkInfo body on OK and a Problem body on
 * the default outcome, plus a flag for each.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for GetLinkInfoApi.
    /// </summary>
    public interface IGetLinkInfoApiResponse : IApiResponse, IOk<LinkInfo>, IDefault<Problem>
    {
        bool IsOk { get; }
        bool IsDefault { get; }
    }
}
