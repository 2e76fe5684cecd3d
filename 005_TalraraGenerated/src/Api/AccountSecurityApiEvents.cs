/*
 * For each account-security operation, this class exposes two public events: one raised with a
 * successful response and one raised with an exception. Each event has an internal Execute method.
 * The success method wraps its argument in ApiResponseEventArgs, the error method wraps it in
 * ExceptionEventArgs, and both invoke the handlers with this object as sender. The pairs share no
 * state and need no call order, since each event is its own delegate field. Because the raising
 * methods are internal, code outside this assembly can subscribe and unsubscribe but never raise.
 */
using Talrara.Generated.Client;

namespace Talrara.Generated.Api;

/// <inheritdoc />
public class AccountSecurityApiEvents
{
    /// <inheritdoc cref="AccountSecurityApi.OnAcceptInvite"/>
    public event EventHandler<ApiResponseEventArgs>? OnAcceptInvite;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorAcceptInvite"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorAcceptInvite;

    /// <summary>
    /// Raises OnAcceptInvite synchronously on the caller's thread. Handlers run in subscription
    /// order, and this method returns only after all of them have returned. With no subscribers,
    /// the null-conditional skips the whole call, so no ApiResponseEventArgs is allocated.
    /// </summary>
    internal void ExecuteOnAcceptInvite(AccountSecurityApi.AcceptInviteApiResponse apiResponse)
        => OnAcceptInvite?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// The exception is passed to handlers as a value inside ExceptionEventArgs and is not rethrown
    /// here. Raising this event therefore does not end the caller's flow unless a handler itself
    /// throws.
    /// </summary>
    internal void ExecuteOnErrorAcceptInvite(Exception exception)
        => OnErrorAcceptInvite?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnAttachSupportPhoto"/>
    public event EventHandler<ApiResponseEventArgs>? OnAttachSupportPhoto;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorAttachSupportPhoto"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorAttachSupportPhoto;

    /// <summary>
    /// The null-conditional reads the delegate field once. A handler removed on another thread
    /// between the check and the call cannot cause a NullReferenceException; it may still receive
    /// this one invocation.
    /// </summary>
    internal void ExecuteOnAttachSupportPhoto(AccountSecurityApi.AttachSupportPhotoApiResponse apiResponse)
        => OnAttachSupportPhoto?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// If a handler throws, the exception propagates out of this method to its caller. Any handlers
    /// subscribed after the failing one are skipped for this raise.
    /// </summary>
    internal void ExecuteOnErrorAttachSupportPhoto(Exception exception)
        => OnErrorAttachSupportPhoto?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnChangePassword"/>
    public event EventHandler<ApiResponseEventArgs>? OnChangePassword;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorChangePassword"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorChangePassword;

    /// <summary>
    /// The parameter is the operation-specific response type, so the compiler rejects raising
    /// another operation's response on this event. Subscribers still receive it under the common
    /// ApiResponseEventArgs.
    /// </summary>
    internal void ExecuteOnChangePassword(AccountSecurityApi.ChangePasswordApiResponse apiResponse)
        => OnChangePassword?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// The sender is this events object, not the exception's source. A handler attached to several
    /// error events cannot tell them apart by sender and must rely on which event it was attached
    /// to.
    /// </summary>
    internal void ExecuteOnErrorChangePassword(Exception exception)
        => OnErrorChangePassword?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnConfirmMfa"/>
    public event EventHandler<ApiResponseEventArgs>? OnConfirmMfa;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorConfirmMfa"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorConfirmMfa;

    /// <summary>
    /// Follows the same wrap-and-invoke pattern for ConfirmMfa. With no subscribers, nothing is
    /// allocated and nothing runs.
    /// </summary>
    internal void ExecuteOnConfirmMfa(AccountSecurityApi.ConfirmMfaApiResponse apiResponse)
        => OnConfirmMfa?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// A null exception argument is not checked here; it is passed into ExceptionEventArgs as
    /// given.
    /// </summary>
    internal void ExecuteOnErrorConfirmMfa(Exception exception)
        => OnErrorConfirmMfa?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnCreateSupportRequest"/>
    public event EventHandler<ApiResponseEventArgs>? OnCreateSupportRequest;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorCreateSupportRequest"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorCreateSupportRequest;

