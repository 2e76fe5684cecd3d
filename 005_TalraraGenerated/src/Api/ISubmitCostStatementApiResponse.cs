using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="ISubmitCostStatementApiResponse"/> response of the SubmitCostStatement operation.
    /// </summary>
    public interface ISubmitCostStatementApiResponse : IApiResponse, IOk<Talrara.Generated.Model.WriteOutcomeCostStatement>, IUnauthorized<Talrara.Generated.Model.Problem>, INotFound<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is Unauthorized
        /// </summary>
        bool IsUnauthorized { get; }

        /// <summary>
        /// Returns true if the response is NotFound
        /// </summary>
        bool IsNotFound { get; }
    }
}
