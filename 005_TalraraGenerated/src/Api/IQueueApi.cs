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
    public interface IQueueApi : IApi
    {
        /// <summary>
        /// The class containing the events
        /// </summary>
        QueueApiEvents Events { get; }

        /// <summary>
        /// DiscardQueuedOrDefaultAsync
        /// </summary>
        Task<IDiscardQueuedApiResponse?> DiscardQueuedOrDefaultAsync(string queueId, CancellationToken cancellationToken = default);

        /// <summary>
        /// DiscardQueuedAsync
        /// </summary>
        Task<IDiscardQueuedApiResponse> DiscardQueuedAsync(string queueId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListQueueOrDefaultAsync
        /// </summary>
        Task<IListQueueApiResponse?> ListQueueOrDefaultAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// ListQueueAsync
        /// </summary>
        Task<IListQueueApiResponse> ListQueueAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// ResolveConflictOrDefaultAsync
        /// </summary>
        Task<IResolveConflictApiResponse?> ResolveConflictOrDefaultAsync(string queueId, Model.ResolveConflictRequest resolveConflictRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// ResolveConflictAsync
        /// </summary>
        Task<IResolveConflictApiResponse> ResolveConflictAsync(string queueId, Model.ResolveConflictRequest resolveConflictRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// RetryQueuedOrDefaultAsync
        /// </summary>
        Task<IRetryQueuedApiResponse?> RetryQueuedOrDefaultAsync(string queueId, CancellationToken cancellationToken = default);

        /// <summary>
        /// RetryQueuedAsync
        /// </summary>
        Task<IRetryQueuedApiResponse> RetryQueuedAsync(string queueId, CancellationToken cancellationToken = default);
    }
}
