using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface IOnboardingApi : IApi
{
    /// <summary>
    /// Events for OnboardingApi
    /// </summary>
    OnboardingApiEvents Events { get; }

    /// <summary>
    /// Get onboarding state
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetOnboardingApiResponse</returns>
    Task<IGetOnboardingApiResponse> GetOnboardingAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Get onboarding state
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetOnboardingApiResponse?</returns>
    Task<IGetOnboardingApiResponse?> GetOnboardingOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// List templates; region omitted returns benchmark-carrying templates individually  - their named downloadable sets return benchmark_set per selection
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListProjectTemplatesApiResponse</returns>
    Task<IListProjectTemplatesApiResponse> ListProjectTemplatesAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// List templates; region omitted returns benchmark-carrying templates individually  - their named downloadable sets return benchmark_set per selection
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListProjectTemplatesApiResponse?</returns>
    Task<IListProjectTemplatesApiResponse?> ListProjectTemplatesOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// List project types
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListProjectTypesApiResponse</returns>
    Task<IListProjectTypesApiResponse> ListProjectTypesAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// List project types
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListProjectTypesApiResponse?</returns>
    Task<IListProjectTypesApiResponse?> ListProjectTypesOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// List benchmark regions
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListRegionsApiResponse</returns>
    Task<IListRegionsApiResponse> ListRegionsAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// List benchmark regions
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListRegionsApiResponse?</returns>
    Task<IListRegionsApiResponse?> ListRegionsOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// List units
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListUnitsApiResponse</returns>
    Task<IListUnitsApiResponse> ListUnitsAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// List units
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListUnitsApiResponse?</returns>
    Task<IListUnitsApiResponse?> ListUnitsOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Preview a WBS tree
    /// </summary>
    /// <remarks>
    /// No write.
    /// </remarks>
    /// <param name="previewWbsRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IPreviewWbsApiResponse</returns>
    Task<IPreviewWbsApiResponse> PreviewWbsAsync(PreviewWbsRequest previewWbsRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Preview a WBS tree
    /// </summary>
    /// <remarks>
    /// No write.
    /// </remarks>
    /// <param name="previewWbsRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IPreviewWbsApiResponse?</returns>
    Task<IPreviewWbsApiResponse?> PreviewWbsOrDefaultAsync(PreviewWbsRequest previewWbsRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Save project onboarding
    /// </summary>
    /// <remarks>
    /// Idempotent by project_id; retry safe. 200 = project already existed.
    /// </remarks>
    /// <param name="saveOnboardingRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISaveOnboardingApiResponse</returns>
    Task<ISaveOnboardingApiResponse> SaveOnboardingAsync(SaveOnboardingRequest saveOnboardingRequest, CancellationToken cancellationToken = default);
    /// <summary>
    /// Save project onboarding
    /// </summary>
    /// <remarks>
    /// Idempotent by project_id; retry safe. 200 = project already existed.
    /// </remarks>
    /// <param name="saveOnboardingRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISaveOnboardingApiResponse?</returns>
    Task<ISaveOnboardingApiResponse?> SaveOnboardingOrDefaultAsync(SaveOnboardingRequest saveOnboardingRequest, CancellationToken cancellationToken = default);
}
