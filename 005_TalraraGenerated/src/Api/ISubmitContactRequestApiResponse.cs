using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="ISubmitContactRequestApiResponse"/> response of the SubmitContactRequest operation.
    /// </summary>
    public interface ISubmitContactRequestApiResponse : IApiResponse, IAccepted<Talrara.Generated.Model.AcceptedResult?>, IDefault<Talrara.Generated.Model.Problem?>
    {
        /// <summary>
        /// Returns true if the response is Accepted
        /// </summary>
        bool IsAccepted { get; }

        /// <summary>
        /// Returns true if the response is Default
        /// </summary>
        bool IsDefault { get; }
    }
}
