using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Web;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Polly;
using Polly.Timeout;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Holds one success event and one failure event per rate request; each Execute method raises only
/// its own event. With no subscribers attached, every Execute call does nothing.
/// </summary>
public class RatesApiEvents
{
    /// <summary>
    /// Occurs when ApplyRateAnalysis request succeeded
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnApplyRateAnalysis;

    /// <summary>
    /// Occurs when ApplyRateAnalysis request failed
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorApplyRateAnalysis;

    /// <summary>
    /// To trigger the event when ApplyRateAnalysis request succeeded
    /// </summary>
    internal void ExecuteOnApplyRateAnalysis(RatesApi.ApplyRateAnalysisApiResponse apiResponse)
    {
        // The null-conditional Invoke reads the delegate once, so a handler removed on another
        // thread between check and call cannot cause a null reference. Handlers run synchronously
        // on the caller's thread, in subscription order, and an exception thrown by one stops the
        // later ones and reaches the caller.
        OnApplyRateAnalysis?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// To trigger the event when ApplyRateAnalysis request failed
    /// </summary>
    internal void ExecuteOnErrorApplyRateAnalysis(Exception exception)
    {
        // The exception is only wrapped and passed on, not thrown here. Handlers see the same
        // instance the caller received, so changing it in a handler affects everyone who holds it.
        OnErrorApplyRateAnalysis?.Invoke(this, new ExceptionEventArgs(exception));
    }

    /// <summary>
    /// Occurs when GetMakeVsBuy request succeeded
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnGetMakeVsBuy;

    /// <summary>
    /// Occurs when GetMakeVsBuy request failed
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetMakeVsBuy;

    /// <summary>
    /// To trigger the event when GetMakeVsBuy request succeeded
    /// </summary>
    internal void ExecuteOnGetMakeVsBuy(RatesApi.GetMakeVsBuyApiResponse apiResponse)
    {
        // A fresh ApiResponseEventArgs is built on every call, so handlers never share event args
        // across requests. No args are allocated when no handler is attached.
        OnGetMakeVsBuy?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// To trigger the event when GetMakeVsBuy request failed
    /// </summary>
    internal void ExecuteOnErrorGetMakeVsBuy(Exception exception)
    {
        OnErrorGetMakeVsBuy?.Invoke(this, new ExceptionEventArgs(exception));
    }

    /// <summary>
    /// Occurs when GetMix request succeeded
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnGetMix;

    /// <summary>
    /// Occurs when GetMix request failed
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetMix;

    /// <summary>
    /// To trigger the event when GetMix request succeeded
    /// </summary>
    internal void ExecuteOnGetMix(RatesApi.GetMixApiResponse apiResponse)
    {
        // The sender is always this RatesApiEvents instance, not the API object that made the
        // request. Handlers that need the request details must take them from the response in the
        // event args.
        OnGetMix?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// To trigger the event when GetMix request failed
    /// </summary>
    internal void ExecuteOnErrorGetMix(Exception exception)
    {
        OnErrorGetMix?.Invoke(this, new ExceptionEventArgs(exception));
    }

    /// <summary>
    /// Occurs when GetMixReference request succeeded
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnGetMixReference;

    /// <summary>
    /// Occurs when GetMixReference request failed
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetMixReference;

    /// <summary>
    /// To trigger the event when GetMixReference request succeeded
    /// </summary>
    internal void ExecuteOnGetMixReference(RatesApi.GetMixReferenceApiResponse apiResponse)
    {
        // Success and failure events are separate, so a handler on only one of them gets no signal
        // at all for the other outcome.
        OnGetMixReference?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// To trigger the event when GetMixReference request failed
    /// </summary>
    internal void ExecuteOnErrorGetMixReference(Exception exception)
    {
        OnErrorGetMixReference?.Invoke(this, new ExceptionEventArgs(exception));
    }

    /// <summary>
    /// Occurs when GetRateAnalysis request succeeded
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnGetRateAnalysis;

    /// <summary>
    /// Occurs when GetRateAnalysis request failed
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetRateAnalysis;

    /// <summary>
    /// To trigger the event when GetRateAnalysis request succeeded
    /// </summary>
    internal void ExecuteOnGetRateAnalysis(RatesApi.GetRateAnalysisApiResponse apiResponse)
    {
        OnGetRateAnalysis?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// To trigger the event when GetRateAnalysis request failed
    /// </summary>
    internal void ExecuteOnErrorGetRateAnalysis(Exception exception)
    {
        OnErrorGetRateAnalysis?.Invoke(this, new ExceptionEventArgs(exception));
    }

    /// <summary>
    /// Occurs when GetRateMixLines request succeeded
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnGetRateMixLines;

    /// <summary>
    /// Occurs when GetRateMixLines request failed
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetRateMixLines;

    /// <summary>
    /// To trigger the event when GetRateMixLines request succeeded
    /// </summary>
    internal void ExecuteOnGetRateMixLines(RatesApi.GetRateMixLinesApiResponse apiResponse)
    {
        // Subscribing to one request's event does not cover the others. Each request, such as
        // GetRateMixLines here, needs its own subscription.
        OnGetRateMixLines?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// To trigger the event when GetRateMixLines request failed
    /// </summary>
    internal void ExecuteOnErrorGetRateMixLines(Exception exception)
    {
        OnErrorGetRateMixLines?.Invoke(this, new ExceptionEventArgs(exception));
    }

    /// <summary>
    /// Occurs when SaveRateAnalysis request succeeded
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnSaveRateAnalysis;

    /// <summary>
    /// Occurs when SaveRateAnalysis request failed
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorSaveRateAnalysis;

    /// <summary>
    /// To trigger the event when SaveRateAnalysis request succeeded
    /// </summary>
    internal void ExecuteOnSaveRateAnalysis(RatesApi.SaveRateAnalysisApiResponse apiResponse)
    {
        OnSaveRateAnalysis?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// To trigger the event when SaveRateAnalysis request failed
    /// </summary>
    internal void ExecuteOnErrorSaveRateAnalysis(Exception exception)
    {
        OnErrorSaveRateAnalysis?.Invoke(this, new ExceptionEventArgs(exception));
    }
}
