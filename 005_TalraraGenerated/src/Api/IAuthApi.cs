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
    public interface IAuthApi : IApi
    {
        /// <summary>
        /// One events object covers login, logout, me, notify-token, notify-access and refresh
        /// calls alike. A handler that reacts to refresh failures therefore also sees login and
        /// logout traffic.
        /// </summary>
        AuthApiEvents Events { get; }

        /// <summary>
        /// Authenticates a web user, engineer, or seat. Email-capable users enter password-stage MFA when TOTP is enabled.
        /// </summary>
        /// <param name="loginRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILoginApiResponse</returns>
        System.Threading.Tasks.Task<ILoginApiResponse> LoginAsync(Talrara.Generated.Model.LoginRequest loginRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Authenticates a web user, engineer, or seat. Email-capable users enter password-stage MFA when TOTP is enabled.
        /// </summary>
        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="loginRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILoginApiResponse?</returns>
        System.Threading.Tasks.Task<ILoginApiResponse> LoginOrDefaultAsync(Talrara.Generated.Model.LoginRequest loginRequest, CancellationToken cancellationToken = default);
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILogoutApiResponse</returns>
        System.Threading.Tasks.Task<ILogoutApiResponse> LogoutAsync(CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILogoutApiResponse?</returns>
        System.Threading.Tasks.Task<ILogoutApiResponse> LogoutOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IMeApiResponse</returns>
        System.Threading.Tasks.Task<IMeApiResponse> MeAsync(CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IMeApiResponse?</returns>
        System.Threading.Tasks.Task<IMeApiResponse> MeOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IMintNotifyTokenApiResponse</returns>
        System.Threading.Tasks.Task<IMintNotifyTokenApiResponse> MintNotifyTokenAsync(CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IMintNotifyTokenApiResponse?</returns>
        System.Threading.Tasks.Task<IMintNotifyTokenApiResponse> MintNotifyTokenOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <param name="notifyAccessRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of INotifyAccessApiResponse</returns>
        System.Threading.Tasks.Task<INotifyAccessApiResponse> NotifyAccessAsync(Talrara.Generated.Model.NotifyAccessRequest notifyAccessRequest, CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="notifyAccessRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of INotifyAccessApiResponse?</returns>
        System.Threading.Tasks.Task<INotifyAccessApiResponse> NotifyAccessOrDefaultAsync(Talrara.Generated.Model.NotifyAccessRequest notifyAccessRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Rotates both tokens and invalidates the previous refresh token.
        /// </summary>
        /// <param name="refreshRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRefreshApiResponse</returns>
        System.Threading.Tasks.Task<IRefreshApiResponse> RefreshAsync(Talrara.Generated.Model.RefreshRequest refreshRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Rotates both tokens and invalidates the previous refresh token.
        /// </summary>
        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="refreshRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRefreshApiResponse?</returns>
        System.Threading.Tasks.Task<IRefreshApiResponse> RefreshOrDefaultAsync(Talrara.Generated.Model.RefreshRequest refreshRequest, CancellationToken cancellationToken = default);
    }
}
#pragma warning restore CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625
#nullable enable
