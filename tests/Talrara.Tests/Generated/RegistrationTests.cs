/*
 * Checks that AddApi registers every API interface in the generated assembly, each with an
 * HttpClient carrying the configured base address.
 */
using Microsoft.Extensions.DependencyInjection;
using Talrara.Generated.Api;
using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Xunit;

namespace Talrara.Tests.Generated;

public class RegistrationTests
{
    /// <summary>
    /// Gathers by reflection every interface that derives from IApi, except IApi itself, sorted by
    /// name so the theory cases keep a stable order; a new API interface joins the theory without
    /// editing the test.
    /// </summary>
    public static TheoryData<Type> ApiInterfaces()
    {
        var data = new TheoryData<Type>();
        foreach (var type in typeof(IApi).Assembly.GetTypes()
                     .Where(t => t.IsInterface && t != typeof(IApi) && typeof(IApi).IsAssignableFrom(t))
                     .OrderBy(t => t.Name))
            data.Add(type);
        return data;
    }

    [Theory]
    [MemberData(nameof(ApiInterfaces))]
    public void AddApi_resolves_every_api(Type apiInterface)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddApi(host => host.AddApiHttpClients(client => client.BaseAddress = new Uri("http://127.0.0.1:5080/v1")));
        using var provider = services.BuildServiceProvider();

        // Resolving by the interface type itself shows each API is registered directly in the
        // container.
        var api = (IApi)provider.GetRequiredService(apiInterface);

        Assert.Equal(new Uri("http://127.0.0.1:5080/v1"), api.HttpClient.BaseAddress);
    }
}
