#nullable enable

using System.Linq;
using System.Net.Http;
namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a response received from the server for
    /// RequestExport:Requests a file export for a gated format and scope.
    /// </summary>
    public interface IRequestExportApiResponse : Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.WriteOutcomeExportJob>, Talrara.Generated.Client.IUnauthorized<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.ITooManyRequests<Talrara.Generated.Model.Problem>
    {
    #region Properties
    
    /// <summary>
    /// Returns true if Status200OK.
    /// </summary>
    public bool IsOk { get; }

    
    /// <summary>
    /// Returns true if Status401Unauthorized.
    /// </summary>
    public bool IsUnauthorized { get; }

    
    /// <summary>
    /// Returns true if Status429TooManyRequests.
    /// </summary>
    public bool IsTooManyRequests { get; }
    #endregion Properties

    }
}