    /// <summary>
    /// Handlers attached after this call begins are not invoked for it, because the delegate list
    /// is read once at the start.
    /// </summary>
    internal void ExecuteOnCreateSupportRequest(AccountSecurityApi.CreateSupportRequestApiResponse apiResponse)
        => OnCreateSupportRequest?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for CreateSupportRequest. Nothing here pairs it with the success event, so a
    /// caller could raise both, one, or neither for a single operation.
    /// </summary>
    internal void ExecuteOnErrorCreateSupportRequest(Exception exception)
        => OnErrorCreateSupportRequest?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnDeleteAccount"/>
    public event EventHandler<ApiResponseEventArgs>? OnDeleteAccount;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorDeleteAccount"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorDeleteAccount;

    /// <summary>
    /// Runs every DeleteAccount handler before returning. A slow handler delays whatever called
    /// this method.
    /// </summary>
    internal void ExecuteOnDeleteAccount(AccountSecurityApi.DeleteAccountApiResponse apiResponse)
        => OnDeleteAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// The same Exception instance reaches every handler, so a handler that inspects or mutates it
    /// affects what later handlers see.
    /// </summary>
    internal void ExecuteOnErrorDeleteAccount(Exception exception)
        => OnErrorDeleteAccount?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnDisableMfa"/>
    public event EventHandler<ApiResponseEventArgs>? OnDisableMfa;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorDisableMfa"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorDisableMfa;

    /// <summary>
    /// Raises OnDisableMfa with a fresh ApiResponseEventArgs per raise. The args object is not
    /// shared across raises.
    /// </summary>
    internal void ExecuteOnDisableMfa(AccountSecurityApi.DisableMfaApiResponse apiResponse)
        => OnDisableMfa?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for DisableMfa. Its handlers are independent of those on OnDisableMfa, so
    /// subscribing to one does not subscribe to the other.
    /// </summary>
    internal void ExecuteOnErrorDisableMfa(Exception exception)
        => OnErrorDisableMfa?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnEnrollMfa"/>
    public event EventHandler<ApiResponseEventArgs>? OnEnrollMfa;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorEnrollMfa"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorEnrollMfa;

    /// <summary>
    /// Same pattern as the other success raisers, applied to the EnrollMfa response type.
    /// </summary>
    internal void ExecuteOnEnrollMfa(AccountSecurityApi.EnrollMfaApiResponse apiResponse)
        => OnEnrollMfa?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Passes the exception through unchanged; no wrapping exception or added context is created
    /// here.
    /// </summary>
    internal void ExecuteOnErrorEnrollMfa(Exception exception)
        => OnErrorEnrollMfa?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnForgotPassword"/>
    public event EventHandler<ApiResponseEventArgs>? OnForgotPassword;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorForgotPassword"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorForgotPassword;

    /// <summary>
    /// Raises OnForgotPassword. The method returns void, so a handler's work cannot be awaited or
    /// report a result back through this call.
    /// </summary>
    internal void ExecuteOnForgotPassword(AccountSecurityApi.ForgotPasswordApiResponse apiResponse)
        => OnForgotPassword?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// An async void handler subscribed here returns at its first await. Its later exceptions do
    /// not surface through this method.
    /// </summary>
    internal void ExecuteOnErrorForgotPassword(Exception exception)
        => OnErrorForgotPassword?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnGetLinkInfo"/>
    public event EventHandler<ApiResponseEventArgs>? OnGetLinkInfo;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorGetLinkInfo"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetLinkInfo;

