/*
 * Gives callers one place to observe the outcome of each billing operation. Every operation has a
 * pair of public events, one for a response and one for an exception, plus internal methods that
 * raise them. Code in the same assembly calls an ExecuteOn method with the typed response, which
 * is wrapped in ApiResponseEventArgs, or an ExecuteOnError method with the exception, which is
 * wrapped in ExceptionEventArgs. Each raise runs synchronously and is skipped when no handler is
 * attached. The instance holds only subscriber lists, so everyone holding the same instance shares
 * them.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Subscribers attach with += to the events of the operation they care about. The pairs are
    /// independent, so watching both outcomes of one operation needs a handler on each event.
    /// </summary>
    public class BillingApiEvents
    {
        #region AssignSeat

        /// <summary>
        /// The sender passed to handlers is this BillingApiEvents instance. A handler shared across
        /// several events can learn the operation only from which event it was attached to.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnAssignSeat;

        /// <summary>
        /// Adding the same handler twice makes it run twice per raise, and one -= removes only one
        /// copy.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorAssignSeat;

        internal void ExecuteOnAssignSeat(BillingApi.AssignSeatApiResponse apiResponse)
        {
            // The ?. reads the delegate once. A handler removed on another thread between the null
            // check and the call therefore cannot cause a NullReferenceException, and with no
            // subscribers the args object is never built.
            OnAssignSeat?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorAssignSeat(Exception exception)
        {
            // Handlers run one after another in subscription order on the calling thread. If one
            // throws, later handlers are skipped and the exception reaches whoever called this
            // method.
            OnErrorAssignSeat?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion AssignSeat

        #region ChooseBillingPlan

        /// <summary>
        /// Handlers receive the response through the args type shared by every success event here.
        /// The concrete ChooseBillingPlanApiResponse type is known from which event fired, not from
        /// the args type.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnChooseBillingPlan;

        public event EventHandler<ExceptionEventArgs> OnErrorChooseBillingPlan;

        /// <summary>
        /// Being internal, raising is limited to this assembly; outside code can only subscribe or
        /// unsubscribe.
        /// </summary>
        internal void ExecuteOnChooseBillingPlan(BillingApi.ChooseBillingPlanApiResponse apiResponse)
        {
            OnChooseBillingPlan?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorChooseBillingPlan(Exception exception)
        {
            // The exception is passed on as given, with no filtering by type, so handlers see
            // whatever failure the caller reports.
            OnErrorChooseBillingPlan?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion ChooseBillingPlan

        #region CreateAddonCheckout

        public event EventHandler<ApiResponseEventArgs> OnCreateAddonCheckout;

        public event EventHandler<ExceptionEventArgs> OnErrorCreateAddonCheckout;

        /// <summary>
        /// A slow handler delays the return of this method, since the raise is synchronous.
        /// </summary>
        internal void ExecuteOnCreateAddonCheckout(BillingApi.CreateAddonCheckoutApiResponse apiResponse)
        {
            OnCreateAddonCheckout?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCreateAddonCheckout(Exception exception)
        {
            // An exception thrown by an error handler is a new exception that propagates out of
            // this method, separate from the one being reported.
            OnErrorCreateAddonCheckout?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion CreateAddonCheckout

        #region CreateCheckout

        /// <summary>
        /// As a field-like event, it cannot be invoked or cleared by outside code; only this class
        /// raises it, through the method below.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreateCheckout;

        public event EventHandler<ExceptionEventArgs> OnErrorCreateCheckout;

        internal void ExecuteOnCreateCheckout(BillingApi.CreateCheckoutApiResponse apiResponse)
        {
            // For example, with handlers A and B attached, one call runs A then B, both with the
            // same ApiResponseEventArgs instance, since it is created once per raise.
            OnCreateCheckout?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCreateCheckout(Exception exception)
        {
            // Each raise builds a fresh ExceptionEventArgs, so two failures never share an args
            // object.
            OnErrorCreateCheckout?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion CreateCheckout

        #region GetBillingOverview

        public event EventHandler<ApiResponseEventArgs> OnGetBillingOverview;

        public event EventHandler<ExceptionEventArgs> OnErrorGetBillingOverview;

        internal void ExecuteOnGetBillingOverview(BillingApi.GetBillingOverviewApiResponse apiResponse)
        {
            // Nothing here stores the response, so a handler attached after this call never sees
            // it.
            OnGetBillingOverview?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetBillingOverview(Exception exception)
        {
            // With no handler on this error event, the exception is simply not reported through
            // it; this method neither rethrows nor logs it.
            OnErrorGetBillingOverview?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion GetBillingOverview

        #region GetBillingPlans

        public event EventHandler<ApiResponseEventArgs> OnGetBillingPlans;

        public event EventHandler<ExceptionEventArgs> OnErrorGetBillingPlans;

        internal void ExecuteOnGetBillingPlans(BillingApi.GetBillingPlansApiResponse apiResponse)
        {
            // Each outcome has its own subscriber list, so handlers on OnGetBillingPlans are
            // unaffected by whatever is attached to the error event below.
            OnGetBillingPlans?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetBillingPlans(Exception exception)
        {
            OnErrorGetBillingPlans?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion GetBillingPlans

        #region GetBillingReceiptPdf

        public event EventHandler<ApiResponseEventArgs> OnGetBillingReceiptPdf;

        public event EventHandler<ExceptionEventArgs> OnErrorGetBillingReceiptPdf;

        internal void ExecuteOnGetBillingReceiptPdf(BillingApi.GetBillingReceiptPdfApiResponse apiResponse)
        {
            // Detaching a handler while a raise is under way does not stop it for that raise,
            // because the invocation list was read before the call began.
            OnGetBillingReceiptPdf?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetBillingReceiptPdf(Exception exception)
        {
            OnErrorGetBillingReceiptPdf?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion GetBillingReceiptPdf

        #region GetCorporateProfile

        public event EventHandler<ApiResponseEventArgs> OnGetCorporateProfile;

        public event EventHandler<ExceptionEventArgs> OnErrorGetCorporateProfile;

        internal void ExecuteOnGetCorporateProfile(BillingApi.GetCorporateProfileApiResponse apiResponse)
        {
            // A handler added by another handler during this raise first runs on the next raise,
            // for the same reason: the list in use was fixed when the raise started.
            OnGetCorporateProfile?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetCorporateProfile(Exception exception)
        {
            OnErrorGetCorporateProfile?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion GetCorporateProfile

        #region ListBillingOrders

        public event EventHandler<ApiResponseEventArgs> OnListBillingOrders;

        public event EventHandler<ExceptionEventArgs> OnErrorListBillingOrders;

        internal void ExecuteOnListBillingOrders(BillingApi.ListBillingOrdersApiResponse apiResponse)
        {
            OnListBillingOrders?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListBillingOrders(Exception exception)
        {
            OnErrorListBillingOrders?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion ListBillingOrders

        #region ListBillingReceipts

        public event EventHandler<ApiResponseEventArgs> OnListBillingReceipts;

        public event EventHandler<ExceptionEventArgs> OnErrorListBillingReceipts;

        internal void ExecuteOnListBillingReceipts(BillingApi.ListBillingReceiptsApiResponse apiResponse)
        {
            OnListBillingReceipts?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListBillingReceipts(Exception exception)
        {
            OnErrorListBillingReceipts?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion ListBillingReceipts

        #region ListSeats

        public event EventHandler<ApiResponseEventArgs> OnListSeats;

        public event EventHandler<ExceptionEventArgs> OnErrorListSeats;

        internal void ExecuteOnListSeats(BillingApi.ListSeatsApiResponse apiResponse)
        {
            // When this method returns, every handler attached at the time of the raise has
            // finished, since none of them is started in the background here.
            OnListSeats?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListSeats(Exception exception)
        {
            OnErrorListSeats?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion ListSeats

        #region ListWorkflows

        public event EventHandler<ApiResponseEventArgs> OnListWorkflows;

        public event EventHandler<ExceptionEventArgs> OnErrorListWorkflows;

        internal void ExecuteOnListWorkflows(BillingApi.ListWorkflowsApiResponse apiResponse)
        {
            OnListWorkflows?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorListWorkflows(Exception exception)
        {
            OnErrorListWorkflows?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion ListWorkflows

        #region RedeemActivationCode

        public event EventHandler<ApiResponseEventArgs> OnRedeemActivationCode;

        public event EventHandler<ExceptionEventArgs> OnErrorRedeemActivationCode;

        internal void ExecuteOnRedeemActivationCode(BillingApi.RedeemActivationCodeApiResponse apiResponse)
        {
            // A failure raised through the error method below is not also sent to
            // OnRedeemActivationCode handlers; each raiser touches only its own event.
            OnRedeemActivationCode?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRedeemActivationCode(Exception exception)
        {
            OnErrorRedeemActivationCode?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion RedeemActivationCode

        #region RequestBillingQuote

        public event EventHandler<ApiResponseEventArgs> OnRequestBillingQuote;

        public event EventHandler<ExceptionEventArgs> OnErrorRequestBillingQuote;

        internal void ExecuteOnRequestBillingQuote(BillingApi.RequestBillingQuoteApiResponse apiResponse)
        {
            OnRequestBillingQuote?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRequestBillingQuote(Exception exception)
        {
            OnErrorRequestBillingQuote?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion RequestBillingQuote

        #region RequestBillingReceiptPdf

        public event EventHandler<ApiResponseEventArgs> OnRequestBillingReceiptPdf;

        public event EventHandler<ExceptionEventArgs> OnErrorRequestBillingReceiptPdf;

        internal void ExecuteOnRequestBillingReceiptPdf(BillingApi.RequestBillingReceiptPdfApiResponse apiResponse)
        {
            // Subscribing to the RequestBillingReceiptPdf events does not observe the
            // GetBillingReceiptPdf events; the two regions keep separate subscriber lists.
            OnRequestBillingReceiptPdf?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRequestBillingReceiptPdf(Exception exception)
        {
            OnErrorRequestBillingReceiptPdf?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion RequestBillingReceiptPdf

        #region ResendSeatInvite

        public event EventHandler<ApiResponseEventArgs> OnResendSeatInvite;

        public event EventHandler<ExceptionEventArgs> OnErrorResendSeatInvite;

        internal void ExecuteOnResendSeatInvite(BillingApi.ResendSeatInviteApiResponse apiResponse)
        {
            OnResendSeatInvite?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorResendSeatInvite(Exception exception)
        {
            OnErrorResendSeatInvite?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion ResendSeatInvite

        #region SaveCorporateProfile

        public event EventHandler<ApiResponseEventArgs> OnSaveCorporateProfile;

        public event EventHandler<ExceptionEventArgs> OnErrorSaveCorporateProfile;

        internal void ExecuteOnSaveCorporateProfile(BillingApi.SaveCorporateProfileApiResponse apiResponse)
        {
            OnSaveCorporateProfile?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSaveCorporateProfile(Exception exception)
        {
            OnErrorSaveCorporateProfile?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion SaveCorporateProfile

        #region SaveWorkflow

        public event EventHandler<ApiResponseEventArgs> OnSaveWorkflow;

        public event EventHandler<ExceptionEventArgs> OnErrorSaveWorkflow;

        internal void ExecuteOnSaveWorkflow(BillingApi.SaveWorkflowApiResponse apiResponse)
        {
            OnSaveWorkflow?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSaveWorkflow(Exception exception)
        {
            OnErrorSaveWorkflow?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion SaveWorkflow

        #region SetBillingAdmin

        public event EventHandler<ApiResponseEventArgs> OnSetBillingAdmin;

        public event EventHandler<ExceptionEventArgs> OnErrorSetBillingAdmin;

        internal void ExecuteOnSetBillingAdmin(BillingApi.SetBillingAdminApiResponse apiResponse)
        {
            // An exception thrown by a handler here escapes before this method returns, so any
            // code the caller runs after the raise is not reached.
            OnSetBillingAdmin?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSetBillingAdmin(Exception exception)
        {
            OnErrorSetBillingAdmin?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion SetBillingAdmin

        #region UnassignSeat

        public event EventHandler<ApiResponseEventArgs> OnUnassignSeat;

        public event EventHandler<ExceptionEventArgs> OnErrorUnassignSeat;

        internal void ExecuteOnUnassignSeat(BillingApi.UnassignSeatApiResponse apiResponse)
        {
            OnUnassignSeat?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorUnassignSeat(Exception exception)
        {
            // Every pair in this class follows the same four-member shape of two events and two
            // raisers, so an added operation should match it to behave like the others.
            OnErrorUnassignSeat?.Invoke(this, new ExceptionEventArgs(exception));
        }

        #endregion UnassignSeat
    }
}
