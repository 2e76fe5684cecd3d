using System.Net;
using System.Text.Json;
using Talrara.Generated.Api;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Xunit;

namespace Talrara.Tests.Generated;

public class OperationTests
{
    [Fact]
    public async Task Auth_login_posts_the_request_body_and_reads_the_token_pair()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"accessToken":"a1","refreshToken":"r1","tokenType":"Bearer","expiresIn":900}""";

        var response = await harness.Api<IAuthApi>().LoginAsync(new LoginRequest("eng@site.iq", "pw-1"));

        var request = harness.Handler.Request!;
        Assert.Equal(HttpMethod.Post, request.Method);
        Assert.Equal("http://127.0.0.1:5080/v1/auth/login", request.RequestUri!.ToString());
        using var body = JsonDocument.Parse(harness.Handler.RequestBody!);
        Assert.Equal("eng@site.iq", body.RootElement.GetProperty("email").GetString());
        Assert.Equal("pw-1", body.RootElement.GetProperty("password").GetString());
        Assert.False(body.RootElement.TryGetProperty("deviceId", out _));
        Assert.Equal("application/json", request.Content!.Headers.ContentType!.MediaType);

        Assert.True(response.TryOk(out var pair));
        Assert.Equal("a1", pair!.AccessToken);
        Assert.Equal(900, pair.ExpiresIn);
    }

    [Fact]
    public async Task Auth_login_rejection_reads_the_problem()
    {
        var harness = new ApiHarness();
        harness.Handler.Status = HttpStatusCode.Unauthorized;
        harness.Handler.Body = """{"title":"Wrong password","status":401}""";

        var response = await harness.Api<IAuthApi>().LoginAsync(new LoginRequest("eng@site.iq", "bad"));

        Assert.True(response.IsUnauthorized);
        Assert.False(response.TryOk(out _));
        Assert.Equal("Wrong password", response.Unauthorized()!.Title);
    }

    [Fact]
    public async Task Projects_list_sends_the_query_and_bearer_token_and_reads_the_outcome()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"empty","reason":"no-records"}""";

        var response = await harness.Api<IProjectsApi>().ListProjectsAsync(archived: true);

        var request = harness.Handler.Request!;
        Assert.Equal(HttpMethod.Get, request.Method);
        Assert.Equal("/v1/projects", request.RequestUri!.AbsolutePath);
        Assert.Equal("?archived=true", request.RequestUri.Query);
        Assert.Equal("Bearer", request.Headers.Authorization!.Scheme);
        Assert.Equal("bearer-abc", request.Headers.Authorization.Parameter);

        var outcome = OkOf(response);
        Assert.NotNull(outcome.ReadEmpty);
        Assert.Equal(EmptyReason.NoRecords, outcome.ReadEmpty!.Reason);
        Assert.Null(outcome.ReadOkProjectSummaryList);
    }

    [Fact]
    public async Task Projects_list_failure_answer_is_an_error_outcome()
    {
        var harness = new ApiHarness();
        harness.Handler.Body = """{"kind":"error","error":{"what":"unavailable","title":"Down","retryable":true}}""";

        var response = await harness.Api<IProjectsApi>().ListProjectsAsync();

        Assert.Equal("", harness.Handler.Request!.RequestUri!.Query);
        var outcome = OkOf(response);
        Assert.Equal("Down", outcome.ReadFailed!.Error.Title);
        Assert.True(outcome.ReadFailed.Error.Retryable);
    }

    [Fact]
    public async Task Studio_call_carries_the_staff_token_header()
    {
        var harness = new ApiHarness();
        harness.Handler.Status = HttpStatusCode.InternalServerError;
        harness.Handler.Body = """{"title":"Boom","status":500}""";

        var response = await harness.Api<IStudioApi>().StudioListOrgClosuresAsync(status: "requested");

        var request = harness.Handler.Request!;
        Assert.Equal("/v1/studio/org-closures", request.RequestUri!.AbsolutePath);
        Assert.Equal("?status=requested", request.RequestUri.Query);
        Assert.Equal("staff-xyz", Assert.Single(request.Headers.GetValues("X-Talrara-Staff-Token")));
        Assert.False(response.TryOk(out _));
        Assert.Equal("Boom", response.Default()!.Title);
    }

    private static ReadOutcomeProjectSummaryList OkOf(IListProjectsApiResponse response)
    {
        Assert.True(response.IsOk);
        return response.Ok()!;
    }
}
