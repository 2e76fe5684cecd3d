// Registers the generated client with AddApi and walks a short session against the API at the
// address given as the first argument (or TALRARA_API_BASE, else http://127.0.0.1:5080/v1, the
// stand-in server in stubs/api-server): sign in, list projects, create one, list again.
using Microsoft.Extensions.DependencyInjection;
using Talrara.Generated;
using Talrara.Generated.Api;
using Talrara.Generated.Client;
using Talrara.Generated.Extensions;
using Talrara.Generated.Model;

// Signs in through the generated auth client, stores the returned access token on a singleton
// token provider, then lists projects, creates one and lists again. Base address order: first
// argument, then the environment variable, then the local default. Exit code is 1 if sign-in
// fails, else 0.
var baseAddress = new Uri(args.FirstOrDefault() ?? Environment.GetEnvironmentVariable("TALRARA_API_BASE") ?? "http://127.0.0.1:5080/v1");

var services = new ServiceCollection();
services.AddLogging();
// Registered as a singleton, so the instance resolved after sign-in is the same one the container
// hands out later.
services.AddSingleton<SessionTokenProvider>();
services.AddApi(host =>
{
    host.AddApiHttpClients(client => client.BaseAddress = baseAddress);
    host.UseProvider<SessionTokenProvider, BearerToken>();
});
using var provider = services.BuildServiceProvider();
var apis = provider.GetRequiredService<IApiFactory>();

var login = await apis.Create<IAuthApi>().LoginAsync(new LoginRequest("engineer@example.iq", "example-password"));
// On failure the status code is printed with the unauthorized title, or the raw body when there is
// none.
if (!login.TryOk(out TokenPair? pair))
{
    Console.Error.WriteLine($"Sign-in failed: {(int)login.StatusCode} {login.Unauthorized()?.Title ?? login.RawContent}");
    return 1;
}
// Must come before any project call, since the provider throws while AccessToken is null.
provider.GetRequiredService<SessionTokenProvider>().AccessToken = pair.AccessToken;
Console.WriteLine($"Signed in; the access token lasts {pair.ExpiresIn} s.");

var projects = apis.Create<IProjectsApi>();
await PrintProjectsAsync(projects);

var created = await projects.CreateProjectAsync(new ProjectDraft(name: "Villa Al-Mansour", contractNo: "C-2026-014", shape: ProjectShape.House, contractValue: "250000000"));
var write = created.Ok();
// Falls to the raw status and body when Ok() is null or carries no project detail.
if (write?.WriteOkProjectDetail is { } ok)
    Console.WriteLine($"Created {ok.Value.Id}: {ok.Value.Name}");
else
    Console.WriteLine($"Create answered {(int)created.StatusCode}: {created.RawContent}");

await PrintProjectsAsync(projects);
return 0;

static async Task PrintProjectsAsync(IProjectsApi projects)
{
    var listed = await projects.ListProjectsAsync();
    var outcome = listed.Ok();
    // The list and empty outcomes are tried in that order; anything else prints the raw answer.
    if (outcome?.ReadOkProjectSummaryList is { } list)
        foreach (var project in list.Value)
            Console.WriteLine($"  {project.Id}  {project.Name}  ({project.ContractNo}, {project.Status})");
    else if (outcome?.ReadEmpty is { } empty)
        Console.WriteLine($"  no projects ({empty.Reason})");
    else
        Console.WriteLine($"  list answered {(int)listed.StatusCode}: {listed.RawContent}");
}

/// <summary>
/// Hands the generated clients the access token the sign-in returned.
/// </summary>
internal sealed class SessionTokenProvider : TokenProvider<BearerToken>
{
    public string? AccessToken { get; set; }

    /// <summary>
    /// The header argument is unused; a missing token throws instead of sending a request without
    /// one.
    /// </summary>
    protected override ValueTask<BearerToken> GetAsync(string header = "", CancellationToken cancellation = default)
        => AccessToken is null
            ? throw new InvalidOperationException("Sign in before calling an operation that needs the session.")
            : ValueTask.FromResult(new BearerToken(AccessToken));
}
