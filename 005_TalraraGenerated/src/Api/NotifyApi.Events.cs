/*
 * For each of eleven NotifyApi operations, exposes a pair of events: one is raised with the typed
 * response when a call succeeds, and one with the exception when it fails. Subscribers attach to
 * the public events. Only the matching internal Execute methods raise them, and only code inside
 * this assembly can call those methods. Each Execute method wraps its argument in a new event-args
 * object and runs the handlers synchronously, with this events object as the sender. The
 * operations share no state, so each pair of events and methods works independently of the others.
 */
using System;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// The class has no fields besides the delegates behind its events, so with no handlers
    /// attached every Execute method does nothing.
    /// </summary>
    public class NotifyApiEvents
    {
        /// <summary>
        /// Nullable because an event with no subscribers holds null, which the Execute methods
        /// check before invoking.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnGetNotifyConfig;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorGetNotifyConfig;

        /// <summary>
        /// Takes the specific GetNotifyConfig response type, but handlers receive it through the
        /// shared ApiResponseEventArgs wrapper that every success event here uses.
        /// </summary>
        internal void ExecuteOnGetNotifyConfig(NotifyApi.GetNotifyConfigApiResponse apiResponse)
        {
            // The null-conditional call reads the delegate once, so a handler removed on another
            // thread between the check and the call cannot cause a NullReferenceException. When
            // nothing is subscribed, the event-args object is never built. Handlers run in
            // subscription order on the calling thread, and a handler that throws skips the rest
            // and passes its exception to the caller of this method.
            OnGetNotifyConfig?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Only reports the exception to handlers; nothing here rethrows it, so the caller decides
        /// whether the failure propagates.
        /// </summary>
        internal void ExecuteOnErrorGetNotifyConfig(Exception exception)
        {
            OnErrorGetNotifyConfig?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// GetNotifyPreferences follows the same success and failure pairing as GetNotifyConfig
        /// above.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnGetNotifyPreferences;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorGetNotifyPreferences;

        internal void ExecuteOnGetNotifyPreferences(NotifyApi.GetNotifyPreferencesApiResponse apiResponse)
        {
            OnGetNotifyPreferences?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetNotifyPreferences(Exception exception)
        {
            OnErrorGetNotifyPreferences?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// GetWeatherAlerts reuses the same two event-args types, so one handler method can serve
        /// several operations' events.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnGetWeatherAlerts;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorGetWeatherAlerts;

        internal void ExecuteOnGetWeatherAlerts(NotifyApi.GetWeatherAlertsApiResponse apiResponse)
        {
            OnGetWeatherAlerts?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetWeatherAlerts(Exception exception)
        {
            OnErrorGetWeatherAlerts?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// ListNotifyDevices gets the same pair, raised only by the two methods that follow.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnListNotifyDevices;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorListNotifyDevices;

        internal void ExecuteOnListNotifyDevices(NotifyApi.ListNotifyDevicesApiResponse apiResponse)
        {
            OnListNotifyDevices?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListNotifyDevices(Exception exception)
        {
            OnErrorListNotifyDevices?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// ListNotifyEvents gets the same pair; its success method takes its own response type, not
        /// the device list's.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnListNotifyEvents;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorListNotifyEvents;

        internal void ExecuteOnListNotifyEvents(NotifyApi.ListNotifyEventsApiResponse apiResponse)
        {
            OnListNotifyEvents?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListNotifyEvents(Exception exception)
        {
            OnErrorListNotifyEvents?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// RegisterNotifyDevice gets the same pair.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnRegisterNotifyDevice;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorRegisterNotifyDevice;

        internal void ExecuteOnRegisterNotifyDevice(NotifyApi.RegisterNotifyDeviceApiResponse apiResponse)
        {
            OnRegisterNotifyDevice?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRegisterNotifyDevice(Exception exception)
        {
            OnErrorRegisterNotifyDevice?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// SendTestNotification gets the same pair.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnSendTestNotification;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorSendTestNotification;

        internal void ExecuteOnSendTestNotification(NotifyApi.SendTestNotificationApiResponse apiResponse)
        {
            OnSendTestNotification?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSendTestNotification(Exception exception)
        {
            OnErrorSendTestNotification?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// SetNotifyPreferences has separate events from GetNotifyPreferences, so subscribing to
        /// one does not observe the other.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnSetNotifyPreferences;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorSetNotifyPreferences;

        internal void ExecuteOnSetNotifyPreferences(NotifyApi.SetNotifyPreferencesApiResponse apiResponse)
        {
            OnSetNotifyPreferences?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSetNotifyPreferences(Exception exception)
        {
            OnErrorSetNotifyPreferences?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// SetWeatherAlerts likewise has events separate from GetWeatherAlerts.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnSetWeatherAlerts;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorSetWeatherAlerts;

        internal void ExecuteOnSetWeatherAlerts(NotifyApi.SetWeatherAlertsApiResponse apiResponse)
        {
            OnSetWeatherAlerts?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSetWeatherAlerts(Exception exception)
        {
            OnErrorSetWeatherAlerts?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStreamNotifications;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStreamNotifications;

        /// <summary>
        /// Each call raises the event once with whatever response object it is given.
        /// </summary>
        internal void ExecuteOnStreamNotifications(NotifyApi.StreamNotificationsApiResponse apiResponse)
        {
            OnStreamNotifications?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStreamNotifications(Exception exception)
        {
            OnErrorStreamNotifications?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }

        /// <summary>
        /// UnregisterNotifyDevice gets the same pair as RegisterNotifyDevice, but with its own
        /// events.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnUnregisterNotifyDevice;
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorUnregisterNotifyDevice;

        internal void ExecuteOnUnregisterNotifyDevice(NotifyApi.UnregisterNotifyDeviceApiResponse apiResponse)
        {
            OnUnregisterNotifyDevice?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// As with every failure method here, an exception thrown by a handler escapes to the code
        /// that reported the original failure.
        /// </summary>
        internal void ExecuteOnErrorUnregisterNotifyDevice(Exception exception)
        {
            OnErrorUnregisterNotifyDevice?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
    }
}
