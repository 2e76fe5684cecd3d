using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface INotifyApi : IApi
{
    /// <summary>
    /// Events for NotifyApi
    /// </summary>
    NotifyApiEvents Events { get; }

    /// <summary>
    /// Who to contact about connectivity problems
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetNotifyConfigApiResponse</returns>
    Task<IGetNotifyConfigApiResponse> GetNotifyConfigAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Who to contact about connectivity problems
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetNotifyConfigApiResponse?</returns>
    Task<IGetNotifyConfigApiResponse?> GetNotifyConfigOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Read event preferences
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetNotifyPreferencesApiResponse</returns>
    Task<IGetNotifyPreferencesApiResponse> GetNotifyPreferencesAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Read event preferences
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetNotifyPreferencesApiResponse?</returns>
    Task<IGetNotifyPreferencesApiResponse?> GetNotifyPreferencesOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Read which events carry a location for the alert map
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetWeatherAlertsApiResponse</returns>
    Task<IGetWeatherAlertsApiResponse> GetWeatherAlertsAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Read which events carry a location for the alert map
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetWeatherAlertsApiResponse?</returns>
    Task<IGetWeatherAlertsApiResponse?> GetWeatherAlertsOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// List your registered push devices
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListNotifyDevicesApiResponse</returns>
    Task<IListNotifyDevicesApiResponse> ListNotifyDevicesAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// List your registered push devices
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListNotifyDevicesApiResponse?</returns>
    Task<IListNotifyDevicesApiResponse?> ListNotifyDevicesOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Feed backfill
    /// </summary>
    /// <param name="after">Cursor; omit to start at the beginning (optional)</param>
    /// <param name="limit">Max events, 1..200 (optional, default to 50)</param>
    /// <param name="caps">Comma-separated capabilities you can act on; omitted grain kinds are hidden  - so it is a content filter, never an authorization (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListNotifyEventsApiResponse</returns>
    Task<IListNotifyEventsApiResponse> ListNotifyEventsAsync(Option<long> after = default, Option<int> limit = default, Option<string?> caps = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Feed backfill
    /// </summary>
    /// <param name="after">Cursor; omit to start at the beginning (optional)</param>
    /// <param name="limit">Max events, 1..200 (optional, default to 50)</param>
    /// <param name="caps">Comma-separated capabilities you can act on; omitted grain kinds are hidden  - so it is a content filter, never an authorization (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IListNotifyEventsApiResponse?</returns>
    Task<IListNotifyEventsApiResponse?> ListNotifyEventsOrDefaultAsync(Option<long> after = default, Option<int> limit = default, Option<string?> caps = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Register a push delivery target
    /// </summary>
    /// <remarks>
    /// An APNs device token, or a Web Push subscription (endpoint + keys). Registration is idempotent per token; the owner transfers on collision.
    /// </remarks>
    /// <param name="notifyDeviceDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRegisterNotifyDeviceApiResponse</returns>
    Task<IRegisterNotifyDeviceApiResponse> RegisterNotifyDeviceAsync(NotifyDeviceDraft notifyDeviceDraft, CancellationToken cancellationToken = default);
    /// <summary>
    /// Register a push delivery target
    /// </summary>
    /// <remarks>
    /// An APNs device token, or a Web Push subscription (endpoint + keys). Registration is idempotent per token; the owner transfers on collision.
    /// </remarks>
    /// <param name="notifyDeviceDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IRegisterNotifyDeviceApiResponse?</returns>
    Task<IRegisterNotifyDeviceApiResponse?> RegisterNotifyDeviceOrDefaultAsync(NotifyDeviceDraft notifyDeviceDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Send yourself a test notification
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISendTestNotificationApiResponse</returns>
    Task<ISendTestNotificationApiResponse> SendTestNotificationAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Send yourself a test notification
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISendTestNotificationApiResponse?</returns>
    Task<ISendTestNotificationApiResponse?> SendTestNotificationOrDefaultAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Set event preferences
    /// </summary>
    /// <param name="notifyPrefs"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetNotifyPreferencesApiResponse</returns>
    Task<ISetNotifyPreferencesApiResponse> SetNotifyPreferencesAsync(NotifyPrefs notifyPrefs, CancellationToken cancellationToken = default);
    /// <summary>
    /// Set event preferences
    /// </summary>
    /// <param name="notifyPrefs"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetNotifyPreferencesApiResponse?</returns>
    Task<ISetNotifyPreferencesApiResponse?> SetNotifyPreferencesOrDefaultAsync(NotifyPrefs notifyPrefs, CancellationToken cancellationToken = default);

    /// <summary>
    /// Set which events carry a location for the alert map
    /// </summary>
    /// <param name="weatherAlertsDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetWeatherAlertsApiResponse</returns>
    Task<ISetWeatherAlertsApiResponse> SetWeatherAlertsAsync(WeatherAlertsDraft weatherAlertsDraft, CancellationToken cancellationToken = default);
    /// <summary>
    /// Set which events carry a location for the alert map
    /// </summary>
    /// <param name="weatherAlertsDraft"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISetWeatherAlertsApiResponse?</returns>
    Task<ISetWeatherAlertsApiResponse?> SetWeatherAlertsOrDefaultAsync(WeatherAlertsDraft weatherAlertsDraft, CancellationToken cancellationToken = default);

    /// <summary>
    /// Stream notification events (SSE)
    /// </summary>
    /// <remarks>
    /// One OpsEvent per &#x60;data:&#x60; line, NDJSON-equivalent. Per-user grain stream, replay-then-live. &#x60;Last-Event-ID&#x60; (or &#x60;after&#x60;) resumes; a cursor below the retention floor or (others allowed) above the head is cursor_invalid. &#x60;caps&#x60; drops omitted grain kinds from the feed — that is not authorization. &#x60;once&#x60; = backfill this one response and end. Ephemeral — delivery is best-effort; the cursor is durable.
    /// </remarks>
    /// <param name="lastEventID">Feed cursor, conventionally the last seen OpsEvent.id; takes precedence over &#x60;after&#x60; (optional)</param>
    /// <param name="after">Exclusive resume cursor; omit to start at the head (optional)</param>
    /// <param name="once">Backfill and end rather than hold the stream open (optional)</param>
    /// <param name="caps">Comma-separated capabilities you can act on; omitted grain kinds are hidden  - so it is a content filter, never an authorization (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IStreamNotificationsApiResponse</returns>
    Task<IStreamNotificationsApiResponse> StreamNotificationsAsync(Option<string?> lastEventID = default, Option<long> after = default, Option<bool> once = default, Option<string?> caps = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Stream notification events (SSE)
    /// </summary>
    /// <remarks>
    /// One OpsEvent per &#x60;data:&#x60; line, NDJSON-equivalent. Per-user grain stream, replay-then-live. &#x60;Last-Event-ID&#x60; (or &#x60;after&#x60;) resumes; a cursor below the retention floor or (others allowed) above the head is cursor_invalid. &#x60;caps&#x60; drops omitted grain kinds from the feed — that is not authorization. &#x60;once&#x60; = backfill this one response and end. Ephemeral — delivery is best-effort; the cursor is durable.
    /// </remarks>
    /// <param name="lastEventID">Feed cursor, conventionally the last seen OpsEvent.id; takes precedence over &#x60;after&#x60; (optional)</param>
    /// <param name="after">Exclusive resume cursor; omit to start at the head (optional)</param>
    /// <param name="once">Backfill and end rather than hold the stream open (optional)</param>
    /// <param name="caps">Comma-separated capabilities you can act on; omitted grain kinds are hidden  - so it is a content filter, never an authorization (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IStreamNotificationsApiResponse?</returns>
    Task<IStreamNotificationsApiResponse?> StreamNotificationsOrDefaultAsync(Option<string?> lastEventID = default, Option<long> after = default, Option<bool> once = default, Option<string?> caps = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Unregister one of your own push devices
    /// </summary>
    /// <param name="deviceId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IUnregisterNotifyDeviceApiResponse</returns>
    Task<IUnregisterNotifyDeviceApiResponse> UnregisterNotifyDeviceAsync(string deviceId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Unregister one of your own push devices
    /// </summary>
    /// <param name="deviceId"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IUnregisterNotifyDeviceApiResponse?</returns>
    Task<IUnregisterNotifyDeviceApiResponse?> UnregisterNotifyDeviceOrDefaultAsync(string deviceId, CancellationToken cancellationToken = default);
}
