using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioGetPlatformApiResponse"/> response of the StudioGetPlatform operation.
    /// </summary>
    public interface IStudioGetPlatformApiResponse : IApiResponse
    {
    }
}
