#nullable enable

using System.Linq;
using System.Net.Http;
namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a response received from the server for
    /// SetBillingAdmin:Marks or clears billing-admin access for a mobile profile on the locked company.
    /// </summary>
    public interface ISetBillingAdminApiResponse : Talrara.Generated.Client.IApiResponse, Talrara.Generated.Client.IOk<Talrara.Generated.Model.BillingAdminResult>, Talrara.Generated.Client.IDefault<Talrara.Generated.Model.Problem>
    {
    #region Properties
    
    /// <summary>
    /// Returns true if Status200OK.
    /// </summary>
    public bool IsOk { get; }

    
    /// <summary>
    /// Returns true if code is default.
    /// </summary>
    public bool IsDefault { get; }
    #endregion Properties

    }
}
