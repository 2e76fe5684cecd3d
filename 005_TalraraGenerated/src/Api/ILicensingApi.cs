using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

public partial interface ILicensingApi : IApi
{
    /// <summary>
    /// The class containing the events
    /// </summary>
    LicensingApiEvents Events { get; }

    /// <summary>
    /// Activate or refresh the Org's licence (verifies a Signed Token). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="licenseActivateRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IActivateLicenceApiResponse"/></returns>
    Task<IActivateLicenceApiResponse> ActivateLicenceAsync(LicenseActivateRequest licenseActivateRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Activate or refresh the Org's licence (verifies a Signed Token). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="licenseActivateRequest"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IActivateLicenceApiResponse"/></returns>
    Task<IActivateLicenceApiResponse?> ActivateLicenceOrDefaultAsync(LicenseActivateRequest licenseActivateRequest, CancellationToken cancellationToken = default);

    /// <summary>
    /// Licensing & Plans (edition, seats, features). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetLicenceApiResponse"/></returns>
    Task<IGetLicenceApiResponse> GetLicenceAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Licensing & Plans (edition, seats, features). 
    /// </summary>
    /// <exception cref="Talrara.Generated.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetLicenceApiResponse"/></returns>
    Task<IGetLicenceApiResponse?> GetLicenceOrDefaultAsync(CancellationToken cancellationToken = default);

}
