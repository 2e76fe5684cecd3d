#nullable enable
#pragma warning disable CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625

using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api {
    /// <summary>
    /// The accept-invite response has only two outcomes. A 200 OK carries a RedeemCredentialResult.
    /// Every other status falls under the default case and carries a Problem. It does not split 401
    /// or 429 out separately, unlike the write-operation responses in this library.
    /// </summary>
    public interface IAcceptInviteApiResponse : IApiResponse, IOk<Talrara.Generated.Model.RedeemCredentialResult>, IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// True only for 200 OK. Only then does the Ok payload hold a RedeemCredentialResult.
        /// </summary>
        bool IsOk { get; }
        /// <summary>
        /// True for any status other than 200, because this contract lists no other code on its
        /// own. Callers who need to tell an expired invite from a rate limit must look at the
        /// Problem body or the raw status code.
        /// </summary>
        bool IsDefault { get; }
    }

    /// <summary>
    /// Attaching a support photo succeeds with 200 OK and a SupportRequestCreated body. Every other
    /// status is the default case and carries a Problem. The summary on AttachSupportPhotoAsync
    /// says the target request must be active.
    /// </summary>
    public interface IAttachSupportPhotoApiResponse : IApiResponse, IOk<Talrara.Generated.Model.SupportRequestCreated>, IDefault<Talrara.Generated.Model.Problem>
    {
        /// <summary>
        /// True only for 200 OK. Only then can the SupportRequestCreated payload be read.
        /// </summary>
        bool IsOk { get; }
        /// <summary>
        /// Covers every non-200 status, so an inactive request, an unknown requestId and a rejected
        /// file all land here. The Problem body is what tells them apart.
        /// </summary>
        bool IsDefault { get; }
    }

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IAccountSecurityApi : IApi
    {
        /// <summary>
        /// Every call on this interface shares this one events object. It is per API, not per call,
        /// so handlers attached here see traffic from sign-up, MFA, password, support and
        /// account-deletion operations alike.
        /// </summary>
        AccountSecurityApiEvents Events { get; }





        /// <param name="supportRequestDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ICreateSupportRequestApiResponse</returns>
        System.Threading.Tasks.Task<ICreateSupportRequestApiResponse> CreateSupportRequestAsync(Talrara.Generated.Model.SupportRequestDraft supportRequestDraft, CancellationToken cancellationToken = default);

        /// <summary>
        /// Soft-deletes an eligible account.
        /// </summary>
        /// <param name="accountDeleteRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteAccountApiResponse</returns>
        System.Threading.Tasks.Task<IDeleteAccountApiResponse> DeleteAccountAsync(Talrara.Generated.Model.AccountDeleteRequest accountDeleteRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Soft-deletes an eligible account.
        /// </summary>
        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="accountDeleteRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDeleteAccountApiResponse?</returns>
        System.Threading.Tasks.Task<IDeleteAccountApiResponse> DeleteAccountOrDefaultAsync(Talrara.Generated.Model.AccountDeleteRequest accountDeleteRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Disable MFA after fresh password confirmation.
        /// </summary>
        /// <param name="reauthRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDisableMfaApiResponse</returns>
        System.Threading.Tasks.Task<IDisableMfaApiResponse> DisableMfaAsync(Talrara.Generated.Model.ReauthRequest reauthRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Disable MFA after fresh password confirmation.
        /// </summary>
        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="reauthRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDisableMfaApiResponse?</returns>
        System.Threading.Tasks.Task<IDisableMfaApiResponse> DisableMfaOrDefaultAsync(Talrara.Generated.Model.ReauthRequest reauthRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Start TOTP enrolment. The returned secret and otpauth URI are for first-time display only; the client may render the URI as its own QR code.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IEnrollMfaApiResponse</returns>
        System.Threading.Tasks.Task<IEnrollMfaApiResponse> EnrollMfaAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Start TOTP enrolment. The returned secret and otpauth URI are for first-time display only; the client may render the URI as its own QR code.
        /// </summary>
        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IEnrollMfaApiResponse?</returns>
        System.Threading.Tasks.Task<IEnrollMfaApiResponse> EnrollMfaOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <param name="forgotPasswordRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IForgotPasswordApiResponse</returns>
        System.Threading.Tasks.Task<IForgotPasswordApiResponse> ForgotPasswordAsync(Talrara.Generated.Model.ForgotPasswordRequest forgotPasswordRequest, CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="forgotPasswordRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IForgotPasswordApiResponse?</returns>
        System.Threading.Tasks.Task<IForgotPasswordApiResponse> ForgotPasswordOrDefaultAsync(Talrara.Generated.Model.ForgotPasswordRequest forgotPasswordRequest, CancellationToken cancellationToken = default);
        /// <param name="linkInfoRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetLinkInfoApiResponse</returns>
        System.Threading.Tasks.Task<IGetLinkInfoApiResponse> GetLinkInfoAsync(Talrara.Generated.Model.LinkInfoRequest linkInfoRequest, CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="linkInfoRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetLinkInfoApiResponse?</returns>
        System.Threading.Tasks.Task<IGetLinkInfoApiResponse> GetLinkInfoOrDefaultAsync(Talrara.Generated.Model.LinkInfoRequest linkInfoRequest, CancellationToken cancellationToken = default);
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetMfaStatusApiResponse</returns>
        System.Threading.Tasks.Task<IGetMfaStatusApiResponse> GetMfaStatusAsync(CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetMfaStatusApiResponse?</returns>
        System.Threading.Tasks.Task<IGetMfaStatusApiResponse> GetMfaStatusOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetOrgSecurityApiResponse</returns>
        System.Threading.Tasks.Task<IGetOrgSecurityApiResponse> GetOrgSecurityAsync(CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetOrgSecurityApiResponse?</returns>
        System.Threading.Tasks.Task<IGetOrgSecurityApiResponse> GetOrgSecurityOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Return pre-authentication support copy.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPublicSupportApiResponse</returns>
        System.Threading.Tasks.Task<IGetPublicSupportApiResponse> GetPublicSupportAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Return pre-authentication support copy.
        /// </summary>
        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetPublicSupportApiResponse?</returns>
        System.Threading.Tasks.Task<IGetPublicSupportApiResponse> GetPublicSupportOrDefaultAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Exchange a password-stage challenge and current TOTP code or unused recovery code for the normal session response.
        /// </summary>
        /// <param name="mfaLoginRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILoginWithMfaApiResponse</returns>
        System.Threading.Tasks.Task<ILoginWithMfaApiResponse> LoginWithMfaAsync(Talrara.Generated.Model.MfaLoginRequest mfaLoginRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Exchange a password-stage challenge and current TOTP code or unused recovery code for the normal session response.
        /// </summary>
        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="mfaLoginRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILoginWithMfaApiResponse?</returns>
        System.Threading.Tasks.Task<ILoginWithMfaApiResponse> LoginWithMfaOrDefaultAsync(Talrara.Generated.Model.MfaLoginRequest mfaLoginRequest, CancellationToken cancellationToken = default);
        /// <summary>
        /// Replace recovery codes after fresh password confirmation.
        /// </summary>
        /// <param name="reauthRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRegenerateRecoveryCodesApiResponse</returns>
        System.Threading.Tasks.Task<IRegenerateRecoveryCodesApiResponse> RegenerateRecoveryCodesAsync(Talrara.Generated.Model.ReauthRequest reauthRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Replace recovery codes after fresh password confirmation.
        /// </summary>
        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="reauthRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRegenerateRecoveryCodesApiResponse?</returns>
        System.Threading.Tasks.Task<IRegenerateRecoveryCodesApiResponse> RegenerateRecoveryCodesOrDefaultAsync(Talrara.Generated.Model.ReauthRequest reauthRequest, CancellationToken cancellationToken = default);
        /// <param name="resetPasswordRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IResetPasswordApiResponse</returns>
        System.Threading.Tasks.Task<IResetPasswordApiResponse> ResetPasswordAsync(Talrara.Generated.Model.ResetPasswordRequest resetPasswordRequest, CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="resetPasswordRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IResetPasswordApiResponse?</returns>
        System.Threading.Tasks.Task<IResetPasswordApiResponse> ResetPasswordOrDefaultAsync(Talrara.Generated.Model.ResetPasswordRequest resetPasswordRequest, CancellationToken cancellationToken = default);
        /// <param name="orgSecurity"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISetOrgSecurityApiResponse</returns>
        System.Threading.Tasks.Task<ISetOrgSecurityApiResponse> SetOrgSecurityAsync(Talrara.Generated.Model.OrgSecurity orgSecurity, CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="orgSecurity"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISetOrgSecurityApiResponse?</returns>
        System.Threading.Tasks.Task<ISetOrgSecurityApiResponse> SetOrgSecurityOrDefaultAsync(Talrara.Generated.Model.OrgSecurity orgSecurity, CancellationToken cancellationToken = default);
        /// <param name="signupRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISignupApiResponse</returns>
        System.Threading.Tasks.Task<ISignupApiResponse> SignupAsync(Talrara.Generated.Model.SignupRequest signupRequest, CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="signupRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISignupApiResponse?</returns>
        System.Threading.Tasks.Task<ISignupApiResponse> SignupOrDefaultAsync(Talrara.Generated.Model.SignupRequest signupRequest, CancellationToken cancellationToken = default);
        /// <param name="accountDeletionRequestDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitAccountDeletionRequestApiResponse</returns>
        System.Threading.Tasks.Task<ISubmitAccountDeletionRequestApiResponse> SubmitAccountDeletionRequestAsync(Talrara.Generated.Model.AccountDeletionRequestDraft accountDeletionRequestDraft, CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="accountDeletionRequestDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitAccountDeletionRequestApiResponse?</returns>
        System.Threading.Tasks.Task<ISubmitAccountDeletionRequestApiResponse> SubmitAccountDeletionRequestOrDefaultAsync(Talrara.Generated.Model.AccountDeletionRequestDraft accountDeletionRequestDraft, CancellationToken cancellationToken = default);
        /// <param name="contactRequestDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitContactRequestApiResponse</returns>
        System.Threading.Tasks.Task<ISubmitContactRequestApiResponse> SubmitContactRequestAsync(Talrara.Generated.Model.ContactRequestDraft contactRequestDraft, CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="contactRequestDraft"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISubmitContactRequestApiResponse?</returns>
        System.Threading.Tasks.Task<ISubmitContactRequestApiResponse> SubmitContactRequestOrDefaultAsync(Talrara.Generated.Model.ContactRequestDraft contactRequestDraft, CancellationToken cancellationToken = default);
        /// <param name="verifyEmailRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IVerifyEmailApiResponse</returns>
        System.Threading.Tasks.Task<IVerifyEmailApiResponse> VerifyEmailAsync(Talrara.Generated.Model.VerifyEmailRequest verifyEmailRequest, CancellationToken cancellationToken = default);

        /// <remarks>
        /// Returns null if unknown status code is received.
        /// </remarks>
        /// <param name="verifyEmailRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IVerifyEmailApiResponse?</returns>
        System.Threading.Tasks.Task<IVerifyEmailApiResponse> VerifyEmailOrDefaultAsync(Talrara.Generated.Model.VerifyEmailRequest verifyEmailRequest, CancellationToken cancellationToken = default);
    }
}
#pragma warning restore CS0169, CS0618, CS1591, CS8073, CS8602, CS8603, CS8604, CS8614, CS8625
#nullable enable
