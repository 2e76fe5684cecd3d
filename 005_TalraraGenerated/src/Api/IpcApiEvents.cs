/*
 * Lets callers react to the outcome of each IpcApi operation through a pair of events: one raised
 * with the successful response, one raised with the exception. For each operation, a public
 * success event and a public error event are matched by two internal Execute methods that build
 * the event arguments and raise them. Subscribers outside the assembly can listen, but only code
 * inside it can fire the events. Handlers run synchronously on the thread that calls the Execute
 * method, and this events object is passed as sender. When an event has no subscribers, nothing is
 * raised and no arguments are built.
 */
using System;
using Talrara.Generated.Client;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// An instance of this class can be attached to an instance of <see cref="IpcApi"/> to receive events raised by operations in that class.
    /// </summary> 
    public class IpcApiEvents
    {
        /// <summary>
        /// Raised after a successful archive-advance-payment call. Handlers receive the response
        /// wrapped in ApiResponseEventArgs, not as the operation-specific response type.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnArchiveAdvancePayment;

        /// <summary>
        /// Kept apart from the success event so a subscriber can attach to failures only. Its
        /// argument carries the exception instead of a response.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorArchiveAdvancePayment;

        /// <summary>
        /// Internal, so only this assembly can raise the event. The parameter is the operation's
        /// own nested response type, so a response from another operation cannot be passed here by
        /// mistake.
        /// </summary>
        internal void ExecuteOnArchiveAdvancePayment(IpcApi.ArchiveAdvancePaymentApiResponse apiResponse)
        {
			// The null-conditional call reads the delegate once, so a handler removed between the
			// check and the call cannot cause a NullReferenceException. With no subscribers, the
			// ApiResponseEventArgs is never allocated. An exception thrown by a handler propagates
			// to whoever called this method.
			OnArchiveAdvancePayment?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        /// <summary>
        /// Takes a plain Exception, so any failure type reaches subscribers as it is. This method
        /// neither logs the exception nor rethrows it.
        /// </summary>
        internal void ExecuteOnErrorArchiveAdvancePayment(Exception exception) 
        {
            // If nobody listens to the error event, the exception is dropped here. This method
            // does not fall back to throwing it, so unobserved failures stay silent at this point.
            OnErrorArchiveAdvancePayment?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnCertifyIpc;

        public event EventHandler<ExceptionEventArgs> OnErrorCertifyIpc;

        internal void ExecuteOnCertifyIpc(IpcApi.CertifyIpcApiResponse apiResponse)
        {
			OnCertifyIpc?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorCertifyIpc(Exception exception) 
        {
            OnErrorCertifyIpc?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Each operation has its own event, so a handler attached here hears nothing from
        /// create-settlement or any other call. To watch several operations, a subscriber must
        /// attach to each event separately.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreateIpc;

        public event EventHandler<ExceptionEventArgs> OnErrorCreateIpc;

        internal void ExecuteOnCreateIpc(IpcApi.CreateIpcApiResponse apiResponse)
        {
			OnCreateIpc?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorCreateIpc(Exception exception) 
        {
            OnErrorCreateIpc?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Settlement creation has its own pair, separate from CreateIpc, so callers can tell the
        /// two create results apart by which event fires.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreateSettlementIpc;

        public event EventHandler<ExceptionEventArgs> OnErrorCreateSettlementIpc;

        internal void ExecuteOnCreateSettlementIpc(IpcApi.CreateSettlementIpcApiResponse apiResponse)
        {
			OnCreateSettlementIpc?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorCreateSettlementIpc(Exception exception) 
        {
            OnErrorCreateSettlementIpc?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnDiscardIpc;

        public event EventHandler<ExceptionEventArgs> OnErrorDiscardIpc;

        internal void ExecuteOnDiscardIpc(IpcApi.DiscardIpcApiResponse apiResponse)
        {
			OnDiscardIpc?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorDiscardIpc(Exception exception) 
        {
            OnErrorDiscardIpc?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Events are multicast. When several handlers are attached, they run in the order they
        /// were added, and if one throws, the remaining handlers for that raise are skipped.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCertificationTerms;

        public event EventHandler<ExceptionEventArgs> OnErrorGetCertificationTerms;

        internal void ExecuteOnGetCertificationTerms(IpcApi.GetCertificationTermsApiResponse apiResponse)
        {
			OnGetCertificationTerms?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorGetCertificationTerms(Exception exception) 
        {
            OnErrorGetCertificationTerms?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnGetIpc;

        public event EventHandler<ExceptionEventArgs> OnErrorGetIpc;

        internal void ExecuteOnGetIpc(IpcApi.GetIpcApiResponse apiResponse)
        {
			OnGetIpc?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorGetIpc(Exception exception) 
        {
            OnErrorGetIpc?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The class holds nothing but event delegates, so the readiness response in the arguments
        /// is the only data a handler gets from this raise.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetIpcReadiness;

        public event EventHandler<ExceptionEventArgs> OnErrorGetIpcReadiness;

        internal void ExecuteOnGetIpcReadiness(IpcApi.GetIpcReadinessApiResponse apiResponse)
        {
			OnGetIpcReadiness?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorGetIpcReadiness(Exception exception) 
        {
            OnErrorGetIpcReadiness?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnGetSettlementFor;

        public event EventHandler<ExceptionEventArgs> OnErrorGetSettlementFor;

        internal void ExecuteOnGetSettlementFor(IpcApi.GetSettlementForApiResponse apiResponse)
        {
			OnGetSettlementFor?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorGetSettlementFor(Exception exception) 
        {
            OnErrorGetSettlementFor?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnIssueIpc;

        public event EventHandler<ExceptionEventArgs> OnErrorIssueIpc;

        internal void ExecuteOnIssueIpc(IpcApi.IssueIpcApiResponse apiResponse)
        {
			OnIssueIpc?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorIssueIpc(Exception exception) 
        {
            OnErrorIssueIpc?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// List operations report through the same ApiResponseEventArgs wrapper as single-item
        /// operations. The event itself does not distinguish an empty list from a full one; only
        /// the wrapped response does.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListAdvancePayments;

        public event EventHandler<ExceptionEventArgs> OnErrorListAdvancePayments;

        internal void ExecuteOnListAdvancePayments(IpcApi.ListAdvancePaymentsApiResponse apiResponse)
        {
			OnListAdvancePayments?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorListAdvancePayments(Exception exception) 
        {
            OnErrorListAdvancePayments?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnListIpcs;

        public event EventHandler<ExceptionEventArgs> OnErrorListIpcs;

        internal void ExecuteOnListIpcs(IpcApi.ListIpcsApiResponse apiResponse)
        {
			OnListIpcs?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorListIpcs(Exception exception) 
        {
            OnErrorListIpcs?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnListPayments;

        public event EventHandler<ExceptionEventArgs> OnErrorListPayments;

        internal void ExecuteOnListPayments(IpcApi.ListPaymentsApiResponse apiResponse)
        {
			OnListPayments?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorListPayments(Exception exception) 
        {
            OnErrorListPayments?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnRecordAdvancePayment;

        public event EventHandler<ExceptionEventArgs> OnErrorRecordAdvancePayment;

        internal void ExecuteOnRecordAdvancePayment(IpcApi.RecordAdvancePaymentApiResponse apiResponse)
        {
			OnRecordAdvancePayment?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorRecordAdvancePayment(Exception exception) 
        {
            OnErrorRecordAdvancePayment?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnRecordPayment;

        public event EventHandler<ExceptionEventArgs> OnErrorRecordPayment;

        internal void ExecuteOnRecordPayment(IpcApi.RecordPaymentApiResponse apiResponse)
        {
			OnRecordPayment?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorRecordPayment(Exception exception) 
        {
            OnErrorRecordPayment?.Invoke(this, new ExceptionEventArgs(exception));
        }
        public event EventHandler<ApiResponseEventArgs> OnReturnIpcLines;

        public event EventHandler<ExceptionEventArgs> OnErrorReturnIpcLines;

        internal void ExecuteOnReturnIpcLines(IpcApi.ReturnIpcLinesApiResponse apiResponse)
        {
			OnReturnIpcLines?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorReturnIpcLines(Exception exception) 
        {
            OnErrorReturnIpcLines?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Recording and reversing a payment use separate events, so a handler for OnRecordPayment
        /// is not told when that payment is later reversed.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReversePayment;

        public event EventHandler<ExceptionEventArgs> OnErrorReversePayment;

        internal void ExecuteOnReversePayment(IpcApi.ReversePaymentApiResponse apiResponse)
        {
			OnReversePayment?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorReversePayment(Exception exception) 
        {
            OnErrorReversePayment?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The last pair follows the same shape as the rest. Adding an operation means adding both
        /// events and both internal Execute methods together, so success and failure stay paired.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSubmitIpc;

        public event EventHandler<ExceptionEventArgs> OnErrorSubmitIpc;

        internal void ExecuteOnSubmitIpc(IpcApi.SubmitIpcApiResponse apiResponse)
        {
			OnSubmitIpc?.Invoke(this, new ApiResponseEventArgs(apiResponse)); 
        }

        internal void ExecuteOnErrorSubmitIpc(Exception exception) 
        {
            // The sender passed to handlers is this events object, not the API instance or the
            // request that failed.
            OnErrorSubmitIpc?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
