using System.Net.Http.Headers;
using Microsoft.Extensions.DependencyInjection;
using Talrara.App.Data;
using Talrara.Generated.Client;
using Talrara.Generated.Extensions;

namespace Talrara.App.Services;

/// <summary>
/// Registers the generated API clients and the seam data client, each
/// sending the device id and asking for Arabic (Iraq) content.
/// </summary>
public static class ApiClientFactory
{
    /// <summary>
    /// Name of the HttpClient used by the seam data client.
    /// </summary>
    public const string SeamClientName = "talrara-seam";

    /// <summary>
    /// Adds the generated API clients with a bearer token from TalraraTokenProvider, and registers
    /// the secret store, the token provider that AddTalraraSeam relies on, and the provider's
    /// refresher (AuthClient).
    /// </summary>
    public static IServiceCollection AddTalraraApi(this IServiceCollection services, Uri baseAddress)
    {
        ArgumentNullException.ThrowIfNull(services);
        ArgumentNullException.ThrowIfNull(baseAddress);

        // The store is created here, before the container exists, so the device id is known when
        // the configure closure below captures it. The same instance is then registered so both
        // client sets read one store.
        ISecretStore secretStore = SecretStore.Create();
        string deviceId = DeviceIdentity.Of(secretStore);
        services.AddSingleton<ISecretStore>(secretStore);
        services.AddSingleton<TalraraTokenProvider>();

        // Every request asks for Arabic (Iraq) and names this device.
        void configure(HttpClient client)
        {
            client.BaseAddress = baseAddress;
            client.DefaultRequestHeaders.AcceptLanguage.ParseAdd("ar-IQ");
            client.DefaultRequestHeaders.Add("X-Talrara-Device", deviceId);
        }

        // The provider renews through the app's own auth client, over the same base address and
        // device.
        services.AddSingleton<ITokenRefresher>(_ =>
        {
            var http = AppHost.Http(deviceId);
            http.BaseAddress = baseAddress;
            return new AuthClient(http, deviceId);
        });

        services.AddApi(host =>
        {
            host.AddApiHttpClients(configure, null);
            host.UseProvider<TalraraTokenProvider, BearerToken>();
        });

        return services;
    }

    /// <summary>
    /// Registers the seam HttpClient, which sends the device id, and the
    /// live data client that uses it together with the outbox and the
    /// token provider's access token.
    /// </summary>
    public static IServiceCollection AddTalraraSeam(this IServiceCollection services, Uri baseAddress)
    {
        ArgumentNullException.ThrowIfNull(services);
        ArgumentNullException.ThrowIfNull(baseAddress);

        // Resolves ISecretStore and TalraraTokenProvider from the container, so AddTalraraApi must
        // be called first or resolution throws.
        services.AddHttpClient(SeamClientName, (sp, client) =>
        {
            client.BaseAddress = baseAddress;
            client.DefaultRequestHeaders.AcceptLanguage.ParseAdd("ar-IQ");
            client.DefaultRequestHeaders.Add(
                "X-Talrara-Device",
                DeviceIdentity.Of(sp.GetRequiredService<ISecretStore>()));
        });
        services.AddSingleton<IOutbox>(_ => new Outbox(Outbox.DefaultPath));
        // A singleton keeps the one HttpClient it creates for the app's lifetime, so the base
        // address and headers are fixed at first resolution.
        services.AddSingleton<IDataClient>(sp => new LiveDataClient(
            sp.GetRequiredService<IHttpClientFactory>().CreateClient(SeamClientName),
            sp.GetRequiredService<IOutbox>(),
            sp.GetRequiredService<TalraraTokenProvider>().AccessTokenAsync));

        return services;
    }
}