    /// <summary>
    /// Each raise constructs a new ApiResponseEventArgs around the GetLinkInfo response, but only
    /// when at least one handler is attached.
    /// </summary>
    internal void ExecuteOnGetLinkInfo(AccountSecurityApi.GetLinkInfoApiResponse apiResponse)
        => OnGetLinkInfo?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for GetLinkInfo, following the pattern of the other error methods.
    /// </summary>
    internal void ExecuteOnErrorGetLinkInfo(Exception exception)
        => OnErrorGetLinkInfo?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnGetMfaStatus"/>
    public event EventHandler<ApiResponseEventArgs>? OnGetMfaStatus;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorGetMfaStatus"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetMfaStatus;

    /// <summary>
    /// Raises OnGetMfaStatus with the typed status response.
    /// </summary>
    internal void ExecuteOnGetMfaStatus(AccountSecurityApi.GetMfaStatusApiResponse apiResponse)
        => OnGetMfaStatus?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Handlers registered twice on this event run twice per raise, since delegate combination
    /// keeps duplicates.
    /// </summary>
    internal void ExecuteOnErrorGetMfaStatus(Exception exception)
        => OnErrorGetMfaStatus?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnGetOrgSecurity"/>
    public event EventHandler<ApiResponseEventArgs>? OnGetOrgSecurity;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorGetOrgSecurity"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetOrgSecurity;

    /// <summary>
    /// Success raise for GetOrgSecurity. Its handlers are separate from those on the SetOrgSecurity
    /// events.
    /// </summary>
    internal void ExecuteOnGetOrgSecurity(AccountSecurityApi.GetOrgSecurityApiResponse apiResponse)
        => OnGetOrgSecurity?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for GetOrgSecurity.
    /// </summary>
    internal void ExecuteOnErrorGetOrgSecurity(Exception exception)
        => OnErrorGetOrgSecurity?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnGetPublicSupport"/>
    public event EventHandler<ApiResponseEventArgs>? OnGetPublicSupport;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorGetPublicSupport"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetPublicSupport;

    /// <summary>
    /// Raises OnGetPublicSupport with the typed response.
    /// </summary>
    internal void ExecuteOnGetPublicSupport(AccountSecurityApi.GetPublicSupportApiResponse apiResponse)
        => OnGetPublicSupport?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for GetPublicSupport.
    /// </summary>
    internal void ExecuteOnErrorGetPublicSupport(Exception exception)
        => OnErrorGetPublicSupport?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnLoginWithMfa"/>
    public event EventHandler<ApiResponseEventArgs>? OnLoginWithMfa;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorLoginWithMfa"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorLoginWithMfa;

    /// <summary>
    /// Raises OnLoginWithMfa. Handlers see the response object itself, and nothing here copies it
    /// before passing it on.
    /// </summary>
    internal void ExecuteOnLoginWithMfa(AccountSecurityApi.LoginWithMfaApiResponse apiResponse)
        => OnLoginWithMfa?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for LoginWithMfa.
    /// </summary>
    internal void ExecuteOnErrorLoginWithMfa(Exception exception)
        => OnErrorLoginWithMfa?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnRegenerateRecoveryCodes"/>
    public event EventHandler<ApiResponseEventArgs>? OnRegenerateRecoveryCodes;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorRegenerateRecoveryCodes"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorRegenerateRecoveryCodes;

    /// <summary>
    /// Raises OnRegenerateRecoveryCodes. Every handler receives the same response instance in turn.
    /// </summary>
    internal void ExecuteOnRegenerateRecoveryCodes(AccountSecurityApi.RegenerateRecoveryCodesApiResponse apiResponse)
        => OnRegenerateRecoveryCodes?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for RegenerateRecoveryCodes.
    /// </summary>
    internal void ExecuteOnErrorRegenerateRecoveryCodes(Exception exception)
        => OnErrorRegenerateRecoveryCodes?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnResetPassword"/>
    public event EventHandler<ApiResponseEventArgs>? OnResetPassword;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorResetPassword"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorResetPassword;

