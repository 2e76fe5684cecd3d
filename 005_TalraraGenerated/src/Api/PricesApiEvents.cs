#nullable enable

using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Http;

using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Logging;

namespace Talrara.Generated.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class PricesApiEvents
    {
        /// <summary>
        /// Raised after <see cref="ApplyPriceSeed"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnApplyPriceSeed;

        /// <summary>
        /// Raised when <see cref="ApplyPriceSeed"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorApplyPriceSeed;

        /// <summary>
        /// Executes the <see cref="OnApplyPriceSeed"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnApplyPriceSeed(PricesApi.ApplyPriceSeedApiResponse apiResponse) => OnApplyPriceSeed?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorApplyPriceSeed"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorApplyPriceSeed(Exception exception) => OnErrorApplyPriceSeed?.Invoke(this, new ExceptionEventArgs(exception));
        /// <summary>
        /// Raised after <see cref="ArchivePrice"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnArchivePrice;

        /// <summary>
        /// Raised when <see cref="ArchivePrice"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorArchivePrice;

        /// <summary>
        /// Executes the <see cref="OnArchivePrice"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnArchivePrice(PricesApi.ArchivePriceApiResponse apiResponse) => OnArchivePrice?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorArchivePrice"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorArchivePrice(Exception exception) => OnErrorArchivePrice?.Invoke(this, new ExceptionEventArgs(exception));
        /// <summary>
        /// Raised after <see cref="CopyPrice"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnCopyPrice;

        /// <summary>
        /// Raised when <see cref="CopyPrice"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorCopyPrice;

        /// <summary>
        /// Executes the <see cref="OnCopyPrice"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnCopyPrice(PricesApi.CopyPriceApiResponse apiResponse) => OnCopyPrice?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorCopyPrice"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorCopyPrice(Exception exception) => OnErrorCopyPrice?.Invoke(this, new ExceptionEventArgs(exception));
        /// <summary>
        /// Raised after <see cref="CreatePrice"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnCreatePrice;

        /// <summary>
        /// Raised when <see cref="CreatePrice"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorCreatePrice;

        /// <summary>
        /// Executes the <see cref="OnCreatePrice"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnCreatePrice(PricesApi.CreatePriceApiResponse apiResponse) => OnCreatePrice?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorCreatePrice"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorCreatePrice(Exception exception) => OnErrorCreatePrice?.Invoke(this, new ExceptionEventArgs(exception));
        /// <summary>
        /// Raised after <see cref="GetPriceHistory"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetPriceHistory;

        /// <summary>
        /// Raised when <see cref="GetPriceHistory"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetPriceHistory;

        /// <summary>
        /// Executes the <see cref="OnGetPriceHistory"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnGetPriceHistory(PricesApi.GetPriceHistoryApiResponse apiResponse) => OnGetPriceHistory?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorGetPriceHistory"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorGetPriceHistory(Exception exception) => OnErrorGetPriceHistory?.Invoke(this, new ExceptionEventArgs(exception));
        /// <summary>
        /// Raised after <see cref="GetPriceSeed"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnGetPriceSeed;

        /// <summary>
        /// Raised when <see cref="GetPriceSeed"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorGetPriceSeed;

        /// <summary>
        /// Executes the <see cref="OnGetPriceSeed"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnGetPriceSeed(PricesApi.GetPriceSeedApiResponse apiResponse) => OnGetPriceSeed?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorGetPriceSeed"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorGetPriceSeed(Exception exception) => OnErrorGetPriceSeed?.Invoke(this, new ExceptionEventArgs(exception));
        /// <summary>
        /// Raised after <see cref="ListPrices"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnListPrices;

        /// <summary>
        /// Raised when <see cref="ListPrices"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorListPrices;

        /// <summary>
        /// Executes the <see cref="OnListPrices"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnListPrices(PricesApi.ListPricesApiResponse apiResponse) => OnListPrices?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorListPrices"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorListPrices(Exception exception) => OnErrorListPrices?.Invoke(this, new ExceptionEventArgs(exception));
        /// <summary>
        /// Raised after <see cref="RestorePrice"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnRestorePrice;

        /// <summary>
        /// Raised when <see cref="RestorePrice"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorRestorePrice;

        /// <summary>
        /// Executes the <see cref="OnRestorePrice"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnRestorePrice(PricesApi.RestorePriceApiResponse apiResponse) => OnRestorePrice?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorRestorePrice"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorRestorePrice(Exception exception) => OnErrorRestorePrice?.Invoke(this, new ExceptionEventArgs(exception));
        /// <summary>
        /// Raised after <see cref="SuggestPrices"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnSuggestPrices;

        /// <summary>
        /// Raised when <see cref="SuggestPrices"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorSuggestPrices;

        /// <summary>
        /// Executes the <see cref="OnSuggestPrices"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnSuggestPrices(PricesApi.SuggestPricesApiResponse apiResponse) => OnSuggestPrices?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorSuggestPrices"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorSuggestPrices(Exception exception) => OnErrorSuggestPrices?.Invoke(this, new ExceptionEventArgs(exception));
        /// <summary>
        /// Raised after <see cref="UpliftPrices"/> is executed. 
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnUpliftPrices;

        /// <summary>
        /// Raised when <see cref="UpliftPrices"/> throws an exception.
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorUpliftPrices;

        /// <summary>
        /// Executes the <see cref="OnUpliftPrices"/> event.
        /// </summary>
        /// <param name="apiResponse"></param>
        internal void ExecuteOnUpliftPrices(PricesApi.UpliftPricesApiResponse apiResponse) => OnUpliftPrices?.Invoke(this, new ApiResponseEventArgs(apiResponse));

        /// <summary>
        /// Executes the <see cref="OnErrorUpliftPrices"/> event.
        /// </summary>
        /// <param name="exception"></param>
        internal void ExecuteOnErrorUpliftPrices(Exception exception) => OnErrorUpliftPrices?.Invoke(this, new ExceptionEventArgs(exception));
    }
}
