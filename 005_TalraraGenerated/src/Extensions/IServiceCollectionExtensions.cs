#nullable enable

using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Talrara.Generated.Client;

namespace Talrara.Generated.Extensions
{
    /// <summary>
    /// Extension methods for IServiceCollection
    /// </summary>
    public static class IServiceCollectionExtensions
    {
        /// <summary>
        /// Add the api to your host builder.
        /// </summary>
        /// <param name="services"></param>
        /// <param name="options"></param>
        public static void AddApi(this IServiceCollection services, Action<HostConfiguration> options)
        {
            HostConfiguration config = new(services);
            options(config);
            AddApi(services, config);
        }

        internal static void AddApi(IServiceCollection services, HostConfiguration host)
        {
            if (!host.HttpClientsAdded)
                host.AddApiHttpClients();

            // Every Api class takes a provider for each token type it knows. A type with no
            // provider of its own gets a RateLimitProvider over its added tokens (none when
            // nothing was added, so an operation needing that token fails with no token found).
            foreach (Type tokenBaseType in new[] { typeof(ApiKeyToken), typeof(BearerToken) })
            {
                Type providerType = typeof(TokenProvider<>).MakeGenericType(tokenBaseType);
                if (services.Any(s => s.ServiceType == providerType))
                    continue;

                Type containerType = typeof(TokenContainer<>).MakeGenericType(tokenBaseType);
                if (!services.Any(s => s.ServiceType == containerType))
                    services.AddSingleton(containerType, _ => Activator.CreateInstance(containerType)!);

                Type rateLimitProviderType = typeof(RateLimitProvider<>).MakeGenericType(tokenBaseType);
                services.AddSingleton(rateLimitProviderType);
                services.AddSingleton(providerType, s => s.GetRequiredService(rateLimitProviderType));
            }

            host.NotifyServicesAdded(services);
        }
    }
}
