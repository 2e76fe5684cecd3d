/*
 * Defines the response contract for GetNotifyPreferences, whose OK body is a
 * ReadOutcomeNotifyPrefs, with a Problem body on the unauthorized, not-found and too-many-requests
 * outcomes, plus one flag per outcome.
 */
namespace Talrara.Generated.Api
{
    using Microsoft.Extensions.Hosting;
    using Talrara.Generated.Client;
    using Talrara.Generated.Model;
#nullable enable

    /// <summary>
    /// Interface for GetNotifyPreferencesApi.
    /// </summary>
    public interface IGetNotifyPreferencesApiResponse : IApiResponse, IOk<ReadOutcomeNotifyPrefs>, IUnauthorized<Problem>, INotFound<Problem>, ITooManyRequests<Problem>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsNotFound { get; }
        bool IsTooManyRequests { get; }
    }
}
