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
public partial interface ISignupApiResponse : Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IAccepted<Talrara.Generated.Model.AcceptedResult>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
{
    /// <summary>
    /// Returns true when status Accepted.
    /// </summary>
    bool IsAccepted { get; }
    /// <summary>
    /// Returns true when status Default.
    /// </summary>
    bool IsDefault { get; }
}
