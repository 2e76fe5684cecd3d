using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioPasskeyLoginApiResponse"/> response of the StudioPasskeyLogin operation.
    /// </summary>
    public interface IStudioPasskeyLoginApiResponse : IApiResponse, IOk<Talrara.Generated.Model.StaffSession>
    {
        /// <summary>
        /// Returns true if the response is Ok
        /// </summary>
        bool IsOk { get; }
    }
}
