using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Response union returned from the GetPublicSupport operation.
    ///
    /// Success (HTTP 200)
    /// Error envelope. (HTTP default)
    /// </summary>
    public interface IGetPublicSupportApiResponse : IApiResponse,
        IOk<PublicSupport>, 
        IDefault<Problem>
    {
        /// <summary>
        /// Any status other than 200 falls into the default case, so IsDefault covers every failure
        /// and carries a Problem body.
        /// </summary>
        bool IsOk { get; }
        bool IsDefault { get; }
    }
}
