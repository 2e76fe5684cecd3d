using System.Text.Json;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Http;
using Polly;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of events for the <see cref="AuthApi"/>.
    /// </summary>
    public class AuthApiEvents
    {
        /// <summary>
        /// Raised when an <c>OnLogin</c> success response is returned.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnLogin;

        /// <summary>
        /// Invoked synchronously on the calling thread. An exception from a handler propagates into
        /// the API call that raised it.
        /// </summary>
        internal void ExecuteOnLogin(AuthApi.LoginApiResponse apiResponse)
        {
            // The null-conditional call means raising an event with no subscribers does nothing.
            OnLogin?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Raised when an <c>OnErrorLogin</c> error response is returned.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorLogin;

        /// <summary>
        /// Raised after the failure is logged and before the exception is rethrown to the caller,
        /// going by the same pattern in the upload path.
        /// </summary>
        internal void ExecuteOnErrorLogin(Exception exception)
        {
            OnErrorLogin?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when an <c>OnLogout</c> success response is returned.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnLogout;

        internal void ExecuteOnLogout(AuthApi.LogoutApiResponse apiResponse)
        {
            OnLogout?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Raised when an <c>OnErrorLogout</c> error response is returned.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorLogout;

        internal void ExecuteOnErrorLogout(Exception exception)
        {
            OnErrorLogout?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when an <c>OnMe</c> success response is returned.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnMe;

        internal void ExecuteOnMe(AuthApi.MeApiResponse apiResponse)
        {
            OnMe?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Raised when an <c>OnErrorMe</c> error response is returned.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorMe;

        internal void ExecuteOnErrorMe(Exception exception)
        {
            OnErrorMe?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when an <c>OnMintNotifyToken</c> success response is returned.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnMintNotifyToken;

        internal void ExecuteOnMintNotifyToken(AuthApi.MintNotifyTokenApiResponse apiResponse)
        {
            OnMintNotifyToken?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Raised when an <c>OnErrorMintNotifyToken</c> error response is returned.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorMintNotifyToken;

        internal void ExecuteOnErrorMintNotifyToken(Exception exception)
        {
            OnErrorMintNotifyToken?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when an <c>OnNotifyAccess</c> success response is returned.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnNotifyAccess;

        internal void ExecuteOnNotifyAccess(AuthApi.NotifyAccessApiResponse apiResponse)
        {
            OnNotifyAccess?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Raised when an <c>OnErrorNotifyAccess</c> error response is returned.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorNotifyAccess;

        internal void ExecuteOnErrorNotifyAccess(Exception exception)
        {
            OnErrorNotifyAccess?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when an <c>OnRefresh</c> success response is returned.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnRefresh;

        /// <summary>
        /// Like the other success events, this fires for any response that came back, whatever its
        /// status code, not only for a 2xx.
        /// </summary>
        internal void ExecuteOnRefresh(AuthApi.RefreshApiResponse apiResponse)
        {
            OnRefresh?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Raised when an <c>OnErrorRefresh</c> error response is returned.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorRefresh;

        internal void ExecuteOnErrorRefresh(Exception exception)
        {
            OnErrorRefresh?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
