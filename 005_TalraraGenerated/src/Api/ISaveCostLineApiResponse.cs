#nullable enable

using System.Linq;
using System.Net.Http;
namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a response received from the server for
    /// SaveCostLine:Upserts a cost line linked inside the caller company for a body with cost-lines-edit.
    /// </summary>
    public interface ISaveCostLineApiResponse : Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.WriteOutcomeCostLine>, Talrara.Generated.Client.IUnauthorized<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.INotFound<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.IConflict<Talrara.Generated.Model.Problem>, Talrara.Generated.Client.ITooManyRequests<Talrara.Generated.Model.Problem>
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
    /// Returns true if Status404NotFound.
    /// </summary>
    public bool IsNotFound { get; }

    
    /// <summary>
    /// Returns true if Status409Conflict.
    /// </summary>
    public bool IsConflict { get; }

    
    /// <summary>
    /// Returns true if Status429TooManyRequests.
    /// </summary>
    public bool IsTooManyRequests { get; }
    #endregion Properties

    }
}
