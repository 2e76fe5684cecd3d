#nullable enable

using System.Net.Http;
using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a response from IVariationsApi.AmendVariation
    /// </summary>
    public interface IAmendVariationApiResponse : IApiResponse, IOk<WriteOutcomeVariation?>, IUnauthorized<Problem?>, INotFound<Problem?>, ITooManyRequests<Problem?>
    { }
}