    /// <summary>
    /// Raises OnResetPassword with the typed response.
    /// </summary>
    internal void ExecuteOnResetPassword(AccountSecurityApi.ResetPasswordApiResponse apiResponse)
        => OnResetPassword?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for ResetPassword.
    /// </summary>
    internal void ExecuteOnErrorResetPassword(Exception exception)
        => OnErrorResetPassword?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnSetOrgSecurity"/>
    public event EventHandler<ApiResponseEventArgs>? OnSetOrgSecurity;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorSetOrgSecurity"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorSetOrgSecurity;

    /// <summary>
    /// Success raise for SetOrgSecurity, separate from the GetOrgSecurity events above.
    /// </summary>
    internal void ExecuteOnSetOrgSecurity(AccountSecurityApi.SetOrgSecurityApiResponse apiResponse)
        => OnSetOrgSecurity?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for SetOrgSecurity.
    /// </summary>
    internal void ExecuteOnErrorSetOrgSecurity(Exception exception)
        => OnErrorSetOrgSecurity?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnSignup"/>
    public event EventHandler<ApiResponseEventArgs>? OnSignup;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorSignup"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorSignup;

    /// <summary>
    /// Raises OnSignup with the typed response.
    /// </summary>
    internal void ExecuteOnSignup(AccountSecurityApi.SignupApiResponse apiResponse)
        => OnSignup?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for Signup.
    /// </summary>
    internal void ExecuteOnErrorSignup(Exception exception)
        => OnErrorSignup?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnSubmitAccountDeletionRequest"/>
    public event EventHandler<ApiResponseEventArgs>? OnSubmitAccountDeletionRequest;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorSubmitAccountDeletionRequest"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorSubmitAccountDeletionRequest;

    /// <summary>
    /// Raises OnSubmitAccountDeletionRequest. This event is distinct from OnDeleteAccount, and
    /// raising one does not raise the other.
    /// </summary>
    internal void ExecuteOnSubmitAccountDeletionRequest(AccountSecurityApi.SubmitAccountDeletionRequestApiResponse apiResponse)
        => OnSubmitAccountDeletionRequest?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for SubmitAccountDeletionRequest.
    /// </summary>
    internal void ExecuteOnErrorSubmitAccountDeletionRequest(Exception exception)
        => OnErrorSubmitAccountDeletionRequest?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnSubmitContactRequest"/>
    public event EventHandler<ApiResponseEventArgs>? OnSubmitContactRequest;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorSubmitContactRequest"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorSubmitContactRequest;

    /// <summary>
    /// Raises OnSubmitContactRequest with the typed response.
    /// </summary>
    internal void ExecuteOnSubmitContactRequest(AccountSecurityApi.SubmitContactRequestApiResponse apiResponse)
        => OnSubmitContactRequest?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for SubmitContactRequest.
    /// </summary>
    internal void ExecuteOnErrorSubmitContactRequest(Exception exception)
        => OnErrorSubmitContactRequest?.Invoke(this, new ExceptionEventArgs(exception));

    /// <inheritdoc cref="AccountSecurityApi.OnVerifyEmail"/>
    public event EventHandler<ApiResponseEventArgs>? OnVerifyEmail;

    /// <inheritdoc cref="AccountSecurityApi.OnErrorVerifyEmail"/>
    public event EventHandler<ExceptionEventArgs>? OnErrorVerifyEmail;

    /// <summary>
    /// Raises OnVerifyEmail, the last success event in the class, using the same null-conditional
    /// pattern.
    /// </summary>
    internal void ExecuteOnVerifyEmail(AccountSecurityApi.VerifyEmailApiResponse apiResponse)
        => OnVerifyEmail?.Invoke(this, new ApiResponseEventArgs(apiResponse));

    /// <summary>
    /// Error raise for VerifyEmail. Like every error raiser here, it only notifies handlers and
    /// leaves throwing, if any, to its caller.
    /// </summary>
    internal void ExecuteOnErrorVerifyEmail(Exception exception)
        => OnErrorVerifyEmail?.Invoke(this, new ExceptionEventArgs(exception));
}
