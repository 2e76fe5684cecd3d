/*
 * Exposes, for each CostPlusApi operation, a pair of public events: one carries the response on
 * success and one carries the exception on failure. Internal methods raise them. Data flows one
 * way: code inside the assembly hands a typed response or an exception to the matching Execute
 * method. That method wraps the value in ApiResponseEventArgs or ExceptionEventArgs and invokes
 * the subscribed handlers, passing this object as the sender. The only state is each event's list
 * of subscribed delegates; nothing is cached, queued or replayed, so a handler attached after a
 * raise never sees it.
 */
using Talrara.Generated.Client;
using System;
namespace Talrara.Generated.Api
{
    /// <summary>
    /// Success and error events raised for CostPlusApi operations.
    /// </summary>
    public class CostPlusApiEvents
    {
        /// <summary>
        /// Success and failure of ApproveCostStatement are separate events, so a caller who wants
        /// both outcomes must subscribe to each; subscribing only to this one leaves failures
        /// unseen.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnApproveCostStatement;
        public event EventHandler<ExceptionEventArgs> OnErrorApproveCostStatement;
        /// <summary>
        /// Raises OnApproveCostStatement with this instance as the sender. When no handler is
        /// attached, the null-conditional call skips both the invocation and the construction of
        /// the args object.
        /// </summary>
        internal void ExecuteOnApproveCostStatement(global::Talrara.Generated.Api.CostPlusApi.ApproveCostStatementApiResponse apiResponse)
        {
            OnApproveCostStatement?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Handlers run synchronously on the calling thread, in the order they were added. If one
        /// throws, the later handlers are skipped and the exception surfaces from this method to
        /// its caller.
        /// </summary>
        internal void ExecuteOnErrorApproveCostStatement(Exception exception)
        {
            OnErrorApproveCostStatement?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Every success event here uses the same ApiResponseEventArgs type. A handler therefore
        /// learns that ArchiveCostLine finished from the event it was attached to, not from the
        /// type of its args.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnArchiveCostLine;
        public event EventHandler<ExceptionEventArgs> OnErrorArchiveCostLine;
        /// <summary>
        /// The response parameter is the operation-specific type nested in CostPlusApi. The
        /// global:: prefix makes lookup start at the root namespace, so a similarly named type
        /// nearer in scope cannot capture it.
        /// </summary>
        internal void ExecuteOnArchiveCostLine(global::Talrara.Generated.Api.CostPlusApi.ArchiveCostLineApiResponse apiResponse)
        {
            OnArchiveCostLine?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Only the exception object is forwarded and no response comes with a failure, so error
        /// handlers must read any details they need from the exception itself.
        /// </summary>
        internal void ExecuteOnErrorArchiveCostLine(Exception exception)
        {
            OnErrorArchiveCostLine?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The raise methods are internal, so code outside this assembly can add and remove
        /// ArchiveProjectClient handlers but cannot trigger either event.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnArchiveProjectClient;
        public event EventHandler<ExceptionEventArgs> OnErrorArchiveProjectClient;
        /// <summary>
        /// The event field is read once before the call. A handler removed on another thread after
        /// that read can still run once, but the call cannot fail with a null reference.
        /// </summary>
        internal void ExecuteOnArchiveProjectClient(global::Talrara.Generated.Api.CostPlusApi.ArchiveProjectClientApiResponse apiResponse)
        {
            OnArchiveProjectClient?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorArchiveProjectClient(Exception exception)
        {
            OnErrorArchiveProjectClient?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The sender passed to AttachCostReceipt handlers is this events object. A handler
        /// attached to several instances can compare the sender to tell which instance raised it.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnAttachCostReceipt;
        public event EventHandler<ExceptionEventArgs> OnErrorAttachCostReceipt;
        /// <summary>
        /// A fresh ApiResponseEventArgs is built on every raise, so two raises never share one args
        /// object, and changes a handler makes to its args do not carry over to the next raise.
        /// </summary>
        internal void ExecuteOnAttachCostReceipt(global::Talrara.Generated.Api.CostPlusApi.AttachCostReceiptApiResponse apiResponse)
        {
            OnAttachCostReceipt?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorAttachCostReceipt(Exception exception)
        {
            OnErrorAttachCostReceipt?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Every success event has the same EventHandler&lt;ApiResponseEventArgs&gt; signature, so
        /// one handler method can be attached to CheckCostLineDuplicate and to any other success
        /// event in this class.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCheckCostLineDuplicate;
        public event EventHandler<ExceptionEventArgs> OnErrorCheckCostLineDuplicate;
        /// <summary>
        /// Nothing is returned to the caller. Raising gives no sign of whether any handler was
        /// attached or what a handler did with the response.
        /// </summary>
        internal void ExecuteOnCheckCostLineDuplicate(global::Talrara.Generated.Api.CostPlusApi.CheckCostLineDuplicateApiResponse apiResponse)
        {
            OnCheckCostLineDuplicate?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorCheckCostLineDuplicate(Exception exception)
        {
            OnErrorCheckCostLineDuplicate?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Attaching the same handler twice to OnCommitCostImport makes it run twice per raise. A
        /// single removal takes away only the last copy added.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCommitCostImport;
        public event EventHandler<ExceptionEventArgs> OnErrorCommitCostImport;
        internal void ExecuteOnCommitCostImport(global::Talrara.Generated.Api.CostPlusApi.CommitCostImportApiResponse apiResponse)
        {
            OnCommitCostImport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// The exception passed in is not rethrown here; raising the error event is this method's
        /// only effect, so any further failure handling belongs to the caller.
        /// </summary>
        internal void ExecuteOnErrorCommitCostImport(Exception exception)
        {
            OnErrorCommitCostImport?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Each CostPlusApiEvents instance keeps its own subscriber lists, so handlers for
        /// ConvertToCostPlus on one instance are not run when another instance raises.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnConvertToCostPlus;
        public event EventHandler<ExceptionEventArgs> OnErrorConvertToCostPlus;
        /// <summary>
        /// A handler that awaits returns control at its first incomplete await. This method can
        /// then return before that handler's work is done, and a later fault in the handler does
        /// not reach this caller.
        /// </summary>
        internal void ExecuteOnConvertToCostPlus(global::Talrara.Generated.Api.CostPlusApi.ConvertToCostPlusApiResponse apiResponse)
        {
            OnConvertToCostPlus?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorConvertToCostPlus(Exception exception)
        {
            OnErrorConvertToCostPlus?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Because these are events and not plain delegate fields, outside code can only use += and
        /// -=. Only this class can invoke OnCreatePiecework or assign it outright.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreatePiecework;
        public event EventHandler<ExceptionEventArgs> OnErrorCreatePiecework;
        internal void ExecuteOnCreatePiecework(global::Talrara.Generated.Api.CostPlusApi.CreatePieceworkApiResponse apiResponse)
        {
            OnCreatePiecework?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// If an error handler throws, its exception leaves this method in place of the one that
        /// was being reported. The caller then receives the handler's failure, not the original
        /// one.
        /// </summary>
        internal void ExecuteOnErrorCreatePiecework(Exception exception)
        {
            OnErrorCreatePiecework?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The instance holds strong references to each DecideCpVariation handler's target until it
        /// is removed. Subscribers therefore stay reachable as long as this object is reachable.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDecideCpVariation;
        public event EventHandler<ExceptionEventArgs> OnErrorDecideCpVariation;
        /// <summary>
        /// The args constructor runs only when at least one handler is attached, because the
        /// null-conditional call does not evaluate its arguments on a null target.
        /// </summary>
        internal void ExecuteOnDecideCpVariation(global::Talrara.Generated.Api.CostPlusApi.DecideCpVariationApiResponse apiResponse)
        {
            OnDecideCpVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorDecideCpVariation(Exception exception)
        {
            OnErrorDecideCpVariation?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Removing a DraftCostStatement handler that was never added leaves the list unchanged and
        /// does not throw.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDraftCostStatement;
        public event EventHandler<ExceptionEventArgs> OnErrorDraftCostStatement;
        /// <summary>
        /// A handler may unsubscribe itself while running. The current raise still calls every
        /// handler that was attached when the field was read.
        /// </summary>
        internal void ExecuteOnDraftCostStatement(global::Talrara.Generated.Api.CostPlusApi.DraftCostStatementApiResponse apiResponse)
        {
            OnDraftCostStatement?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorDraftCostStatement(Exception exception)
        {
            OnErrorDraftCostStatement?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// No de-duplication happens here. Raising GetConsumptionRates twice with the same response
        /// runs every handler twice.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetConsumptionRates;
        public event EventHandler<ExceptionEventArgs> OnErrorGetConsumptionRates;
        internal void ExecuteOnGetConsumptionRates(global::Talrara.Generated.Api.CostPlusApi.GetConsumptionRatesApiResponse apiResponse)
        {
            OnGetConsumptionRates?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Failure args use ExceptionEventArgs, a different type from the success args. A handler
        /// written for the GetConsumptionRates success event has the wrong signature to attach to
        /// this error event.
        /// </summary>
        internal void ExecuteOnErrorGetConsumptionRates(Exception exception)
        {
            OnErrorGetConsumptionRates?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// There is no lock around the raise. A handler added to OnGetCostBudget on another thread
        /// during a raise may or may not be included in that raise.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCostBudget;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCostBudget;
        internal void ExecuteOnGetCostBudget(global::Talrara.Generated.Api.CostPlusApi.GetCostBudgetApiResponse apiResponse)
        {
            OnGetCostBudget?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorGetCostBudget(Exception exception)
        {
            OnErrorGetCostBudget?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// GetCostFloat, like every operation here, has exactly one success event and one error
        /// event, each with one matching internal raise method named after the event.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCostFloat;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCostFloat;
        internal void ExecuteOnGetCostFloat(global::Talrara.Generated.Api.CostPlusApi.GetCostFloatApiResponse apiResponse)
        {
            OnGetCostFloat?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Error handlers for GetCostFloat receive the same exception instance passed in, so the
        /// stack trace and data it carries are whatever the raising code gave it.
        /// </summary>
        internal void ExecuteOnErrorGetCostFloat(Exception exception)
        {
            OnErrorGetCostFloat?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// A handler added to GetCostLine inside another handler during a raise is not run in that
        /// raise; it takes effect from the next raise on.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCostLine;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCostLine;
        internal void ExecuteOnGetCostLine(global::Talrara.Generated.Api.CostPlusApi.GetCostLineApiResponse apiResponse)
        {
            OnGetCostLine?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorGetCostLine(Exception exception)
        {
            OnErrorGetCostLine?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The nested response types all sit under CostPlusApi. Renaming or moving that class
        /// breaks every raise method's parameter, including this GetCostLineThread one.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCostLineThread;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCostLineThread;
        /// <summary>
        /// The response reaches handlers wrapped, never directly; the wrapper's constructor
        /// receives exactly the object passed to this method.
        /// </summary>
        internal void ExecuteOnGetCostLineThread(global::Talrara.Generated.Api.CostPlusApi.GetCostLineThreadApiResponse apiResponse)
        {
            OnGetCostLineThread?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorGetCostLineThread(Exception exception)
        {
            OnErrorGetCostLineThread?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Subscribing to the GetCostPlusContract error event alone is enough to observe failures;
        /// success events need not be subscribed for the error path to run.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCostPlusContract;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCostPlusContract;
        /// <summary>
        /// With no subscriber the raise is a no-op, so the response object passed in is not
        /// otherwise retained or used by this class.
        /// </summary>
        internal void ExecuteOnGetCostPlusContract(global::Talrara.Generated.Api.CostPlusApi.GetCostPlusContractApiResponse apiResponse)
        {
            OnGetCostPlusContract?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorGetCostPlusContract(Exception exception)
        {
            OnErrorGetCostPlusContract?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Handlers for GetCostPlusDashboard run on whatever thread calls the raise method.
        /// Handlers that touch UI or thread-bound state must switch threads themselves.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCostPlusDashboard;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCostPlusDashboard;
        internal void ExecuteOnGetCostPlusDashboard(global::Talrara.Generated.Api.CostPlusApi.GetCostPlusDashboardApiResponse apiResponse)
        {
            OnGetCostPlusDashboard?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorGetCostPlusDashboard(Exception exception)
        {
            OnErrorGetCostPlusDashboard?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// A slow handler for GetCostReceipt delays the caller of the raise method, since every
        /// handler completes before control returns.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCostReceipt;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCostReceipt;
        internal void ExecuteOnGetCostReceipt(global::Talrara.Generated.Api.CostPlusApi.GetCostReceiptApiResponse apiResponse)
        {
            OnGetCostReceipt?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorGetCostReceipt(Exception exception)
        {
            OnErrorGetCostReceipt?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// GetCostStatement handlers see results only from raises that occur while they are
        /// attached; earlier outcomes are not replayed on subscription.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCostStatement;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCostStatement;
        internal void ExecuteOnGetCostStatement(global::Talrara.Generated.Api.CostPlusApi.GetCostStatementApiResponse apiResponse)
        {
            OnGetCostStatement?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// This method returns normally after the handlers complete unless one of them throws; it
        /// performs no logging or wrapping of the exception.
        /// </summary>
        internal void ExecuteOnErrorGetCostStatement(Exception exception)
        {
            OnErrorGetCostStatement?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The sender type is object, so a GetCpFinalAccount handler must cast it back to
        /// CostPlusApiEvents to reach the instance that raised it.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCpFinalAccount;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCpFinalAccount;
        internal void ExecuteOnGetCpFinalAccount(global::Talrara.Generated.Api.CostPlusApi.GetCpFinalAccountApiResponse apiResponse)
        {
            OnGetCpFinalAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorGetCpFinalAccount(Exception exception)
        {
            OnErrorGetCpFinalAccount?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// As with the other operations, the GetCpLedgerColumns pair lets a subscriber tell the two
        /// outcomes apart by which event fired, not by checking fields on one shared result.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCpLedgerColumns;
        public event EventHandler<ExceptionEventArgs> OnErrorGetCpLedgerColumns;
        internal void ExecuteOnGetCpLedgerColumns(global::Talrara.Generated.Api.CostPlusApi.GetCpLedgerColumnsApiResponse apiResponse)
        {
            OnGetCpLedgerColumns?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorGetCpLedgerColumns(Exception exception)
        {
            OnErrorGetCpLedgerColumns?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Handlers attached to GetMaterialReconciliation are run in the order they were added; a
        /// later handler cannot run before an earlier one.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetMaterialReconciliation;
        public event EventHandler<ExceptionEventArgs> OnErrorGetMaterialReconciliation;
        /// <summary>
        /// An exception thrown by the first handler here stops the remaining
        /// GetMaterialReconciliation handlers from running for that raise.
        /// </summary>
        internal void ExecuteOnGetMaterialReconciliation(global::Talrara.Generated.Api.CostPlusApi.GetMaterialReconciliationApiResponse apiResponse)
        {
            OnGetMaterialReconciliation?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorGetMaterialReconciliation(Exception exception)
        {
            OnErrorGetMaterialReconciliation?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Attaching the same handler to InviteProjectClient on two instances registers two
        /// independent subscriptions; each must be removed from its own instance.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnInviteProjectClient;
        public event EventHandler<ExceptionEventArgs> OnErrorInviteProjectClient;
        internal void ExecuteOnInviteProjectClient(global::Talrara.Generated.Api.CostPlusApi.InviteProjectClientApiResponse apiResponse)
        {
            OnInviteProjectClient?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorInviteProjectClient(Exception exception)
        {
            OnErrorInviteProjectClient?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ListCostCategories, like every event here, starts with no handlers. Until one is added,
        /// raising it does nothing.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListCostCategories;
        public event EventHandler<ExceptionEventArgs> OnErrorListCostCategories;
        internal void ExecuteOnListCostCategories(global::Talrara.Generated.Api.CostPlusApi.ListCostCategoriesApiResponse apiResponse)
        {
            OnListCostCategories?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorListCostCategories(Exception exception)
        {
            OnErrorListCostCategories?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Subscriber lists are immutable delegate chains, so adding a ListCostExports handler
        /// replaces the field rather than altering the chain a running raise is walking.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListCostExports;
        public event EventHandler<ExceptionEventArgs> OnErrorListCostExports;
        internal void ExecuteOnListCostExports(global::Talrara.Generated.Api.CostPlusApi.ListCostExportsApiResponse apiResponse)
        {
            OnListCostExports?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorListCostExports(Exception exception)
        {
            OnErrorListCostExports?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// One handler method may serve both ListCostLines and ListCostStatements success events,
        /// using the event it was attached to, or its own closure, to know which result it got.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListCostLines;
        public event EventHandler<ExceptionEventArgs> OnErrorListCostLines;
        internal void ExecuteOnListCostLines(global::Talrara.Generated.Api.CostPlusApi.ListCostLinesApiResponse apiResponse)
        {
            OnListCostLines?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// A null exception is passed through to the args constructor unchanged; this method does
        /// not check its argument.
        /// </summary>
        internal void ExecuteOnErrorListCostLines(Exception exception)
        {
            OnErrorListCostLines?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raising ListCostStatements from inside one of its own handlers re-enters this method and
        /// runs the handlers again before the outer raise finishes.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListCostStatements;
        public event EventHandler<ExceptionEventArgs> OnErrorListCostStatements;
        internal void ExecuteOnListCostStatements(global::Talrara.Generated.Api.CostPlusApi.ListCostStatementsApiResponse apiResponse)
        {
            OnListCostStatements?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorListCostStatements(Exception exception)
        {
            OnErrorListCostStatements?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ListCpAnomalies follows the same success and error split; code that needs one callback
        /// for both must subscribe a handler to each event.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListCpAnomalies;
        public event EventHandler<ExceptionEventArgs> OnErrorListCpAnomalies;
        internal void ExecuteOnListCpAnomalies(global::Talrara.Generated.Api.CostPlusApi.ListCpAnomaliesApiResponse apiResponse)
        {
            OnListCpAnomalies?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorListCpAnomalies(Exception exception)
        {
            OnErrorListCpAnomalies?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// A ListCpVariations handler that keeps a reference to its args keeps the wrapped response
        /// reachable after the raise returns.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListCpVariations;
        public event EventHandler<ExceptionEventArgs> OnErrorListCpVariations;
        internal void ExecuteOnListCpVariations(global::Talrara.Generated.Api.CostPlusApi.ListCpVariationsApiResponse apiResponse)
        {
            OnListCpVariations?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorListCpVariations(Exception exception)
        {
            OnErrorListCpVariations?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Derived classes inherit the ListPiecework event but cannot invoke it directly; they must
        /// go through the internal raise method.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListPiecework;
        public event EventHandler<ExceptionEventArgs> OnErrorListPiecework;
        internal void ExecuteOnListPiecework(global::Talrara.Generated.Api.CostPlusApi.ListPieceworkApiResponse apiResponse)
        {
            OnListPiecework?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorListPiecework(Exception exception)
        {
            OnErrorListPiecework?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The ListProjectClients events are instance members, so each CostPlusApiEvents object
        /// must be wired separately.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnListProjectClients;
        public event EventHandler<ExceptionEventArgs> OnErrorListProjectClients;
        internal void ExecuteOnListProjectClients(global::Talrara.Generated.Api.CostPlusApi.ListProjectClientsApiResponse apiResponse)
        {
            OnListProjectClients?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorListProjectClients(Exception exception)
        {
            OnErrorListProjectClients?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// PayPiecework results reach subscribers only through these events; this class keeps no
        /// copy for later lookup.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPayPiecework;
        public event EventHandler<ExceptionEventArgs> OnErrorPayPiecework;
        internal void ExecuteOnPayPiecework(global::Talrara.Generated.Api.CostPlusApi.PayPieceworkApiResponse apiResponse)
        {
            OnPayPiecework?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// Error reporting for PayPiecework reuses the shared ExceptionEventArgs type, so one error
        /// handler can be attached to every error event in this class.
        /// </summary>
        internal void ExecuteOnErrorPayPiecework(Exception exception)
        {
            OnErrorPayPiecework?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Handlers for PrepareCpFinalAccount and GetCpFinalAccount are separate lists; attaching
        /// to one does not attach to the other.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPrepareCpFinalAccount;
        public event EventHandler<ExceptionEventArgs> OnErrorPrepareCpFinalAccount;
        internal void ExecuteOnPrepareCpFinalAccount(global::Talrara.Generated.Api.CostPlusApi.PrepareCpFinalAccountApiResponse apiResponse)
        {
            OnPrepareCpFinalAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorPrepareCpFinalAccount(Exception exception)
        {
            OnErrorPrepareCpFinalAccount?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The PreviewCostImport and CommitCostImport pairs are independent; this class does not
        /// enforce that a preview precedes a commit.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPreviewCostImport;
        public event EventHandler<ExceptionEventArgs> OnErrorPreviewCostImport;
        internal void ExecuteOnPreviewCostImport(global::Talrara.Generated.Api.CostPlusApi.PreviewCostImportApiResponse apiResponse)
        {
            OnPreviewCostImport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorPreviewCostImport(Exception exception)
        {
            OnErrorPreviewCostImport?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// PutCostPlusContract handlers receive the response only through the wrapper; this method
        /// does not inspect or change the response first.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnPutCostPlusContract;
        public event EventHandler<ExceptionEventArgs> OnErrorPutCostPlusContract;
        internal void ExecuteOnPutCostPlusContract(global::Talrara.Generated.Api.CostPlusApi.PutCostPlusContractApiResponse apiResponse)
        {
            OnPutCostPlusContract?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorPutCostPlusContract(Exception exception)
        {
            OnErrorPutCostPlusContract?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Each raise of QuestionCostStatement is independent; there is no tally of how many times
        /// it fired.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnQuestionCostStatement;
        public event EventHandler<ExceptionEventArgs> OnErrorQuestionCostStatement;
        internal void ExecuteOnQuestionCostStatement(global::Talrara.Generated.Api.CostPlusApi.QuestionCostStatementApiResponse apiResponse)
        {
            OnQuestionCostStatement?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorQuestionCostStatement(Exception exception)
        {
            OnErrorQuestionCostStatement?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// A RaiseCpVariation handler that throws blocks the remaining handlers and passes its
        /// exception back to the raising code.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRaiseCpVariation;
        public event EventHandler<ExceptionEventArgs> OnErrorRaiseCpVariation;
        internal void ExecuteOnRaiseCpVariation(global::Talrara.Generated.Api.CostPlusApi.RaiseCpVariationApiResponse apiResponse)
        {
            OnRaiseCpVariation?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorRaiseCpVariation(Exception exception)
        {
            OnErrorRaiseCpVariation?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Subscribing to ReachFeeMilestone from outside the assembly is allowed; raising it is
        /// not.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReachFeeMilestone;
        public event EventHandler<ExceptionEventArgs> OnErrorReachFeeMilestone;
        internal void ExecuteOnReachFeeMilestone(global::Talrara.Generated.Api.CostPlusApi.ReachFeeMilestoneApiResponse apiResponse)
        {
            OnReachFeeMilestone?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorReachFeeMilestone(Exception exception)
        {
            OnErrorReachFeeMilestone?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// RecordOwnerFunding success and error handlers share no state here; any link between them
        /// is up to the subscriber.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRecordOwnerFunding;
        public event EventHandler<ExceptionEventArgs> OnErrorRecordOwnerFunding;
        internal void ExecuteOnRecordOwnerFunding(global::Talrara.Generated.Api.CostPlusApi.RecordOwnerFundingApiResponse apiResponse)
        {
            OnRecordOwnerFunding?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorRecordOwnerFunding(Exception exception)
        {
            OnErrorRecordOwnerFunding?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The ReplaceConsumptionRates and GetConsumptionRates pairs are unrelated lists; a replace
        /// does not raise the get events.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReplaceConsumptionRates;
        public event EventHandler<ExceptionEventArgs> OnErrorReplaceConsumptionRates;
        internal void ExecuteOnReplaceConsumptionRates(global::Talrara.Generated.Api.CostPlusApi.ReplaceConsumptionRatesApiResponse apiResponse)
        {
            OnReplaceConsumptionRates?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorReplaceConsumptionRates(Exception exception)
        {
            OnErrorReplaceConsumptionRates?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raising ReplaceCostBudget with no handlers leaves no trace; the response is simply
        /// dropped.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReplaceCostBudget;
        public event EventHandler<ExceptionEventArgs> OnErrorReplaceCostBudget;
        internal void ExecuteOnReplaceCostBudget(global::Talrara.Generated.Api.CostPlusApi.ReplaceCostBudgetApiResponse apiResponse)
        {
            OnReplaceCostBudget?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorReplaceCostBudget(Exception exception)
        {
            OnErrorReplaceCostBudget?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ReplaceCostCategories handlers all receive the same args object within one raise, so
        /// changes one makes are visible to those that run after it.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReplaceCostCategories;
        public event EventHandler<ExceptionEventArgs> OnErrorReplaceCostCategories;
        internal void ExecuteOnReplaceCostCategories(global::Talrara.Generated.Api.CostPlusApi.ReplaceCostCategoriesApiResponse apiResponse)
        {
            OnReplaceCostCategories?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorReplaceCostCategories(Exception exception)
        {
            OnErrorReplaceCostCategories?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ReplyCostStatement handlers run in order of attachment, and each completes before the
        /// next starts.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReplyCostStatement;
        public event EventHandler<ExceptionEventArgs> OnErrorReplyCostStatement;
        internal void ExecuteOnReplyCostStatement(global::Talrara.Generated.Api.CostPlusApi.ReplyCostStatementApiResponse apiResponse)
        {
            OnReplyCostStatement?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorReplyCostStatement(Exception exception)
        {
            OnErrorReplyCostStatement?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// RequestCostExport and ListCostExports raise through separate methods and lists; one does
        /// not trigger the other.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRequestCostExport;
        public event EventHandler<ExceptionEventArgs> OnErrorRequestCostExport;
        internal void ExecuteOnRequestCostExport(global::Talrara.Generated.Api.CostPlusApi.RequestCostExportApiResponse apiResponse)
        {
            OnRequestCostExport?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorRequestCostExport(Exception exception)
        {
            OnErrorRequestCostExport?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// The ResolveCpAnomaly raise passes this instance as the sender, not the response or the
        /// API object.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnResolveCpAnomaly;
        public event EventHandler<ExceptionEventArgs> OnErrorResolveCpAnomaly;
        internal void ExecuteOnResolveCpAnomaly(global::Talrara.Generated.Api.CostPlusApi.ResolveCpAnomalyApiResponse apiResponse)
        {
            OnResolveCpAnomaly?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorResolveCpAnomaly(Exception exception)
        {
            OnErrorResolveCpAnomaly?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ResubmitCostStatement and SubmitCostStatement are distinct events; a handler for one is
        /// not run when the other is raised.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnResubmitCostStatement;
        public event EventHandler<ExceptionEventArgs> OnErrorResubmitCostStatement;
        internal void ExecuteOnResubmitCostStatement(global::Talrara.Generated.Api.CostPlusApi.ResubmitCostStatementApiResponse apiResponse)
        {
            OnResubmitCostStatement?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorResubmitCostStatement(Exception exception)
        {
            OnErrorResubmitCostStatement?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// A ReviewCostLine handler attached during its own raise is not run until the next raise.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnReviewCostLine;
        public event EventHandler<ExceptionEventArgs> OnErrorReviewCostLine;
        internal void ExecuteOnReviewCostLine(global::Talrara.Generated.Api.CostPlusApi.ReviewCostLineApiResponse apiResponse)
        {
            OnReviewCostLine?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorReviewCostLine(Exception exception)
        {
            OnErrorReviewCostLine?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// SaveCostLine and UpdateCostLine each have their own pair; code wanting both outcomes for
        /// both operations must attach four handlers.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSaveCostLine;
        public event EventHandler<ExceptionEventArgs> OnErrorSaveCostLine;
        internal void ExecuteOnSaveCostLine(global::Talrara.Generated.Api.CostPlusApi.SaveCostLineApiResponse apiResponse)
        {
            OnSaveCostLine?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorSaveCostLine(Exception exception)
        {
            OnErrorSaveCostLine?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// A handler for SignCpFinalAccount that unsubscribes during the raise still completes its
        /// current call.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSignCpFinalAccount;
        public event EventHandler<ExceptionEventArgs> OnErrorSignCpFinalAccount;
        internal void ExecuteOnSignCpFinalAccount(global::Talrara.Generated.Api.CostPlusApi.SignCpFinalAccountApiResponse apiResponse)
        {
            OnSignCpFinalAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorSignCpFinalAccount(Exception exception)
        {
            OnErrorSignCpFinalAccount?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// SubmitCostStatement handlers receive a new args object per raise, so they cannot use
        /// args identity to correlate raises.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSubmitCostStatement;
        public event EventHandler<ExceptionEventArgs> OnErrorSubmitCostStatement;
        internal void ExecuteOnSubmitCostStatement(global::Talrara.Generated.Api.CostPlusApi.SubmitCostStatementApiResponse apiResponse)
        {
            OnSubmitCostStatement?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        internal void ExecuteOnErrorSubmitCostStatement(Exception exception)
        {
            OnErrorSubmitCostStatement?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// UpdateCostLine, the last pair here, follows the same contract as every other pair:
        /// success args wrap the response, error args wrap the exception.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnUpdateCostLine;
        public event EventHandler<ExceptionEventArgs> OnErrorUpdateCostLine;
        internal void ExecuteOnUpdateCostLine(global::Talrara.Generated.Api.CostPlusApi.UpdateCostLineApiResponse apiResponse)
        {
            OnUpdateCostLine?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }
        /// <summary>
        /// As with every error raise, the exception is only reported to handlers; a handler that
        /// throws replaces it for the caller.
        /// </summary>
        internal void ExecuteOnErrorUpdateCostLine(Exception exception)
        {
            OnErrorUpdateCostLine?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
