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
    public interface IProjectsApi : IApi
    {
        /// <summary>
        /// The class containing the events
        /// </summary>
        ProjectsApiEvents Events { get; }

        /// <summary>
        /// GetDashboardAsync
        /// </summary>
        Task<IGetDashboardApiResponse> GetDashboardAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectOrDefaultAsync
        /// </summary>
        Task<IGetProjectApiResponse> GetProjectOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectAsync
        /// </summary>
        Task<IGetProjectApiResponse> GetProjectAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectApprovalChainOrDefaultAsync
        /// </summary>
        Task<IGetProjectApprovalChainApiResponse> GetProjectApprovalChainOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectApprovalChainAsync
        /// </summary>
        Task<IGetProjectApprovalChainApiResponse> GetProjectApprovalChainAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectMembersOrDefaultAsync
        /// </summary>
        Task<IGetProjectMembersApiResponse> GetProjectMembersOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectMembersAsync
        /// </summary>
        Task<IGetProjectMembersApiResponse> GetProjectMembersAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectSiteOrDefaultAsync
        /// </summary>
        Task<IGetProjectSiteApiResponse> GetProjectSiteOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectSiteAsync
        /// </summary>
        Task<IGetProjectSiteApiResponse> GetProjectSiteAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectTermsOrDefaultAsync
        /// </summary>
        Task<IGetProjectTermsApiResponse> GetProjectTermsOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// GetProjectTermsAsync
        /// </summary>
        Task<IGetProjectTermsApiResponse> GetProjectTermsAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ListFloorsOrDefaultAsync
        /// </summary>
        Task<IListFloorsApiResponse> ListFloorsOrDefaultAsync(string projectId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// ListFloorsAsync
        /// </summary>
        Task<IListFloorsApiResponse> ListFloorsAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListProjectDeductionsOrDefaultAsync
        /// </summary>
        Task<IListProjectDeductionsApiResponse> ListProjectDeductionsOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListProjectDeductionsAsync
        /// </summary>
        Task<IListProjectDeductionsApiResponse> ListProjectDeductionsAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListProjectsOrDefaultAsync
        /// </summary>
        Task<IListProjectsApiResponse> ListProjectsOrDefaultAsync(Option<bool> archived = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListProjectsAsync
        /// </summary>
        Task<IListProjectsApiResponse> ListProjectsAsync(Option<bool> archived = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListUnitTypesOrDefaultAsync
        /// </summary>
        Task<IListUnitTypesApiResponse> ListUnitTypesOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// ListUnitTypesAsync
        /// </summary>
        Task<IListUnitTypesApiResponse> ListUnitTypesAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// PutProjectSiteOrDefaultAsync
        /// </summary>
        Task<IPutProjectSiteApiResponse> PutProjectSiteOrDefaultAsync(string projectId, ProjectSiteDraft projectSiteDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// PutProjectSiteAsync
        /// </summary>
        Task<IPutProjectSiteApiResponse> PutProjectSiteAsync(string projectId, ProjectSiteDraft projectSiteDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// PutProjectTermsOrDefaultAsync
        /// </summary>
        Task<IPutProjectTermsApiResponse> PutProjectTermsOrDefaultAsync(string projectId, string idempotencyKey, ProjectTermsDraft projectTermsDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// PutProjectTermsAsync
        /// </summary>
        Task<IPutProjectTermsApiResponse> PutProjectTermsAsync(string projectId, string idempotencyKey, Model.ProjectTermsDraft projectTermsDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplaceProjectDeductionsOrDefaultAsync
        /// </summary>
        Task<IReplaceProjectDeductionsApiResponse?> ReplaceProjectDeductionsOrDefaultAsync(string projectId, string idempotencyKey, Model.ProjectDeductionsReplace projectDeductionsReplace, CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplaceProjectDeductionsAsync
        /// </summary>
        Task<IReplaceProjectDeductionsApiResponse> ReplaceProjectDeductionsAsync(string projectId, string idempotencyKey, Model.ProjectDeductionsReplace projectDeductionsReplace, CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplaceUnitTypesOrDefaultAsync
        /// </summary>
        Task<IReplaceUnitTypesApiResponse?> ReplaceUnitTypesOrDefaultAsync(string projectId, string idempotencyKey, Model.UnitTypesReplace unitTypesReplace, CancellationToken cancellationToken = default);

        /// <summary>
        /// ReplaceUnitTypesAsync
        /// </summary>
        Task<IReplaceUnitTypesApiResponse> ReplaceUnitTypesAsync(string projectId, string idempotencyKey, Model.UnitTypesReplace unitTypesReplace, CancellationToken cancellationToken = default);

        /// <summary>
        /// RestoreProjectOrDefaultAsync
        /// </summary>
        Task<IRestoreProjectApiResponse?> RestoreProjectOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// RestoreProjectAsync
        /// </summary>
        Task<IRestoreProjectApiResponse> RestoreProjectAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// SetProjectApprovalChainOrDefaultAsync
        /// </summary>
        Task<ISetProjectApprovalChainApiResponse?> SetProjectApprovalChainOrDefaultAsync(string projectId, Model.ProjectChainDraft projectChainDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// SetProjectApprovalChainAsync
        /// </summary>
        Task<ISetProjectApprovalChainApiResponse> SetProjectApprovalChainAsync(string projectId, ProjectChainDraft projectChainDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// SetProjectMembersOrDefaultAsync
        /// </summary>
        Task<ISetProjectMembersApiResponse?> SetProjectMembersOrDefaultAsync(string projectId, ProjectMembersDraft projectMembersDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// SetProjectMembersAsync
        /// </summary>
        Task<ISetProjectMembersApiResponse> SetProjectMembersAsync(string projectId, ProjectMembersDraft projectMembersDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// UpdateProjectOrDefaultAsync
        /// </summary>
        Task<IUpdateProjectApiResponse?> UpdateProjectOrDefaultAsync(string projectId, ProjectPatch projectPatch, CancellationToken cancellationToken = default);

        /// <summary>
        /// UpdateProjectAsync
        /// </summary>
        Task<IUpdateProjectApiResponse> UpdateProjectAsync(string projectId, ProjectPatch projectPatch, CancellationToken cancellationToken = default);

        /// <summary>
        /// ArchiveProjectOrDefaultAsync
        /// </summary>
        Task<IArchiveProjectApiResponse?> ArchiveProjectOrDefaultAsync(string projectId, ProjectArchiveRequest projectArchiveRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// ArchiveProjectAsync
        /// </summary>
        Task<IArchiveProjectApiResponse> ArchiveProjectAsync(string projectId, ProjectArchiveRequest projectArchiveRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// CreateProjectOrDefaultAsync
        /// </summary>
        Task<ICreateProjectApiResponse?> CreateProjectOrDefaultAsync(ProjectDraft projectDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// CreateProjectAsync
        /// </summary>
        Task<ICreateProjectApiResponse> CreateProjectAsync(ProjectDraft projectDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// DetachFloorOrDefaultAsync
        /// </summary>
        Task<IDetachFloorApiResponse?> DetachFloorOrDefaultAsync(string projectId, string floorId, string idempotencyKey, FloorDetachRequest floorDetachRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// DetachFloorAsync
        /// </summary>
        Task<IDetachFloorApiResponse> DetachFloorAsync(string projectId, string floorId, string idempotencyKey, FloorDetachRequest floorDetachRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetAttentionOrDefaultAsync
        /// </summary>
        Task<IGetAttentionApiResponse?> GetAttentionOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetAttentionAsync
        /// </summary>
        Task<IGetAttentionApiResponse> GetAttentionAsync(string projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetDashboardOrDefaultAsync
        /// </summary>
        Task<IGetDashboardApiResponse?> GetDashboardOrDefaultAsync(string projectId, CancellationToken cancellationToken = default);
    }
}
