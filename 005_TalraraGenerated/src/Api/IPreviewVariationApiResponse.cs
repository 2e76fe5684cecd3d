#nullable enable

using System.Net.Http;
using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a response from IVariationsApi.PreviewVariation
    /// </summary>
    public interface IPreviewVariationApiResponse : IApiResponse, IOk<ReadOutcomeVariationPreview?>, IUnauthorized<Problem?>, INotFound<Problem?>, ITooManyRequests<Problem?>
    { }
}
