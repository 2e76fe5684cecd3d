using System;
using Talrara.Generated.Client;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Provides events for API responses and exceptions.
    /// </summary>
    public class OnboardingApiEvents
    {
        #region OnGetOnboarding

        /// <summary>
        /// Represents the event triggered when the API response for OnboardingGetOnboarding is received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetOnboarding;

        /// <summary>
        /// Represents the event that is triggered when an error occurs during the GetOnboarding operation.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetOnboarding;

        /// <summary>
        /// Executes the OnGetOnboarding event.
        /// </summary>
        /// <param name="apiResponse">The OnboardingGetOnboarding API response.</param>
        internal void ExecuteOnGetOnboarding(OnboardingApi.GetOnboardingApiResponse apiResponse)
        {
            // The ?. reads the delegate once, so a handler unsubscribing on another thread between
            // the null check and the call cannot cause a NullReferenceException; with no
            // subscribers the response is dropped and nothing is allocated for the event args.
            OnGetOnboarding?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Handles errors that occur during the retrieval of onboarding data.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorGetOnboarding(Exception exception)
        {
            // Handlers run synchronously on the caller's thread, in subscription order; an
            // exception thrown by one handler stops the rest and propagates back into the code
            // that reported the original error.
            OnErrorGetOnboarding?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion OnGetOnboarding
        #region OnListProjectTemplates

        /// <summary>
        /// Represents the event triggered when the API response for OnboardingListProjectTemplates is received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListProjectTemplates;

        /// <summary>
        /// Represents the event that is triggered when an error occurs during the ListProjectTemplates operation.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListProjectTemplates;

        /// <summary>
        /// Executes the OnListProjectTemplates event.
        /// </summary>
        /// <param name="apiResponse">The OnboardingListProjectTemplates API response.</param>
        internal void ExecuteOnListProjectTemplates(OnboardingApi.ListProjectTemplatesApiResponse apiResponse)
        {
            // The typed response is passed as ApiResponseEventArgs, so subscribers shared across
            // operations must cast it back to ListProjectTemplatesApiResponse to reach the listed
            // templates.
            OnListProjectTemplates?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Handles errors that occur during the retrieval of project templates.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorListProjectTemplates(Exception exception)
        {
            // The error event is separate from OnListProjectTemplates, so a subscriber that wants
            // both outcomes of one call has to attach to both events.
            OnErrorListProjectTemplates?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion OnListProjectTemplates
        #region OnListProjectTypes

        /// <summary>
        /// Represents the event triggered when the API response for OnboardingListProjectTypes is received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListProjectTypes;

        /// <summary>
        /// Represents the event that is triggered when an error occurs during the ListProjectTypes operation.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListProjectTypes;

        /// <summary>
        /// Executes the OnListProjectTypes event.
        /// </summary>
        /// <param name="apiResponse">The OnboardingListProjectTypes API response.</param>
        internal void ExecuteOnListProjectTypes(OnboardingApi.ListProjectTypesApiResponse apiResponse)
        {
            // The sender is always this events object, not the API instance, so a handler cannot
            // tell from the sender which request produced the response when several run
            // concurrently.
            OnListProjectTypes?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Handles errors that occur during the retrieval of project types.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorListProjectTypes(Exception exception)
        {
            // Raised only when a caller passes the exception in; subscribing here has no effect on
            // whether or how the exception is rethrown to the original caller.
            OnErrorListProjectTypes?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion OnListProjectTypes
        #region OnListRegions

        /// <summary>
        /// Represents the event triggered when the API response for OnboardingListRegions is received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListRegions;

        /// <summary>
        /// Represents the event that is triggered when an error occurs during the ListRegions operation.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListRegions;

        /// <summary>
        /// Executes the OnListRegions event.
        /// </summary>
        /// <param name="apiResponse">The OnboardingListRegions API response.</param>
        internal void ExecuteOnListRegions(OnboardingApi.ListRegionsApiResponse apiResponse)
        {
            // Each raise creates a new ApiResponseEventArgs, so handlers cannot share state
            // through the args object between separate responses.
            OnListRegions?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Handles errors that occur during the retrieval of regions.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorListRegions(Exception exception)
        {
            // A null exception is passed through unchanged to ExceptionEventArgs; this method
            // performs no check of its own.
            OnErrorListRegions?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion OnListRegions
        #region OnListUnits

        /// <summary>
        /// Represents the event triggered when the API response for OnboardingListUnits is received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListUnits;

        /// <summary>
        /// Represents the event that is triggered when an error occurs during the ListUnits operation.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListUnits;

        /// <summary>
        /// Executes the OnListUnits event.
        /// </summary>
        /// <param name="apiResponse">The OnboardingListUnits API response.</param>
        internal void ExecuteOnListUnits(OnboardingApi.ListUnitsApiResponse apiResponse)
        {
            // Handlers added while a raise is in progress are not called for that raise, because
            // the delegate list is captured before invocation.
            OnListUnits?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Handles errors that occur during the retrieval of units.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorListUnits(Exception exception)
        {
            // Subscribers attached to one OnboardingApiEvents instance see errors from every
            // caller that shares that instance.
            OnErrorListUnits?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion OnListUnits
        #region OnPreviewWbs

        /// <summary>
        /// Represents the event triggered when the API response for OnboardingPreviewWbs is received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPreviewWbs;

        /// <summary>
        /// Represents the event that is triggered when an error occurs during the PreviewWbs operation.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorPreviewWbs;

        /// <summary>
        /// Executes the OnPreviewWbs event.
        /// </summary>
        /// <param name="apiResponse">The OnboardingPreviewWbs API response.</param>
        internal void ExecuteOnPreviewWbs(OnboardingApi.PreviewWbsApiResponse apiResponse)
        {
            // Preview responses go through the same ApiResponseEventArgs type as saves, so a
            // handler attached to both events must check the runtime type before acting on the
            // content.
            OnPreviewWbs?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Handles errors that occur during the previewing of the WBS.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorPreviewWbs(Exception exception)
        {
            // A handler that blocks here delays the caller that reported the preview failure,
            // since the call does not return until every handler finishes.
            OnErrorPreviewWbs?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion OnPreviewWbs
        #region OnSaveOnboarding

        /// <summary>
        /// Represents the event triggered when the API response for OnboardingSaveOnboarding is received.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSaveOnboarding;

        /// <summary>
        /// Represents the event that is triggered when an error occurs during the SaveOnboarding operation.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorSaveOnboarding;

        /// <summary>
        /// Executes the OnSaveOnboarding event.
        /// </summary>
        /// <param name="apiResponse">The OnboardingSaveOnboarding API response.</param>
        internal void ExecuteOnSaveOnboarding(OnboardingApi.SaveOnboardingApiResponse apiResponse)
        {
            // Raised per response received; if a save is retried by the caller, subscribers may
            // see this event more than once for what is logically one save.
            OnSaveOnboarding?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Handles errors that occur during the saving of onboarding data.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorSaveOnboarding(Exception exception)
        {
            // Failing save notifications are independent of OnSaveOnboarding; the shown code never
            // raises both for the same call, and neither event implies the other was suppressed.
            OnErrorSaveOnboarding?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion OnSaveOnboarding
    }
}
