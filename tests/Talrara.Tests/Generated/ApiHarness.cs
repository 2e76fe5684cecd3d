using System.Net;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Talrara.Generated.Client;
using Talrara.Generated.Extensions;

namespace Talrara.Tests.Generated;

/// <summary>
/// Registers the generated client through AddApi with every HttpClient's primary handler replaced by
/// a recorder that answers with a canned status and body, so a test sees the request the Api built
/// and the typed result it read.
/// </summary>
internal sealed class ApiHarness
{
    public RecordingHandler Handler { get; } = new();
    public ServiceProvider Services { get; }

    public ApiHarness(Action<HostConfiguration>? configure = null)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddApi(host =>
        {
            host.AddApiHttpClients(
                client => client.BaseAddress = new Uri("http://127.0.0.1:5080/v1"),
                builder => builder.ConfigurePrimaryHttpMessageHandler(() => Handler));
            host.AddTokens(new BearerToken("bearer-abc"));
            host.AddTokens(new ApiKeyToken("staff-xyz", ApiKeyHeader.StaffToken));
            configure?.Invoke(host);
        });
        Services = services.BuildServiceProvider();
    }

    public T Api<T>() where T : Talrara.Generated.Api.IApi => Services.GetRequiredService<IApiFactory>().Create<T>();
}

internal sealed class RecordingHandler : HttpMessageHandler
{
    public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;
    public string Body { get; set; } = "{}";
    public HttpRequestMessage? Request { get; private set; }
    public string? RequestBody { get; private set; }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        Request = request;
        RequestBody = request.Content is null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
        return new HttpResponseMessage(Status)
        {
            Content = new StringContent(Body, Encoding.UTF8, Status == HttpStatusCode.OK || Status == HttpStatusCode.Created ? "application/json" : "application/problem+json"),
        };
    }
}
