using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="ICreateIpcApiResponse"/> response of the CreateIpc operation.
    /// </summary>
    public interface ICreateIpcApiResponse : IApiResponse, IOk<Model.WriteOutcomeIpcDetail?>, IUnauthorized<Model.Problem?>, INotFound<Model.Problem?>, IConflict<Model.Problem?>, ITooManyRequests<Model.Problem?>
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

        /// <summary>
        /// Returns true if the response is TooManyRequests
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
