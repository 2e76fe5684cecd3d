using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Projects a personal work queue by server-evaluating active tenant seat permissions against the caller's viewer identity. The web and mobile clients show the returned chips exactly and never reimplement the permission grammar.
    /// 
    /// </summary>
    public interface IHomeApi : IApi
    {
        /// <summary>
        /// The class containing the events
        /// </summary>
        HomeApiEvents Events { get; }

/// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// List the cross-project activity stream for one entity in this workspace. MVP supports the inspection flow, where a site desk reads what field teams have reported before confirming any measurement. The stream never widens past the caller's effective project access. Events of kinds whose module is unavailable to the project&#39;s effective program are filtered out, so the feed matches the entity&#39;s visible Timeline tab; events of other kinds surface once their producing modules deliver.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="entity">Kind of entity the feed is scoped to</param>
        /// <param name="entityId">Identifier of the scoped entity, opaque to clients</param>
        /// <param name="cursor">Opaque paging cursor returned as nextCursor. Send an empty value or omit it for the newest events. (optional, default to null)</param>
        /// <param name="limit">Maximum events per page; the server caps this and returns nextCursor when older events remain. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetActivityApiResponse</returns>
        Task<IGetActivityApiResponse> GetActivityAsync(ActivityEntity entity, string entityId, Option<string> cursor = default, Option<int> limit = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// List the cross-project activity stream for one entity in this workspace. MVP supports the inspection flow, where a site desk reads what field teams have reported before confirming any measurement. The stream never widens past the caller&#39;s effective project access. Events of kinds whose module is unavailable to the project&#39;s effective program are filtered out, so the feed matches the entity&#39;s visible Timeline tab; events of other kinds surface once their producing modules deliver.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="entity">Kind of entity the feed is scoped to</param>
        /// <param name="entityId">Identifier of the scoped entity, opaque to clients</param>
        /// <param name="cursor">Opaque paging cursor returned as nextCursor. Send an empty value or omit it for the newest events. (optional, default to null)</param>
        /// <param name="limit">Maximum events per page; the server caps this and returns nextCursor when older events remain. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetActivityApiResponse</returns>
        Task<IGetActivityApiResponse> GetActivityOrDefaultAsync(ActivityEntity entity, string entityId, Option<string> cursor = default, Option<int> limit = default, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// List the caller&#39;s activity notifications newest-first, with a cursor for paging and an unread count for the bell badge.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cursor">Opaque paging cursor returned as nextCursor. Send an empty value or omit it for the newest notifications. (optional, default to null)</param>
        /// <param name="limit">Maximum notifications per page (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetInboxApiResponse</returns>
        Task<IGetInboxApiResponse> GetInboxAsync(Option<string> cursor = default, Option<int> limit = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// List the caller&#39;s activity notifications newest-first, with a cursor for paging and an unread count for the bell badge.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cursor">Opaque paging cursor returned as nextCursor. Send an empty value or omit it for the newest notifications. (optional, default to null)</param>
        /// <param name="limit">Maximum notifications per page (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetInboxApiResponse</returns>
        Task<IGetInboxApiResponse> GetInboxOrDefaultAsync(Option<string> cursor = default, Option<int> limit = default, CancellationToken cancellationToken = default);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Resolve the caller&#39;s active seat permissions into a project-and-chip work queue, capped at 50 priority-ordered items across all projects. Consent prompts are rendered first, then rejected submissions awaiting resubmission, then submissions awaiting decision, assignments, unmeasured approved work, quantity review, and unresolved approved evidence. Base permissions come from the caller&#39;s active tenant seat; project participation can add permissions when the tenant seat does not grant them. Program module availability bounds the resulting chips, so items belonging to unavailable modules do not surface.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="role">Simulate the work queue as the given role for a user holding multiple eligible roles. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetMyWorkApiResponse</returns>
        Task<IGetMyWorkApiResponse> GetMyWorkAsync(Option<TenantRole> role = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Resolve the caller&#39;s active seat permissions into a project-and-chip work queue, capped at 50 priority-ordered items across all projects. Consent prompts are rendered first, then rejected submissions awaiting resubmission, then submissions awaiting decision, assignments, unmeasured approved work, quantity review, and unresolved approved evidence. Base permissions come from the caller&#39;s active tenant seat; project participation can add permissions when the tenant seat does not grant them. Program module availability bounds the resulting chips, so items belonging to unavailable modules do not surface.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="role">Simulate the work queue as the given role for a user holding multiple eligible roles. (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetMyWorkApiResponse</returns>
        Task<IGetMyWorkApiResponse> GetMyWorkOrDefaultAsync(Option<TenantRole> role = default, CancellationToken cancellationToken = default);
/// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Roll up every project in the tenant with a deferred client read into one cross-project portfolio view: per-project progress and certified financial totals (verified and cap-checked server-side) and a for-you attention count. Portfolio cash plus pipeline equals contract valuation at report end; there is no separate total payments figure.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPortfolioApiResponse</returns>
        Task<IGetPortfolioApiResponse> GetPortfolioAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Roll up every project in the tenant with a deferred client read into one cross-project portfolio view: per-project progress and certified financial totals (verified and cap-checked server-side) and a for-you attention count. Portfolio cash plus pipeline equals contract valuation at report end; there is no separate total payments figure.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPortfolioApiResponse</returns>
        Task<IGetPortfolioApiResponse> GetPortfolioOrDefaultAsync(CancellationToken cancellationToken = default);
/// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Search across WBS nodes, trades, people, and issues matching q. MVP supports the site-desk flow of locating a measurement target by code, trade keyword, or person. Results never widen past the caller&#39;s effective project access; when a project is named, access is enforced there (not_found collapses missing and unauthorized), and without one sections are filtered to authorized projects. Types whose module is unavailable to the project&#39;s effective program are omitted, so results match the workspace navigation; empty q returns empty sections. Media is a reserved empty section until media delivers.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="q">Search text</param>
        /// <param name="scope">Entity types to search; omit for all (optional)</param>
        /// <param name="projectId">Restrict to this project (optional, default to null)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISearchAllApiResponse</returns>
        Task<ISearchAllApiResponse> SearchAllAsync(string q, Option<SearchScope> scope = default, Option<string> projectId = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Search across WBS nodes, trades, people, and issues matching q. MVP supports the site-desk flow of locating a measurement target by code, trade keyword, or person. Results never widen past the caller&#39;s effective project access; when a project is named, access is enforced there (not_found collapses missing and unauthorized), and without one sections are filtered to authorized projects. Types whose module is unavailable to the project&#39;s effective program are omitted, so results match the workspace navigation; empty q returns empty sections. Media is a reserved empty section until media delivers.
        /// </remarks>
        /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="q">Search text</param>
        /// <param name="scope">Entity types to search; omit for all (optional)</param>
        /// <param name="projectId">Restrict to this project (optional, default to null)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISearchAllApiResponse</returns>
        Task<ISearchAllApiResponse> SearchAllOrDefaultAsync(string q, Option<SearchScope> scope = default, Option<string> projectId = default, CancellationToken cancellationToken = default);
    }
}
