using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints.
/// </summary>
public interface IWbsApi : IApi
{
    /// <summary>
    /// Event holder for the operations in this interface.
    /// </summary>
    public WbsApiEvents Events { get; }

    /// <summary>
    /// Add a node under an existing code path — the level above BOQ lines in the schedule, one tag path a site writes instead of a weighting key. The path accepts any depth (12000 and below). The node is active; the sample node has been cleared, or hidden when work already tagged it, on its first real node. PC1 — structure, not contract.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="wbsNodeDraft"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IAddWbsNodeApiResponse&gt;</returns>
    Task<IAddWbsNodeApiResponse> AddWbsNodeAsync(string projectId, string idempotencyKey, WbsNodeDraft wbsNodeDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Add a node under an existing code path — the level above BOQ lines in the schedule, one tag path a site writes instead of a weighting key. The path accepts any depth (12000 and below). The node is active; the sample node has been cleared, or hidden when work already tagged it, on its first real node. PC1 — structure, not contract.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="idempotencyKey"></param>
    /// <param name="wbsNodeDraft"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeWbsNode)</returns>
    Task<IAddWbsNodeApiResponse> AddWbsNodeOrDefaultAsync(string projectId, string idempotencyKey, WbsNodeDraft wbsNodeDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Archive a node — hides it from the schedule and the site's node picker. Archiving a node with children archives the children too (PC18 has no cascading restore: the whole branch comes back together or the parent is restored by hand); positions and focus of the archived leaves clear. Needs `structure.manage`. PC18, PC6.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="nodeId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IArchiveWbsNodeApiResponse&gt;</returns>
    Task<IArchiveWbsNodeApiResponse> ArchiveWbsNodeAsync(string projectId, string nodeId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Archive a node — hides it from the schedule and the site's node picker. Archiving a node with children archives the children too (PC18 has no cascading restore: the whole branch comes back together or the parent is restored by hand); positions and focus of the archived leaves clear. Needs `structure.manage`. PC18, PC6.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="nodeId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeWbsNode)</returns>
    Task<IArchiveWbsNodeApiResponse> ArchiveWbsNodeOrDefaultAsync(string projectId, string nodeId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Clear the project's sample node once structure began without it. Deletes it while no tag references it; otherwise hides it for the chip to retire once unused. Every other node is left exactly as it was.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IClearSampleNodesApiResponse&gt;</returns>
    Task<IClearSampleNodesApiResponse> ClearSampleNodesAsync(string projectId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Clear the project's sample node once structure began without it. Deletes it while no tag references it; otherwise hides it for the chip to retire once unused. Every other node is left exactly as it was.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeSample)</returns>
    Task<IClearSampleNodesApiResponse> ClearSampleNodesOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);

    /// <summary>
    /// List a project's WBS nodes as a flat list the client reassembles into the tree — each node carries its parent, order and optional area, the client derives each branch's covered quantity from positions (shared positions once, unplaced quantity on the total) and rolls sheets up to the focus, and a project on the sample node sees it in the schedule until real structure begins.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="archived">Also return archived nodes. (optional)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IGetWbsApiResponse&gt;</returns>
    Task<IGetWbsApiResponse> GetWbsAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// List a project's WBS nodes as a flat list the client reassembles into the tree — each node carries its parent, order and optional area, the client derives each branch's covered quantity from positions (shared positions once, unplaced quantity on the total) and rolls sheets up to the focus, and a project on the sample node sees it in the schedule until real structure begins.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="archived">Also return archived nodes. (optional)</param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WbsTree)</returns>
    Task<IGetWbsApiResponse> GetWbsOrDefaultAsync(string projectId, Option<bool> archived = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Restore an archived leaf — it reappears in the schedule and the node picker, its positions and focus stay cleared, and a leaf that the archive's cascade hid for work tagged to it comes back too (PC18) — restore the leaf to show the work again; a parent is restored by hand, branch by branch, since there is no cascading restore.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="nodeId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IRestoreWbsNodeApiResponse&gt;</returns>
    Task<IRestoreWbsNodeApiResponse> RestoreWbsNodeAsync(string projectId, string nodeId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Restore an archived leaf — it reappears in the schedule and the node picker, its positions and focus stay cleared, and a leaf that the archive's cascade hid for work tagged to it comes back too (PC18) — restore the leaf to show the work again; a parent is restored by hand, branch by branch, since there is no cascading restore.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="nodeId"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeWbsNode)</returns>
    Task<IRestoreWbsNodeApiResponse> RestoreWbsNodeOrDefaultAsync(string projectId, string nodeId, CancellationToken cancellationToken = default);

    /// <summary>
    /// The node's area basis and target — the 'done' a measuring zone is stated against (m², pieces, RFT), set at creation or changed here and audited. Removing the area removes positions on the node's boards that then covered area. Needs `structure.manage`.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="nodeId"></param>
    /// <param name="wbsAreaDraft"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;ISetWbsNodeAreaApiResponse&gt;</returns>
    Task<ISetWbsNodeAreaApiResponse> SetWbsNodeAreaAsync(string projectId, string nodeId, WbsAreaDraft wbsAreaDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// The node's area basis and target — the 'done' a measuring zone is stated against (m², pieces, RFT), set at creation or changed here and audited. Removing the area removes positions on the node's boards that then covered area. Needs `structure.manage`.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="nodeId"></param>
    /// <param name="wbsAreaDraft"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeWbsNode)</returns>
    Task<ISetWbsNodeAreaApiResponse> SetWbsNodeAreaOrDefaultAsync(string projectId, string nodeId, WbsAreaDraft wbsAreaDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Rename a node or move it under another parent. A move rebases the node's tag-path prefix — tags already written keep the old path they were written under (PC6). Needs `structure.manage`.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="nodeId"></param>
    /// <param name="wbsNodePatch"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task&lt;IUpdateWbsNodeApiResponse&gt;</returns>
    Task<IUpdateWbsNodeApiResponse> UpdateWbsNodeAsync(string projectId, string nodeId, WbsNodePatch wbsNodePatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Rename a node or move it under another parent. A move rebases the node's tag-path prefix — tags already written keep the old path they were written under (PC6). Needs `structure.manage`.
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="nodeId"></param>
    /// <param name="wbsNodePatch"></param>
    /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
    /// <returns>Task of ApiResponse (WriteOutcomeWbsNode)</returns>
    Task<IUpdateWbsNodeApiResponse> UpdateWbsNodeOrDefaultAsync(string projectId, string nodeId, WbsNodePatch wbsNodePatch, CancellationToken cancellationToken = default);
}
