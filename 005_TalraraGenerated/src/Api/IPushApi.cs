#nullable enable

using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// This class is registered as transient.
    /// </summary>
    public interface IPushApi : IApi
    {
        /// <summary>
        /// The class containing the events
        /// </summary>
        PushApiEvents Events { get; }

        /// <summary>
        /// GetPushConfigOrDefaultAsync
        /// </summary>
        Task<IGetPushConfigApiResponse?> GetPushConfigOrDefaultAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// GetPushConfigAsync
        /// </summary>
        Task<IGetPushConfigApiResponse> GetPushConfigAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// SubscribePushOrDefaultAsync
        /// </summary>
        Task<ISubscribePushApiResponse?> SubscribePushOrDefaultAsync(PushSubscriptionDraft pushSubscriptionDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// SubscribePushAsync
        /// </summary>
        Task<ISubscribePushApiResponse> SubscribePushAsync(PushSubscriptionDraft pushSubscriptionDraft, CancellationToken cancellationToken = default);
    }
}
