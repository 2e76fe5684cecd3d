#nullable enable
#pragma warning disable CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625

using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api {
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IAttachmentsApi : IApi
    {
        /// <summary>
        /// One events object serves every upload made through this interface. Handlers attached
        /// here are not scoped to a single projectId.
        /// </summary>
        AttachmentsApiEvents Events { get; }

        /// <summary>
        /// multipart/form-data with file, kind, and optional durationMs.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Required.</param>
        /// <param name="file"></param>
        /// <param name="kind"></param>
        /// <param name="durationMs"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IUploadAttachmentApiResponse</returns>
        System.Threading.Tasks.Task<IUploadAttachmentApiResponse> UploadAttachmentAsync(string projectId, string idempotencyKey, Talrara.Generated.Client.FileParameter file, Talrara.Generated.Model.AttachmentKind kind, Option<int> durationMs = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// multipart/form-data with file, kind, and optional durationMs.
        /// </summary>
        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="projectId"></param>
        /// <param name="idempotencyKey">Required.</param>
        /// <param name="file"></param>
        /// <param name="kind"></param>
        /// <param name="durationMs"> (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IUploadAttachmentApiResponse?</returns>
        System.Threading.Tasks.Task<IUploadAttachmentApiResponse> UploadAttachmentOrDefaultAsync(string projectId, string idempotencyKey, Talrara.Generated.Client.FileParameter file, Talrara.Generated.Model.AttachmentKind kind, Option<int> durationMs = default, CancellationToken cancellationToken = default);
    }
}
#pragma warning restore CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625
#nullable enable
