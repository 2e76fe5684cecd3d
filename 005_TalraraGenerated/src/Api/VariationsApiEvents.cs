using System;
using System.Text.Json;
using System.Web;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Api
{
    #region Event Args

    /// <summary>
    /// Manages events for <see cref="VariationsApi"/>
    /// </summary>
    public class VariationsApiEvents
    {
        /// <summary>
        /// AmendVariation - event raised on successful creation of <see cref="VariationsApi.AmendVariationApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnAmendVariation;

        /// <summary>
        /// AmendVariation - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorAmendVariation;

        /// <summary>
        /// The delegate field is read once by the null-conditional call, so a handler removed on
        /// another thread between the check and the call cannot cause a NullReferenceException.
        /// With no subscribers, the argument object is never allocated, because its constructor
        /// sits inside the skipped call.
        /// </summary>
        internal void ExecuteOnAmendVariation(VariationsApi.AmendVariationApiResponse apiResponse) =>
            OnAmendVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Handlers run synchronously on the thread that calls this method, in the order they were
        /// added. If one handler throws, the rest of the handlers are skipped and the exception
        /// reaches the caller of this method. That caller is usually already handling a failure.
        /// </summary>
        internal void ExecuteOnErrorAmendVariation(Exception exception) =>
            OnErrorAmendVariation?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// CounterVariation - event raised on successful creation of <see cref="VariationsApi.CounterVariationApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCounterVariation;

        /// <summary>
        /// CounterVariation - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCounterVariation;

        /// <summary>
        /// The sender passed to handlers is this events object, not the API instance. Handlers that
        /// need the request should read it from the response's Context, as the event summary says.
        /// </summary>
        internal void ExecuteOnCounterVariation(VariationsApi.CounterVariationApiResponse apiResponse) =>
            OnCounterVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// The exception is handed to handlers as received, without wrapping or filtering. Handlers
        /// therefore see network and serialization failures alike and must tell them apart by type.
        /// </summary>
        internal void ExecuteOnErrorCounterVariation(Exception exception) =>
            OnErrorCounterVariation?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// DecideVariation - event raised on successful creation of <see cref="VariationsApi.DecideVariationApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDecideVariation;

        /// <summary>
        /// DecideVariation - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDecideVariation;

        /// <summary>
        /// Internal, so only code in this assembly can raise the event. Subscribers can add or
        /// remove handlers but cannot trigger it themselves.
        /// </summary>
        internal void ExecuteOnDecideVariation(VariationsApi.DecideVariationApiResponse apiResponse) =>
            OnDecideVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// A throwing handler here replaces the original exception at the call site. Keep handlers
        /// free of exceptions if the caller relies on the original error surfacing.
        /// </summary>
        internal void ExecuteOnErrorDecideVariation(Exception exception) =>
            OnErrorDecideVariation?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// DraftVariation - event raised on successful creation of <see cref="VariationsApi.DraftVariationApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDraftVariation;

        /// <summary>
        /// DraftVariation - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDraftVariation;

        /// <summary>
        /// A new event-args object is built for every raise, so one handler's use of it is not
        /// shared with a later raise.
        /// </summary>
        internal void ExecuteOnDraftVariation(VariationsApi.DraftVariationApiResponse apiResponse) =>
            OnDraftVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Raised once per failure reported by the caller. Nothing here deduplicates, so repeated
        /// failures reach handlers once each.
        /// </summary>
        internal void ExecuteOnErrorDraftVariation(Exception exception) =>
            OnErrorDraftVariation?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// ListVariations - event raised on successful creation of <see cref="VariationsApi.ListVariationsApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListVariations;

        /// <summary>
        /// ListVariations - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorListVariations;

        /// <summary>
        /// Adding the same handler twice makes it run twice per raise. Removing it once leaves one
        /// copy in place.
        /// </summary>
        internal void ExecuteOnListVariations(VariationsApi.ListVariationsApiResponse apiResponse) =>
            OnListVariations?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// The error event is separate from OnListVariations. A handler on only the success event
        /// hears nothing when the request fails.
        /// </summary>
        internal void ExecuteOnErrorListVariations(Exception exception) =>
            OnErrorListVariations?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// PreviewVariation - event raised on successful creation of <see cref="VariationsApi.PreviewVariationApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPreviewVariation;

        /// <summary>
        /// PreviewVariation - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorPreviewVariation;

        /// <summary>
        /// Long-running handlers delay the caller, because the call does not return until every
        /// handler has finished.
        /// </summary>
        internal void ExecuteOnPreviewVariation(VariationsApi.PreviewVariationApiResponse apiResponse) =>
            OnPreviewVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// An exception wrapper holds a reference to the exception. Handlers that store the args
        /// keep the exception and its stack alive.
        /// </summary>
        internal void ExecuteOnErrorPreviewVariation(Exception exception) =>
            OnErrorPreviewVariation?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// RaiseVariation - event raised on successful creation of <see cref="VariationsApi.RaiseVariationApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRaiseVariation;

        /// <summary>
        /// RaiseVariation - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRaiseVariation;

        /// <summary>
        /// The response reaches handlers through ApiResponseEventArgs rather than as the specific
        /// response type. Handlers must cast to read fields particular to this operation.
        /// </summary>
        internal void ExecuteOnRaiseVariation(VariationsApi.RaiseVariationApiResponse apiResponse) =>
            OnRaiseVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Same pattern as the other error raisers. Renaming the event here also requires changing
        /// this method, because it invokes the event by name.
        /// </summary>
        internal void ExecuteOnErrorRaiseVariation(Exception exception) =>
            OnErrorRaiseVariation?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// RestoreVariation - event raised on successful creation of <see cref="VariationsApi.RestoreVariationApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRestoreVariation;

        /// <summary>
        /// RestoreVariation - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRestoreVariation;

        /// <summary>
        /// The success path mirrors every other operation in this class. Keep the pair of raisers
        /// in step when adding an operation.
        /// </summary>
        internal void ExecuteOnRestoreVariation(VariationsApi.RestoreVariationApiResponse apiResponse) =>
            OnRestoreVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Handlers attached after the failure has been raised do not see it. Events keep no
        /// history.
        /// </summary>
        internal void ExecuteOnErrorRestoreVariation(Exception exception) =>
            OnErrorRestoreVariation?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// SubmitVariation - event raised on successful creation of <see cref="VariationsApi.SubmitVariationApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSubmitVariation;

        /// <summary>
        /// SubmitVariation - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorSubmitVariation;

        /// <summary>
        /// Handlers run before control returns to the caller, so they see the response before the
        /// caller does.
        /// </summary>
        internal void ExecuteOnSubmitVariation(VariationsApi.SubmitVariationApiResponse apiResponse) =>
            OnSubmitVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// No lock is taken while raising. Handlers that touch shared state must do their own
        /// synchronisation.
        /// </summary>
        internal void ExecuteOnErrorSubmitVariation(Exception exception) =>
            OnErrorSubmitVariation?.Invoke(this, new ExceptionEventArgs(exception));

        /// <summary>
        /// WithdrawVariation - event raised on successful creation of <see cref="VariationsApi.WithdrawVariationApiResponse"/>. To access the original request, use the Context property on the ApiResponse
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnWithdrawVariation;

        /// <summary>
        /// WithdrawVariation - event raised when an exception occurs. This could be network, serialization or any other type of exception. Check the exception property to see the exception details. Use Context on the event to access the request
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorWithdrawVariation;

        /// <summary>
        /// The last operation in the class follows the same single-raise, synchronous rules as the
        /// ones above.
        /// </summary>
        internal void ExecuteOnWithdrawVariation(VariationsApi.WithdrawVariationApiResponse apiResponse) =>
            OnWithdrawVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Raising with no subscribers does nothing and allocates nothing, so calling this on every
        /// failure costs little.
        /// </summary>
        internal void ExecuteOnErrorWithdrawVariation(Exception exception) =>
            OnErrorWithdrawVariation?.Invoke(this, new ExceptionEventArgs(exception));
    }

    #endregion Event Args
}
