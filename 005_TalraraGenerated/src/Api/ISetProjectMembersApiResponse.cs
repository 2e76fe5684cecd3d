using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// A Response Interface that enables to get the response content when the http status is ok.
/// </summary>
public partial interface ISetProjectMembersApiResponse : Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.WriteOutcomeProjectMembers>, Talrara.Generated.Client.IUnauthorized<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.INotFound<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.ITooManyRequests<Talrara.Generated.Model.Problem>
{
    /// <summary>
    /// Returns true when status Ok.
    /// </summary>
    bool IsOk { get; }
    /// <summary>
    /// Returns true when status Unauthorized.
    /// </summary>
    bool IsUnauthorized { get; }
    /// <summary>
    /// Returns true when status NotFound.
    /// </summary>
    bool IsNotFound { get; }
    /// <summary>
    /// Returns true when status TooManyRequests.
    /// </summary>
    bool IsTooManyRequests { get; }
}
