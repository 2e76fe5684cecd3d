/*
 * Defines the response contract for ForgotPassword, whose success outcome is Accepted, not OK,
 * carrying an AcceptedResult body; the default outcome carries a Problem body.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for ForgotPasswordApi.
    /// </summary>
    public interface IForgotPasswordApiResponse : IApiResponse, IAccepted<AcceptedResult>, IDefault<Problem>
    {
        bool IsAccepted { get; }
        bool IsDefault { get; }
    }
}
