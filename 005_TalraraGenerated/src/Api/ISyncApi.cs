using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints.
/// </summary>
public interface ISyncApi : IApi
{
    /// <summary>
    /// Event holder for the operations in this interface.
    /// </summary>
    public SyncApiEvents Events { get; }

    /// <summary>
    /// The plan, current usage and offline-client policy. Used for a connection indicator, a storage-nearing-cap banner, and to adapt the client to the offline policy. See [Offline and sync](#tag/offline-and-sync).
    /// </summary>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IGetConnectionApiResponse&gt;</returns>
    Task<IGetConnectionApiResponse> GetConnectionAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// The plan, current usage and offline-client policy. Used for a connection indicator, a storage-nearing-cap banner, and to adapt the client to the offline policy. See [Offline and sync](#tag/offline-and-sync).
    /// </summary>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (Connection)</returns>
    Task<IGetConnectionApiResponse> GetConnectionOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Pull changes the device missed. One page of changed rows oldest first, across every project the device may reach; `more` says whether another page is waiting.
    /// </summary>
    /// <param name="since">The position token from the last pull; omit it to pull from the start. (optional)</param>
    /// <param name="limit">Rows per page; the default is applied when omitted. (optional, default to 100)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;ISyncPullApiResponse&gt;</returns>
    Task<ISyncPullApiResponse> SyncPullAsync(Option<string> since = default, Option<int> limit = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Pull changes the device missed. One page of changed rows oldest first, across every project the device may reach; `more` says whether another page is waiting.
    /// </summary>
    /// <param name="since">The position token from the last pull; omit it to pull from the start. (optional)</param>
    /// <param name="limit">Rows per page; the default is applied when omitted. (optional, default to 100)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (SyncPullPage)</returns>
    Task<ISyncPullApiResponse> SyncPullOrDefaultAsync(Option<string> since = default, Option<int> limit = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Push the rows the device recorded while offline. A batch of rows, oldest first — the order they were made; one that would not apply comes back in `failed` with the reason, and the rest still apply.
    /// </summary>
    /// <param name="syncPushRequest"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;ISyncPushApiResponse&gt;</returns>
    Task<ISyncPushApiResponse> SyncPushAsync(SyncPushRequest syncPushRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Push the rows the device recorded while offline. A batch of rows, oldest first — the order they were made; one that would not apply comes back in `failed` with the reason, and the rest still apply.
    /// </summary>
    /// <param name="syncPushRequest"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (SyncPushResponse)</returns>
    Task<ISyncPushApiResponse> SyncPushOrDefaultAsync(SyncPushRequest syncPushRequest, CancellationToken cancellationToken = default);
}
