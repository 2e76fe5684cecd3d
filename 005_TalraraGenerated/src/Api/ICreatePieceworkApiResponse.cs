using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="ICreatePieceworkApiResponse"/> response of the CreatePiecework operation.
    /// </summary>
    public interface ICreatePieceworkApiResponse : IApiResponse, IOk<Talrara.Generated.Model.WriteOutcomePieceworkAgreement>, IUnauthorized<Talrara.Generated.Model.Problem>, INotFound<Talrara.Generated.Model.Problem>, IConflict<Talrara.Generated.Model.Problem>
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

        /// <summary>
        /// Returns true if the response is Conflict
        /// </summary>
        bool IsConflict { get; }
    }
}
