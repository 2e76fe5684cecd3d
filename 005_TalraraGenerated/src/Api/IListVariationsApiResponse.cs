#nullable enable

using System.Net.Http;
using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a response from IVariationsApi.ListVariations
    /// </summary>
    public partial interface IListVariationsApiResponse : IApiResponse, IOk<ReadOutcomeVariationList?>, IUnauthorized<Problem?>, INotFound<Problem?>, ITooManyRequests<Problem?>
    { }
}
