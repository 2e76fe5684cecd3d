using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The <see cref="IStudioPasskeyRegisterApiResponse"/> response of the StudioPasskeyRegister operation.
    /// </summary>
    public interface IStudioPasskeyRegisterApiResponse : IApiResponse, ICreated<StaffPasskey?>, IDefault<Problem?>
    {
        /// <summary>
        /// Returns true if the response is Created
        /// </summary>
        bool IsCreated { get; }

        /// <summary>
        /// Returns true if the response is Default
        /// </summary>
        bool IsDefault { get; }
    }
}
