using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="ICreateProjectApiResponse"/> response of the CreateProject operation.
    /// </summary>
    public interface ICreateProjectApiResponse : IApiResponse, IOk<Talrara.Generated.Model.WriteOutcomeProjectDetail?>, IUnauthorized<Talrara.Generated.Model.Problem?>, IConflict<Talrara.Generated.Model.FieldProblem?>, IUnprocessableContent<Talrara.Generated.Model.FieldProblem?>, ITooManyRequests<Talrara.Generated.Model.Problem?>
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
        /// Returns true if the response is Conflict
        /// </summary>
        bool IsConflict { get; }

        /// <summary>
        /// Returns true if the response is UnprocessableContent
        /// </summary>
        bool IsUnprocessableContent { get; }

        /// <summary>
        /// Returns true if the response is TooManyRequests
        /// </summary>
        bool IsTooManyRequests { get; }
    }
}
