/*
 * Publishes the outcome of each Studio operation as .NET events. Every operation has a public
 * success event that carries an ApiResponseEventArgs built from that operation's typed response,
 * and a public error event that carries an ExceptionEventArgs built from an exception. Code inside
 * the assembly reports an outcome by calling the matching internal ExecuteOn... or
 * ExecuteOnError... method. That method raises the event synchronously, with this instance as
 * sender. Outside code can only subscribe and unsubscribe. Each event pair keeps its own handler
 * lists and shares no state with the others, and nothing is raised while no handler is attached.
 */
using System;
using System.Net.Http;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Every event is an instance member. Handlers attached to one StudioApiEvents object are not
    /// called when another instance raises the event of the same name.
    /// </summary>
    public class StudioApiEvents
{public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioAddOrgMember;

        /// <summary>
        /// AddOrgMember failures arrive only on this event. A subscriber attached solely to
        /// OnStudioAddOrgMember hears nothing when ExecuteOnErrorStudioAddOrgMember is called.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioAddOrgMember;

        /// <summary>
        /// This method is internal, so external subscribers can listen to the event but can never
        /// raise it themselves.
        /// </summary>
        internal void ExecuteOnStudioAddOrgMember(StudioApi.StudioAddOrgMemberApiResponse apiResponse)
        {
            // When no handler is attached, ?. short-circuits before the ApiResponseEventArgs is
            // constructed, so the call does nothing and allocates nothing.
            OnStudioAddOrgMember?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Accepts any Exception subtype and hands it to ExceptionEventArgs unchanged; nothing in
        /// this method rethrows it.
        /// </summary>
        internal void ExecuteOnErrorStudioAddOrgMember(Exception exception)
        {
            // The delegate field is read once, so a handler removed on another thread between the
            // null test and the call cannot cause a NullReferenceException.
            OnErrorStudioAddOrgMember?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Handlers run one after another on the thread that calls ExecuteOnStudioAddOrgNote, in
        /// the order they were added with +=.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioAddOrgNote;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioAddOrgNote;

        internal void ExecuteOnStudioAddOrgNote(StudioApi.StudioAddOrgNoteApiResponse apiResponse)
        {
            // Example: handlers A and B are subscribed in that order, so A runs and then B. If A
            // throws, B is skipped and the exception reaches the caller of
            // ExecuteOnStudioAddOrgNote.
            OnStudioAddOrgNote?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioAddOrgNote(Exception exception)
        {
            OnErrorStudioAddOrgNote?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioAnonymiseAccount;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioAnonymiseAccount;

        /// <summary>
        /// Only a StudioApi.StudioAnonymiseAccountApiResponse fits this parameter, so a response
        /// from another operation cannot be raised on this event by mistake.
        /// </summary>
        internal void ExecuteOnStudioAnonymiseAccount(StudioApi.StudioAnonymiseAccountApiResponse apiResponse)
        {
            // One ApiResponseEventArgs is built per raise, and the same instance goes to every
            // attached handler. If a handler changes state on it, the handlers after it see that
            // change.
            OnStudioAnonymiseAccount?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioAnonymiseAccount(Exception exception)
        {
            OnErrorStudioAnonymiseAccount?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioApproveOrgClosure;

        /// <summary>
        /// From outside the class this event supports only += and -=; external code cannot invoke
        /// it or set it to null.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioApproveOrgClosure;

        internal void ExecuteOnStudioApproveOrgClosure(StudioApi.StudioApproveOrgClosureApiResponse apiResponse)
        {
            // The sender passed is this instance, which lets one handler shared between several
            // StudioApiEvents objects tell which one raised the event.
            OnStudioApproveOrgClosure?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioApproveOrgClosure(Exception exception)
        {
            OnErrorStudioApproveOrgClosure?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioCancelOrgClosure;

        /// <summary>
        /// The event is null until the first handler is added and null again once the last one is
        /// removed, which is why the raise below uses ?..
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioCancelOrgClosure;

        internal void ExecuteOnStudioCancelOrgClosure(StudioApi.StudioCancelOrgClosureApiResponse apiResponse)
        {
            // A handler that removes itself during this raise is still called for the current
            // raise, because Invoke works on the invocation list as it stood when the field was
            // read.
            OnStudioCancelOrgClosure?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioCancelOrgClosure(Exception exception)
        {
            OnErrorStudioCancelOrgClosure?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioChangeOwnPassword;

        /// <summary>
        /// Adding the same handler twice makes it run twice per raise; one -= removes only one of
        /// those entries.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioChangeOwnPassword;

        internal void ExecuteOnStudioChangeOwnPassword(StudioApi.StudioChangeOwnPasswordApiResponse apiResponse)
        {
            OnStudioChangeOwnPassword?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// The exception object reaches every handler by reference, through the single
        /// ExceptionEventArgs created for this call.
        /// </summary>
        internal void ExecuteOnErrorStudioChangeOwnPassword(Exception exception)
        {
            OnErrorStudioChangeOwnPassword?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        /// <summary>
        /// ApiResponseEventArgs is the same type for every success event in this class, so a
        /// handler learns which operation finished only from the event it is attached to.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioCreateOrg;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioCreateOrg;

        internal void ExecuteOnStudioCreateOrg(StudioApi.StudioCreateOrgApiResponse apiResponse)
        {
            // The raise is synchronous, so ExecuteOnStudioCreateOrg returns only after every
            // attached handler has returned; a slow handler delays its caller.
            OnStudioCreateOrg?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioCreateOrg(Exception exception)
        {
            OnErrorStudioCreateOrg?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioCreateStaff;

        /// <summary>
        /// Unsubscribing needs the same delegate that was added. A lambda written again at the -=
        /// site is a different delegate and leaves the original handler attached.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioCreateStaff;

        internal void ExecuteOnStudioCreateStaff(StudioApi.StudioCreateStaffApiResponse apiResponse)
        {
            // EventHandler returns void, so handlers cannot hand a result back through this call
            // other than through state on the args object.
            OnStudioCreateStaff?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioCreateStaff(Exception exception)
        {
            OnErrorStudioCreateStaff?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioEnrollMfa;

        /// <summary>
        /// This event holds a reference to each handler's target object, which keeps that
        /// subscriber reachable for as long as this instance is, until it unsubscribes.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioEnrollMfa;

        internal void ExecuteOnStudioEnrollMfa(StudioApi.StudioEnrollMfaApiResponse apiResponse)
        {
            OnStudioEnrollMfa?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Together with ExecuteOnStudioEnrollMfa, this is the only way to raise the EnrollMfa
        /// events. Which of the two is called for a given outcome is decided by the calling code.
        /// </summary>
        internal void ExecuteOnErrorStudioEnrollMfa(Exception exception)
        {
            OnErrorStudioEnrollMfa?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetAccount;

        /// <summary>
        /// Attach here as well as to OnStudioGetAccount to see both outcomes, because the two
        /// events keep separate handler lists.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetAccount;

        internal void ExecuteOnStudioGetAccount(StudioApi.StudioGetAccountApiResponse apiResponse)
        {
            // An async handler runs only up to its first incomplete await before Invoke moves on.
            // ExecuteOnStudioGetAccount does not wait for the rest of that handler's work.
            OnStudioGetAccount?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetAccount(Exception exception)
        {
            OnErrorStudioGetAccount?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetContactRequest;

        /// <summary>
        /// Carries failures only for GetContactRequest; errors from other operations are raised on
        /// their own OnError events.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetContactRequest;

        internal void ExecuteOnStudioGetContactRequest(StudioApi.StudioGetContactRequestApiResponse apiResponse)
        {
            // If a handler throws, the remaining handlers in the list are not called, and the
            // exception propagates out of this method unchanged.
            OnStudioGetContactRequest?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetContactRequest(Exception exception)
        {
            OnErrorStudioGetContactRequest?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetDashboard;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetDashboard;

        /// <summary>
        /// With zero subscribers this method returns at once. With one or more, each entry in the
        /// invocation list is called exactly once.
        /// </summary>
        internal void ExecuteOnStudioGetDashboard(StudioApi.StudioGetDashboardApiResponse apiResponse)
        {
            OnStudioGetDashboard?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetDashboard(Exception exception)
        {
            // Handlers receive the exception as data inside the args rather than as a thrown
            // exception, so they must inspect the args to react to it.
            OnErrorStudioGetDashboard?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetMetrics;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetMetrics;

        internal void ExecuteOnStudioGetMetrics(StudioApi.StudioGetMetricsApiResponse apiResponse)
        {
            // The raise happens on whatever thread calls ExecuteOnStudioGetMetrics; nothing here
            // switches threads before calling handlers.
            OnStudioGetMetrics?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetMetrics(Exception exception)
        {
            OnErrorStudioGetMetrics?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetOfficeTerms;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetOfficeTerms;

        /// <summary>
        /// The typed StudioApi.StudioGetOfficeTermsApiResponse reaches handlers only inside the
        /// ApiResponseEventArgs whose constructor receives it here.
        /// </summary>
        internal void ExecuteOnStudioGetOfficeTerms(StudioApi.StudioGetOfficeTermsApiResponse apiResponse)
        {
            OnStudioGetOfficeTerms?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetOfficeTerms(Exception exception)
        {
            // Unlike the success path, the args here wrap an Exception rather than a response
            // object.
            OnErrorStudioGetOfficeTerms?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetOrg;

        /// <summary>
        /// This event is separate from OnErrorStudioGetOrgBilling, so a handler on one of them does
        /// not fire for the other.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetOrg;

        internal void ExecuteOnStudioGetOrg(StudioApi.StudioGetOrgApiResponse apiResponse)
        {
            // Call order is the order of +=, and a handler that is removed and added again moves
            // to the end of the list.
            OnStudioGetOrg?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetOrg(Exception exception)
        {
            OnErrorStudioGetOrg?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetOrgBilling;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetOrgBilling;

        /// <summary>
        /// The ?. test reads the field once, so a concurrent += or -= only changes which list a
        /// later raise sees, not the list used by this one.
        /// </summary>
        internal void ExecuteOnStudioGetOrgBilling(StudioApi.StudioGetOrgBillingApiResponse apiResponse)
        {
            OnStudioGetOrgBilling?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetOrgBilling(Exception exception)
        {
            // With no subscriber, the exception passed here goes no further. The method returns
            // normally and does not rethrow.
            OnErrorStudioGetOrgBilling?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetPasskeyPolicy;

        /// <summary>
        /// Shares only a naming pattern with OnErrorStudioSetPasskeyPolicy. The Get and Set policy
        /// operations have independent events and handler lists.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetPasskeyPolicy;

        internal void ExecuteOnStudioGetPasskeyPolicy(StudioApi.StudioGetPasskeyPolicyApiResponse apiResponse)
        {
            // Every handler receives the same sender, this, and the same ApiResponseEventArgs
            // instance, built once for this raise.
            OnStudioGetPasskeyPolicy?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetPasskeyPolicy(Exception exception)
        {
            OnErrorStudioGetPasskeyPolicy?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetPayment;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetPayment;

        /// <summary>
        /// The apiResponse reference goes straight to the args constructor; this method does not
        /// inspect or check it.
        /// </summary>
        internal void ExecuteOnStudioGetPayment(StudioApi.StudioGetPaymentApiResponse apiResponse)
        {
            OnStudioGetPayment?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetPayment(Exception exception)
        {
            // Raising happens synchronously. When this returns, every error handler attached at
            // the time of the call has run, unless one of them threw.
            OnErrorStudioGetPayment?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetPlatform;

        /// <summary>
        /// This event is distinct from OnErrorStudioGetPlatformSettings despite the shared prefix,
        /// so errors of each operation must be subscribed to separately.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetPlatform;

        internal void ExecuteOnStudioGetPlatform(StudioApi.StudioGetPlatformApiResponse apiResponse)
        {
            // Example: three handlers are attached and the second throws. The first has already
            // run, the third is skipped, and the exception leaves ExecuteOnStudioGetPlatform.
            OnStudioGetPlatform?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetPlatform(Exception exception)
        {
            OnErrorStudioGetPlatform?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetPlatformSettings;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetPlatformSettings;

        /// <summary>
        /// Nothing in this class links this method to ExecuteOnErrorStudioGetPlatformSettings.
        /// Whether one, both or neither is called for a request depends entirely on the calling
        /// code.
        /// </summary>
        internal void ExecuteOnStudioGetPlatformSettings(StudioApi.StudioGetPlatformSettingsApiResponse apiResponse)
        {
            OnStudioGetPlatformSettings?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetPlatformSettings(Exception exception)
        {
            // External code attached to OnErrorStudioGetPlatformSettings cannot trigger it; only
            // code in this assembly reaches this internal method.
            OnErrorStudioGetPlatformSettings?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetReleases;

        /// <summary>
        /// Declared nullable because the underlying delegate is null whenever no handler is
        /// attached.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetReleases;

        internal void ExecuteOnStudioGetReleases(StudioApi.StudioGetReleasesApiResponse apiResponse)
        {
            // A new ApiResponseEventArgs is created per raise, so args from an earlier GetReleases
            // raise are never reused for a later one.
            OnStudioGetReleases?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetReleases(Exception exception)
        {
            OnErrorStudioGetReleases?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetSecurity;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetSecurity;

        internal void ExecuteOnStudioGetSecurity(StudioApi.StudioGetSecurityApiResponse apiResponse)
        {
            // Subscription order decides call order: a handler added before another always runs
            // first for the same raise.
            OnStudioGetSecurity?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetSecurity(Exception exception)
        {
            // This method never throws the exception; handlers see it only as data inside
            // ExceptionEventArgs.
            OnErrorStudioGetSecurity?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioGetToday;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioGetToday;

        /// <summary>
        /// Runs nothing and creates no args object when OnStudioGetToday has no handlers, so
        /// callers can call it unconditionally at little cost.
        /// </summary>
        internal void ExecuteOnStudioGetToday(StudioApi.StudioGetTodayApiResponse apiResponse)
        {
            OnStudioGetToday?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioGetToday(Exception exception)
        {
            // Handlers attached while this raise is running are not called for it; they take part
            // from the next raise onward.
            OnErrorStudioGetToday?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioHandleContactRequest;

        /// <summary>
        /// Only failures passed to ExecuteOnErrorStudioHandleContactRequest reach this event.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioHandleContactRequest;

        internal void ExecuteOnStudioHandleContactRequest(StudioApi.StudioHandleContactRequestApiResponse apiResponse)
        {
            // The sender handlers receive is this StudioApiEvents instance, never the response
            // object.
            OnStudioHandleContactRequest?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioHandleContactRequest(Exception exception)
        {
            OnErrorStudioHandleContactRequest?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioHandleDeletionRequest;

        /// <summary>
        /// A method group added and later removed with the same method on the same target is
        /// detached, because those two delegates compare equal.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioHandleDeletionRequest;

        internal void ExecuteOnStudioHandleDeletionRequest(StudioApi.StudioHandleDeletionRequestApiResponse apiResponse)
        {
            // Any work a handler does, including further API calls, completes before this method
            // returns, unless the handler starts that work asynchronously.
            OnStudioHandleDeletionRequest?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioHandleDeletionRequest(Exception exception)
        {
            OnErrorStudioHandleDeletionRequest?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioHealth;

        /// <summary>
        /// Keeps a handler list independent of OnStudioHealth, so a handler must be added to each
        /// event it should serve.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioHealth;

        internal void ExecuteOnStudioHealth(StudioApi.StudioHealthApiResponse apiResponse)
        {
            // The response is wrapped in a new ApiResponseEventArgs, and handlers get that wrapper
            // rather than the typed response parameter.
            OnStudioHealth?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioHealth(Exception exception)
        {
            OnErrorStudioHealth?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioHideAudit;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioHideAudit;

        /// <summary>
        /// Internal access keeps raising inside the assembly; external subscribers to
        /// OnStudioHideAudit can only observe.
        /// </summary>
        internal void ExecuteOnStudioHideAudit(StudioApi.StudioHideAuditApiResponse apiResponse)
        {
            OnStudioHideAudit?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioHideAudit(Exception exception)
        {
            // One ExceptionEventArgs instance is shared by all error handlers of this raise.
            OnErrorStudioHideAudit?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioImportPriceIndex;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioImportPriceIndex;

        /// <summary>
        /// A handler that throws stops the raise and sends its exception to the caller of this
        /// method, not to OnErrorStudioImportPriceIndex. Nothing here routes handler failures to
        /// the error event.
        /// </summary>
        internal void ExecuteOnStudioImportPriceIndex(StudioApi.StudioImportPriceIndexApiResponse apiResponse)
        {
            OnStudioImportPriceIndex?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioImportPriceIndex(Exception exception)
        {
            // The exception given here is delivered as is, so its type and message are whatever
            // the caller supplied.
            OnErrorStudioImportPriceIndex?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioIssueActivationCode;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioIssueActivationCode;

        /// <summary>
        /// The parameter type ties this method to the IssueActivationCode response; passing the
        /// RevokeActivationCode response type would not compile.
        /// </summary>
        internal void ExecuteOnStudioIssueActivationCode(StudioApi.StudioIssueActivationCodeApiResponse apiResponse)
        {
            OnStudioIssueActivationCode?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioIssueActivationCode(Exception exception)
        {
            // With no error subscriber attached, this call has no effect at all.
            OnErrorStudioIssueActivationCode?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListAccounts;

        /// <summary>
        /// Reports failures of ListAccounts only; GetAccount and UpdateAccount have their own error
        /// events.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListAccounts;

        internal void ExecuteOnStudioListAccounts(StudioApi.StudioListAccountsApiResponse apiResponse)
        {
            // A subscriber added on another thread during this call is included only if it was
            // added before the field was read.
            OnStudioListAccounts?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListAccounts(Exception exception)
        {
            OnErrorStudioListAccounts?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListActivationCodes;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListActivationCodes;

        internal void ExecuteOnStudioListActivationCodes(StudioApi.StudioListActivationCodesApiResponse apiResponse)
        {
            // The event field is read exactly once per call, so the set of handlers invoked is
            // fixed at that moment.
            OnStudioListActivationCodes?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListActivationCodes(Exception exception)
        {
            // Does nothing with the exception beyond placing it in ExceptionEventArgs: it is not
            // logged, rewrapped or rethrown here.
            OnErrorStudioListActivationCodes?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListAudit;

        /// <summary>
        /// Independent of OnErrorStudioListOpsConsoleAudit; the two audit listings report errors on
        /// different events.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListAudit;

        internal void ExecuteOnStudioListAudit(StudioApi.StudioListAuditApiResponse apiResponse)
        {
            // The args are created only after confirming that at least one handler exists, because
            // ?. skips argument evaluation on null.
            OnStudioListAudit?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListAudit(Exception exception)
        {
            OnErrorStudioListAudit?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListContactRequests;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListContactRequests;

        /// <summary>
        /// Nothing is queued or buffered. A raise with no handlers attached is lost, and
        /// subscribers added later do not receive it.
        /// </summary>
        internal void ExecuteOnStudioListContactRequests(StudioApi.StudioListContactRequestsApiResponse apiResponse)
        {
            OnStudioListContactRequests?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListContactRequests(Exception exception)
        {
            // Handlers get this as sender and the wrapped exception as e.
            OnErrorStudioListContactRequests?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListDeletionRequests;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListDeletionRequests;

        /// <summary>
        /// Returns only after the last handler returns, so the caller can rely on handlers having
        /// finished unless one throws.
        /// </summary>
        internal void ExecuteOnStudioListDeletionRequests(StudioApi.StudioListDeletionRequestsApiResponse apiResponse)
        {
            OnStudioListDeletionRequests?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Handlers for this error event must accept ExceptionEventArgs; the success event's
        /// handlers take ApiResponseEventArgs instead.
        /// </summary>
        internal void ExecuteOnErrorStudioListDeletionRequests(Exception exception)
        {
            OnErrorStudioListDeletionRequests?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListOpsConsoleAudit;

        /// <summary>
        /// Holds a strong reference to every attached handler's target until -= removes it.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListOpsConsoleAudit;

        internal void ExecuteOnStudioListOpsConsoleAudit(StudioApi.StudioListOpsConsoleAuditApiResponse apiResponse)
        {
            // Accepts only the StudioApi.StudioListOpsConsoleAuditApiResponse type, and wraps it
            // for handlers.
            OnStudioListOpsConsoleAudit?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListOpsConsoleAudit(Exception exception)
        {
            OnErrorStudioListOpsConsoleAudit?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListOpsEvents;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListOpsEvents;

        internal void ExecuteOnStudioListOpsEvents(StudioApi.StudioListOpsEventsApiResponse apiResponse)
        {
            // Handlers run inline, so one that blocks holds up this call and everything waiting on
            // it.
            OnStudioListOpsEvents?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListOpsEvents(Exception exception)
        {
            // Exceptions passed here are not compared or filtered; every call raises the event
            // once if any handler is attached.
            OnErrorStudioListOpsEvents?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListOrders;

        /// <summary>
        /// Separate from the payment-related error events; subscribe here specifically for
        /// ListOrders failures.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListOrders;

        internal void ExecuteOnStudioListOrders(StudioApi.StudioListOrdersApiResponse apiResponse)
        {
            // If the same handler was added twice, it runs twice here with the same args instance.
            OnStudioListOrders?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListOrders(Exception exception)
        {
            OnErrorStudioListOrders?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListOrgClosures;

        /// <summary>
        /// Listing closures and approving or cancelling a closure report errors on different
        /// events.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListOrgClosures;

        internal void ExecuteOnStudioListOrgClosures(StudioApi.StudioListOrgClosuresApiResponse apiResponse)
        {
            // The null check and the call use one read of the field, so the list being invoked
            // cannot change partway through the raise.
            OnStudioListOrgClosures?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListOrgClosures(Exception exception)
        {
            OnErrorStudioListOrgClosures?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListOrgNotes;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListOrgNotes;

        /// <summary>
        /// Distinct from ExecuteOnStudioAddOrgNote: adding a note and listing notes raise different
        /// events.
        /// </summary>
        internal void ExecuteOnStudioListOrgNotes(StudioApi.StudioListOrgNotesApiResponse apiResponse)
        {
            OnStudioListOrgNotes?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListOrgNotes(Exception exception)
        {
            // A throwing error handler stops the later error handlers, and its exception escapes
            // from this method.
            OnErrorStudioListOrgNotes?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListOrgs;

        /// <summary>
        /// Covers failures of ListOrgs only, not of GetOrg or UpdateOrg.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListOrgs;

        internal void ExecuteOnStudioListOrgs(StudioApi.StudioListOrgsApiResponse apiResponse)
        {
            // Each call builds a new args object, so a handler that kept one from an earlier raise
            // still holds that earlier object.
            OnStudioListOrgs?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListOrgs(Exception exception)
        {
            OnErrorStudioListOrgs?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListPasskeys;

        /// <summary>
        /// Has its own handler list, untouched by subscriptions to the other passkey events.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListPasskeys;

        internal void ExecuteOnStudioListPasskeys(StudioApi.StudioListPasskeysApiResponse apiResponse)
        {
            // Handlers receive this as sender, with args wrapping the ListPasskeys response.
            OnStudioListPasskeys?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListPasskeys(Exception exception)
        {
            OnErrorStudioListPasskeys?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListPaymentEvents;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListPaymentEvents;

        /// <summary>
        /// Not linked to ListPayments; each of the two listings has its own success event and
        /// subscribers.
        /// </summary>
        internal void ExecuteOnStudioListPaymentEvents(StudioApi.StudioListPaymentEventsApiResponse apiResponse)
        {
            OnStudioListPaymentEvents?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListPaymentEvents(Exception exception)
        {
            // A handler that unsubscribes itself from this error event still runs for the current
            // raise.
            OnErrorStudioListPaymentEvents?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListPayments;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListPayments;

        /// <summary>
        /// No handlers means no work and no allocation; each handler attached means one synchronous
        /// call.
        /// </summary>
        internal void ExecuteOnStudioListPayments(StudioApi.StudioListPaymentsApiResponse apiResponse)
        {
            OnStudioListPayments?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListPayments(Exception exception)
        {
            // Exceptions arrive wrapped. A handler that rethrows one sends it back out through
            // this method to its caller.
            OnErrorStudioListPayments?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListRenewals;

        /// <summary>
        /// Listing renewals and performing a renewal have separate error events; Renew failures go
        /// to OnErrorStudioRenew.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListRenewals;

        internal void ExecuteOnStudioListRenewals(StudioApi.StudioListRenewalsApiResponse apiResponse)
        {
            // The event is raised on the caller's thread, and all handlers finish before this
            // method returns.
            OnStudioListRenewals?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListRenewals(Exception exception)
        {
            OnErrorStudioListRenewals?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListStaff;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListStaff;

        /// <summary>
        /// Only handlers attached to this instance run; the same handler attached to another
        /// StudioApiEvents object is not called.
        /// </summary>
        internal void ExecuteOnStudioListStaff(StudioApi.StudioListStaffApiResponse apiResponse)
        {
            OnStudioListStaff?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListStaff(Exception exception)
        {
            // The exception object is delivered without change, so handlers see its original type
            // and any stack trace it already carries.
            OnErrorStudioListStaff?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListStaffSessions;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListStaffSessions;

        /// <summary>
        /// Separate from the revoke-session event: listing sessions never raises
        /// OnStudioRevokeStaffSession.
        /// </summary>
        internal void ExecuteOnStudioListStaffSessions(StudioApi.StudioListStaffSessionsApiResponse apiResponse)
        {
            OnStudioListStaffSessions?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListStaffSessions(Exception exception)
        {
            // With no subscribers, the exception passed here goes no further than this method.
            OnErrorStudioListStaffSessions?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioListSupportGrants;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioListSupportGrants;

        /// <summary>
        /// Requesting, listing and revoking support grants each raise their own success event.
        /// </summary>
        internal void ExecuteOnStudioListSupportGrants(StudioApi.StudioListSupportGrantsApiResponse apiResponse)
        {
            OnStudioListSupportGrants?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioListSupportGrants(Exception exception)
        {
            // Error handlers for this listing run in the order they were added, each receiving the
            // same args.
            OnErrorStudioListSupportGrants?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioLogin;

        /// <summary>
        /// Distinct from OnErrorStudioPasskeyLogin and OnErrorStudioPasskeyLoginBegin; a handler
        /// here sees only errors passed to ExecuteOnErrorStudioLogin.
        /// </summary>
        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioLogin;

        internal void ExecuteOnStudioLogin(StudioApi.StudioLoginApiResponse apiResponse)
        {
            // Handlers are called in turn with the same args object; if one throws, the handlers
            // after it are skipped.
            OnStudioLogin?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioLogin(Exception exception)
        {
            OnErrorStudioLogin?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioLogout;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioLogout;

        /// <summary>
        /// Raises only if at least one handler is attached; otherwise ?. skips both the call and
        /// the args construction.
        /// </summary>
        internal void ExecuteOnStudioLogout(StudioApi.StudioLogoutApiResponse apiResponse)
        {
            OnStudioLogout?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioLogout(Exception exception)
        {
            // Exceptions are forwarded exactly as received, wrapped once in ExceptionEventArgs.
            OnErrorStudioLogout?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioMe;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioMe;

        /// <summary>
        /// Handlers receive this StudioApiEvents as sender, not the response object, which travels
        /// inside the args.
        /// </summary>
        internal void ExecuteOnStudioMe(StudioApi.StudioMeApiResponse apiResponse)
        {
            OnStudioMe?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioMe(Exception exception)
        {
            // The error event for Me has its own subscribers and is unrelated to the GetAccount
            // error event.
            OnErrorStudioMe?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioOffsetPayment;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioOffsetPayment;

        /// <summary>
        /// OffsetPayment and RecordPayment share the args type but not the event, so a handler must
        /// be attached to each of them separately.
        /// </summary>
        internal void ExecuteOnStudioOffsetPayment(StudioApi.StudioOffsetPaymentApiResponse apiResponse)
        {
            OnStudioOffsetPayment?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioOffsetPayment(Exception exception)
        {
            // Error handlers here run synchronously and have all finished, or one has thrown, when
            // the method returns.
            OnErrorStudioOffsetPayment?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioPasskeyLogin;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioPasskeyLogin;

        /// <summary>
        /// OnStudioPasskeyLoginBegin is a separate event. Calling this method does not raise it,
        /// and calling ExecuteOnStudioPasskeyLoginBegin does not raise this one.
        /// </summary>
        internal void ExecuteOnStudioPasskeyLogin(StudioApi.StudioPasskeyLoginApiResponse apiResponse)
        {
            OnStudioPasskeyLogin?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioPasskeyLogin(Exception exception)
        {
            // Reports only errors handed to this method; errors for the Begin call go through
            // ExecuteOnErrorStudioPasskeyLoginBegin.
            OnErrorStudioPasskeyLogin?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioPasskeyLoginBegin;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioPasskeyLoginBegin;

        /// <summary>
        /// Nothing in this class orders the Begin event before the finishing event; the calling
        /// code decides when each is raised.
        /// </summary>
        internal void ExecuteOnStudioPasskeyLoginBegin(StudioApi.StudioPasskeyLoginBeginApiResponse apiResponse)
        {
            OnStudioPasskeyLoginBegin?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioPasskeyLoginBegin(Exception exception)
        {
            // If the handler list was emptied on another thread just before this call, the method
            // does nothing.
            OnErrorStudioPasskeyLoginBegin?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioPasskeyRegister;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioPasskeyRegister;

        /// <summary>
        /// Raised independently of OnStudioPasskeyRegisterBegin, and each of the two has its own
        /// subscribers.
        /// </summary>
        internal void ExecuteOnStudioPasskeyRegister(StudioApi.StudioPasskeyRegisterApiResponse apiResponse)
        {
            OnStudioPasskeyRegister?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioPasskeyRegister(Exception exception)
        {
            // Wraps the exception in a new ExceptionEventArgs on every call, even when the same
            // exception object is passed again.
            OnErrorStudioPasskeyRegister?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioPasskeyRegisterBegin;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioPasskeyRegisterBegin;

        internal void ExecuteOnStudioPasskeyRegisterBegin(StudioApi.StudioPasskeyRegisterBeginApiResponse apiResponse)
        {
            // Every handler attached at the moment the field is read receives this raise, once per
            // attachment.
            OnStudioPasskeyRegisterBegin?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioPasskeyRegisterBegin(Exception exception)
        {
            // Separate from the error event of the finishing registration call,
            // OnErrorStudioPasskeyRegister.
            OnErrorStudioPasskeyRegisterBegin?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioPasskeyStepUp;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioPasskeyStepUp;

        /// <summary>
        /// Distinct from ExecuteOnStudioStepUp: passkey and non-passkey step-up results go to
        /// different events.
        /// </summary>
        internal void ExecuteOnStudioPasskeyStepUp(StudioApi.StudioPasskeyStepUpApiResponse apiResponse)
        {
            OnStudioPasskeyStepUp?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioPasskeyStepUp(Exception exception)
        {
            // A throwing handler ends this raise, and its exception leaves the method.
            OnErrorStudioPasskeyStepUp?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioPasskeyStepUpBegin;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioPasskeyStepUpBegin;

        internal void ExecuteOnStudioPasskeyStepUpBegin(StudioApi.StudioPasskeyStepUpBeginApiResponse apiResponse)
        {
            // With no subscribers, no args object is allocated and nothing happens.
            OnStudioPasskeyStepUpBegin?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioPasskeyStepUpBegin(Exception exception)
        {
            // The error events of the Begin and finishing step-up calls are independent of each
            // other.
            OnErrorStudioPasskeyStepUpBegin?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioRecordPayment;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioRecordPayment;

        /// <summary>
        /// Runs each handler inline, in subscription order, with the same sender and the same args.
        /// </summary>
        internal void ExecuteOnStudioRecordPayment(StudioApi.StudioRecordPaymentApiResponse apiResponse)
        {
            OnStudioRecordPayment?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioRecordPayment(Exception exception)
        {
            // External code cannot call this method; it is the assembly's only way to raise
            // OnErrorStudioRecordPayment.
            OnErrorStudioRecordPayment?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioRenamePasskey;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioRenamePasskey;

        /// <summary>
        /// Accepts only the RenamePasskey response type, so responses of other passkey operations
        /// cannot be raised here.
        /// </summary>
        internal void ExecuteOnStudioRenamePasskey(StudioApi.StudioRenamePasskeyApiResponse apiResponse)
        {
            OnStudioRenamePasskey?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioRenamePasskey(Exception exception)
        {
            // The exception is never thrown by this method; handlers decide what to do with it.
            OnErrorStudioRenamePasskey?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioRenew;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioRenew;

        /// <summary>
        /// Unrelated to OnStudioListRenewals: renewal results and renewal listings have separate
        /// handler lists.
        /// </summary>
        internal void ExecuteOnStudioRenew(StudioApi.StudioRenewApiResponse apiResponse)
        {
            OnStudioRenew?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioRenew(Exception exception)
        {
            // Handlers added while this raise is running are called only from the next raise
            // onward.
            OnErrorStudioRenew?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioReplyContactRequest;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioReplyContactRequest;

        /// <summary>
        /// Replying to, handling and updating a contact request each raise a different success
        /// event.
        /// </summary>
        internal void ExecuteOnStudioReplyContactRequest(StudioApi.StudioReplyContactRequestApiResponse apiResponse)
        {
            OnStudioReplyContactRequest?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioReplyContactRequest(Exception exception)
        {
            // A single ExceptionEventArgs is shared by all error handlers of this call.
            OnErrorStudioReplyContactRequest?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioRequestSupportGrant;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioRequestSupportGrant;

        /// <summary>
        /// The raise is synchronous: the method returns after the last handler, or at the first
        /// handler exception.
        /// </summary>
        internal void ExecuteOnStudioRequestSupportGrant(StudioApi.StudioRequestSupportGrantApiResponse apiResponse)
        {
            OnStudioRequestSupportGrant?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioRequestSupportGrant(Exception exception)
        {
            // Failures of RequestSupportGrant arrive here, not on OnErrorStudioRevokeSupportGrant.
            OnErrorStudioRequestSupportGrant?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioResetStaffMfa;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioResetStaffMfa;

        /// <summary>
        /// Has its own event, separate from OnStudioEnrollMfa and OnStudioVerifyMfa.
        /// </summary>
        internal void ExecuteOnStudioResetStaffMfa(StudioApi.StudioResetStaffMfaApiResponse apiResponse)
        {
            OnStudioResetStaffMfa?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioResetStaffMfa(Exception exception)
        {
            // With no handler attached, this call is a no-op.
            OnErrorStudioResetStaffMfa?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioRevokeActivationCode;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioRevokeActivationCode;

        /// <summary>
        /// Typed to the RevokeActivationCode response; the issue and list operations have their own
        /// Execute methods.
        /// </summary>
        internal void ExecuteOnStudioRevokeActivationCode(StudioApi.StudioRevokeActivationCodeApiResponse apiResponse)
        {
            OnStudioRevokeActivationCode?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioRevokeActivationCode(Exception exception)
        {
            // Delivers the exception inside the args without rethrowing it.
            OnErrorStudioRevokeActivationCode?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioRevokePasskey;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioRevokePasskey;

        /// <summary>
        /// Handlers see this as sender and an args object created fresh for this raise.
        /// </summary>
        internal void ExecuteOnStudioRevokePasskey(StudioApi.StudioRevokePasskeyApiResponse apiResponse)
        {
            OnStudioRevokePasskey?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioRevokePasskey(Exception exception)
        {
            // A handler subscribed twice to this error event is called twice per raise.
            OnErrorStudioRevokePasskey?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioRevokeStaffSession;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioRevokeStaffSession;

        /// <summary>
        /// Handler exceptions propagate to the caller of this method; they are not redirected to
        /// OnErrorStudioRevokeStaffSession.
        /// </summary>
        internal void ExecuteOnStudioRevokeStaffSession(StudioApi.StudioRevokeStaffSessionApiResponse apiResponse)
        {
            OnStudioRevokeStaffSession?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioRevokeStaffSession(Exception exception)
        {
            // Error handlers are raised inline on the calling thread.
            OnErrorStudioRevokeStaffSession?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioRevokeSupportGrant;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioRevokeSupportGrant;

        /// <summary>
        /// Each call raises once; nothing here deduplicates repeated calls that carry the same
        /// response.
        /// </summary>
        internal void ExecuteOnStudioRevokeSupportGrant(StudioApi.StudioRevokeSupportGrantApiResponse apiResponse)
        {
            OnStudioRevokeSupportGrant?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioRevokeSupportGrant(Exception exception)
        {
            // Not raised by the success path; only this method raises
            // OnErrorStudioRevokeSupportGrant.
            OnErrorStudioRevokeSupportGrant?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioSendCredentialLink;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioSendCredentialLink;

        /// <summary>
        /// Separate from OnStudioSendStaffLink even though the two have the same shape, so a
        /// handler on one does not run for the other.
        /// </summary>
        internal void ExecuteOnStudioSendCredentialLink(StudioApi.StudioSendCredentialLinkApiResponse apiResponse)
        {
            OnStudioSendCredentialLink?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioSendCredentialLink(Exception exception)
        {
            // Error handlers run in the order they were attached.
            OnErrorStudioSendCredentialLink?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioSendStaffLink;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioSendStaffLink;

        /// <summary>
        /// No args object is created when nobody is subscribed.
        /// </summary>
        internal void ExecuteOnStudioSendStaffLink(StudioApi.StudioSendStaffLinkApiResponse apiResponse)
        {
            OnStudioSendStaffLink?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioSendStaffLink(Exception exception)
        {
            // The field is read once, so an unsubscribe on another thread cannot turn this into a
            // call on null.
            OnErrorStudioSendStaffLink?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioSetAccountPassword;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioSetAccountPassword;

        /// <summary>
        /// SetAccountPassword, SetPassword and ChangeOwnPassword each have their own success event;
        /// a handler on one hears none of the others.
        /// </summary>
        internal void ExecuteOnStudioSetAccountPassword(StudioApi.StudioSetAccountPasswordApiResponse apiResponse)
        {
            OnStudioSetAccountPassword?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioSetAccountPassword(Exception exception)
        {
            // Only code in this assembly can raise this error event.
            OnErrorStudioSetAccountPassword?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioSetGateway;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioSetGateway;

        /// <summary>
        /// All handlers invoked receive the same args instance, one after another.
        /// </summary>
        internal void ExecuteOnStudioSetGateway(StudioApi.StudioSetGatewayApiResponse apiResponse)
        {
            OnStudioSetGateway?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioSetGateway(Exception exception)
        {
            // Returns normally when no handler is attached, whatever exception was passed.
            OnErrorStudioSetGateway?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioSetPasskeyPolicy;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioSetPasskeyPolicy;

        /// <summary>
        /// Independent of OnStudioGetPasskeyPolicy, so reading and setting the policy are reported
        /// separately.
        /// </summary>
        internal void ExecuteOnStudioSetPasskeyPolicy(StudioApi.StudioSetPasskeyPolicyApiResponse apiResponse)
        {
            OnStudioSetPasskeyPolicy?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioSetPasskeyPolicy(Exception exception)
        {
            // A handler that throws here stops the remaining error handlers.
            OnErrorStudioSetPasskeyPolicy?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioSetPassword;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioSetPassword;

        /// <summary>
        /// The sender is this StudioApiEvents instance, the same for every handler of the raise.
        /// </summary>
        internal void ExecuteOnStudioSetPassword(StudioApi.StudioSetPasswordApiResponse apiResponse)
        {
            OnStudioSetPassword?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioSetPassword(Exception exception)
        {
            // The exception reference passes through to the args unchanged.
            OnErrorStudioSetPassword?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioStaffWorkspace;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioStaffWorkspace;

        /// <summary>
        /// Handlers that start asynchronous work are not awaited; the method returns once each
        /// handler's synchronous part has returned.
        /// </summary>
        internal void ExecuteOnStudioStaffWorkspace(StudioApi.StudioStaffWorkspaceApiResponse apiResponse)
        {
            OnStudioStaffWorkspace?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioStaffWorkspace(Exception exception)
        {
            // With no subscribers, this call has no effect.
            OnErrorStudioStaffWorkspace?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioStepUp;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioStepUp;

        /// <summary>
        /// Separate from the passkey step-up events, so subscribers there do not see this result.
        /// </summary>
        internal void ExecuteOnStudioStepUp(StudioApi.StudioStepUpApiResponse apiResponse)
        {
            OnStudioStepUp?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioStepUp(Exception exception)
        {
            // Error handlers are called inline and finish before this method returns.
            OnErrorStudioStepUp?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioSupportOfficeView;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioSupportOfficeView;

        /// <summary>
        /// Raised only by this internal method; outside code cannot fire OnStudioSupportOfficeView.
        /// </summary>
        internal void ExecuteOnStudioSupportOfficeView(StudioApi.StudioSupportOfficeViewApiResponse apiResponse)
        {
            OnStudioSupportOfficeView?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioSupportOfficeView(Exception exception)
        {
            // All handlers receive the same ExceptionEventArgs instance for this call.
            OnErrorStudioSupportOfficeView?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioTransferOrgOwner;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioTransferOrgOwner;

        /// <summary>
        /// Takes only the TransferOrgOwner response type and wraps it for handlers.
        /// </summary>
        internal void ExecuteOnStudioTransferOrgOwner(StudioApi.StudioTransferOrgOwnerApiResponse apiResponse)
        {
            OnStudioTransferOrgOwner?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioTransferOrgOwner(Exception exception)
        {
            // Exceptions are passed along as given, not thrown.
            OnErrorStudioTransferOrgOwner?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioUpdateAccount;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioUpdateAccount;

        /// <summary>
        /// Each update operation has its own event, so handlers on OnStudioUpdateOrg or
        /// OnStudioUpdateStaff do not run here.
        /// </summary>
        internal void ExecuteOnStudioUpdateAccount(StudioApi.StudioUpdateAccountApiResponse apiResponse)
        {
            OnStudioUpdateAccount?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioUpdateAccount(Exception exception)
        {
            // Error handlers run synchronously, in the order they were added.
            OnErrorStudioUpdateAccount?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioUpdateContactRequest;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioUpdateContactRequest;

        /// <summary>
        /// A handler exception escapes this method and skips the handlers after it.
        /// </summary>
        internal void ExecuteOnStudioUpdateContactRequest(StudioApi.StudioUpdateContactRequestApiResponse apiResponse)
        {
            OnStudioUpdateContactRequest?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioUpdateContactRequest(Exception exception)
        {
            // This error event keeps its own handler list, separate from every other contact
            // request event.
            OnErrorStudioUpdateContactRequest?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioUpdateOfficeTerms;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioUpdateOfficeTerms;

        /// <summary>
        /// Distinct from OnStudioGetOfficeTerms; reading and updating the terms raise different
        /// events.
        /// </summary>
        internal void ExecuteOnStudioUpdateOfficeTerms(StudioApi.StudioUpdateOfficeTermsApiResponse apiResponse)
        {
            OnStudioUpdateOfficeTerms?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioUpdateOfficeTerms(Exception exception)
        {
            // Does nothing when no error handler is subscribed.
            OnErrorStudioUpdateOfficeTerms?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioUpdateOrg;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioUpdateOrg;

        /// <summary>
        /// Creates one args object per raise, and all handlers share it.
        /// </summary>
        internal void ExecuteOnStudioUpdateOrg(StudioApi.StudioUpdateOrgApiResponse apiResponse)
        {
            OnStudioUpdateOrg?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioUpdateOrg(Exception exception)
        {
            // Reports failures of UpdateOrg only.
            OnErrorStudioUpdateOrg?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioUpdatePlatformSettings;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioUpdatePlatformSettings;

        /// <summary>
        /// Separate from OnStudioGetPlatformSettings, so reads and updates of the settings are
        /// reported apart.
        /// </summary>
        internal void ExecuteOnStudioUpdatePlatformSettings(StudioApi.StudioUpdatePlatformSettingsApiResponse apiResponse)
        {
            OnStudioUpdatePlatformSettings?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioUpdatePlatformSettings(Exception exception)
        {
            // Only this method raises OnErrorStudioUpdatePlatformSettings.
            OnErrorStudioUpdatePlatformSettings?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioUpdateStaff;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioUpdateStaff;

        /// <summary>
        /// Handlers run inline on the caller's thread, in subscription order.
        /// </summary>
        internal void ExecuteOnStudioUpdateStaff(StudioApi.StudioUpdateStaffApiResponse apiResponse)
        {
            OnStudioUpdateStaff?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioUpdateStaff(Exception exception)
        {
            // The exception is delivered unchanged to each error handler.
            OnErrorStudioUpdateStaff?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioUpdateSubscription;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioUpdateSubscription;

        /// <summary>
        /// Accepts only the UpdateSubscription response type.
        /// </summary>
        internal void ExecuteOnStudioUpdateSubscription(StudioApi.StudioUpdateSubscriptionApiResponse apiResponse)
        {
            OnStudioUpdateSubscription?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioUpdateSubscription(Exception exception)
        {
            // Returns without effect if no handler is attached.
            OnErrorStudioUpdateSubscription?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }
        public event EventHandler<Talrara.Generated.Client.ApiResponseEventArgs>? OnStudioVerifyMfa;

        public event EventHandler<Talrara.Generated.Client.ExceptionEventArgs>? OnErrorStudioVerifyMfa;

        /// <summary>
        /// Separate from OnStudioEnrollMfa and OnStudioResetStaffMfa; verifying raises only this
        /// success event.
        /// </summary>
        internal void ExecuteOnStudioVerifyMfa(StudioApi.StudioVerifyMfaApiResponse apiResponse)
        {
            OnStudioVerifyMfa?.Invoke(this, new Talrara.Generated.Client.ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorStudioVerifyMfa(Exception exception)
        {
            // The same ExceptionEventArgs goes to every error handler attached at the moment the
            // field is read; if one throws, the rest are skipped and the exception leaves this
            // method.
            OnErrorStudioVerifyMfa?.Invoke(this, new Talrara.Generated.Client.ExceptionEventArgs(exception));
        }}
}
