/*
 * Defines the response contract for DeleteAccount, with an AccountDeleted body on OK and a Problem
 * body on the default outcome, plus a flag for each of the two.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for DeleteAccountApi.
    /// </summary>
    public interface IDeleteAccountApiResponse : IApiResponse, IOk<AccountDeleted>, IDefault<Problem>
    {
        bool IsOk { get; }
        bool IsDefault { get; }
    }
}
