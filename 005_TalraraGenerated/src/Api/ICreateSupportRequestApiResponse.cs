using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="ICreateSupportRequestApiResponse"/> response of the CreateSupportRequest operation.
    /// </summary>
    public interface ICreateSupportRequestApiResponse : IApiResponse, IOk<Talrara.Generated.Model.SupportRequestCreated?>, IDefault<Talrara.Generated.Model.Problem?>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Returns true if the response is Default
        /// </summary>
        bool IsDefault { get; }
    }
}
