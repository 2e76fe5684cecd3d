#nullable enable

using System.Linq;
using System.Net.Http;
namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a response received from the server for
    /// RequestOrgExport:Requests an org-level export by support after a support grant cosign.
    /// </summary>
    public interface IRequestOrgExportApiResponse : Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IAccepted<Talrara.Generated.Model.OrgExport>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
    {
    #region Properties
    
    /// <summary>
    /// Returns true if Status202Accepted.
    /// </summary>
    public bool IsAccepted { get; }

    
    /// <summary>
    /// Returns true if code is default.
    /// </summary>
    public bool IsDefault { get; }
    #endregion Properties

    }
}
