using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IQuestionCostStatementApiResponse"/> response of the QuestionCostStatement operation.
    /// </summary>
    public interface IQuestionCostStatementApiResponse : IApiResponse, IOk<Talrara.Generated.Model.WriteOutcomeCostStatement?>, IUnauthorized<Talrara.Generated.Model.Problem?>, INotFound<Talrara.Generated.Model.Problem?>, IConflict<Talrara.Generated.Model.Problem?>, ITooManyRequests<Talrara.Generated.Model.Problem?>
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
